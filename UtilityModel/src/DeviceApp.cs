/*
 * Holds one app's name, status, id, version, icon and type, and compares apps by name, id and
 * version while hashing by id alone.
 */
using LoggerdotNET;
using System;
using Utility.Enums;

namespace Utility.Model
{
    [Serializable]
    public class DeviceApp : IEquatable<DeviceApp>
    {
        public string Name;
        public DeviceAppStatus Status;
        public string Id;
        public string Version;
        public string AppIcon;
        public int AppType;

        /// <summary>
        /// Status keeps its enum default, and the text fields start empty rather than null.
        /// </summary>
        public DeviceApp()
        {
            Name = string.Empty;
            Id = string.Empty;
            Version = string.Empty;
            AppIcon = string.Empty;
            AppType = 0;
        }

        public DeviceApp(string name, DeviceAppStatus status, string id, string version, int appType)
        {
            Name = name;
            Status = status;
            Id = id;
            Version = version;
            AppType = appType;
        }

        public bool Equals(DeviceApp app)
        {
            // True only when the other app is non-null, has non-blank name, id and version, and
            // all three match this app's values with case-sensitive comparison.
            if (app != null && !string.IsNullOrWhiteSpace(app.Name) &&
                !string.IsNullOrWhiteSpace(app.Id) &&
                (!string.IsNullOrWhiteSpace(app.Version) &&
                Name.Equals(app.Name) && Id.Equals(app.Id) &&
                Version.Equals(app.Version)))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object app)
        {
            bool isEqual = false;
            // Null or any object that is not a DeviceApp compares unequal.
            if (app != null)
            {
                if (app is DeviceApp)
                    isEqual = Equals(app as DeviceApp);
            }
            return isEqual;
        }

        /// <summary>
        /// Apps equal by name, id and version share an id, so they get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
