/*
 * A user-defined function and its definition text, read from SQL Server (sys.sql_modules by
 * object id) or MySQL (SHOW CREATE FUNCTION); two functions compare by that text.
 */
using System;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace HelperLib.DatabaseCompare
{
    [Serializable]
    public class Function : DatabaseObject
    {
        private string textDefinition;

        public Function(string name, int id, string dbname)
            : base(name, id, dbname)
        {
        }

        public override void GatherData(SqlConnection conn)
        {
            base.GatherData(conn);
            using (SqlCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "select definition from sys.sql_modules where [object_id] = @objId";
                cmd.Parameters.AddWithValue("@objId", this.Id);
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        textDefinition += rdr.IsDBNull(0) ? string.Empty : rdr.GetString(0);
                    }
                }
            }
        }

        public override void GatherData(MySqlConnection conn)
        {
            base.GatherData(conn);
            using (MySqlCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "show create function `" + this.Name.Replace("`", "``") + "`";
                using (MySqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // Column 2 holds the CREATE FUNCTION statement.
                        textDefinition = rdr.IsDBNull(2) ? string.Empty : rdr.GetString(2);
                    }
                }
            }
        }

        public string TextDefinition
        {
            get { return textDefinition; }
            set { textDefinition = value; }
        }

        protected override bool LocalCompare(DatabaseObject obj)
        {
            Function f = obj as Function;
            return f != null && string.Equals(this.TextDefinition ?? string.Empty, f.TextDefinition ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }
    }
}
