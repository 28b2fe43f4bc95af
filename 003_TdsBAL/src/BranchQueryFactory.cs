/*
 * Builds SQL text for branch-scoped employee, salary and master lookups. The caller names a
 * statement under Select.QueryCase in the parameter dictionary. Each IQuery method compares that
 * name with its fixed cases and returns the matching text, or an empty string when none matches.
 * Current-user values from TdsBAL.Globals.Users, such as branch and assessment year, are written
 * into the text when the method runs.
 */
using System.Collections.Generic;
using System.Linq;
using HelperLib.Queries;
using HelperLib.Extensions;

internal sealed class BranchQueryFactory : DBContext, IDBEngine
{
    #region Query Generator
    public override IQuery MsSql
    {
        get
        {
            // A new builder is created on every read, so nothing carries over between calls.
            return new TdsSqlQueryBuilder();
        }
    }
    #endregion Query Generator
    public sealed class TdsSqlQueryBuilder : QueryBase, IQuery
    {
        #region ToTable
        string IQuery.ToTable(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            // Every case reads Select.QueryCase through the dictionary indexer. A dictionary
            // without that key throws KeyNotFoundException rather than returning empty text.
            if (_param[Select.QueryCase].C2Str() == QueryCase.EmployeeMaster)
            {
                query = PreTableQuery.SelectColumns + FBEGIN + PreTableQuery.EmployeeColumns + FEND + PreTableQuery.FromEmployeeMaster + JOIN + PreTableQuery.WhereBranch + TdsBAL.Globals.Users.ApplicableBranch;
            }
            else if (_param[Select.QueryCase].C2Str() == QueryCase.EmployeeSalaryMaster)
            {
                // Select.Where must be present even when it is unused. If it is blank it adds
                // nothing. Otherwise it follows " AND ": with branch 3 and Where "EmployeeID = 5",
                // the text ends "WHERE ApplicableBranch = 3 AND EmployeeID = 5".
                query = @"
                    SELECT *," + TdsBAL.Globals.Users.CompanyID + @" AS CompanyID FROM TDS_EMPLOYEE_SALARY 
                    WHERE ApplicableBranch = " + TdsBAL.Globals.Users.ApplicableBranch + (_param[Select.Where].IsBlank() ? string.Empty : " AND " + _param[Select.Where].C2Str());
            }
            else if (_param[Select.QueryCase].C2Str() == QueryCase.EmployeePayCalc)
            {
                // The assessment year goes in four times and the year master ID once, between six
                // fixed fragments, and the branch comes last. Each fragment continues the SQL of
                // the one before, so the order must stay as it is.
                query = PreTableQuery.PayCalcPart1 + TdsBAL.Globals.Users.AssessmentYear + PreTableQuery.PayCalcPart2 + TdsBAL.Globals.Users.AssessmentYear
                    + PreTableQuery.PayCalcPart3 + TdsBAL.Globals.Users.YearMasterID + PreTableQuery.PayCalcPart4 + TdsBAL.Globals.Users.AssessmentYear
                    + PreTableQuery.PayCalcPart5 + TdsBAL.Globals.Users.AssessmentYear + PreTableQuery.PayCalcPart6 + TdsBAL.Globals.Users.ApplicableBranch;
                // Unlike Where, EmployeeID is optional. Its key is checked first, and a value of
                // zero or less adds no employee filter. Any filter must come before the grouping
                // fragment.
                if (_param.ContainsKey(Select.EmployeeID) && _param[Select.EmployeeID].C2Int() > 0)
                {
                    query = query + PreTableQuery.PayCalcEmployee + _param[Select.EmployeeID].C2Int();
                }
                query += PreTableQuery.PayCalcGroup;
                // Only a non-empty Month switches in PayCalcMonth. The month value itself is not
                // written into the text.
                if (_param.Keys.Contains(Select.Month) && !_param[Select.Month].IsEmpty())
                {
                    query += PreTableQuery.PayCalcMonth;
                }
                query += PreTableQuery.EndQuery;
            }
            else if (_param[Select.QueryCase].C2Str() == QueryCase.EmployeeSalaryCalc)
            {
                query = PreTableQuery.SalaryCalc + TdsBAL.Globals.Users.YearMasterID;
                query += PreTableQuery.EndQuery;
            }
            else if (_param[Select.QueryCase].C2Str() == QueryCase.RateTypeValue)
            {
                // The three master cases share the same FROM and WHERE fragments and differ only
                // in their column list.
                query = PreTableQuery.SelectColumns + FBEGIN + PreTableQuery.RateTypeColumns + FEND + PreTableQuery.FromMaster + JOIN + PreTableQuery.WhereMaster;
            }
            else if (_param[Select.QueryCase].C2Str() == QueryCase.EXIST_EMPSALARY_SLAB)
            {
                query = PreTableQuery.SelectColumns + FBEGIN + PreTableQuery.SlabColumns + FEND + PreTableQuery.FromMaster + JOIN + PreTableQuery.WhereMaster;
            }
            else if (_param[Select.QueryCase].C2Str() == QueryCase.SalaryComponent)
            {
                query = PreTableQuery.SelectColumns + FBEGIN + PreTableQuery.ComponentColumns + FEND + PreTableQuery.FromMaster + JOIN + PreTableQuery.WhereMaster;
            }
            else if (_param[Select.QueryCase].C2Str() == TdsBAL.Core.QueryName.Qry_IncomeTaxSection)
            {
                query = PreTableQuery.IncomeTaxSection;
            }
            return query;
        }
        #endregion ToTable

        #region ToRecord
        string IQuery.ToRecord(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            return query;
        }
        #endregion ToRecord

        #region ToValue
        string IQuery.ToValue(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            if (_param[Select.QueryCase].C2Str() == QueryCase.EmployeeMaster)
            {
                // The column list and branch clause come from PostValueQuery, while the FROM part
                // is shared with the ToTable employee case. Select.Where is appended after " AND "
                // only when it is not blank.
                query = PreTableQuery.SelectColumns + FBEGIN + PostValueQuery.EmployeeColumns + FEND + PreTableQuery.FromEmployeeMaster + JOIN + PostValueQuery.WhereBranch + TdsBAL.Globals.Users.ApplicableBranch + (_param[Select.Where].IsBlank() ? string.Empty : " AND " + _param[Select.Where].C2Str());
            }
            else if (_param[Select.QueryCase].C2Str() == QueryCase.END_EMPSALARY_CALC)
            {
                query = PostValueQuery.EndSalaryCalc;
            }
            else if (_param[Select.QueryCase].C2Str() == TdsBAL.Core.QueryName.Qry_GetCountBranch)
            {
                // TDSHelper.CheckBranchCount: the stored branch count (as TblBranchNew reads it) into its output parameter
                query = "SET " + TdsBAL.Core.ArgumentName.Outbranch + " = (SELECT NoOfBranch FROM " + HelperLib.Data.DB.Table.tblStatistics + " LIMIT 1)";
            }
            return query;
        }
        #endregion ToValue

        #region ToSet
        string IQuery.ToSet(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            // The case is matched by a literal string, not by a QueryCase member.
            if (_param[Select.QueryCase].C2Str() == "CommonSalaryExist")
            {
                query = PostSetQuery.CommonSalaryExist;
            }
            return query;
        }
        #endregion ToSet

        #region Delete
        /// <summary>
        /// Delete, Create and Update, like ToRecord, return empty text for every input.
        /// </summary>
        string IQuery.Delete(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            return query;
        }
        #endregion Delete

        string IQuery.Create(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            return query;
        }

        string IQuery.Update(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            return query;
        }
    }

}
