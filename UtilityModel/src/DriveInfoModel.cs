namespace Utility.Model
{
    /// <summary>
    /// Byte counts are long so drives larger than 2 GB fit; the caller supplies both values as
    /// read.
    /// </summary>
    public class DriveInfoModel
    {
        /// <summary>
        /// Drive Name
        /// </summary>
        public string DriveName { get; set; }

        /// <summary>
        /// Drive's Available Storage space
        /// </summary>
        public long AvailableStorage { get; set; }

        /// <summary>
        /// Drive's Total Storage space
        /// </summary>
        public long TotalStorage { get; set; }

        /// <summary>
        /// All three values are stored as given, with no check that available space fits within
        /// total.
        /// </summary>
        public DriveInfoModel(string name, long availStorage, long totalStorage)
        {
            DriveName = name;
            AvailableStorage = availStorage;
            TotalStorage = totalStorage;
        }
    }
}
