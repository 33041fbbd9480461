namespace Utility.Model
{
    /// <summary>
    /// Update Identity Manifest Model
    /// </summary>
    public class UpdateIdentityModel
    {
        /// <summary>
        /// GUID of the update currently being downloaded or installed.
        /// </summary>
        private string updateGuid;

        /// <summary>
        /// Number of the update currently being downloaded or installed.
        /// </summary>
        private int revisionNumber;

        /// <summary>
        /// Gets/Sets UpdateGuid
        /// </summary>
        public string UpdateGuid
        {
            get { return updateGuid; }
            set { updateGuid = value; }
        }

        /// <summary>
        /// Gets/Sets RevisionNumber
        /// </summary>
        public int RevisionNumber
        {
            get { return revisionNumber; }
            set { revisionNumber = value; }
        }
    }
}
