using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace HelperLib.FileIO
{
    /// <summary>
    /// Binary serialisation of objects (data sets, database snapshots).
    /// </summary>
    public static class FileIO
    {
        /// <summary>
        /// The object stored in the file at path.
        /// </summary>
        public static object Deserialize(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return new BinaryFormatter().Deserialize(fs);
            }
        }

        /// <summary>
        /// The object in binary form, as Base64 text.
        /// </summary>
        public static string Serialize(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, obj);
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }
}
