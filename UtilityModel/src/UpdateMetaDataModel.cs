using System.Collections.Generic;

namespace Utility.Model
{
    /// <summary>
    /// Update Meta Data Model
    /// </summary>
    public class UpdateMetaDataModel
    {
        /// <summary>
        /// Meta Data of the Update
        /// </summary>
        private List<MetadataInfoModel> updateMetadataList;

        /// <summary>
        /// Gets/Sets UpdateMetadataList
        /// </summary>
        public List<MetadataInfoModel> UpdateMetadataList
        {
            get { return updateMetadataList; }
            set { updateMetadataList = value; }
        }
    }
}
