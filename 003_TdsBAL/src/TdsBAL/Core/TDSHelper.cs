/*
 * Runs the lookups that TDS screens need through the data tier. These are the licence-limit checks
 * on branch and TAN registration counts, the branch and section lists, the form number and
 * certificate type for a section, and the bounds of the year. Each method creates a new data tier
 * and query context and puts the query name and its arguments in a dictionary. It then reads
 * either a returned table or output parameters written back into that same dictionary. ExportToCSV
 * stands apart and writes any DataTable to a comma-separated file.
 */
using System;
using System.Collections.Generic;
using HelperLib.Queries;
using TdsBAL.Globals;
using HelperLib.Data;
using System.Data;
using System.IO;
using HelperLib.Extensions;
using HelperLib.DAL;
using HelperLib.Configurator;

namespace TdsBAL.Core
{
    public class TDSHelper
    {
        public TDSHelper()
        {
        }

        #region To check whether the given TanID exceed the maximum TanRegistration count.
        /// <summary>
        ///To check whether the given TanID exceed the maximum TanRegistration count.
        /// </summary>
        /// <param name="mode">Mode</param>
        /// <returns>value</returns>
        public static string CheckTanRegistrationCount(string mode)
        {
            IDataTier dt = HCfg.NewDatatier;
            IQuery q = new TableNameDatabase().GetActiveContext();
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic[DataFields.TargetSqlquery] = QueryName.Qry_GetCountTanRegistration;
            // The count comes back through this output parameter. Execute gets dic so it can fill
            // the parameter in, and C2Int reads it afterwards.
            dic[ArgumentName.Outcount] = new OuputParameter(System.Data.SqlDbType.Int);

            dt.Execute(q.ToValue(dic), dic);

            // Add mode rejects only when the count is above the limit, while edit mode rejects
            // once it reaches the limit. With a limit of 5, a count of 5 passes in add mode but
            // fails in edit mode, and 6 fails in both. Any other mode passes, and an empty string
            // means allowed.
            if (dic[ArgumentName.Outcount].C2Int() > Users.TANRegistrationCount && mode == ErrorConstants.AddMode)
            {
                return ErrorConstants.LimitedTanReg;
            }
            else if (dic[ArgumentName.Outcount].C2Int() >= Users.TANRegistrationCount && mode == ErrorConstants.EditMode)
            {
                return ErrorConstants.LimitedTanReg;
            }
            else
            {
                return string.Empty;
            }
        }

        public static string CheckBranchCount(string mode)
        {
            IDataTier dt = HCfg.NewDatatier;
            IQuery q = new BranchQueryFactory().GetActiveContext();
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic[DataFields.TargetSqlquery] = QueryName.Qry_GetCountBranch;
            dic[ArgumentName.Outbranch] = new OuputParameter(SqlDbType.Int);

            dt.Execute(q.ToValue(dic), dic);

            // Same rule as the TAN check, applied to Users.BranchCount through the Outbranch
            // output parameter.
            if (dic[ArgumentName.Outbranch].C2Int() > Users.BranchCount && mode == ErrorConstants.AddMode)
            {
                return ErrorConstants.LimitedBranch;
            }
            else if (dic[ArgumentName.Outbranch].C2Int() >= Users.BranchCount && mode == ErrorConstants.EditMode)
            {
                return ErrorConstants.LimitedBranch;
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// To get Deductee Latest TanRegID
        /// </summary>
        /// <param name="deducteeID"></param>
        /// <returns> LatestTanRegID </returns>
        public static string GetLatestTanRegID(int deducteeID)
        {
            IDataTier dt = HCfg.NewDatatier;
            IQuery q = new TableNameDatabase().GetActiveContext();
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic[DataFields.TargetSqlquery] = QueryName.Qry_GetLatestTanRegID;
            dic[DataFields.DeducteeId] = deducteeID;

            LiteTable ByID = dt.GetLiteTable(q.ToTable(dic), dic);

            // Takes TAN_REG_ID from the first row, so the query's ordering decides which
            // registration counts as latest.
            return ByID.Rows[0]["TAN_REG_ID"].ToString();
        }

        public static LiteTable BranchList()
        {
            //Branch Details Loading

            IDataTier dt = HCfg.NewDatatier;
            IQuery q = new BranchQueryFactory().GetActiveContext();
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic[DataFields.TargetSqlquery] = QueryName.Qry_GetBranchList;

            LiteTable branch = dt.GetLiteTable(q.ToTable(dic), dic);

            return branch;
        }


        public static LiteTable SectionList(Dictionary<string, object> Hash)
        {
            //Get TDS Section Details

            IDataTier dt = HCfg.NewDatatier;
            IQuery q = new BranchQueryFactory().GetActiveContext();
            // Writes the query name into the caller's own dictionary, which also carries any
            // filter arguments, so the caller sees the key changed afterwards.
            Hash[DataFields.TargetSqlquery] = QueryName.Qry_IncomeTaxSection;

            LiteTable Sections = dt.GetLiteTable(q.ToTable(Hash), Hash);

            return Sections;
        }

        public static LiteTable AllSectionList(Dictionary<string, object> Hash)
        {
            //Get TDS Section Details

            IDataTier dt = HCfg.NewDatatier;
            IQuery q = new BranchQueryFactory().GetActiveContext();
            // Like SectionList, it overwrites the query name in the caller's dictionary.
            Hash[DataFields.TargetSqlquery] = QueryName.Qry_GetAllSection;

            LiteTable Sections = dt.GetLiteTable(q.ToTable(Hash), Hash);

            return Sections;
        }

        public static string GetTdsOrTcsSection(Object SectionID)
        {
            // Unboxing needs a boxed int. A boxed long or a string throws InvalidCastException.
            int sectionID = (int)SectionID;

            IDataTier dt = HCfg.NewDatatier;
            IQuery q = new BranchQueryFactory().GetActiveContext();
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic[DataFields.SectionId] = sectionID;
            dic[DataFields.TargetSqlquery] = QueryName.Qry_GetSectionById;

            LiteTable bySectionID = dt.GetLiteTable(q.ToTable(dic), dic);

            string sect = string.Empty;
            // Returns an empty string when no section matches. GetFormNo and GetCertificateType
            // read row 0 with no such check.
            if (bySectionID.Rows.Count > 0)
            {
                sect = bySectionID.Rows[0]["Income_tax_section"].ToString();
            }

            return sect;
        }

        public static string GetFormNo(int SectionID)
        {
            IDataTier dt = HCfg.NewDatatier;
            IQuery q = new BranchQueryFactory().GetActiveContext();
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic[DataFields.SectionId] = SectionID;
            dic[DataFields.TargetSqlquery] = QueryName.Qry_GetType;

            LiteTable byFormNo = dt.GetLiteTable(q.ToTable(dic), dic);

            string Formtype = byFormNo.Rows[0]["FORM_NO"].ToString();

            return Formtype;
        }

        public static string GetCertificateType(int SectionID)
        {
            IDataTier dt = HCfg.NewDatatier;
            IQuery q = new BranchQueryFactory().GetActiveContext();
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic[DataFields.SectionId] = SectionID;
            dic[DataFields.TargetSqlquery] = QueryName.Qry_GetCertiType;

            LiteTable ByCertType = dt.GetLiteTable(q.ToTable(dic), dic);

            string CertType = ByCertType.Rows[0]["CERTIFICATE_TYPE"].ToString();

            return CertType;
        }

        public static DateTime GetStartDate()
        {
            // AssessmentYear must be at least 8 characters. "20242025" gives "2024-04-01", and one
            // year back that is 2023-04-01.
            return (((Users.AssessmentYear.C2Str().Substring(0, 4) + "-04-01").C2Date()).AddYears(-1)).C2Date();
        }

        public static DateTime GetEndDate()
        {
            // With "20242025", characters 4 to 7 give "2025-03-31", and one year back that is
            // 2024-03-31, so the two dates span the year before the assessment year.
            return (Users.AssessmentYear.C2Str().Substring(4, 4) + "-03-31").C2Date().AddYears(-1).C2Date();
        }

        #region ExportToCSV
        public static void ExportToCSV(DataTable dtNew, string path)
        {
            // An exception is passed on to the caller, so it returns normally only when the file
            // was written.
            StreamWriter swOut = null;
            try
            {
                // This StreamWriter constructor overwrites an existing file at path.
                swOut = new StreamWriter(path);

                //write the header line
                for (int i = 0; i < dtNew.Columns.Count; i++)
                {
                    // Only string-typed columns have their header names quoted, the same as their
                    // values below.
                    if (dtNew.Columns[i].DataType == typeof(string))
                    {
                        swOut.Write("\"" + dtNew.Columns[i].ColumnName.ToString() + "\"");
                    }
                    else
                    {
                        swOut.Write(dtNew.Columns[i].ColumnName.ToString());
                    }

                    // Commas go only between fields, with none after the last column.
                    if (i != dtNew.Columns.Count - 1)
                    {
                        swOut.Write(",");
                    }
                }

                swOut.Write(swOut.NewLine);

                //write all the data rows
                foreach (DataRow dr in dtNew.Rows)
                {
                    for (int i = 0; i < dtNew.Columns.Count; i++)
                    {
                        if (dtNew.Columns[i].DataType == typeof(string))
                        {
                            swOut.Write("\"" + dr[dtNew.Columns[i].ColumnName].ToString().Replace("\"", "\"\"") + "\"");
                        }
                        else if (dtNew.Columns[i].DataType == typeof(bool))
                        {
                            // Bool cells are written through C2Bool.
                            swOut.Write(dr[dtNew.Columns[i].ColumnName].C2Bool());
                        }
                        else if (dtNew.Columns[i].DataType == typeof(DateTime))
                        {
                            // Blank cells skip C2Date, so an empty date is written through C2Str
                            // and is not turned into a date. Filled dates are written as
                            // yyyy-MM-dd.
                            if (!dr[dtNew.Columns[i].ColumnName].IsBlank())
                            {
                                swOut.Write(dr[dtNew.Columns[i].ColumnName].C2Date().ToString("yyyy-MM-dd"));
                            }
                            else
                            {
                                swOut.Write(dr[dtNew.Columns[i].ColumnName].C2Str());
                            }
                        }
                        else
                        {
                            swOut.Write(dr[dtNew.Columns[i].ColumnName].ToString());
                        }

                        if (i != dtNew.Columns.Count - 1)
                        {
                            swOut.Write(",");
                        }
                    }

                    swOut.Write(swOut.NewLine);
                }

                swOut.Flush();
                swOut.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (swOut != null)
                {
                    try { swOut.Close(); } catch (Exception) { }
                }
            }
        }
        #endregion
    }
}
