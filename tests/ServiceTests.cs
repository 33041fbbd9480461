/*
 * Starts the built service under mono-service, waits for its start line in Service.log, then stops
 * it with a signal and waits for the stop line and for the process to exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

public class ServiceTests
{
    static string WaitFor(string path, string text)
    {
        DateTime end = DateTime.Now.AddSeconds(30);
        string content = "";
        while (DateTime.Now < end && !content.Contains(text))
        {
            Thread.Sleep(100);
            try { content = File.ReadAllText(path); } catch (IOException) { }
        }
        return content;
    }

    [Fact]
    public void ServiceLogsStartAndStopUnderMonoService()
    {
        string root = AppContext.BaseDirectory;
        // Walks up from the test output to the directory holding the solution file.
        while (!File.Exists(Path.Combine(root, "DeviceAgent.slnx")))
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        // Takes the most recently written AgentService.exe under bin.
        string exe = Directory.GetFiles(Path.Combine(root, "AgentService", "bin"), "AgentService.exe", SearchOption.AllDirectories)
            .OrderBy(File.GetLastWriteTimeUtc).Last();
        string dir = Path.GetDirectoryName(exe);
        string log = Path.Combine(dir, "Service.log");
        // A unique lock file, into which mono-service writes the service's process id, read back
        // after the start.
        string lockFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lock");
        File.Delete(log);

        Process.Start("mono-service", $"-d:{dir} -l:{lockFile} AgentService.exe").WaitForExit();
        Assert.Contains("WindowsServiceHost started", WaitFor(log, "started"));

        int pid = int.Parse(File.ReadAllText(lockFile).Trim());
        // kill sends the default termination signal, which is expected to end in OnStop writing
        // the stop line.
        Process.Start("kill", pid.ToString()).WaitForExit();
        Assert.Contains("WindowsServiceHost stopped", WaitFor(log, "stopped"));
        Assert.True(Process.GetProcessById(pid).WaitForExit(10000));
    }
}
