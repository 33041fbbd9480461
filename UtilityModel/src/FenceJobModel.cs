namespace Utility.Model
{
    /// <summary>
    /// FenceJobModel
    /// </summary>
    public class FenceJobModel
    {
        /// <summary>
        /// Gets or sets value indicating the job name.
        /// </summary>
        public string JobName { get; set; }

        /// <summary>
        /// Gets or sets value indicating the job platform.
        /// </summary>
        public string Platform { get; set; }

        /// <summary>
        /// Gets or sets value indicating the job ID.
        /// </summary>
        public string JobID { get; set; }

        /// <summary>
        /// Gets or sets value indicating the job type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets value indicating the job xml.
        /// </summary>
        public string JobXml { get; set; }

        /// <summary>
        /// Gets or sets value indicating the parent job id.
        /// </summary>
        public string ParentJobID { get; set; }
    }
}
