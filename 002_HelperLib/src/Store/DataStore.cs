/*
 * Keyed storage in four places: the ASP.NET Application and Session, a process-wide Static map,
 * and a File map that is written to App_Data/DataStore.dat under the application's base folder on
 * every Set and read back on first use. Global and Local choose between them per request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web;

namespace HelperLib.Store
{
    public static class DataStore
    {
        public enum Storage
        {
            Application,
            Session,
            Static,
            File
        }

        private static readonly Dictionary<string, object> staticStore = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private static Dictionary<string, object> fileStore;
        private static readonly object fileLock = new object();
        private static readonly GlobalStore global = new GlobalStore();
        private static readonly LocalStore local = new LocalStore();
        private static readonly List<string> primaryKeys = new List<string>();

        /// <summary>
        /// Application-wide values (Application storage in a request, Static otherwise).
        /// </summary>
        public static GlobalStore Global
        {
            get { return global; }
        }

        /// <summary>
        /// Per-visitor values (Session storage in a request with session state, Static otherwise).
        /// </summary>
        public static LocalStore Local
        {
            get { return local; }
        }

        /// <summary>
        /// Key column names ("col" or "Table:col") that the data tiers bind from Get(col) when the
        /// SQL names them.
        /// </summary>
        public static List<string> pk
        {
            get { return primaryKeys; }
        }

        /// <summary>
        /// A Local value.
        /// </summary>
        public static object Get(string key)
        {
            return local[key];
        }

        public static object Get(Storage storage, string key)
        {
            switch (storage)
            {
                case Storage.Application:
                    return HttpContext.Current.Application[key];
                case Storage.Session:
                    return HttpContext.Current.Session[key];
                case Storage.File:
                    lock (fileLock)
                    {
                        object value;
                        FileStore.TryGetValue(key, out value);
                        return value;
                    }
                default:
                    lock (staticStore)
                    {
                        object value;
                        staticStore.TryGetValue(key, out value);
                        return value;
                    }
            }
        }

        public static void Set(Storage storage, string key, object value)
        {
            switch (storage)
            {
                case Storage.Application:
                    HttpApplicationState app = HttpContext.Current.Application;
                    app.Lock();
                    app[key] = value;
                    app.UnLock();
                    break;
                case Storage.Session:
                    HttpContext.Current.Session[key] = value;
                    break;
                case Storage.File:
                    lock (fileLock)
                    {
                        FileStore[key] = value;
                        SaveFileStore();
                    }
                    break;
                default:
                    lock (staticStore)
                    {
                        staticStore[key] = value;
                    }
                    break;
            }
        }

        /// <summary>
        /// (Re)reads the File storage from disk (HCfg.RegisterStoreClasses).
        /// </summary>
        internal static void LoadFileStore()
        {
            lock (fileLock)
            {
                fileStore = ReadFileStore();
            }
        }

        private static string FilePath
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data"), "DataStore.dat"); }
        }

        private static Dictionary<string, object> FileStore
        {
            get { return fileStore ?? (fileStore = ReadFileStore()); }
        }

        private static Dictionary<string, object> ReadFileStore()
        {
            Dictionary<string, object> map = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(FilePath))
                return map;
            using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Dictionary<string, object> saved = new BinaryFormatter().Deserialize(fs) as Dictionary<string, object>;
                if (saved != null)
                    foreach (KeyValuePair<string, object> item in saved)
                        map[item.Key] = item.Value;
            }
            return map;
        }

        private static void SaveFileStore()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            using (FileStream fs = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(fs, new Dictionary<string, object>(fileStore));
            }
        }
    }
}
