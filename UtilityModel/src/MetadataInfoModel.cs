using System.Collections.Generic;

namespace Utility.Model
{
    /// <summary>
    /// Parse Metadata xml data and store
    /// </summary>
    public class MetadataInfoModel
    {
        /// <summary>
        /// Stores UpdateGuid
        /// </summary>
        public string UpdateGuid { get; set; }

        /// <summary>
        /// Stores RevisionNumber
        /// </summary>
        public int RevisionNumber { get; set; }


        /// <summary>
        /// Stores UpdateStatus
        /// </summary>
        public string UpdateStatus { get; set; }

        /// <summary>
        /// Stores UpdateType
        /// </summary>
        public string UpdateType { get; set; }

        /// <summary>
        /// Stores Title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Stores Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Stores MoreInfoURL
        /// </summary>
        public string MoreInfoUrl { get; set; }

        /// <summary>
        /// Stores KBArticleId
        /// </summary>
        public string KbArticleId { get; set; }

        /// <summary>
        /// Stores CategoryGUID
        /// </summary>
        public List<string> CategoryGuid { get; set; }

        /// <summary>
        /// Stores PublishedDate
        /// </summary>
        public string PublishedDate { get; set; }

        /// <summary>
        /// Stores ClassificationGUID
        /// </summary>
        public string ClassificationGUID { get; set; }
    }
}
