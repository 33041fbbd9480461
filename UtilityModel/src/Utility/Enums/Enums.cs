namespace Utility.Enums
{
    public enum DeviceAppStatus
    {
    }

    public enum JobAppliedType
    {
        None
    }

    public enum JobType
    {
        System,
        Administrator,
        Billing
    }

    public enum JobStatus
    {
        SCHEDULED,
        RUNNING,
        SUCCESS,
        SYSTEMCANCELLED
    }

    public enum JobName
    {
        PeriodicTimer,
        FileWatcher
    }

    public enum InterfaceType
    {
    }

    public enum RSPermission
    {
    }

    public enum WifiSecurityType
    {
        OPEN,
        WEP,
        WPA2,
        WPA2_ENTERPRISE
    }

    /// <summary>
    /// Compared with the number in the policy XML, where -1 means missing and 0 means text that
    /// does not parse, so no member is -1 or 0.
    /// </summary>
    public enum DataUsageCycleEnum
    {
        ByEveryWeek = 1,
        ByEveryMonth = 2,
        CustomDate = 3
    }

    /// <summary>
    /// Compared with the number in the policy XML, where -1 means missing and 0 means text that
    /// does not parse, so no member is -1 or 0.
    /// </summary>
    public enum DataLimitTypeEnum
    {
        Megabyte = 1,
        Gigabyte = 2
    }

    public enum DataUnit
    {
        MB,
        GB
    }
}
