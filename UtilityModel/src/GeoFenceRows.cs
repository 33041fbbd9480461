namespace Utility.Model
{
    /// <summary>
    /// Represents the GeoFence rows in a GeoFenceModel
    /// </summary>
    public class GeoFenceRows
    {
        /// <summary>
        /// Gets or sets value indicating the geofence name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets value indicating the Latitude
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Gets or sets value indicating the Longitude
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// Gets or sets value indicating the Radius
        /// </summary>
        public double Radius { get; set; }

        /// <summary>
        /// Gets or sets value indicating the units(Feet,Metre)
        /// </summary>
        public int GeoFenceUnit { get; set; }

        /// <summary>
        /// Gets or sets value indicating the fence boundry inside/outside
        /// </summary>
        public string Fence { get; set; }
    }
}
