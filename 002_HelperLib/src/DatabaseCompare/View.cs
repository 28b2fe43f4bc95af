/*
 * Holds a view's definition text and compares views by it, ignoring letter case. GatherData first
 * lets the base class gather its data, then fills the text either from SQL Server's module
 * definition by object id or from MySQL's information_schema by view name and schema. The MySQL
 * text is rebuilt as a create-or-replace statement, then trimmed and lowercased, while the SQL
 * Server text is kept as stored.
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
    public class View : DatabaseObject
    {
        private String textDefinition;

        public View(String name, int id, String dbname) : base(name, id, dbname)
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
                queryComm.Parameters.AddWithValue("@id", Id);

                using (SqlDataReader reader = queryComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Rows are appended as returned, without trimming or lowercasing, so
                        // letter case is only evened out later in LocalCompare.
                        textDefinition += reader.GetString(1);
                    }
                }
            }
        }

        public override void GatherData(MySqlConnection conn)
        {
            base.GatherData(conn);
            using (MySqlCommand queryComm = conn.CreateCommand())
            {
                // Strips the `schema`. prefix from the stored definition, so table references
                // carry no schema name, and ends the statement with a semicolon; for view v in
                // schema db the text starts with CREATE OR REPLACE VIEW `v` AS.
                queryComm.CommandText =
                    "SELECT CONCAT('CREATE OR REPLACE VIEW `', c.TABLE_NAME, '` AS ', REPLACE(VIEW_DEFINITION," +
                    " CONCAT('`', TABLE_SCHEMA, '`.'), ''),';') as txt from information_schema.views c" +
                    " WHERE table_name = @name AND TABLE_SCHEMA = @schema";
                queryComm.Parameters.AddWithValue("@name", Name);
                // DbName picks the schema, so only the view in the database this object belongs to
                // is matched.
                queryComm.Parameters.AddWithValue("@schema", DbName);

                using (MySqlDataReader reader = queryComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        textDefinition += reader.GetString(0).Trim().ToLower();
                    }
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
            // An argument that is not a View fails the type test before the cast, so the method
            // returns false instead of throwing.
            return obj is View && this.TextDefinition.ToLower() == ((View)obj).TextDefinition.ToLower();
        }
        #endregion
    }
}
