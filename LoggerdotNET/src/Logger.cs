/*
 * Static logging entry points that wrap messages and exceptions in LogEntry objects on the queue
 * held by LogState, store the log path there, and append timestamped lines to a file.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace LoggerdotNET
{
    public class Logger
    {
        public static void SetFileStoreLogPath(string logPath)
        {
            LogState.LogFilePath = logPath;
        }

        public static void LogMessage(string message)
        {

            LogState.MessageQueue.Enqueue(new LogEntry(message));
        }

        public static void LogException(Exception exp)
        {
            // An exception becomes two separate entries, message then stack trace, so another
            // thread's entry can land between them.
            LogState.MessageQueue.Enqueue(new LogEntry(exp.Message));
            LogState.MessageQueue.Enqueue(new LogEntry(exp.StackTrace));
        }

        public static void LogToFile(string path, string message)
        {
            // Any failure to open or write is swallowed, so logging never throws to the caller.
            try
            {
                // The using blocks close the file even when a write fails, so it is not left locked.
                using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write))
                using (StreamWriter sw = new StreamWriter(fs))
                {

                    // OpenOrCreate keeps existing content, so seeking to the end makes each line
                    // append.
                    sw.BaseStream.Seek(0, SeekOrigin.End);


                    sw.WriteLine(DateTime.Now + @" : " + message);

                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
