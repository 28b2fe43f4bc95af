/*
 * Configures the import of region rows into TblRegion. It sets the target table, a WhereCondition
 * naming Tbl_TAN_Registration, and two required varchar columns; only RegionName must be unique.
 */
using HelperLib.Data;
using System.Data;
using System.Data.SqlClient;

namespace TdsBAL.DataImport
{
    public class TblRegionNew : ImportTable
    {
        public TblRegionNew()
        {
            TableName = "TblRegion";
            WhereCondition = "[Tbl_TAN_Registration]";

            Columns.Add(new ColumnInfo
            {
                DisplayName = "RegionName",
                ColumnName = "RegionName",
                IsNullable = false,
                IsUnique = true,
                DataType = SqlDbType.VarChar
            });

            // RegionID is required but may repeat across imported rows.
            Columns.Add(new ColumnInfo
            {
                DisplayName = "RegionID",
                ColumnName = "RegionID",
                IsNullable = false,
                IsUnique = false,
                DataType = SqlDbType.VarChar
            });
        }
    }
}
