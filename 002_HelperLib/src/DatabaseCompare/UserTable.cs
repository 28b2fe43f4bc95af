/*
 * Represents one table as an ordered, case-insensitive map of column name to Column, and compares
 * tables column by column. GatherData queries column metadata either from SQL Server catalog views
 * by object id, where each row becomes a Column, or from MySQL information_schema by table and
 * schema name. CompareColumns requires the same column count and an equal Column for every name.
 * MyDatabase's table scripts read Columns in insertion order to build create and alter statements.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using MySql.Data.MySqlClient;
using HelperLib.Conversion;


namespace HelperLib.DatabaseCompare
{
    [Serializable]
    public class UserTable : DatabaseObject
    {
        /// <summary>
        /// Keys compare with CurrentCultureIgnoreCase, so lookups such as t2.Columns[c1.Name] in
        /// MyDatabase.AlterTable match names that differ only in case. Insertion order is kept, and
        /// it fixes the column order in CREATE TABLE output.
        /// </summary>
        private System.Collections.Specialized.OrderedDictionary columns;

        public UserTable(string name, int id, string dbname)
            : base(name, id, dbname)
        {
            columns = new System.Collections.Specialized.OrderedDictionary(StringComparer.CurrentCultureIgnoreCase);
        }

        public System.Collections.Specialized.OrderedDictionary Columns
        {
            get { return columns; }
            set { columns = value; }
        }


        public override void GatherData(System.Data.SqlClient.SqlConnection conn)
        {
            GetTableColumns(conn);
        }

        public override void GatherData(MySqlConnection conn)
        {
            GetTableColumns(conn);
        }

        #region Get Table Columns

        /// <summary>
        /// Each result row becomes a Column keyed by column name, and a repeated name replaces the
        /// earlier entry. A query or conversion failure is passed on to the caller.
        /// </summary>
        private void GetTableColumns(SqlConnection c)
        {

            using (SqlCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = @"
                SELECT 
                COL_NAME(o.object_id,column_id) AS Col_Name
                ,UPPER(type_name(system_type_id)) 
                AS Data_Type
                ,case max_length when -1 then 'MAX'
                 **replacehere1**
                 ELSE convert(varchar(10), max_length)
                end AS [Length] 
                ,case is_nullable
                 WHEN 1 THEN 'Yes'
                 WHEN 0 THEN 'No'
                 END AS [IS NULL]
                ,case is_identity
                 when 1 then 'True'
                 ELSE 'False'
                 END AS [Identity]
                ,case when COL_NAME(c.object_id,column_id) = 
                 (SELECT COL_NAME(kc.parent_object_id, kc.parent_column_id) 
                  FROM sys.key_constraints kc
                  INNER JOIN sys.sysobjects s1 ON kc.parent_object_id = s1.id
                  INNER JOIN sys.sysobjects s2 ON s1.parent_obj = s2.id 
                  WHERE s1.type = 'PK' and 
                  s1.name = s2.name+'_' + (SELECT COL_NAME(kc.parent_object_id, kc.parent_column_id) )AND 
                  kc.parent_object_id = c.object_id
                 ) THEN 'PRIMARY KEY'
                 end AS PRIMARY_KEY,
                 OBJECT_DEFINITION(c.default_object_id) AS [Default],
                 COLUMN_ID FROM sys.columns c 
                 where c.object_id = @objId
               ";
                cmd.Parameters.AddWithValue("@objId", this.Id);
                try
                {
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            columns[C.Str(rdr[0])] = new Column(C.Str(rdr[0]), C.Str(rdr[1]), C.Str(rdr[2]), C.Str(rdr[3]), C.Str(rdr[4]), C.Str(rdr[5]), C.Str(rdr[6]), C.Int(rdr[7]));
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        private void GetTableColumns(MySqlConnection c)
        {

            using (MySqlCommand cmd = c.CreateCommand())
            {
                // Reads name, full column type, data type, character length (0 when null),
                // nullability, key flag, default, extra and position for the one table in this schema.
                cmd.CommandText = "select COLUMN_NAME,UPPER(COLUMN_TYPE),UPPER(DATA_TYPE)," +
                    "case when character_maximum_length is null then 0 else character_maximum_length end as character_maximum_length,IS_NULLABLE,COLUMN_KEY,COLUMN_DEFAULT,EXTRA,ORDINAL_POSITION from information_schema.COLUMNS where TABLE_NAME = @tableName and TABLE_SCHEMA = @schema";
                // Both filters are needed because information_schema.COLUMNS covers every schema
                // on the server, and two schemas may hold tables with the same name.
                cmd.Parameters.AddWithValue("@tableName", this.Name);
                cmd.Parameters.AddWithValue("@schema", this.DbName);
                using (MySqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        string type = C.Str(rdr[1]);
                        // TINYINT types are renamed: with UNSIGNED the name becomes TINYINT(1),
                        // otherwise BIT(1).
                        if (type.Contains("TINYINT") && type.Contains("UNSIGNED"))
                        {
                            type = "TINYINT(1)";
                        }
                        else if (type.Contains("TINYINT") && !type.Contains("UNSIGNED"))
                        {
                            type = "BIT(1)";
                        }
                        // The full type is the script's type text, and a PRI key reads as the "yes" flag.
                        columns[C.Str(rdr[0])] = new Column(C.Str(rdr[0]), C.Str(rdr[2]), type, C.Str(rdr[4]), C.Str(rdr[7]), C.Str(rdr[5]) == "PRI" ? "yes" : "no", C.Str(rdr[6]), C.Int(rdr[8]));
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// obj must be a UserTable, or the cast throws. Tables that differ in column count are
        /// unequal at once. Otherwise each column of this table must be found in obj by trimmed,
        /// case-insensitive name and be equal by Column.CompareTo; for example, id,name against
        /// ID,Name passes the lookups and then depends on each Column pair.
        /// </summary>
        protected override bool CompareColumns(DatabaseObject obj)
        {
            if (this.Columns.Values.Count != ((UserTable)obj).Columns.Values.Count)
                return false;
            Column clm2;

            foreach (Column item in this.Columns.Values)
            {
                clm2 = ((UserTable)obj).Columns[item.Name.Trim()] as Column;
                if (clm2 == null)
                    return false;
                if (!item.CompareTo(clm2))
                    return false;
            }
            return true;
        }
    }
}
