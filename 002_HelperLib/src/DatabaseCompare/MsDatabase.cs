/*
 * SQL Server counterpart of MyDatabase: loads the user tables, views, procedures and functions of
 * one database, compares them with a second instance, and writes a T-SQL change script that
 * brings the argument's database in line with this one. Statements are separated by GO lines.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace HelperLib.DatabaseCompare
{
    [Serializable]
    public class MsDatabase
    {
        private const string GO = "\r\nGO\r\n";

        private string connString;
        private string DB = string.Empty;

        private Hashtable userTables;
        private Hashtable views;
        private Hashtable storedProcs;
        private Hashtable functions;

        public MsDatabase(string connString, string db)
        {
            this.connString = connString;
            DB = db ?? string.Empty;
            userTables = new Hashtable();
            views = new Hashtable();
            storedProcs = new Hashtable();
            functions = new Hashtable();
        }

        public Hashtable UserTables
        {
            get { return userTables; }
            set { userTables = value; }
        }

        public Hashtable Views
        {
            get { return views; }
            set { views = value; }
        }

        public Hashtable StoredProcs
        {
            get { return storedProcs; }
            set { storedProcs = value; }
        }

        public Hashtable Functions
        {
            get { return functions; }
            set { functions = value; }
        }

        public void LoadObjects()
        {
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                if (DB == string.Empty)
                    DB = conn.Database;

                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "select name, object_id, type from sys.objects where is_ms_shipped = 0 and type in ('U','V','P','FN','IF','TF')";
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            string name = rdr.GetString(0);
                            int id = rdr.GetInt32(1);
                            switch (rdr.GetString(2).Trim())
                            {
                                case "U": userTables[name] = new UserTable(name, id, DB); break;
                                case "V": views[name] = new View(name, id, DB); break;
                                case "P": storedProcs[name] = new StoredProc(name, id, DB); break;
                                default: functions[name] = new Function(name, id, DB); break;
                            }
                        }
                    }
                }

                foreach (DatabaseObject item in userTables.Values)
                    item.GatherData(conn);
                foreach (DatabaseObject item in views.Values)
                    item.GatherData(conn);
                foreach (DatabaseObject item in storedProcs.Values)
                    item.GatherData(conn);
                foreach (DatabaseObject item in functions.Values)
                    item.GatherData(conn);

                conn.Close();
            }
        }

        /// <summary>
        /// Same rules as MyDatabase.CompareTo: names only here are NOT_EXISTS, names only in db2 NEW,
        /// names in both that differ MODIFIED.
        /// </summary>
        public ArrayList CompareTo(MsDatabase db2)
        {
            ArrayList arr = new ArrayList();
            CompareHash(this.UserTables, db2.UserTables, Constants.TABLE, arr);
            CompareHash(this.Views, db2.Views, Constants.VIEW, arr);
            CompareHash(this.StoredProcs, db2.StoredProcs, Constants.STORED_PROC, arr);
            CompareHash(this.Functions, db2.Functions, Constants.FUNCTION, arr);
            return arr;
        }

        /// <summary>
        /// Script for the diffs whose objects exist here; notation is put before every object name
        /// (e.g. a schema such as "dbo."). Views come last.
        /// </summary>
        public string GetChangeScriptFor(MsDatabase db2, ArrayList diff, string notation)
        {
            notation = notation ?? string.Empty;
            string script = string.Empty;
            string views = string.Empty;
            string routines = string.Empty;

            foreach (DBDifference d in diff)
            {
                if (d.Type == Constants.TABLE && userTables[d.Name] != null)
                {
                    UserTable t1 = (UserTable)userTables[d.Name];
                    UserTable t2 = db2.UserTables[d.Name] as UserTable;
                    script += (d.Status == Constants.MODIFIED && t2 != null) ? AlterTable(t1, t2, notation) : CreateTable(t1, notation);
                }
                else if (d.Type == Constants.FUNCTION && functions[d.Name] != null)
                {
                    routines += Constants.DROP + d.Name + "\r\n" + "drop function if exists " + notation + d.Name + GO +
                        Constants.CREATE + d.Name + "\r\n" + ((Function)functions[d.Name]).TextDefinition + GO;
                }
                else if (d.Type == Constants.STORED_PROC && storedProcs[d.Name] != null)
                {
                    routines += Constants.DROP + d.Name + "\r\n" + "drop procedure if exists " + notation + d.Name + GO +
                        ((StoredProc)storedProcs[d.Name]).TextDefinition + GO;
                }
                else if (d.Type == Constants.VIEW && this.views[d.Name] != null)
                {
                    views += Constants.DROP + d.Name + "\r\n" + "drop view if exists " + notation + d.Name + GO +
                        Constants.CREATE + d.Name + "\r\n" + ((View)this.views[d.Name]).TextDefinition + GO;
                }
            }
            return script + routines + views;
        }

        public string CreateTable(UserTable t, string notation)
        {
            string cols = string.Empty;
            string keys = string.Empty;
            foreach (Column clm in t.Columns.Values)
            {
                cols += "  " + ColumnDefinition(clm) + ",\r\n";
                if (IsPrimary(clm))
                    keys += clm.Name + ",";
            }
            if (keys != string.Empty)
                cols += "  PRIMARY KEY (" + keys.TrimEnd(',') + ")";
            return Constants.DROP + t.Name + "\r\n" + "drop table if exists " + notation + t.Name + GO +
                Constants.CREATE + t.Name + "\r\n" + "create table " + notation + t.Name + "\r\n(\r\n" +
                cols.TrimEnd(',', '\r', '\n') + "\r\n)" + GO;
        }

        /// <summary>
        /// Adds the columns of t1 missing from t2 and alters the ones that differ; columns only in t2 stay.
        /// </summary>
        public string AlterTable(UserTable t1, UserTable t2, string notation)
        {
            string str = string.Empty;
            foreach (Column c1 in t1.Columns.Values)
            {
                Column c2 = t2.Columns[c1.Name] as Column;
                if (c2 == null)
                    str += "alter table " + notation + t1.Name + " add " + ColumnDefinition(c1) + GO;
                else if (!c1.CompareTo(c2))
                    str += "alter table " + notation + t1.Name + " alter column " + c1.Name + " " + TypeText(c1) + NullText(c1) + GO;
            }
            return str;
        }

        private static string TypeText(Column clm)
        {
            string type = clm.DataType ?? string.Empty;
            if ((type.Contains("CHAR") || type.Contains("BINARY")) && !string.IsNullOrEmpty(clm.Length))
                type += "(" + clm.Length + ")";
            return type;
        }

        private static string NullText(Column clm)
        {
            return string.Equals(clm.IsNull, "Yes", StringComparison.OrdinalIgnoreCase) ? " NULL" : " NOT NULL";
        }

        private static bool IsPrimary(Column clm)
        {
            string p = (clm.Primary ?? string.Empty).Trim().ToLower();
            return p != string.Empty && p != "no" && p != "false";
        }

        private static string ColumnDefinition(Column clm)
        {
            return clm.Name + " " + TypeText(clm) + NullText(clm) +
                (string.Equals(clm.Status, "True", StringComparison.OrdinalIgnoreCase) ? " IDENTITY(1,1)" : string.Empty) +
                (!string.IsNullOrEmpty(clm.DefaultVal) ? " DEFAULT " + clm.DefaultVal : string.Empty);
        }

        private void CompareHash(Hashtable ht1, Hashtable ht2, string type, ArrayList arr)
        {
            foreach (DatabaseObject item1 in ht1.Values)
            {
                if (ht2[item1.Name] == null)
                    arr.Add(new DBDifference(type, item1.Name, Constants.NOT_EXISTS));
            }
            foreach (DatabaseObject item2 in ht2.Values)
            {
                if (ht1[item2.Name] == null)
                    arr.Add(new DBDifference(type, item2.Name, Constants.NEW));
            }
            foreach (DatabaseObject item1 in ht1.Values)
            {
                DatabaseObject dbObj2 = ht2[item1.Name] as DatabaseObject;
                if (dbObj2 != null && !item1.CompareTo(dbObj2))
                    arr.Add(new DBDifference(type, item1.Name, Constants.MODIFIED));
            }
        }
    }
}
