/*
 * Serializable under the XML type RecoveryKey, this groups a drive letter with the list of key
 * protectors for that volume.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Utility.Model
{
    [Serializable]
    [XmlType("RecoveryKey")]
    public class RecoveryKeyModel
    {
        public string DriveLetter { get; set; }
        public List<VolumeKeyProtectorModel> VolumeKeyProtectors { get; set; }
    }
}
