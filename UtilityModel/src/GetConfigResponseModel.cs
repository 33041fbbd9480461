namespace Utility.Model
{
    /// <summary>
    /// GetConfigResponseModel
    /// </summary>
    public class GetConfigResponseModel
    {
        /// <summary>
        /// PlugInID
        /// </summary>
        public string PlugInID { get; set; }

        /// <summary>
        /// Service URL
        /// </summary>
        public string ServiceUrl { get; set; }
    }
}
