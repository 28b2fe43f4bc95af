/*
 * Maps spreadsheet rows onto the branches table and limits how many branches an add-mode import
 * may insert. The constructor sets up the column layout that the inherited ImportTable code uses.
 * ValidImport works out how many branch slots remain, stores that number in availableCount and
 * rejects a sheet with too many rows. FillValues then stops filling rows once InsertCount reaches
 * that number, so ValidImport has to run first: otherwise availableCount stays at zero.
 */
using System.Collections.Generic;
using System.Data;
using HelperLib.Extensions;
using HelperLib.Data;
using System.Data.SqlClient;

namespace TdsBAL.DataImport
{
	public class TblBranchNew : ImportTable
	{
        /// <summary>
        /// Remaining branch slots. ValidImport sets it in add mode, and FillValues reads it.
        /// </summary>
        public int availableCount;

        public TblBranchNew()
		{
			this.TableName = HelperLib.Data.DB.Table.tblBranches;
            this.WhereCondition = "BranchName";
			this.Columns.Add ( new HelperLib.Data.ColumnInfo(){ DisplayName = "Branch Name", ColumnName = "BranchName", IsNullable = false, IsUnique = true,DataType= System.Data.SqlDbType.VarChar});
			this.Columns.Add(new HelperLib.Data.ColumnInfo() {DisplayName = "Branch Code", ColumnName = "BranchCode", IsNullable = false, DataType = System.Data.SqlDbType.VarChar });
            this.Columns.Add(new HelperLib.Data.ColumnInfo() {DisplayName = "Country", ColumnName="CountryKID",IsForeign = true,ForeignTable = HelperLib.Data.DB.Table.tblCountries,ForeignTableID = "CountryKID",ForeignTableTag = CountryNameTag,UniqueConstraints = new string[] { "CountryKID" }, IsNullable = false, DataType = System.Data.SqlDbType.VarChar });
            // State has the same CountryKID constraint as Country.
            this.Columns.Add(new HelperLib.Data.ColumnInfo() {DisplayName = "State", ColumnName="StateKID",IsForeign = true,ForeignTable = HelperLib.Data.DB.Table.tblStates,ForeignTableID = "StateKID",ForeignTableTag = StateNameTag,UniqueConstraints = new string[] { "CountryKID" }, IsNullable = false, DataType = System.Data.SqlDbType.VarChar });
            this.Columns.Add(new HelperLib.Data.ColumnInfo() {DisplayName = "Address1",ColumnName="Address1", IsNullable = true, DataType = System.Data.SqlDbType.VarChar });
            this.Columns.Add(new HelperLib.Data.ColumnInfo() {DisplayName="Address2",ColumnName="Address2",IsNullable = true,DataType = System.Data.SqlDbType.VarChar});
            this.Columns.Add(new HelperLib.Data.ColumnInfo() {DisplayName="Contact Person",ColumnName="ContactPerson",IsNullable = true,DataType = System.Data.SqlDbType.VarChar});
            this.Columns.Add(new HelperLib.Data.ColumnInfo() { DisplayName = "Email-ID", ColumnName = "Email", IsNullable = true, DataType = System.Data.SqlDbType.VarChar });
            this.Columns.Add(new HelperLib.Data.ColumnInfo() { DisplayName = "Telephone-1", ColumnName = "Telephone", IsNullable = true, DataType = System.Data.SqlDbType.VarChar });
            this.Columns.Add(new HelperLib.Data.ColumnInfo() { DisplayName = "Telephone-2", ColumnName = "Telephone2", IsNullable = true, DataType = System.Data.SqlDbType.VarChar });
            this.Columns.Add(new HelperLib.Data.ColumnInfo() { DisplayName = "Fax-1", ColumnName = "Fax", IsNullable = true, DataType = System.Data.SqlDbType.VarChar });
            this.Columns.Add(new HelperLib.Data.ColumnInfo() { DisplayName = "Fax-2", ColumnName = "Fax2", IsNullable = true, DataType = System.Data.SqlDbType.VarChar });
		}

        public override void ValidImport()
        {
            // Only add mode is limited. Other modes clear the message and pass without checking
            // the limit.
            if (ImportMode != ImportMode_Add)
            {
                this.ExceptionMessage = string.Empty;
                return;
            }

            // The stored NoOfBranch value is subtracted from the licence's BranchCount. For
            // example, a BranchCount of 10 and a stored value of 7 give 3 available slots, so a
            // 5-row sheet is rejected.
            int excelRows = this.Dtr.GetValue("SELECT NoOfBranch FROM " + HelperLib.Data.DB.Table.tblStatistics, (Dictionary<string, object>)null).C2Int();
            this.availableCount = TdsBAL.Globals.Users.BranchCount - excelRows;

            if (this.DtExcel.Rows.Count > availableCount)
            {
                // Zero slots gets its own message. A negative result falls to the else branch, and
                // that negative number appears in the message.
                if (this.availableCount == 0)
                    ExceptionMessage = "Franchisee cannot create more subsidiary branches, it ahas been opted in your License";
                else
                    this.ExceptionMessage = "Franchisee can able to add only " + this.availableCount + " Subsidiary Branches";
                return ;
            }
            // An empty message means the import may go ahead.
            this.ExceptionMessage = string.Empty;
            return ;
            
        }

        public override bool FillValues(int x, Dictionary<string, object> hsh)
        {
            // Because && binds tighter than ||, the InsertCount limit applies only in add mode. A
            // row index past the sheet's last row always returns false.
            if (x >= DtExcel.Rows.Count || this.InsertCount >= this.availableCount && ImportMode == ImportMode_Add)
                return false;

            return base.FillValues(x, hsh);
        }
    }
}
