/*
 * Configures the import of TAN registration rows into Tbl_TAN_Registration and adds checks on top
 * of the shared ImportTable flow. The constructor maps spreadsheet headers (DisplayName) to table
 * columns, and four of those columns are looked up in other tables. MasterEntryNotFound flags any
 * row cell whose lookup value has no match, but lets Region, RelationshipwithAssessee, District
 * and ContactPersonDistrict stay blank. In Multiple mode ValidImport has to run before FillValues, because it sets
 * availableCount. FillValues then stops taking rows once InsertCount reaches that balance. If
 * ValidImport has not run, availableCount is still 0 and no row is filled.
 */
using HelperLib.Data;
using HelperLib.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace TdsBAL.DataImport
{
    public class TblTanRegistrationNew : ImportTable
    {
        /// <summary>
        /// count of Available TAN remainis in its balance,is Number of Record to be Added for its Checking.
        /// </summary>
        public int availableCount;
        /// <summary>
        /// Column order here is the order MasterEntryNotFound walks them. DisplayName is the
        /// spreadsheet header and ColumnName is the table column it lands in.
        /// </summary>
        public TblTanRegistrationNew()
        {
            TableName = "Tbl_TAN_Registration";
            WhereCondition = "[Tbl_Users_Login]";

            // UserName from the sheet is matched against Login_UserName in Tbl_Users_Login, and
            // the matching row's User_ID is what gets stored. It is required, and it carries
            // Tan_Number as a unique constraint.
            Columns.Add(new ColumnInfo
            {
                DisplayName = "UserName",
                ColumnName = "User_ID",
                IsForeign = true,
                ForeignTable = "Tbl_Users_Login",
                ForeignTableID = "User_ID",
                ForeignTableTag = "Login_UserName",
                UniqueConstraints = new[] { "Tan_Number" },
                IsNullable = false,
                DataType = SqlDbType.VarChar
            });

            // Tan_Number is required and marked unique, so a repeated TAN is expected to be
            // rejected by the shared import checks.
            Columns.Add(new ColumnInfo
            {
                DisplayName = "Tan_Number",
                ColumnName = "Tan_Number",
                IsNullable = false,
                IsUnique = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "RegNo",
                ColumnName = "RegNo",
                IsNullable = true,
                IsUnique = false,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "RegistrationFor",
                ColumnName = "Registration_For",
                IsNullable = false,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "RegAddress",
                ColumnName = "Registration_Add",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "CompanyName",
                ColumnName = "Company_Name",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "SalutationTitle",
                ColumnName = "Salutation_Title",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "ContactPerson",
                ColumnName = "Contact_Person",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "Designation",
                ColumnName = "Contact_Person_Designation",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "Address",
                ColumnName = "Contact_Person_Address",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "Country",
                ColumnName = "Contact_Person_Country",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            // The lookup tag is DistrictID itself, so the sheet must give the numeric ID and not a
            // district name. For example, a cell "12" matches a TblDistrict row whose DistrictID
            // is 12.
            Columns.Add(new ColumnInfo
            {
                DisplayName = "District",
                ColumnName = "District",
                IsForeign = true,
                ForeignTable = "TblDistrict",
                ForeignTableID = "DistrictID",
                ForeignTableTag = "DistrictID",
                IsNullable = true,
                DataType = SqlDbType.Int
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "Taluka",
                ColumnName = "Taluka",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            // Region is matched by RegionName in TblRegion, and RegionCode is the ID column
            // recorded for the lookup. The cell therefore holds a region name, compared
            // case-insensitively after trimming.
            Columns.Add(new ColumnInfo
            {
                DisplayName = "Region",
                ColumnName = "Region",
                IsForeign = true,
                ForeignTable = "TblRegion",
                ForeignTableID = "RegionCode",
                ForeignTableTag = "RegionName",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "StateName",
                ColumnName = "Contact_Person_State",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "PinCode",
                ColumnName = "PinCode",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "TelephoneNumber",
                ColumnName = "Telephone_Number",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "FaxNumber",
                ColumnName = "Contact_Person_Fax_Number",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "MobileNumber",
                ColumnName = "Contact_Person_Mobile_Number",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "EmailID",
                ColumnName = "Contact_Person_Email_Id",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            // As with District, the sheet must give the DeductorTypeId value directly, because tag
            // and ID are the same column of TblDeductorType.
            Columns.Add(new ColumnInfo
            {
                DisplayName = "RelationshipwithAssessee",
                ColumnName = "Relationship_With_Assessee",
                IsForeign = true,
                ForeignTable = "TblDeductorType",
                ForeignTableID = "DeductorTypeId",
                ForeignTableTag = "DeductorTypeId",
                IsNullable = true,
                DataType = SqlDbType.Int
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "Emailid1",
                ColumnName = "Emailid1",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "Name",
                ColumnName = "Name",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "FatherName",
                ColumnName = "FatherName",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            // PAN is one of the few required text columns, alongside Tan_Number, Registration_For
            // and Dir_Reg_Online.
            Columns.Add(new ColumnInfo
            {
                DisplayName = "PAN",
                ColumnName = "PAN",
                IsNullable = false,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "AccessNo",
                ColumnName = "AccessNo",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "Film5No",
                ColumnName = "Film5No",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "Fax5No",
                ColumnName = "Fax5No",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "Password",
                ColumnName = "Password",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "TANStatusCode",
                ColumnName = "TANStatusCode",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "TANStatus",
                ColumnName = "TANStatus",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "TANStatusDate",
                ColumnName = "TANStatusDate",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            // This column uses the same TblDistrict lookup as District. It is in the blank
            // exemption list in MasterEntryNotFound, so an empty cell is not flagged.
            Columns.Add(new ColumnInfo
            {
                DisplayName = "ContactPersonDistrict",
                ColumnName = "ContactPerson_District",
                IsForeign = true,
                ForeignTable = "TblDistrict",
                ForeignTableID = "DistrictID",
                ForeignTableTag = "DistrictID",
                IsNullable = true,
                DataType = SqlDbType.Int
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "DSCSerialNo",
                ColumnName = "DSCSerialNo",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "DSCSupplierCode",
                ColumnName = "DSCSupplierCode",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "DSCSupplierName",
                ColumnName = "DSCSupplierName",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "DSCExpiryDate",
                ColumnName = "DSCExpiryDate",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "Branch_Or_Division",
                ColumnName = "Branch_Or_Division",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "AO_Code",
                ColumnName = "AO_Code",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "AO_Range",
                ColumnName = "AO_Range",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "AO_Type",
                ColumnName = "AO_Type",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "AO_District",
                ColumnName = "AO_District",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "AddressChangeDate",
                ColumnName = "AddressChangeDate",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "AddressChangeBit",
                ColumnName = "AddressChangeBit",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            Columns.Add(new ColumnInfo
            {
                DisplayName = "AddressChangeNote",
                ColumnName = "AddressChangeNote",
                IsNullable = true,
                DataType = SqlDbType.VarChar
            });

            // Dir_Reg_Online is required, so every sheet row must supply a value for it.
            Columns.Add(new ColumnInfo
            {
                DisplayName = "Dir_Reg_Online",
                ColumnName = "Dir_Reg_Online",
                IsNullable = false,
                DataType = SqlDbType.VarChar
            });
        }
        /// <summary>
        /// Checks one sheet row (dr, at position introw) against lookup tables already loaded into
        /// ds. It reports each foreign column whose value is not found, instead of stopping at the
        /// first one.
        /// </summary>
        public override void MasterEntryNotFound(LiteSet ds, DataRow dr, int introw)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                // Columns absent from the sheet are skipped entirely, as are non-foreign columns,
                // so a sheet without a Region header never triggers a Region error.
                if (dr.Table.Columns.Contains(Columns[i].DisplayName) && Columns[i].IsForeign)
                {
                    // The LiteSet must already hold a table named after each ForeignTable used by
                    // a present foreign column.
                    LiteTable x = ds.Tables[Columns[i].ForeignTable];
                    // Matching is case-insensitive and ignores surrounding spaces on both sides.
                    // For example, a sheet value " Pune " matches a RegionName of "pune". The
                    // first match wins.
                    LiteRow rw = x.SelectFirst(is1 => is1[Columns[i].ForeignTableTag].C2Str().ToLower().Trim() == dr[Columns[i].DisplayName].C2Str().ToLower().Trim());
                    if (rw == null)
                    {
                        // An error is raised unless the column is one of the four optional
                        // lookups and the cell is blank. For example, a blank Region is skipped, a
                        // Region of "XYZ" missing from TblRegion is flagged, and a blank UserName
                        // is flagged.
                        if (!((Columns[i].DisplayName == "Region" || Columns[i].DisplayName == "RelationshipwithAssessee" || Columns[i].DisplayName == "District" || Columns[i].DisplayName == "ContactPersonDistrict") && dr[Columns[i].DisplayName].IsBlank()))
                        {
                            // The error is tied to the row index and the column's display name so
                            // the offending cell can be marked with the MASTERENTRYNOTFOUND legend
                            // color.
                            GenerateErrorColumn(introw, dr, LegendColor.MASTERENTRYNOTFOUND, Columns[i].DisplayName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets ExceptionMessage to empty when the import may proceed, or to a balance message when
        /// the sheet has more rows than the user can still register.
        /// </summary>
        public override void ValidImport()
        {
            // The balance check applies only to the Multiple import mode. Every other mode clears
            // the message and leaves availableCount unchanged.
            if (ImportMode != "Multiple")
            {
                ExceptionMessage = string.Empty;
                return;
            }
            // The TANRegistrationCount value is read through Dtr with no parameters and converted
            // with C2Int. It is then subtracted from the user's allowance as the count already
            // used.
            int userCount = Dtr.GetValue("TANRegistrationCount", (Dictionary<string, object>)null).C2Int();
            // Example: an allowance of 10 with 7 already used gives availableCount 3. A 5-row
            // sheet then produces the balance message, while a 3-row sheet clears it.
            availableCount = Globals.Users.TANRegistrationCount - userCount;
            if (DtExcel.Rows.Count > availableCount)
            {
                // A zero balance gets its own wording. Any other shortfall reports the remaining
                // count in the message.
                if (availableCount == 0)
                {
                    ExceptionMessage = "No TAN Available in Balance to Register.";
                }
                else ExceptionMessage = "You have " + availableCount + " TAN Available in Balance to Register.";
            }
            else ExceptionMessage = string.Empty;
        }
        /// <summary>
        /// Returns false to stop filling at row x. Otherwise the base class fills hsh for that row.
        /// </summary>
        public override bool FillValues(int x, Dictionary<string, object> hsh)
        {
            // The && binds tighter than ||, so this reads: past the last sheet row, or (balance
            // reached and in Multiple mode). For example, with availableCount 3 and InsertCount 3,
            // a Multiple import stops even if sheet rows remain. Other modes are limited only by
            // the row count.
            if (x >= DtExcel.Rows.Count || (InsertCount >= availableCount) && ImportMode == "Multiple")
            {
                return false;
            }
            return base.FillValues(x, hsh);
        }
    }
}
