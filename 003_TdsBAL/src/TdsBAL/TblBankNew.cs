/*
 * Describes a bank import into TmpBank. It sets a per-company row filter and maps four display
 * names to database columns, giving each column's nullability, uniqueness and SQL type.
 */
namespace TdsBAL
{
    namespace DataImport
    {
        public class TblBankNew : ImportTable
        {
            public TblBankNew()
            {
                TableName = "TmpBank";
                // {0} is a composite-format slot that callers must fill before use. The value
                // lands inside single quotes.
                WhereCondition = "COMPANYCODE = '{0}' ";


                // Bank name is required and is the only column marked IsUnique.
                Columns.Add(new HelperLib.Data.ColumnInfo()
                {
                    DisplayName = "BANKNAME",
                    ColumnName = "NBAN_NAME",
                    IsNullable = false,
                    IsUnique = true,
                    DataType = System.Data.SqlDbType.VarChar
                });

                // Branch code is the second required column. The two columns below accept nulls.
                Columns.Add(new HelperLib.Data.ColumnInfo()
                {
                    DisplayName = "BRANCHCODE",
                    ColumnName = "NBRA_CODE",
                    IsNullable = false,
                    DataType = System.Data.SqlDbType.VarChar
                });

                Columns.Add(new HelperLib.Data.ColumnInfo()
                {
                    DisplayName = "BRANCHNAME",
                    ColumnName = "NBRA_NAME",
                    IsNullable = true,
                    DataType = System.Data.SqlDbType.VarChar
                });

                // This is the only column declared as SqlDbType.Int. The other three are VarChar.
                Columns.Add(new HelperLib.Data.ColumnInfo()
                {
                    DisplayName = "GEOGRAPHICALLOCATION",
                    ColumnName = "CNBRA_GEOGLOC",
                    IsNullable = true,
                    DataType = System.Data.SqlDbType.Int
                });

            }
        }
    }
}
