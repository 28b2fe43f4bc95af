/*
 * Loads the schema objects of one MySQL database and compares them with a second instance to
 * produce a difference list and a SQL change script. LoadObjects must run on both instances first.
 * It fills four name-keyed Hashtables with table, view, procedure and function objects, and has
 * the objects gather their details over the same open connection. CompareTo walks the four
 * Hashtables pairwise through CompareHash and returns DBDifference entries. GetChangeScriptFor
 * takes that list back, and each Get*Script helper emits statements only for names that exist in
 * this instance, built from this instance's definitions.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.Linq;
using System.Text;

namespace HelperLib.DatabaseCompare
{
    /// <summary>
    /// Holds one database's connection settings and loaded objects. In CompareTo and
    /// GetChangeScriptFor this instance is the source side (ht1) and the argument is the target
    /// side (ht2).
    /// </summary>
    [Serializable]
    public class MyDatabase
    {
        private string connString;
        private string DB = string.Empty;
        /// <summary>
        /// Instance field, so each GetChangeScriptFor call appends to whatever earlier calls
        /// produced.
        /// </summary>
        private string Script = string.Empty;

        /// <summary>
        /// All four Hashtables are keyed by object name, and a repeated name overwrites the earlier
        /// entry; Hashtable enumeration order is not defined, so generated scripts list objects
        /// within a category in no fixed order.
        /// </summary>
        private Hashtable userTables;
        private Hashtable views;
        private Hashtable storedProcs;
        private Hashtable functions;

        public MyDatabase(string connString, string db)
        {
            this.connString = connString;
            DB = db;
            userTables = new Hashtable();
            views = new Hashtable();
            storedProcs = new Hashtable();
            functions = new Hashtable();
        }

        public Hashtable UserTables
        {
            get
            {
                return userTables;
            }
            set
            {
                userTables = value;
            }
        }

        public Hashtable Views
        {
            get
            {
                return views;
            }
            set
            {
                views = value;
            }
        }

        public Hashtable StoredProcs
        {
            get
            {
                return storedProcs;
            }
            set
            {
                storedProcs = value;
            }
        }

        public Hashtable Functions
        {
            get
            {
                return functions;
            }
            set
            {
                functions = value;
            }
        }

        /// <summary>
        /// Returns true only when the connection opens and the schemata count is a positive number;
        /// a null or DBNull result, a zero count, or any exception while connecting or querying all
        /// give false.
        /// </summary>
        public bool TestConnection()
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(connString))
                {
                    conn.Open();
                    using (MySqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "select count(*) from information_schema.schemata";
                        object result = cmd.ExecuteScalar();

                        if (result == null || result == DBNull.Value)
                        {
                            return false;
                        }
                        int count = Convert.ToInt32(result);
                        if (count <= 0)
                        {
                            return false;
                        }
                    }
                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public void LoadObjects()
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(connString))
                {
                    conn.Open();
                    using (MySqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.Parameters.AddWithValue("@db", DB);

                        //User Tables
                        cmd.CommandText = @"
                            select TABLE_NAME from 
                            information_schema.TABLES where TABLE_TYPE = 'BASE TABLE' and TABLE_SCHEMA = @db";

                        // Each reader is disposed before the next ExecuteReader, because a
                        // MySqlConnection allows only one open reader at a time; the GatherData
                        // loops below depend on this as well.
                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                UserTable tbl = new UserTable(rdr.GetString(0),0, DB);
                                userTables[tbl.Name] = tbl;
                            }
                        }

                        //Views
                        cmd.CommandText = @"
                            select TABLE_NAME from 
                            information_schema.tables where table_schema = @db and TABLE_TYPE='VIEW'";

                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                View tbl = new View(rdr.GetString(0),0, DB);
                                views[tbl.Name] = tbl;
                            }
                        }

                        //Stored Procedures
                        cmd.CommandText = @"
                            select routine_name from 
                            information_schema.ROUTINES where ROUTINE_TYPE = 'PROCEDURE' 
                            and ROUTINE_SCHEMA = @db";

                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                StoredProc tbl = new StoredProc(rdr.GetString(0),0, DB);
                                storedProcs[tbl.Name] = tbl;
                            }
                        }

                        //Functions
                        cmd.CommandText = @"
                            select routine_name from 
                            information_schema.ROUTINES where ROUTINE_TYPE = 'FUNCTION' 
                            and ROUTINE_SCHEMA = @db";

                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                Function tbl = new Function(rdr.GetString(0),0, DB);
                                functions[tbl.Name] = tbl;
                            }
                        }

                        //*****************************Gather Data************************
                        //UserTables
                        foreach (UserTable item in userTables.Values)
                        {
                            // Details are gathered only after every listing reader is closed, and
                            // each object runs its own queries on this same open connection.
                            item.GatherData(conn);
                        }

                        //Views
                        foreach (View item in views.Values)
                        {
                            item.GatherData(conn);
                        }

                        //StoredProcs
                        foreach (StoredProc item in storedProcs.Values)
                        {
                            item.GatherData(conn);
                        }

                        //Functions
                        foreach (Function item in functions.Values)
                        {
                            item.GatherData(conn);
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Entries are appended in table, view, procedure, function order, each group produced by
        /// CompareHash with this instance as ht1.
        /// </summary>
        public ArrayList CompareTo(MyDatabase db2)
        {
            ArrayList arr = new ArrayList();

            CompareHash(this.UserTables, db2.UserTables, Constants.TABLE, arr);
            CompareHash(this.Views, db2.Views, Constants.VIEW, arr);
            CompareHash(this.StoredProcs, db2.StoredProcs, Constants.STORED_PROC, arr);
            CompareHash(this.Functions, db2.Functions, Constants.FUNCTION, arr);

            return arr;
        }

        /// <summary>
        /// diff is expected to come from this.CompareTo(db2). Views are appended last so that the
        /// tables and routines a view may select from are already created. db2.DB is passed so that
        /// view text names the target schema.
        /// </summary>
        public string GetChangeScriptFor(MyDatabase db2, ArrayList diff)
        {
            Script += GetTableScript(this.UserTables, db2.UserTables, diff);

            Script += GetFunctionScript(this.Functions, db2.Functions, diff);

            Script += GetProcScript(this.StoredProcs, db2.StoredProcs, diff);

            Script += GetViewsScript(this.Views, db2.Views, diff,db2.DB);

            return Script;
        }

        /// <summary>
        /// Collects the VIEW diffs whose names exist in ht1, which skips NEW entries present only
        /// in the target. It orders them with GetOrderedNames and emits a drop-and-create block per
        /// view from ht1's definition; ht2 is not read.
        /// </summary>
        public string GetViewsScript(Hashtable ht1, Hashtable ht2, ArrayList dbDiffs, string dbName)
        {
            string str = string.Empty;
            string views = string.Empty;
            DBDifference dbDff;

            for (int i = 0; i < dbDiffs.Count; i++)
            {
                dbDff = (DBDifference)dbDiffs[i];
                if (dbDff.Type != Constants.VIEW || ht1[dbDff.Name] == null)
                    continue;
                views += dbDff.Name + ",";
            }
            // Wrapping the list in commas lets GetOrderedNames test membership with
            // Contains(",name,"). For example, diffs for v1 and v2 give ",v1,v2,". With no view
            // diffs the string is ",,", and the method returns an empty string.
            views = ","+views.Trim(new char[] { ',', ' ' }) + ",";

            views = GetOrderedNames(ht1, string.Empty, string.Empty, views);

            string[] arr = views.Split(new char[] { ',' });

            // Split can yield empty strings when nothing matched, and those are skipped.
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] != string.Empty)
                    str += Constants.DROP + arr[i] + ";\r\n" + 
                        "drop view if exists " + arr[i] + ";\r\n" +
                        Constants.CREATE + arr[i] + "\r\n" +
                        ((View)ht1[arr[i]]).TextDefinition + "\r\n" +
                        ";\r\n\r\n";
            }
            // Replaces this instance's backtick-quoted schema name in the generated text with the
            // target database's name, also backtick-quoted.
            str = str.Replace("`" + DB + "`", "`" + dbName + "`");
            return str;
        }

        /// <summary>
        /// Joins the keys with commas in Hashtable enumeration order and trims the trailing
        /// separator; an empty Hashtable gives an empty string.
        /// </summary>
        public string GetCSV(Hashtable hsh)
        {
            string str = string.Empty;
            foreach (DictionaryEntry item in hsh)
            {
                str += item.Key.ToString() + ",";
            }
            return str.Trim(new char[] { ',', ' ' });
        }

        /// <summary>
        /// Orders the listed views so that each comes after any listed view whose name appears in
        /// its definition. Each pass puts views that mention no other listed view into parent and
        /// the rest into dependent, then recurses on the dependents alone. Example: a and b are
        /// listed and b selects from a, so a goes to parent and b to dependent. The recursive call
        /// sees only ",b,", where b's mention of a no longer counts, so b becomes a parent and the
        /// result is "a,b".
        /// </summary>
        public string GetOrderedNames(Hashtable hsh, string parent, string dependent, string views)
        {
            bool contains = false;

            // Callers pass empty strings, which wrapping turns into ",,", so the Contains tests
            // and appends below behave the same whether or not the lists start empty.
            dependent = "," + dependent.Trim(new char[] { ',', ' ' }) + ",";
            parent = "," + parent.Trim(new char[] { ',', ' ' }) + ",";

            foreach (DictionaryEntry item in hsh)
            {
                contains = false;
                if (views.Contains("," + item.Key + ","))
                {
                    foreach (DictionaryEntry itm1 in hsh)
                    {
                        // The reference test is a case-insensitive substring search of the whole
                        // definition text, and the view's own key is excluded so that a view
                        // naming itself does not count.
                        if ((views.Contains("," + itm1.Key + ","))
                            && ((View)item.Value).TextDefinition.ToLower().Contains(itm1.Key.ToString().ToLower())
                            && (itm1.Key != item.Key))
                        {
                            contains = true;
                            break;
                        }
                    }
                    if (contains == false && !parent.Contains("," + item.Key + ","))
                    {
                        parent += item.Key + ",";
                    }
                    else if (contains == true && !dependent.Contains("," + item.Key + ","))
                    {
                        dependent += item.Key + ",";
                    }
                }
            }

            // Trimming removes the commas added above, so an empty dependent tier becomes the
            // empty string that ends the recursion.
            dependent = dependent.Trim(new char[] { ',', ' ' });
            parent = parent.Trim(new char[] { ',', ' ' });

            if (dependent != string.Empty && parent != string.Empty)
            {
                // Each recursive call handles only the previous pass's dependents, so the parents
                // of earlier passes always come first in the joined result.
                return parent + "," + GetOrderedNames(hsh, string.Empty, string.Empty, "," + dependent + ",");
            }
            else
            {
                return (parent + "," + dependent).Trim(new char[] { ',', ' ' });
            }
        }

        /// <summary>
        /// For each procedure diff that exists in ht1, emits a drop-if-exists line followed by the
        /// stored definition. NOT_EXISTS and MODIFIED are handled alike, and NEW entries fail the
        /// ht1 test; ht2 is not read.
        /// </summary>
        public string GetProcScript(Hashtable ht1, Hashtable ht2, ArrayList dbDiffs)
        {
            string str = string.Empty;
            for (int i = 0; i < dbDiffs.Count; i++)
            {
                DBDifference dbDff = (DBDifference)dbDiffs[i];
                if (dbDff.Type != Constants.STORED_PROC || ht1[dbDff.Name] == null)
                    continue;
                str += "drop procedure if exists " + dbDff.Name + ";\r\n" +
                        ((StoredProc)ht1[dbDff.Name]).TextDefinition +
                        "\r\n";
            }
            return str;
        }

        /// <summary>
        /// Emits a drop-if-exists line, then the stored definition plus a terminator for each
        /// function diff present in ht1.
        /// </summary>
        public string GetFunctionScript(Hashtable ht1, Hashtable ht2, ArrayList dbDiffs)
        {
            string str = string.Empty;
            for (int i = 0; i < dbDiffs.Count; i++)
            {
                DBDifference dbDff = (DBDifference)dbDiffs[i];
                if (dbDff.Type != Constants.FUNCTION || ht1[dbDff.Name] == null)
                    continue;
                str += "drop function if exists " + dbDff.Name + ";\r\n" +
                    ((Function)ht1[dbDff.Name]).TextDefinition + "\r\n" + ";\r\n\r\n";
            }
            return str;
        }

        /// <summary>
        /// MODIFIED tables exist on both sides and get ALTER statements from a column comparison
        /// against ht2. Every other status that reaches this point is NOT_EXISTS, since NEW names
        /// fail the ht1 test, and those tables get a full drop and create.
        /// </summary>
        public string GetTableScript(Hashtable ht1, Hashtable ht2, ArrayList dbDiffs)
        {
            string str = string.Empty;
            for (int i = 0; i < dbDiffs.Count; i++)
            {
                DBDifference dbDff = (DBDifference)dbDiffs[i];
                if (dbDff.Type != Constants.TABLE || ht1[dbDff.Name] == null)
                    continue;
                if (dbDff.Status == Constants.MODIFIED)
                {
                    str += AlterTable((UserTable)ht1[dbDff.Name],
                        (UserTable)ht2[dbDff.Name]);
                }
                else
                {
                    str += CreateTable((UserTable)ht1[dbDff.Name]);
                }
            }
            return str;
        }

        /// <summary>
        /// Drops the target table before recreating it from t's columns, so any rows already in
        /// that table do not survive the script.
        /// </summary>
        public string CreateTable(UserTable t)
        {
            string str = "drop table if exists " + t.Name + ";\r\ncreate table " + t.Name + "\r\n(\r\n" + CreateTableColumns(t) + "\r\n);\r\n";
            return str;
        }

        /// <summary>
        /// Builds one definition line per column in the OrderedDictionary's insertion order, each
        /// ending in ",\r\n", then appends a PRIMARY KEY clause when a key column was seen. TrimEnd
        /// removes the separator after the last line when no clause was added.
        /// </summary>
        public string CreateTableColumns(UserTable t)
        {
            string str = string.Empty;
            bool primary = false;
            string key = string.Empty;
            Column clm;
            foreach (DictionaryEntry item in t.Columns)
            {
                clm = (Column)item.Value;
                // key collects every column flagged as primary, separated by commas.
                if (clm.Primary.ToLower() == "yes")
                {
                    primary = true;
                    key += (key == string.Empty ? string.Empty : ",") + clm.Name;
                }
                // clm.Length supplies the type text, and DEFAULT is written only when
                // C.IsEmpty(DefaultVal) is false.
                str += clm.Name + " " + clm.Length + " " +
                    (clm.IsNull.ToLower() == "no" ? "NOT NULL" : string.Empty) + " " +
                    clm.Status + " " + (!HelperLib.Conversion.C.IsEmpty(clm.DefaultVal) ? "DEFAULT " + clm.DefaultVal : string.Empty) + ",\r\n";
            }
            if (primary)
                str += "PRIMARY KEY (" + key + ")";
            return str.TrimEnd(new char[] { ',', '\r', '\n' });
        }

        /// <summary>
        /// Walks t1's columns only. A column missing from t2 (a case-insensitive lookup by name)
        /// gets ADD COLUMN, and one that Column.CompareTo reports as different gets MODIFY; columns
        /// that exist only in t2 produce no statement.
        /// </summary>
        public string AlterTable(UserTable t1, UserTable t2)
        {
            string str = string.Empty;
            Column c2;
            foreach (Column c1 in t1.Columns.Values)
            {
                c2 = t2.Columns[c1.Name] as Column;
                if (c2 == null)
                {
                    str += CreateColumn(c1, t1.Name) + ";\r\n";
                }
                else
                {
                    if (!c1.CompareTo(c2))
                    {
                        str += AlterColumn(c1, t1.Name) + ";\r\n";
                    }
                }
            }

            return str;
        }

        /// <summary>
        /// Uses the same column clause as CreateTableColumns, wrapped in ALTER TABLE ... ADD
        /// COLUMN.
        /// </summary>
        public string CreateColumn(Column clm, string tbl)
        {
            string str = "alter table " + tbl + " add column " + clm.Name + " " + clm.Length + " " +
                    (clm.IsNull.ToLower() == "no" ? "NOT NULL" : string.Empty) + " " +
                    clm.Status + " " + (!HelperLib.Conversion.C.IsEmpty(clm.DefaultVal) ? "DEFAULT " + clm.DefaultVal : string.Empty) +
                    ";\r\n";
            return str;
        }

        /// <summary>
        /// Uses the same column clause with MODIFY, which redefines the existing column in place.
        /// </summary>
        public string AlterColumn(Column clm, string tbl)
        {
            string str = "alter table " + tbl + " Modify " + clm.Name + " " + clm.Length + " " +
                    (clm.IsNull.ToLower() == "no" ? "NOT NULL" : string.Empty) + " " +
                    clm.Status + " " + (!HelperLib.Conversion.C.IsEmpty(clm.DefaultVal) ? "DEFAULT " + clm.DefaultVal : string.Empty) +
                    ";\r\n";
            return str;

        }

        /// <summary>
        /// Makes three passes. Names only in ht1 become NOT_EXISTS (missing from the target), names
        /// only in ht2 become NEW, and names in both whose CompareTo returns false become MODIFIED.
        /// Example: ht1 {a,b} and ht2 {b,c}, with b differing, give a NOT_EXISTS, c NEW and b
        /// MODIFIED, in that order.
        /// </summary>
        private void CompareHash(Hashtable ht1, Hashtable ht2, string type, ArrayList arr)
        {
            foreach (DatabaseObject item1 in ht1.Values)
            {
                if (ht2[item1.Name] == null)
                {
                    arr.Add(new DBDifference(type, item1.Name, Constants.NOT_EXISTS));
                }
            }
            foreach (DatabaseObject item2 in ht2.Values)
            {
                if (ht1[item2.Name] == null)
                {
                    arr.Add(new DBDifference(type, item2.Name, Constants.NEW));
                }
            }
            DatabaseObject dbObj2;
            foreach (DatabaseObject item1 in ht1.Values)
            {
                dbObj2 = ht2[item1.Name] as DatabaseObject;
                if (dbObj2 == null)
                    continue;
                if (!item1.CompareTo(dbObj2))
                {
                    arr.Add(new DBDifference(type, item1.Name, Constants.MODIFIED));
                }
            }
        }
    }
}
