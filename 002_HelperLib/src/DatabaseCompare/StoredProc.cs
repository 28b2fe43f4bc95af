/*
 * Holds a stored procedure's definition text, read from either SQL Server or MySQL, and compares
 * two procedures by that text. The MySQL path, called by MyDatabase.LoadObjects, runs SHOW CREATE
 * PROCEDURE on the already open connection. It keeps the definition with its own schema qualifier and
 * every backtick removed. GetBody1 repeats that query on a connection of its own and returns the
 * text without storing it.
 */
using System;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;

namespace HelperLib.DatabaseCompare
{
    [Serializable]
    public class StoredProc : DatabaseObject
    {
        private string textDefinition = string.Empty;

        public StoredProc(string name,int id, string dbname)
            : base(name,id, dbname)
        {
        }

        /// <summary>
        /// SQL Server path: reads the module definition by object id, concatenating the rows, and
        /// when text was found wraps it in drop and create procedure statements.
        /// </summary>
        public override void GatherData(SqlConnection conn)
        {
            base.GatherData(conn);
            using (SqlCommand cmd = conn.CreateCommand())
            {
                #region Text Definition
                cmd.CommandText = "select code=definition from sys.sql_modules where [object_id]= @objId";
                cmd.Parameters.AddWithValue("@objId", this.Id);

                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        textDefinition += rdr.GetString(0);
                    }
                }
                if (textDefinition != string.Empty)
                {
                    textDefinition = "drop procedure if exists " + this.Name + ";\r\ncreate procedure " +
                        Name + "\r\n" + textDefinition + "\r\n";
                }
                #endregion
            }
        }

        public override void GatherData(MySqlConnection conn)
        {
            base.GatherData(conn);
            using (MySqlCommand  cmd = conn.CreateCommand())
            {

                // Backticks inside the name are doubled so that the name stays one quoted
                // identifier in the SHOW statement.
                cmd.CommandText = "show create procedure `" + this.Name.Replace("`", "``") + "`";

                using (MySqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // Column index 2 of the SHOW CREATE PROCEDURE result holds the CREATE
                        // statement; if several rows come back, the last one is kept.
                        textDefinition = rdr.GetString(2).Replace("`" + DbName + "`.", " ").Replace("`", string.Empty);
                    }
                    rdr.Close();
                }
            }
        }

        public string TextDefinition
        {
            get
            {
                return textDefinition;
            }
            set
            {
                textDefinition = value;               
            }
        }

        /// <summary>
        /// Equal only when obj is a StoredProc and both definitions match ignoring case; any other
        /// type gives false.
        /// </summary>
        protected override bool LocalCompare(DatabaseObject obj)
        {
            if ((obj is StoredProc) && this.TextDefinition.ToLower() == ((StoredProc)obj).TextDefinition.ToLower())
                return true;

            return false;
            
        }

        #region Populate StoresProc's TextDefinition
        //Populate StoresProc's Body for MySql
        public string GetBody1(string sp, string connString)
        {
            // Opens its own connection from connString. Returns an empty string if opening or the
            // query fails, or if no row comes back.
            string str = string.Empty;

            try
            {
                using (MySqlConnection conn = new MySqlConnection(connString))
                {
                    conn.Open();
                    using (MySqlCommand cmd = conn.CreateCommand())
                    {

                        cmd.CommandText = "show create procedure `" + sp.Replace("`", "``") + "`";

                        using (MySqlDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                str = rdr.GetString(2).Replace("`" + DbName + "`.", " ").Replace("`", string.Empty);
                            }
                            rdr.Close();
                        }
                    }
                    conn.Close();
                }
            }
            catch
            {
            }

            return str;
        }
        #endregion
    }
}
