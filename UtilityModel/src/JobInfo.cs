using Utility.Enums;

namespace Utility.Model
{
    /// <summary>
    /// Job Information
    /// </summary>
    public class JobInfo
    {
        /// <summary>
        /// Job Identifier
        /// </summary>
        public string jobId;

        /// <summary>
        /// Job XML as string
        /// </summary>
        public string jobXml;

        /// <summary>
        /// Type of job - System/Administrator/Billing
        /// </summary>
        public JobType jobType;

        /// <summary>
        /// Status of job - Scheduled/Running/Success/SystemCancelled
        /// </summary>
        public JobStatus jobStatus;

        /// <summary>
        /// Periodic Timer/File Watcher etc
        /// </summary>
        public JobName jobName;

        /// <summary>
        /// Constructor - Initialize variables
        /// </summary>
        public JobInfo()
        {
            // New jobs begin as scheduled; other status values are set only by code that runs
            // them.
            jobStatus = JobStatus.SCHEDULED;
        }
    }
}
