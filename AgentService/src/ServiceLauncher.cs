/*
 * Runs the process as a Windows service, blocking in Run until the service stops.
 */
using System.ServiceProcess;

static class ServiceLauncher
{
    static void Main()
    {
        System.ServiceProcess.ServiceBase.Run(new WindowsServiceHost());
    }
}
