/*
 * Checks the logging library end to end: messages given to Logger reach the file set by
 * SetFileStoreLogPath in order, an exception gives its message then a stack-trace line,
 * BlockingQueue blocks an empty Dequeue and is first in first out, and LogToFile appends at once.
 * Queued entries are written by a background thread, so the tests poll the file.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using LoggerdotNET;
using Xunit;

public class LoggerTests
{
    /// <summary>
    /// Polls every 20 ms for up to 10 seconds and returns the last lines read, possibly fewer than
    /// count, leaving the failure to the assertions.
    /// </summary>
    static string[] WaitForLines(string path, int count)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        string[] lines = new string[0];
        while (DateTime.Now < end)
        {
            if (File.Exists(path) && (lines = File.ReadAllLines(path)).Length >= count)
                break;
            Thread.Sleep(20);
        }
        return lines;
    }

    [Fact]
    public void LoggedMessagesReachTheFileInOrder()
    {
        string path = Path.GetTempFileName();
        // The temp file is deleted so that any line in it comes from the logger.
        File.Delete(path);
        Logger.SetFileStoreLogPath(path);

        Logger.LogMessage("a");
        Logger.LogMessage("b");

        string[] lines = WaitForLines(path, 2);
        Assert.Equal(2, lines.Length);
        Assert.EndsWith(" : a", lines[0]);
        Assert.EndsWith(" : b", lines[1]);
    }

    [Fact]
    public void LogExceptionWritesMessageThenStackTrace()
    {
        string path = Path.GetTempFileName();
        File.Delete(path);
        Logger.SetFileStoreLogPath(path);
        Exception thrown;
        try { throw new InvalidOperationException("boom"); }
        catch (Exception ex) { thrown = ex; }

        Logger.LogException(thrown);

        string[] lines = WaitForLines(path, 2);
        Assert.EndsWith(" : boom", lines[0]);
        Assert.Contains(nameof(LogExceptionWritesMessageThenStackTrace), lines[1]);
    }

    [Fact]
    public async Task BlockingQueueBlocksUntilEnqueuedAndIsFirstInFirstOut()
    {
        var queue = new BlockingQueue<int>(4);
        Task<int> taker = Task.Run(() => queue.Dequeue());
        // The 200 ms delay finishing first shows that Dequeue waits on an empty queue.
        Assert.NotSame(taker, await Task.WhenAny(taker, Task.Delay(200)));

        queue.Enqueue(1);
        queue.Enqueue(2);
        queue.Enqueue(3);

        Assert.Same(taker, await Task.WhenAny(taker, Task.Delay(5000)));
        Assert.Equal(1, await taker);
        Assert.Equal(2, queue.Dequeue());
        Assert.Equal(3, queue.Dequeue());
    }

    [Fact]
    public void LogToFileAppendsAndSwallowsAPathItCannotWrite()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "first" + Environment.NewLine);

        Logger.LogToFile(path, "second");
        // The parent directory does not exist; the call must return without throwing or creating
        // it.
        Logger.LogToFile(Path.Combine(path + ".missing", "log.txt"), "lost");

        string[] lines = File.ReadAllLines(path);
        Assert.Equal("first", lines[0]);
        Assert.EndsWith(" : second", lines[1]);
        Assert.False(Directory.Exists(path + ".missing"));
    }
}
