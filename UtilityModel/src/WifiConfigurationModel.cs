using System;
using System.Collections.Generic;
using Utility.Enums;

namespace Utility.Model
{
    // Model class to hold Wi-Fi profile details
    public class WifiConfigurationModel
    {
        // Wi-Fi SSID Name
        private string wifiSSID;
        // Username used for authentication.
        private string userName;
        // Wi-Fi Security Type.
        private WifiSecurityType securityType;
        // Password.
        private string password;
        // True to auto connect after the profile is installed.
        private bool autoConnect;
        // True to connect to hidden network. Only MacOS.
        private bool hiddenNetwork;

        // For XmlSerializer, which needs a parameterless constructor.
        private WifiConfigurationModel()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ssid">Wi-Fi SSID Name</param>
        /// <param name="userName">Wi-Fi User Name for EAP authentication</param>
        /// <param name="password">Wi-Fi Password</param>
        /// <param name="securityType">Wi-Fi Security Type</param>
        /// <param name="autoConnect">True to auto connect after the profile is installed</param>
        /// <param name="hiddenNetwork">True to connect to hidden network. Only MacOS</param>
        public WifiConfigurationModel(string ssid, string userName, string password, WifiSecurityType securityType, bool autoConnect, bool hiddenNetwork)
        {
            SSID = ssid;
            UserName = userName;
            Password = password;
            SecurityType = securityType;
            AutoConnect = autoConnect;
            HiddenNetwork = hiddenNetwork;
        }

        /// <summary>
        /// Gets/Sets SSID
        /// </summary>
        public string SSID
        {
            get { return wifiSSID; }
            set { wifiSSID = value; }
        }

        /// <summary>
        /// Gets/Sets UserName
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// Gets/Sets SecurityType
        /// </summary>
        public WifiSecurityType SecurityType
        {
            get { return securityType; }
            set { securityType = value; }
        }

        /// <summary>
        /// Gets/Sets Password
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// Gets/Sets AutoConnect
        /// </summary>
        public bool AutoConnect
        {
            get { return autoConnect; }
            set { autoConnect = value; }
        }

        /// <summary>
        /// Gets/Sets HiddenNetwork
        /// </summary>
        public bool HiddenNetwork
        {
            get { return hiddenNetwork; }
            set { hiddenNetwork = value; }
        }
    }

    // Model class to hold all required profile information to install wi-fi settings
    [System.Xml.Serialization.XmlRoot("WifiDetails")]
    public class WifiModel
    {
        // List of <see cref="WifiConfigurationModel"/>
        private List<WifiConfigurationModel> wifiConfigurationModelList;

        /// <summary>
        /// Gets/Sets wifiSettingsModel
        /// </summary>
        [System.Xml.Serialization.XmlElement("WifiDetail")]
        public List<WifiConfigurationModel> wifiSettingsModel
        {
            get { return wifiConfigurationModelList; }
            set { wifiConfigurationModelList = value; }
        }
    }
}
