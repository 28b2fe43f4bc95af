/*
 * Holds a trigger's definition text and compares triggers by that text, ignoring letter case.
 * GatherData first lets the base class gather its data, then fills the text from SQL Server by
 * object id or from MySQL by trigger name. On SQL Server the stored body is wrapped in an alter
 * statement; on MySQL the create statement is taken as returned. LocalCompare needs GatherData or
 * the TextDefinition setter to have filled the text first.
 */
using System;
using System.Text;
using HelperLib.Data;
using HelperLib.Extensions;

using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace HelperLib.DatabaseCompare
{
    [Serializable]
    public class Trigger : DatabaseObject
    {
        /// <summary>
        /// Stays null until GatherData or the setter fills it; the SQL Server path builds it up by
        /// appending.
        /// </summary>
        private String textDefinition;

        public Trigger(String name, int id, String dbname) : base(name, id, dbname)
        { }

        public override void GatherData(SqlConnection conn)
        {
            base.GatherData(conn);
            using (SqlCommand queryComm = conn.CreateCommand())
            {

                // Query table definition:
                queryComm.CommandText =
                    "select t.name, sm.definition from sys.objects t " +
                     "join sys.sql_modules sm on sm.object_id = t.object_id " +
                     "where is_ms_shipped = 0 and t.object_id = @id";
                queryComm.Parameters.Add("@id", Id);

                using (SqlDataReader reader = queryComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each row is trimmed and lowercased before it is appended; appending to a
                        // null string in C# just starts from the row's text.
                        textDefinition += reader.GetString(1).Trim().ToLower();
                    }
                }

                // The wrapper is added only when some definition text was found, so an object with
                // no module row keeps null text.
                if (!String.IsNullOrEmpty(textDefinition))
                {
                    textDefinition = "alter trigger " + Name + " on " + Name + "object for each row " +
                        textDefinition + " end";
                }
            }
        }

        public override void GatherData(MySqlConnection conn)
        {
            base.GatherData(conn);
            using (MySqlCommand queryComm = conn.CreateCommand())
            {
                // Backticks inside the name are doubled so it stays a single quoted identifier;
                // for example a`b becomes `a``b`.
                queryComm.CommandText = "SHOW CREATE TRIGGER " + "`" + (Name ?? String.Empty).Replace("`", "``") + "`";
                using (MySqlDataReader reader = queryComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Column index 2 holds the create statement; CRLF line endings become LF,
                        // and each row overwrites the last, so only the final row is kept.
                        textDefinition = reader.GetString(2).Replace("\r\n", "\n").Replace("CREATE VIEW", String.Empty);
                    }
                    reader.Close();
                }
            }
        }

        public String TextDefinition
        {
            get { return textDefinition; }
            set { textDefinition = value; }
        }

        #region Overrides
        protected override bool LocalCompare(DatabaseObject obj)
        {
            // Both sides are lowercased, so definitions that differ only in letter case count as
            // equal.
            return obj is Trigger && this.TextDefinition.ToLower() == ((Trigger)obj).TextDefinition.ToLower();
        }
        #endregion
    }


}
