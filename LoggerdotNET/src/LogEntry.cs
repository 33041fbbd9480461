namespace LoggerdotNET
{
    /// <summary>
    /// One message waiting on LogState.MessageQueue to be written to the log file.
    /// </summary>
    public class LogEntry
    {
        public string Message;

        public LogEntry(string message)
        {
            Message = message;
        }
    }
}
