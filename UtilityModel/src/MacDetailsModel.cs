using Utility.Enums;

namespace Utility.Model
{
    /// <summary>
    /// Pairs an adapter's MAC address with its name and interface type; values are stored as given.
    /// </summary>
    public class MacDetailsModel
    {
        /// <summary>
        /// string value of Mac Address
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// AdapterName
        /// </summary>
        public string AdapterName { get; set; }

        /// <summary>
        /// InterfaceType
        /// </summary>
        public InterfaceType InterfaceType { get; set; }

        public MacDetailsModel(string _macAddress, string _adapterName, InterfaceType _interfaceType)
        {
            MacAddress = _macAddress;
            AdapterName = _adapterName;
            InterfaceType = _interfaceType;
        }
    }
}
