/*
 * Proxy settings that serialize to XML, where the enabled flag is written as text in a
 * ProxyEnabled element and exposed to code as a bool. The type, server and port stay as raw
 * strings.
 */
using System;
using System.Xml.Serialization;

namespace Utility.Model
{
    [Serializable]
    [XmlRoot("ProxySettings")]
    public class ProxySettingsModel
    {
        [XmlElement("ProxyEnabled")]
        public string ProxyEnabledString
        {
            get
            {
                return this.ProxyEnabled.ToString();
            }
            // Text that is not "true" or "false", such as "yes", leaves ProxyEnabled at its
            // previous value, which is false on a new object.
            set
            {
                bool proxy = false;
                if (bool.TryParse(value.ToLower(), out proxy))
                {
                    this.ProxyEnabled = proxy;
                }
            }
        }

        [XmlIgnore]
        public bool ProxyEnabled { get; set; }
        public string ProxyType { get; set; }
        public string ProxyServer { get; set; }
        public string ProxyPort { get; set; }
    }
}
