using Utility.Enums;
using System;
using System.Xml.Serialization;

namespace Utility.Model
{
    /// <summary>
    /// Serialized under the element name DataUsagePolicy, so renaming the class does not change the
    /// XML.
    /// </summary>
    [Serializable, XmlRoot("DataUsagePolicy")]
    public class DataUsagePolicyModel
    {
        /// <summary>
        /// Determines the Policy Enabled or not
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// Monthly Data Limit and Threshold Limit
        /// </summary>
        public MobilePolicyModel MobilePolicy { get; set; }

        /// <summary>
        /// A new policy is default and never has a null MobilePolicy.
        /// </summary>
        public DataUsagePolicyModel()
        {
            IsDefault = true;
            MobilePolicy = new MobilePolicyModel();
        }
    }
}
