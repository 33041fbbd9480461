using Utility.Enums;

namespace Utility.Model
{
    /// <summary>
    /// Represents the GeoFence model
    /// </summary>
    public class GeoFenceModel : BaseFenceModel
    {
        /// <summary>
        /// Gets or sets value indicating the geofence
        /// </summary>
        public GeoFenceRows[] Fence { get; set; }

        /// <summary>
        /// Gets or sets value indicating the FenceJobInDeployDelay seconds
        /// </summary>
        public double FenceJobInDeployDelay { get; set; }

        /// <summary>
        /// Gets or sets value indicating the FenceJobOutDeployDelay seconds
        /// </summary>
        public double FenceJobOutDeployDelay { get; set; }
        
        /// <summary>
        /// A new fence starts with no job applied, so nothing is treated as deployed until a job
        /// actually runs.
        /// </summary>
        public GeoFenceModel()
        {
            jobAppliedType = JobAppliedType.None;
        }

        /// <summary>
        /// JobAppliedType
        /// </summary>
        public JobAppliedType jobAppliedType { get; set; }
    }
}
