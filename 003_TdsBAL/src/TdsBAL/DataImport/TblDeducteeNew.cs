/*
 * Validates deductee rows from an import sheet and writes them to TblDeducteeNew. The constructor
 * maps each sheet header (DisplayName) to a table column (ColumnName); foreign columns also name a
 * lookup table, the column the lookup returns (ForeignTableID) and the column it matches on
 * (ForeignTableTag). GetDataSet loads the reference tables in one batched query, and the check
 * overrides read that LiteSet together with the sheet rows in DtExcel, reporting problems through
 * GenerateErrorColumn with a LegendColor. Insert and Update build one parameterised statement from
 * the same column list and pass it to Dtr.BulkExecute, with FillValues as the source of each row's
 * parameters. Foreign values travel as text tags and are turned back into stored values by
 * subqueries inside that SQL, so the column list, the lookups and the parameter names must stay in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using HelperLib.Extensions;
using TdsBAL;
using HelperLib.Data;
using HelperLib.DAL;

namespace TdsBAL.DataImport
{
    /// <summary>
    /// Import definition for deductee rows: the Columns list built in the constructor drives every
    /// override below, so adding or renaming a column changes the SQL, the parameters and the
    /// checks together.
    /// </summary>
    public  class TblDeducteeNew :ImportTable
    {
    


        public TblDeducteeNew()
        {

            // Used both as the target of the INSERT and as the name of the LiteSet table that
            // DataAlreadyInDB searches for existing rows.
            this.TableName = "TblDeducteeNew";
            // Appended to the UPDATE; both parameters are filled by FillValues from Globals.Users,
            // so only live rows of the current year and company can be touched.
            this.WhereCondition = " tdsYearMasterID =@tdsYearMasterID AND Deleted = 0 AND tdsCompanyMasterID=@tdsCompanyMasterID ";

            // Plain column, but DuplicateEntry and DataAlreadyInDB use it as part of their row
            // keys.
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "NatureCode",
                ColumnName = "NatureCode",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });

            // The sheet cell is expected to hold a BranchTag. The INSERT/UPDATE subquery resolves
            // it to tblBranchMaster.BranchMasterID. FormatDataRow first swaps a positive numeric
            // cell for its tag, so that path resolves as well.
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Branch Tag",
                ColumnName = "BranchMasterID",
                IsForeign = true,
                ForeignTable = "tblBranchMaster",
                ForeignTableID = "BranchMasterID",
                ForeignTableTag = "BranchTag",
                IsNullable = false,
                DataType = SqlDbType.VarChar,

            });

            // The cell holds an AccountName. The stored AccountMasterID is the AccountMasterTag of
            // the first tblAccountMaster row with that name. GetDataSet builds this column's query
            // on a separate path, so its UniqueConstraints are read only through
            // GetUniqueConstraints in Insert and Update.
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Deductee Tag",
                ColumnName = "AccountMasterID",
                IsForeign = true,
                ForeignTable = "tblAccountMaster",
                ForeignTableID = "AccountMasterTag",
                ForeignTableTag = "AccountName",
                UniqueConstraints = new[] { "tdsCompanyMasterID" },
                DataType = SqlDbType.VarChar,
                IsNullable = false

            });

            // Update matches existing rows on this value. GetDataSet also uses this column as the
            // hook for loading ta_mst_rows, tblFlagForDeductee and the master-data status list.
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Deductee Code",
                ColumnName = "DeducteeCode",
                IsNullable = false,
                IsUnique = false,

                DataType = SqlDbType.VarChar
            });
            // Format rules are enforced in InValidData; the value is also part of the duplicate
            // and already-in-database keys.
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "PAN",
                ColumnName = "PAN",
                IsNullable = true,

                DataType = SqlDbType.VarChar,

            });
            // Stored in AccountHead as the MasterDataTag whose MasterName equals the cell.
            // MasterEntryNotFound lets a blank cell through.
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Master Data",
                ColumnName = "AccountHead",
                IsForeign = true,
                ForeignTable = "tblMasterData",
                ForeignTableID = "MasterDataTag",
                ForeignTableTag = "MasterName",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            // FillValues reads this parameter as a bool; when it is not true, the business status
            // fields are blanked.
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Status",
                ColumnName = "DeducteeStatus",
                IsNullable = true,
                DataType = SqlDbType.Bit,

            });
            // InValidData requires or forbids this value depending on Type Of Scheme, and checks
            // its length and pattern.
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "STAX No",
                ColumnName = "STaxNo",
                IsNullable = true,


                DataType = SqlDbType.VarChar,

            });
            // MasterEntryNotFound accepts only A, NS or B here, in any case, and rewrites the cell
            // in upper case.
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Type Of Scheme",
                ColumnName = "TypeOfScheme",
                IsForeign = true,
                ForeignTable = "tblTypeOfScheme",
                ForeignTableID = "TypeOfSchemeTag",
                ForeignTableTag = "TypeOfScheme",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Constant",
                ColumnName = "Constant",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Constant Description",
                ColumnName = "ConstantDescription",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Constant File",
                ColumnName = "ConstantFile",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Category",
                ColumnName = "Category",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Applicable From",
                ColumnName = "ApplicableFrom",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Applicable Upto",
                ColumnName = "ApplicableUpto",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });


            // ForeignTableID and ForeignTableTag are the same column, so the subquery stores the
            // matched tag itself, or NULL when no row matches.
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Commission Branch",
                ColumnName = "CommissionMasterID",
                IsForeign = true,
                ForeignTable = "tblCommissionTypeMaster",
                ForeignTableID = "CommissionTypeTag",
                ForeignTableTag = "CommissionTypeTag",
                IsNullable = true,
                DataType = SqlDbType.Int,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Amount",
                ColumnName = "Amount",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Excess STaxNo",
                ColumnName = "EXCESSSTaxNo",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Nature of Industry",
                ColumnName = "NatureOfIndustry",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Business Status",
                ColumnName = "BusinessStatus",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Business Status Year",
                ColumnName = "BusinessStatusYear",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Annual Turnover",
                ColumnName = "AnnualTurnOver",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Authorised Capital",
                ColumnName = "AuthorisedCapital",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Paidup Capital",
                ColumnName = "PaidupCapital",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Remarks",
                ColumnName = "Remarks",
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });
            // Carries a UniqueConstraints entry, so GetDataSet appends an extra tdsCompanyMasterID
            // filter to this lookup on top of the standard company filter.
            this.Columns.Add(new ColumnInfo()
            {
                DisplayName = "Deductee Status",
                ColumnName = "DeducteeStatusMasterID",
                IsForeign = true,
                ForeignTable = "tblDeducteeStatus",
                ForeignTableID = "DeducteeStatusName",
                ForeignTableTag = "DeducteeStatus",
                UniqueConstraints = new[] { "tdsCompanyMasterID" },
                IsNullable = true,
                DataType = SqlDbType.VarChar,

            });

            // Deductee details that the Tally master import (TallyImportMasterUtility) fills.
            foreach (string name in new[] { "TanNumber", "DeducteeCatName", "DeducteeType", "ComprehensiveAddress", "PersonToContact", "Phone", "Mobile", "Email", "Fax", "AccountNumber" })
            {
                // Plain nullable text columns; they join Insert and Update like the others, and
                // FillValues sends DBNull when the sheet lacks the header.
                this.Columns.Add(new ColumnInfo() { DisplayName = name, ColumnName = name, IsNullable = true, DataType = SqlDbType.VarChar });
            }
        }

        /// <summary>
        /// Format checks for a single sheet row: only the PAN and STAX No columns have rules here,
        /// and every failure is reported against that cell with INVALIDDATA or COMPULSORYDATA.
        /// </summary>
        public override void InValidData(LiteSet ds, DataRow dr, int introw)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo info = Columns[i];
                
                // A blank PAN is allowed; only a non-blank PAN is checked.
                if (info.DisplayName == "PAN")
                {
                    if(!dr["PAN"].C2Str().IsBlank())
                    {
                       // Ten characters: five upper-case letters, four digits, then one letter of
                       // either case. Lower-case letters in the first five places fail.
                       Regex d = new Regex(@"^([A-Z]){5}([0-9]){4}([a-zA-Z]){1}$");
                        Match match = d.Match(dr["PAN"].C2Str());
                        if (!match.Success)
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.INVALIDDATA, "PAN");

                        }
                        else
                        {
                            string val = dr["PAN"].C2Str();
                            // The fourth character (index 3) must be C or P. For example,
                            // ABCPD1234E yields ",P," and passes, while ABCDE1234F yields ",D,"
                            // and is flagged. Wrapping the character in commas makes the Contains
                            // test compare whole entries.
                            string c = "," + val.ToCharArray()[3].ToString().ToUpper() + ",";
                            string pat = ",C,P,";
                            if (!pat.Contains(c))
                            {

                                GenerateErrorColumn(introw, dr, LegendColor.INVALIDDATA, "PAN");

                            }
                        }
                    }
                  
                }
                else if (info.DisplayName == "STAX No")
                {
                    // The comparison is case-sensitive and is made on the cell as it stands. A
                    // lower-case scheme only takes this branch after MasterEntryNotFound has
                    // upper-cased it on the row.
                    if (dr["Type Of Scheme"].C2Str() == "A" || dr["Type Of Scheme"].C2Str() == "NS")
                    {
                        if (dr["STAX No"].IsBlank())
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.COMPULSORYDATA, "STAX No");

                        }
                        else if (dr["Type Of Scheme"].C2Str() == "A")
                        {
                            // Scheme A needs exactly 15 characters. Because the following pattern
                            // is also exactly 15 characters long, a match on a 15-character value
                            // covers the whole string: 11 digits, 3 upper-case letters, then 1
                            // digit.
                            if (dr["STAX No"].C2Str().Length != 15)
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.INVALIDDATA, "STAX No");

                            }
                            else
                            {
                                Regex d = new Regex(@"([0-9]){11}([A-Z]){3}([0-9]){1}");
                                Match match = d.Match(dr["STAX No"].C2Str());
                                if (!match.Success)
                                {
                                    GenerateErrorColumn(introw, dr, LegendColor.INVALIDDATA, "STAX No");
                                }
                            }
                        }
                        else if (dr["STAX No"].C2Str().Length != 10)
                        {

                            // Scheme NS only checks the length, which must be 10; there is no
                            // pattern test.
                            GenerateErrorColumn(introw, dr, LegendColor.INVALIDDATA, "STAX No");

                        }


                    }
                    else
                    {
                        // For any other scheme, including a blank one, a STAX No must not be
                        // given.
                        if (!dr["STAX No"].IsBlank())
                        {
                            GenerateErrorColumn(introw, dr, LegendColor.INVALIDDATA, "STAX No");
                        }
                    }

                }
            }
        }


        /// <summary>
        /// Rewrites a numeric Branch Tag cell into its BranchTag text, so that later lookups on
        /// ForeignTableTag and the INSERT subquery can match it. Non-numeric cells are left
        /// unchanged.
        /// </summary>
        protected override void FormatDataRow(DataRow dr, LiteSet ds)
        {
            // Process Master Data exists in Master Data Sheet
            for (int j = 0; j < this.Columns.Count; j++)
            {
                if (this.Columns[j].DisplayName == "Branch Tag")
                {
                    LiteTable mstData = ds.Tables[this.Columns[j].ForeignTable];
                    // C2Int must yield a positive value; a text tag or a blank cell skips the
                    // lookup.
                    if (dr[this.Columns[j].DisplayName].C2Int() > 0)
                    {
                        // Compares the cell with the lookup table's BranchMasterID,
                        // case-insensitively and trimmed. For example, cell "12" matches the row
                        // whose ID is 12, and the cell becomes that row's BranchTag.
                        LiteRow lrow = mstData.SelectFirst(i => i[this.Columns[j].ForeignTableID].C2Str().ToLower().Trim() == dr[this.Columns[j].DisplayName].C2Str().ToLower().Trim());
                        if (lrow != null)
                        {
                            dr[this.Columns[j].DisplayName] = lrow[this.Columns[j].ForeignTableTag];
                            // Branch Tag is the only column handled, so the loop stops once the
                            // replacement is made.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Row supplier passed to Dtr.BulkExecute. For row index x it fills hsh with one
        /// "@"+ColumnName entry per column plus the three fixed parameters, and returns true. It
        /// returns false, leaving hsh untouched, once x reaches the row count.
        /// </summary>
        public override bool FillValues(int x, Dictionary<string, object> hsh)
        {
            // For example, with 5 sheet rows, x = 0 to 4 return true and x = 5 returns false.
            if (!(x < this.DtExcel.Rows.Count))
                return false;

            DataRow dr = DtExcel.Rows[x];


            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnInfo info = Columns[i];
                // Every key is rewritten on every call, so the dictionary reused by BulkExecute
                // never carries a value over from the previous row. A missing header becomes
                // DBNull rather than a missing parameter.
                if (dr.Table.Columns.Contains(info.DisplayName))
                    hsh["@" + info.ColumnName] = GetFormattedData(info, dr[info.DisplayName]);
                else
                    hsh["@" + info.ColumnName] = DBNull.Value;
            }
            // Runs after the loop so it overrides whatever the sheet held. A non-true status
            // (false, blank or unparsable) stores empty strings, not NULL, for both business
            // status fields.
            if (!hsh["@DeducteeStatus"].C2Bool())
            {
                hsh["@BusinessStatus"] = string.Empty;
                hsh["@BusinessStatusYear"] = string.Empty;
            }
            // These match the fixed columns Insert prepends and the parameters in WhereCondition,
            // and are the same for every row of the import.
            hsh["@tdsYearMasterID"] = Globals.Users.YearMasterID;
            hsh["@Deleted"] = 0;
            hsh["@tdsCompanyMasterID"] = Globals.Users.CompanyID;
            return true;
        }


        /// <summary>
        /// Adds all sheet rows as new deductees in one BulkExecute call and returns
        /// Dtr.ErrorMessage; result receives BulkExecute's outcome.
        /// </summary>
        public override string Insert(out bool result)
        {
            string id = GetUniqueID();
            // The status is published only once, after BulkExecute returns, so progress jumps
            // straight to 100 whatever the result.
            EntityProgStatus status = new EntityProgStatus();
            status.Count = 0;
            status.CurrentPosition = 0;
            status.Name = "Importing Deductee Master";
            status.Status = 0;
            // The three fixed columns lead both lists so their order matches the parameters
            // FillValues always sets.
            string sqlColumns = "tdsYearMasterID,Deleted,tdsCompanyMasterID,";
            string sqlValues = "SELECT @tdsYearMasterID,@Deleted,@tdsCompanyMasterID,";

            for (int i = 0; i < this.Columns.Count; i++)
            {
                ColumnInfo info = Columns[i];
                sqlColumns += info.ColumnName + ",";
                // Foreign columns insert the first ForeignTableID whose ForeignTableTag equals the
                // parameter. For example, Branch Tag becomes "(SELECT TOP 1 BranchMasterID FROM
                // tblBranchMaster WHERE BranchTag=@BranchMasterID...)". When no row matches, NULL
                // is stored.
                if (info.IsForeign)
                {
                    if (info.ForeignTable == "tblTypeOfScheme")
                    {
                        // Foreign condition
                        sqlValues += @"(SELECT TOP 1 " + info.ForeignTableID + @" FROM " + info.ForeignTable + @" WHERE " + info.ForeignTableTag + @"=@" + info.ColumnName + GetUniqueConstraints(info) + @"),";
                    }
                    else
                    {
                        // Foreign condition
                        sqlValues += @"(SELECT TOP 1 " + info.ForeignTableID + @" FROM " + info.ForeignTable + @" WHERE " + info.ForeignTableTag + @"=@" + info.ColumnName + GetUniqueConstraints(info) + @" ),";
                    }
                }
                else
                    sqlValues += "@" + info.ColumnName + ",";
            }

            // Trim(',') removes the trailing commas left by the loop. The statement takes the form
            // INSERT INTO ... SELECT, so subqueries can sit among the values.
            string sql = "INSERT INTO " + TableName + "(" + sqlColumns.Trim(',') + ") " + sqlValues.Trim(',');

            Dictionary<string, object> hsh2 = new Dictionary<string, object>();

            // hsh2 starts empty; FillValues fills it for each row.
            result = Dtr.BulkExecute(sql, hsh2, FillValues);
            status.Status = 100;
            status.CurrentPosition = status.Count = 100;
            ProgressInfo.SetEntityStatus(id, status);

            return Dtr.ErrorMessage;
        }

        /// <summary>
        /// Overwrites every mapped column of existing deductees, row by row, through BulkExecute,
        /// and returns Dtr.ErrorMessage. Foreign columns use the same tag-to-value subqueries as
        /// Insert.
        /// </summary>
        public override string Update(out bool result)
        {
            string id = GetUniqueID();
            EntityProgStatus status = new EntityProgStatus();
            status.Count = 0;
            status.CurrentPosition = 0;
            status.Name = "Importing Deductee Master";
            status.Status = 0;
            string sqlValues = string.Empty;

            for (int i = 0; i < this.Columns.Count; i++)
            {
                ColumnInfo info = Columns[i];

                if (info.IsForeign)
                {
                    if (info.ForeignTable == "tblTypeOfScheme")
                    {
                        // Foreign condition
                        sqlValues += info.ColumnName + @"=(SELECT TOP 1 " + info.ForeignTableID + @" FROM " + info.ForeignTable + @" WHERE " + info.ForeignTableTag + @"=@" + info.ColumnName + GetUniqueConstraints(info) + @"),";
                    }
                    else
                    {
                        sqlValues += info.ColumnName + @"=(SELECT TOP 1 " + info.ForeignTableID + @" FROM " + info.ForeignTable + @" WHERE " + info.ForeignTableTag + @"=@" + info.ColumnName + GetUniqueConstraints(info) + @" ),";
                    }
                }
                else
                    sqlValues += info.ColumnName + "=@" + info.ColumnName + ",";
            }

            // Rows are matched on DeducteeCode within the current year and company and among
            // non-deleted rows. DeducteeCode is also in the SET list, so it is written back with
            // the same value. A sheet row whose code matches nothing changes no data.
            string sql = "UPDATE " + TableName + " SET " + sqlValues.Trim(',') + " WHERE " + WhereCondition + " AND DeducteeCode=@DeducteeCode";

            Dictionary<string, object> hsh2 = new Dictionary<string, object>();

            // The status is published after all rows are processed, as in Insert.
            result = Dtr.BulkExecute(sql, hsh2, FillValues);
            status.Status = 100;
            status.CurrentPosition = status.Count = 100;
            ProgressInfo.SetEntityStatus(id, status);
            return Dtr.ErrorMessage;
        }

        /// <summary>
        /// Flags foreign cells whose text does not match any ForeignTableTag in the loaded lookup
        /// tables. This is the same column the INSERT/UPDATE subqueries compare against, so a cell
        /// that passes here resolves to a value there.
        /// </summary>
        public override void MasterEntryNotFound(LiteSet ds, DataRow dr, int introw)
        {
            // Process Master Data not exists in Master Data Sheet
            DataRow mdr = dr;

            for (int j = 0; j < this.Columns.Count; j++)
            {
                if (mdr.Table.Columns.Contains(this.Columns[j].DisplayName))
                {
                   
                    // Only foreign columns present as headers in the sheet are checked; plain
                    // columns are skipped.
                    if (this.Columns[j].IsForeign)
                    {
                        LiteTable mstData = ds.Tables[this.Columns[j].ForeignTable];
                        // The match is case-insensitive and trimmed. The LiteSet must contain a
                        // table named after each foreign table.
                        LiteRow lrow = mstData.SelectFirst(i => i[this.Columns[j].ForeignTableTag].C2Str().ToLower().Trim() == mdr[this.Columns[j].DisplayName].C2Str().ToLower().Trim());
                        if (lrow == null)
                        {
                            // A blank cell is allowed only for these four optional lookups. A
                            // blank Branch Tag or Deductee Tag is still reported unless the lookup
                            // table holds a blank tag.
                            if ((this.Columns[j].DisplayName == "Commission Branch" || this.Columns[j].DisplayName == "Type Of Scheme" || this.Columns[j].DisplayName == "Master Data" || this.Columns[j].DisplayName == "Deductee Status") && mdr[this.Columns[j].DisplayName].IsBlank())
                            {
                                continue;
                            }
                            else
                            {
                                GenerateErrorColumn(introw, mdr, LegendColor.MASTERENTRYNOTFOUND, this.Columns[j].DisplayName);
                            }
                        }
                        else if (this.Columns[j].DisplayName == "Type Of Scheme")
                        {
                            // Even when the scheme exists in tblTypeOfScheme, only A, NS and B are
                            // accepted. The value is upper-cased so that the case-sensitive
                            // comparisons in InValidData see it in canonical form.
                            if ((mdr[this.Columns[j].DisplayName].C2Str().ToUpper() == "A") || (mdr[this.Columns[j].DisplayName].C2Str().ToUpper() == "NS") || (mdr[this.Columns[j].DisplayName].C2Str().ToUpper() == "B"))
                            {
                                mdr[this.Columns[j].DisplayName] = mdr[this.Columns[j].DisplayName].C2Str().ToUpper();
                            }
                            else
                            {
                                GenerateErrorColumn(introw, mdr, LegendColor.MASTERENTRYNOTFOUND, this.Columns[j].DisplayName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks a row against deductees already loaded in the LiteSet table named TableName.
        /// Import mode "A" flags rows that already exist (DATAINDATABASE), and mode "U" flags rows
        /// that do not (DATANOTINDATABASE); any other mode flags nothing.
        /// </summary>
        public override void DataAlreadyInDB(DataRow dr, LiteSet ds, int introw)
        {
            for (int j = 0; j < this.Columns.Count; j++)
            {
                // Unique columns are compared one by one with the stored ColumnName,
                // case-insensitively and trimmed.
                if (dr.Table.Columns.Contains(this.Columns[j].DisplayName) && this.Columns[j].IsUnique)
                {
                    LiteTable tbl = ds.Tables[this.TableName];

                    LiteRow lrow = tbl.SelectFirst(i => i[this.Columns[j].ColumnName].C2Str().ToLower().Trim() == dr[this.Columns[j].DisplayName].C2Str().ToLower().Trim());

                    // Each mode reports only one direction; for example, in mode "A" a missing row
                    // is fine, and in mode "U" an existing row is fine.
                    if (lrow != null && ImportMode == "A")
                    {
                        GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, this.Columns[j].DisplayName);
                    }
                    else if (lrow == null && ImportMode == "U")
                    {
                        GenerateErrorColumn(introw, dr, LegendColor.DATANOTINDATABASE, this.Columns[j].DisplayName);
                    }
                }
                else
                {
                    // For columns outside the unique path, the key is chosen by the ColumnTag of
                    // the first ta_mst_rows row loaded for this sheet. Each tag below compares a
                    // different combination of fields.
                    LiteTable mstRows = ds.Tables["ta_mst_rows"];

                    //Checking For UK 
                    if (mstRows.Rows[0]["ColumnTag"].C2Str().ToLower().Trim() == "Folio/Acc No".ToLower().Trim())
                    {
                        LiteTable mstAcc = ds.Tables["tblAccountMaster"];

                        // Finds the account whose AccountName equals the Deductee Tag. Its
                        // AccountHeadUQNo identifies the deductee in the key checks below.
                        LiteRow acc = mstAcc.SelectFirst(f => f["AccountName"].C2Str().ToLower().Trim() == dr["Deductee Tag"].C2Str().ToLower().Trim());

                        if (acc != null)
                        {
                            LiteTable mstData = ds.Tables[this.TableName];


                            LiteRow lrow = null;

                            // "Folio/Acc No": needs both NatureCode and PAN, but compares only PAN
                            // and AccountHeadUQNo.
                            if (dr["NatureCode"].C2Str() != string.Empty && dr["PAN"].C2Str() != string.Empty)
                            {

                                lrow = mstData.SelectFirst(i => i["PAN"].C2Str().ToLower().Trim() == dr["PAN"].C2Str().ToLower().Trim() && i["AccountHeadUQNo"].C2Str().Trim() == acc["AccountHeadUQNo"].C2Str().Trim());

                                if (lrow != null && ImportMode == "A")
                                {
                                    GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, "PAN");
                                }
                                else if (lrow == null && ImportMode == "U")
                                {
                                    GenerateErrorColumn(introw, dr, LegendColor.DATANOTINDATABASE, "PAN");
                                }
                            }
                        }
                    }
                    //Checking For Deductee Tag
                    else if (mstRows.Rows[0]["ColumnTag"].C2Str().ToLower() == "Deductee Tag".ToLower().Trim())
                    {
                        // "Deductee Tag": needs only PAN, and compares AccountName with PAN. The
                        // tag comparison is lower-cased but not trimmed on the stored side.
                        if (dr["PAN"].C2Str() != string.Empty)
                        {
                            LiteTable mstData = ds.Tables[this.TableName];

                            LiteRow lrow = null;

                            // Here AccountName is read from the existing deductee rows themselves,
                            // so no tblAccountMaster lookup is needed.
                            lrow = mstData.SelectFirst(i => i["AccountName"].C2Str().ToLower().Trim() == dr["Deductee Tag"].C2Str().ToLower().Trim() && i["PAN"].C2Str().ToLower().Trim() == dr["PAN"].C2Str().ToLower().Trim());

                            if (lrow != null && ImportMode == "A")
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, "Deductee Tag", "PAN");
                            }
                            else if (lrow == null && ImportMode == "U")
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.DATANOTINDATABASE, "Deductee Tag", "PAN");
                            }
                        }
                    }
                    else if (mstRows.Rows[0]["ColumnTag"].C2Str().ToLower().Trim() == "PAN".ToLower().Trim())
                    {
                        LiteTable mstAcc = ds.Tables["tblAccountMaster"];

                        LiteRow acc = mstAcc.SelectFirst(f => f["AccountName"].C2Str().ToLower().Trim() == dr["Deductee Tag"].C2Str().ToLower().Trim());

                        if (acc != null)
                        {
                            // "PAN": compares NatureCode with the account's AccountHeadUQNo, and
                            // runs only when the account is found and NatureCode is given.
                            if (dr["NatureCode"].C2Str() != string.Empty)
                            {
                                LiteTable mstData = ds.Tables[this.TableName];

                                LiteRow lrow = null;

                                lrow = mstData.SelectFirst(i => i["NatureCode"].C2Str().ToLower().Trim() == dr["NatureCode"].C2Str().ToLower().Trim() && i["AccountHeadUQNo"].C2Str().Trim() == acc["AccountHeadUQNo"].C2Str().Trim());

                                if (lrow != null && ImportMode == "A")
                                {
                                    GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, "NatureCode");
                                }
                                else if (lrow == null && ImportMode == "U")
                                {
                                    GenerateErrorColumn(introw, dr, LegendColor.DATANOTINDATABASE, "NatureCode");
                                }
                            }
                        }
                    }

                    else if (mstRows.Rows[0]["ColumnTag"].C2Str().ToLower().Trim() == "PAN+ApplicableFrom".ToLower().Trim())
                    {
                        if (dr["NatureCode"].C2Str() != string.Empty)
                        {
                            LiteTable mstData = ds.Tables[this.TableName];

                            LiteRow lrow = null;
                            // "PAN+ApplicableFrom": compares AccountName with NatureCode; PAN is
                            // not used.
                            lrow = mstData.SelectFirst(i => i["AccountName"].C2Str().ToLower().Trim() == dr["Deductee Tag"].C2Str().ToLower().Trim() && i["NatureCode"].C2Str().ToLower().Trim() == dr["NatureCode"].C2Str().ToLower().Trim());

                            if (lrow != null && ImportMode == "A")
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, "Deductee Tag", "NatureCode");
                            }
                            else if (lrow == null && ImportMode == "U")
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.DATANOTINDATABASE, "Deductee Tag", "NatureCode");
                            }
                        }
                    }
                    else if (mstRows.Rows[0]["ColumnTag"].C2Str().ToLower().Trim() == "Folio/Acc No+PAN".ToLower().Trim())
                    {
                        LiteTable mstAcc = ds.Tables["tblAccountMaster"];

                        LiteRow acc = mstAcc.SelectFirst(f => f["AccountName"].C2Str().ToLower().Trim() == dr["Deductee Tag"].C2Str().ToLower().Trim());

                        if (acc != null)
                        {
                            if (dr["NatureCode"].C2Str() != string.Empty && dr["PAN"].C2Str() != string.Empty)
                            {
                                LiteTable mstData = ds.Tables[this.TableName];

                                LiteRow lrow = null;
                                // "Folio/Acc No+PAN": needs NatureCode, PAN and the account, and
                                // compares all three. The account's AccountHeadUQNo is not trimmed
                                // on its side.
                                lrow = mstData.SelectFirst(i => i["AccountHeadUQNo"].C2Str().Trim() == acc["AccountHeadUQNo"].C2Str() && i["NatureCode"].C2Str().ToLower().Trim() == dr["NatureCode"].C2Str().ToLower().Trim() && i["PAN"].C2Str().ToLower().Trim() == dr["PAN"].C2Str().ToLower().Trim());

                                if (lrow != null && ImportMode == "A")
                                {
                                    GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, "NatureCode", "PAN");
                                }
                                else if (lrow == null && ImportMode == "U")
                                {
                                    GenerateErrorColumn(introw, dr, LegendColor.DATANOTINDATABASE, "NatureCode", "PAN");
                                }
                            }
                        }
                    }
                    else if (mstRows.Rows[0]["ColumnTag"].C2Str().ToLower().Trim() == "Deductee Tag+PAN".ToLower().Trim())
                    {
                        if (dr["NatureCode"].C2Str() != string.Empty && dr["PAN"].C2Str() != string.Empty)
                        {
                            LiteTable mstData = ds.Tables[this.TableName];

                            LiteRow lrow = null;
                            // "Deductee Tag+PAN": compares AccountName, NatureCode and PAN, and
                            // all three cells are reported.
                            lrow = mstData.SelectFirst(i => i["AccountName"].C2Str().ToLower().Trim() == dr["Deductee Tag"].C2Str().ToLower().Trim() && i["NatureCode"].C2Str().ToLower().Trim() == dr["NatureCode"].C2Str().ToLower().Trim() && i["PAN"].C2Str().ToLower().Trim() == dr["PAN"].C2Str().ToLower().Trim());

                            if (lrow != null && ImportMode == "A")
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.DATAINDATABASE, "Deductee Tag", "NatureCode", "PAN");
                            }
                            else if (lrow == null && ImportMode == "U")
                            {
                                GenerateErrorColumn(introw, dr, LegendColor.DATANOTINDATABASE, "Deductee Tag", "NatureCode", "PAN");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flags repeated rows within the sheet itself. The first row with a given key is kept and
        /// each later row with that key is reported as DUPLICATEENTRY, so the count of flagged rows
        /// is the number of repeats.
        /// </summary>
        public override void DuplicateEntry()
        {
            // One dictionary holds both kinds of key; the [ApplicableFrom] and [PANNo] labels keep
            // a NatureCode key from colliding with a PAN key. Keys use the raw cell text, so case
            // or spacing differences count as different rows.
            Dictionary<string, string> lst = new Dictionary<string, string>();

            // Duplicate Entry
            for (int i = 0; i < DtExcel.Rows.Count; i++)
            {
                // The Deductee Tag + NatureCode key applies only when both cells are non-blank.
                // For example, rows 0 and 3 both holding tag T1 and code N1 leave row 0 clean and
                // flag row 3.
                if (DtExcel.Rows[i]["Deductee Tag"].C2Str() != string.Empty && DtExcel.Rows[i]["NatureCode"].C2Str() != string.Empty)
                {
                    // When the sheet has both flag headers, only rows with both flags blank take
                    // part in this check. Without those headers, every row does.
                    if (DtExcel.Columns.Contains("FirmCompanyBothFlag") && DtExcel.Columns.Contains("ResidentialStatus"))
                    {
                        if (DtExcel.Rows[i]["FirmCompanyBothFlag"].C2Str() == string.Empty && DtExcel.Rows[i]["ResidentialStatus"].C2Str() == string.Empty)
                        {
                            // Builds the key, for example "[AccountName]:T1[ApplicableFrom]:N1".
                            if (!lst.ContainsKey("[AccountName]:" + DtExcel.Rows[i]["Deductee Tag"].C2Str() + "[ApplicableFrom]:" + DtExcel.Rows[i]["NatureCode"].C2Str()))
                            {
                                lst["[AccountName]:" + DtExcel.Rows[i]["Deductee Tag"].C2Str() + "[ApplicableFrom]:" + DtExcel.Rows[i]["NatureCode"].C2Str()] = string.Empty;
                            }
                            else
                            {
                                GenerateErrorColumn(i, DtExcel.Rows[i], LegendColor.DUPLICATEENTRY, "Deductee Tag", "NatureCode");
                            }
                        }
                    }
                    else
                    {

                        if (!lst.ContainsKey("[AccountName]:" + DtExcel.Rows[i]["Deductee Tag"].C2Str() + "[ApplicableFrom]:" + DtExcel.Rows[i]["NatureCode"].C2Str()))
                        {
                            lst["[AccountName]:" + DtExcel.Rows[i]["Deductee Tag"].C2Str() + "[ApplicableFrom]:" + DtExcel.Rows[i]["NatureCode"].C2Str()] = string.Empty;
                        }
                        else
                        {
                            GenerateErrorColumn(i, DtExcel.Rows[i], LegendColor.DUPLICATEENTRY, "Deductee Tag", "NatureCode");
                        }
                    }
                }
                // The Deductee Tag + PAN check runs independently, so one row can be flagged by
                // both checks.
                if (DtExcel.Rows[i]["Deductee Tag"].C2Str() != string.Empty && DtExcel.Rows[i]["PAN"].C2Str() != string.Empty)
                {
                    // Same gating as above, but using FirmCompanyBothFlag with PANStandSurFlag.
                    if (DtExcel.Columns.Contains("FirmCompanyBothFlag") && DtExcel.Columns.Contains("PANStandSurFlag"))
                    {
                        if (DtExcel.Rows[i]["FirmCompanyBothFlag"].C2Str() == string.Empty && DtExcel.Rows[i]["PANStandSurFlag"].C2Str() == string.Empty)
                        {
                            if (!lst.ContainsKey("[AccountName]:" + DtExcel.Rows[i]["Deductee Tag"].C2Str() + "[PANNo]:" + DtExcel.Rows[i]["PAN"].C2Str()))
                            {
                                lst["[AccountName]:" + DtExcel.Rows[i]["Deductee Tag"].C2Str() + "[PANNo]:" + DtExcel.Rows[i]["PAN"].C2Str()] = string.Empty;
                            }
                            else
                            {
                                GenerateErrorColumn(i, DtExcel.Rows[i], LegendColor.DUPLICATEENTRY, "Deductee Tag", "PAN");
                            }
                        }
                    }
                    else
                    {

                        if (!lst.ContainsKey("[AccountName]:" + DtExcel.Rows[i]["Deductee Tag"].C2Str() + "[PANNo]:" + DtExcel.Rows[i]["PAN"].C2Str()))
                        {
                            lst["[AccountName]:" + DtExcel.Rows[i]["Deductee Tag"].C2Str() + "[PANNo]:" + DtExcel.Rows[i]["PAN"].C2Str()] = string.Empty;
                        }
                        else
                        {
                            GenerateErrorColumn(i, DtExcel.Rows[i], LegendColor.DUPLICATEENTRY, "Deductee Tag", "PAN");
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Builds one batched SQL text with a SELECT for each lookup the checks need, in Columns
        /// order, and returns the LiteSet from Dtr.GetLiteSet.
        /// </summary>
        public override LiteSet GetDataSet()
        {
            string sqlReferenceTables = string.Empty;
            Dictionary<string, object> hsh2 = new Dictionary<string, object>();
            hsh2["@tdsCompanyMasterID"] = Globals.Users.CompanyID;
            // Used by the ta_mst_rows query, so the key rule read by DataAlreadyInDB is the one
            // stored for this sheet's name.
            hsh2["@SheetName"] = DtExcel.TableName;
            for (int i = 0; i < this.Columns.Count; i++)
            {
                ColumnInfo info = Columns[i];
                // Deductee Tag takes a separate path: the appended text comes from
                // Globals.Users.ApplicableBranch, not from its ForeignTable settings.
                if ((info.IsForeign) && (info.DisplayName == "Deductee Tag"))
                {
                    sqlReferenceTables += "SELECT " + Globals.Users.ApplicableBranch;
                }
                else if (info.IsForeign)
                {
                    sqlReferenceTables += " /* " + info.ForeignTable + " */ ";
                    sqlReferenceTables += "SELECT DISTINCT " + info.ForeignTableTag + "," + info.ForeignTableID + " FROM " + info.ForeignTable + @" WHERE Deleted=0  AND tdsCompanyMasterID=@tdsCompanyMasterID ";
                    // Each constraint column is compared with @tdsCompanyMasterID. For Deductee
                    // Status this adds "AND tdsCompanyMasterID=@tdsCompanyMasterID" a second time.
                    if (info.UniqueConstraints != null)
                    {
                        string subWhere = " AND ";
                        for (int j = 0; j < info.UniqueConstraints.Length; j++)
                        {
                            subWhere += @"  " + info.UniqueConstraints[j] + @"=@tdsCompanyMasterID ";
                        }
                        sqlReferenceTables += subWhere;
                    }

                }
                else if (info.DisplayName == "Deductee Code")
                {
                    // Added when the loop reaches Deductee Code, after the Branch Tag and Deductee
                    // Tag lookups: the sheet's ta_mst_rows, tblFlagForDeductee, and the
                    // master-data status list for the company.
                    sqlReferenceTables += "SELECT * FROM ta_mst_rows where sheetname = @SheetName;";
                    sqlReferenceTables += "SELECT * FROM tblFlagForDeductee; ";
                    sqlReferenceTables += @"SELECT distinct MasterDataTag, DeducteeStatus FROM tblMasterData ";
                    sqlReferenceTables += " WHERE Deleted=0  AND tdsCompanyMasterID=@tdsCompanyMasterID  ";

                }
            }

            LiteSet ds = new LiteSet();
            // Both parameters are set before the loop and are shared by every statement in the
            // batch.
            ds = Dtr.GetLiteSet(sqlReferenceTables, hsh2);

            return ds;
        }
    }
}
