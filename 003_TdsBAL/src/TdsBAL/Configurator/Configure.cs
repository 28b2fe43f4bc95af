/*
 * Runs start-up configuration in three stages that the caller invokes in order.
 * ApplicationConfigure stores the config-file delegate and loads the config file, debug info and
 * registration data. PreUserConfigure builds a connection string and hands it, with the database
 * engine, to HCfg. PostUserConfigure fills the user, page and resource tables from the set
 * returned after login. State lives in the static delegate fg and in the Globals classes.
 */
#region Using


using TdsBAL.Globals;

#endregion

namespace TdsBAL.Configurator
{
    /// <summary>
    /// The Configure Class deals with all the configurations that the application uses.
    /// This Class also triggers Configuration initializations that happen in a predetermined sequence at startup.
    /// </summary>
    public class Configure
    {
        public delegate System.Configuration.Configuration GetConfigFile();
        /// <summary>
        /// Set only by ApplicationConfigure and null until then.
        /// </summary>
        static GetConfigFile fg;

        /// <summary>
        /// Configure the application as per the configuration available in the app / exe config file.
        /// This is the first method to be called when the application starts up
        /// </summary>
        /// <param name="appPath"></param>
        /// <param name="config"></param>
        public static void ApplicationConfigure(string appPath, GetConfigFile config)
        {
            fg = config;
            HelperLib.Configurator.HCfg.RegisterStoreClasses("console");
            TdsBAL.Globals.AppManager.ApplicationPath = appPath;
            TdsBAL.Globals.AppManager.LoadConfigFile();
            TdsBAL.Globals.AppDebug.LoadDebugInfo();
            RegisterSoft.LoadRegisterationData();
        }
        public static System.Configuration.Configuration GetConfig()
        {
            // Locking on fg means GetConfig must follow ApplicationConfigure, because locking on a
            // null reference throws ArgumentNullException. The lock also stops two threads
            // invoking the delegate at once.
            lock (fg)
            {
               return fg();
            }
        }

        /// <summary>
        /// Before Showing the User Logon Screen, create a database connection string based on the configuration
        /// settings
        /// </summary>
        public static void PreUserConfigure()
        {
            CreateDbConfiguration();
        }

        /// <summary>
        /// After OnStart Up Records have been retrieved from the database, load permission and privilege
        /// data
        /// </summary>
        /// <param name="ls">A LiteSet with Permission and Privilege entered Users (empty Users table)</param>
        public static void PostUserConfigure(HelperLib.Data.LiteSet ls)
        {
            // A null set leaves the user, page and resource tables unloaded and skips both
            // resource checks.
            if (ls == null)
            {
                return;
            }
            Globals.Users.LoadFromSet(ls);
            Globals.Users.dtPages = ls.Tables["Sys_Pages"];
            Globals.Users.DtAppResources = ls.Tables["Sys_AppResources"];
            // Runs after DtAppResources is assigned, and CheckApplicability receives that same
            // table.
            AppResources.CheckCompanyCodes();
            AppResources.CheckApplicability(Globals.Users.DtAppResources);
        }

        /// <summary>
        /// Creates the database configuration from the connection string built for the backend in use
        /// </summary>
        public static void CreateDbConfiguration()
        {
            HelperLib.Configurator.HCfg.CreateDBConfiguration(DBConnString(), TdsBAL.Globals.AppManager.DatabaseEngine);
        }
        private static string DBConnString()
        {
            string dbName = string.Empty;
            // With multiple databases the currently selected one is used; otherwise the single
            // DatabaseName is used.
            if (Globals.AppManager.MultiDatabase)
            {
                dbName = Globals.AppManager.CurrentDatabase;
            }
            else
            {
                dbName = Globals.AppManager.DatabaseName;
            }
            string locString = string.Empty;
            // Integrated security takes priority over AltConnString. With ServerName S1 and
            // database Tds this yields "server=S1;database=Tds;trusted_connection=yes;".
            if (Globals.AppManager.IntegratedSecurity)
            {
                locString = "server=" + Globals.AppManager.ServerName + ";database=" + dbName + ";trusted_connection=yes;";
            }
            else if (Globals.AppManager.AltConnString == string.Empty)
            {
                // A SQL login string is built from the stored user name and password only when
                // AltConnString is empty.
                locString = "server=" + Globals.AppManager.ServerName + ";database=" + dbName + ";user id="
                    + Globals.AppManager.DbUserName + ";password=" + Globals.AppManager.DbPassword;
            }
            else
            {
                // A non-empty alternate string is returned as is, ignoring ServerName and dbName.
                locString = Globals.AppManager.AltConnString;
            }
            return locString;
        }
    }
}
