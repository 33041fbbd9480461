/*
 * Pairs a name, stored in the Name property inherited from IDModel, with an RSPermission value.
 */
using Utility.Enums;

namespace Utility.Model
{
    public class RSPermissionModel : IDModel
    {
        public RSPermissionModel(string name, RSPermission _rsPermission)
        {
            Name = name;
            RSPermission = _rsPermission;
        }

        public RSPermission RSPermission { get; set; }
    }
}
