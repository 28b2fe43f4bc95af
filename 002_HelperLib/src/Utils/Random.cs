/*
 * Joins a new GUID's first eight bytes, read as a long, with the local 12-hour hhmmss time.
 */
using System;

namespace HelperLib.Utils
{
    class Random
    {
        public static string GetUniqueString()
        {
            byte[] bytes = Guid.NewGuid().ToByteArray();
            return Conversion.C.Str(BitConverter.ToInt64(bytes, 0)) + DateTime.Now.ToString("hhmmss");
        }
    }
}
