using System;
using System.Xml.Serialization;

namespace Utility.Model
{
    /// <summary>
    /// Model class holds information related to BitLocker Numerical password protector.
    /// </summary>
    [Serializable]
    [XmlType("VolumeKeyProtector")]
    public class VolumeKeyProtectorModel
    {
        /// <summary>
        /// Protector ID of the BitLocker Numerical password i.e. {--}
        /// </summary>
        private string protectorID;
        /// <summary>
        /// BitLocker Numerical password protector value
        /// </summary>
        private string numericalPassword;

        /// <summary>
        /// Gets/Sets ProtectorID
        /// </summary>
        public string ProtectorID
        {
            get { return protectorID; }
            set { protectorID = value; }
        }

        /// <summary>
        /// Gets/Sets NumericalPassword
        /// </summary>
        public string NumericalPassword
        {
            get { return numericalPassword; }
            set { numericalPassword = value; }
        }
    }
}
