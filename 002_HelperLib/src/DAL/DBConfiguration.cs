using HelperLib.Data;
using System;

namespace HelperLib.DAL
{
    [Serializable]
    public class DBConfiguration : IDBConfiguration
    {
        private string _connString = string.Empty;
        private string _sqlVersion;
        private DatabaseEngine _dBEngine;

        public DBConfiguration(string connString, DatabaseEngine dbEngine)
        {
            this.ConnString = connString;
            this.DBEngine = dbEngine;
        }

        public string ConnString { 
            get { 
                return _connString; 
            } 
            set{ 
                _connString = value; 
            } 
        }

        public string SqlVersion 
        { 
            get { 
                return _sqlVersion; 
            } 
            set { 
                _sqlVersion = value; 
            } 
        }

        public DatabaseEngine DBEngine { 
            get {
                return _dBEngine; 
            }
            set {
                _dBEngine = value;
            } 
        }


    }
}
