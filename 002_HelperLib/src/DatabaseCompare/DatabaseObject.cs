/*
 * Base of the schema objects that MyDatabase and MsDatabase load and compare. Subclasses read
 * their details in GatherData and refine the comparison through LocalCompare and CompareColumns.
 */
using System;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace HelperLib.DatabaseCompare
{
    [Serializable]
    public abstract class DatabaseObject
    {
        private string name;
        private int id;
        private string dbName;

        protected DatabaseObject(string name, int id, string dbName)
        {
            this.name = name;
            this.id = id;
            this.dbName = dbName;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string DbName
        {
            get { return dbName; }
            set { dbName = value; }
        }

        public virtual void GatherData(SqlConnection conn)
        {
        }

        public virtual void GatherData(MySqlConnection conn)
        {
        }

        protected virtual bool LocalCompare(DatabaseObject obj)
        {
            return true;
        }

        protected virtual bool CompareColumns(DatabaseObject obj)
        {
            return true;
        }

        /// <summary>
        /// True when obj is the same kind of object and both LocalCompare and CompareColumns agree.
        /// </summary>
        public bool CompareTo(DatabaseObject obj)
        {
            if (obj == null || obj.GetType() != this.GetType())
                return false;
            return LocalCompare(obj) && CompareColumns(obj);
        }
    }
}
