using System.Threading;

namespace LoggerdotNET
{
    /// <summary>
    /// The log file path and the queue of entries Logger adds to. On first use one background
    /// thread starts that writes the entries to LogFilePath in the order they were queued; being a
    /// background thread, it never keeps the process alive.
    /// </summary>
    public static class LogState
    {
        public static string LogFilePath;
        public static BlockingQueue<LogEntry> MessageQueue = new BlockingQueue<LogEntry>(100);

        static LogState()
        {
            Thread writer = new Thread(WriteEntries);
            writer.IsBackground = true;
            writer.Start();
        }

        private static void WriteEntries()
        {
            while (true)
            {
                LogEntry entry = MessageQueue.Dequeue();
                Logger.LogToFile(LogFilePath, entry.Message);
            }
        }
    }
}
