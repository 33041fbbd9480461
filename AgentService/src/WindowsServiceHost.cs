using System;
using System.IO;
using System.ServiceProcess;
using LoggerdotNET;

/// <summary>
/// The agent's Windows service: logs through LoggerdotNET to Service.log beside the exe.
/// </summary>
class WindowsServiceHost : ServiceBase
{
    public WindowsServiceHost()
    {
        ServiceName = "WindowsServiceHost";
    }

    protected override void OnStart(string[] args)
    {
        Logger.SetFileStoreLogPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Service.log"));
        Logger.LogMessage(ServiceName + " started");
    }

    protected override void OnStop()
    {
        // Written directly: the queue's writer is a background thread that ends with the process.
        Logger.LogToFile(LogState.LogFilePath, ServiceName + " stopped");
    }
}
