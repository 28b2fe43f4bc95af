/*
 * Keys and modes of the dictionary that DataBase_Verify hands M_DataBase. The model reads them
 * through hidden strings, so each key holds its own name; mode is the shared mode key "Mode".
 */
namespace TdsBAL.Model
{
    public partial class M_DataBase
    {
        public static class HashProp
        {
            public const string mode = "Mode";
            public const string FromConfig = "FromConfig";
            public const string RootPath = "RootPath";
            public const string HasConn = "HasConn";
            public const string DbType = "DbType";
            public const string ServerName = "ServerName";
            public const string Database = "Database";
            public const string Uid = "Uid";
            public const string Pwd = "Pwd";
            public const string IsDb = "IsDb";
            public const string IsMenu = "IsMenu";
            public const string IsMaster = "IsMaster";
            public const string IsInd = "IsInd";
            public const string DbScriptPath = "DbScriptPath";
            public const string DbErrLogPath = "DbErrLogPath";
            public const string LogFolder = "LogFolder";
        }

        public static class HashAction
        {
            public const string Verify = "Verify";
            public const string Populate = "Populate";
        }
    }
}
