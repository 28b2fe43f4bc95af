using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.Store;

namespace HelperLib.Configurator
{
    /// <summary>
    /// HelperLib's settings: the database configuration and the data tier that goes with it.
    /// </summary>
    public static class HCfg
    {
        public static IDBConfiguration DBConfig { get; set; }

        /// <summary>
        /// The mode given to RegisterStoreClasses ("console", ...).
        /// </summary>
        public static string StoreMode { get; private set; }

        /// <summary>
        /// A new data tier for DBConfig's engine on DBConfig's connection string.
        /// </summary>
        public static IDataTier NewDatatier
        {
            get { return NewDatatierOn(DBConfig != null ? DBConfig.ConnString : null); }
        }

        /// <summary>
        /// A new data tier for DBConfig's engine on connString (QueryBase.GetDataTier).
        /// </summary>
        public static IDataTier NewDatatierOn(string connString)
        {
            if (DBConfig != null && DBConfig.DBEngine == DatabaseEngine.MySql)
                return new global::HelperLib.MySql.MySqlDataTier(connString);
            return new MSDataTier(connString);
        }

        public static void CreateDBConfiguration(string connString, DatabaseEngine engine)
        {
            DBConfig = new DBConfiguration(connString, engine);
        }

        /// <summary>
        /// Sets up the stores: keeps the mode and reads the File storage.
        /// </summary>
        public static void RegisterStoreClasses(string mode)
        {
            StoreMode = mode;
            DataStore.LoadFileStore();
        }
    }
}
