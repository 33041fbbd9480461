using Utility.Enums;

namespace Utility
{
    public static class UtilityClass
    {
        /// <summary>
        /// Converts megabytes or gigabytes (1024-based) to whole bytes.
        /// </summary>
        public static long ConvertToBytes(double value, DataUnit unit)
        {
            double bytes = value * 1024 * 1024;
            if (unit == DataUnit.GB)
            {
                bytes *= 1024;
            }
            return (long)bytes;
        }
    }
}
