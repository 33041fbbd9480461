/*
 * Serializable record of one process, with its name, package name, type, numeric pid and string
 * uid, all set through the single constructor.
 */
using System;

namespace Utility.Model
{
    [Serializable]
    public class ProcessDetailsModel
    {
        public ProcessDetailsModel(String _name, String _packageName, String _type, int _pid, String _uid)
        {
            pid = _pid;
            uid = _uid;
            name = _name;
            packageName = _packageName;
            type = _type;
        }

        public int pid { get; set; }
        public String uid { get; set; }
        public String name { get; set; }
        public String packageName { get; set; }
        public String type { get; set; }
    }
}
