/*
 * Builds SQL for importing and mapping data. It handles a filtered table query, a company source
 * lookup and batches of destination updates. Update assembles one text holding a reset statement
 * followed by one UPDATE per supplied item, all using the current user's company ID. Unmatched
 * cases return an empty string.
 */
using System.Collections.Generic;
using System.Text;
using HelperLib.Queries;
using HelperLib.Extensions;

internal sealed class TallyImportQueryProvider : DBContext, IDBEngine
{
    #region Query Generator
    public override IQuery MsSql
    {
        get
        {
            return new ReportQueryBuilder();
        }
    }
    #endregion Query Generator
    public sealed class ReportQueryBuilder : QueryBase, IQuery
    {
        string IQuery.ToTable(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            // The case is matched by a literal string rather than a QueryCase member.
            if (_param[Select.QueryCase].C2Str() == "QueryCaseName")
            {
                query = PreTableQuery.TestQuery;

            }
            else if (_param[Select.QueryCase].C2Str() == QueryCase.QueryBuilder)
            {
                query += PreTableQuery.GetTableQuery;
                // PrimaryFilter wins over SecondaryFilter, and SecondaryFilter is read only when
                // PrimaryFilter is false. The same choice is applied twice, once before the join
                // and year and once after them.
                if (_param[Select.PrimaryFilter].C2Bool())
                {
                    query += PostTableQuery.PrimaryFilter;
                }
                else if (_param[Select.SecondaryFilter].C2Bool())
                {
                    query += PostTableQuery.SecondaryFilter;
                }
                query = query + PostTableQuery.AfterJoin + TdsBAL.Globals.Users.AssessmentYear + PostTableQuery.AfterYear;
                // With PrimaryFilter true, the text reads GetTableQuery, PrimaryFilter, AfterJoin,
                // year, AfterYear, PrimaryFilter, EndQuery.
                if (_param[Select.PrimaryFilter].C2Bool())
                {
                    query += PostTableQuery.PrimaryFilter;
                }
                else if (_param[Select.SecondaryFilter].C2Bool())
                {
                    query += PostTableQuery.SecondaryFilter;
                }
                query += PostTableQuery.EndQuery;
            }
            return query;
        }

        string IQuery.ToRecord(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            return query;
        }

        string IQuery.ToValue(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            return query;
        }

        string IQuery.ToSet(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            if (_param[Select.QueryCase].C2Str() == QueryCase.COMPANY_SOURCE)
            {
                // This case sets "@CompanyID" in the caller's dictionary as a bind value and
                // writes the branch into the text.
                _param["@CompanyID"] = TdsBAL.Globals.Users.CompanyID;
                query = GetSetQuery.GetQueryFrSource + TdsBAL.Globals.Users.ApplicableBranch + GetSetQuery.EndQueryFrSource;
            }
            else if (_param[Select.QueryCase].C2Str() == "QueryCaseName")
            {
                query = PostSetQuery.SettQuery;
            }
            return query;
        }

        string IQuery.Delete(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            return query;
        }
        string IQuery.Create(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            return query;
        }

        string IQuery.Update(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            var Insert = new StringBuilder();
            if (_param[Select.QueryCase].C2Str() == QueryCase.UpdateCompanyDestination)
            {
                // The reset statement comes first, so every employer for the company is cleared
                // before the per-item updates set new destinations.
                Insert.Append(PostUpdateQuery.ResetCompanyDestination + TdsBAL.Globals.Users.CompanyID);
                // Select.Employers must hold an object array of dictionaries; any other element
                // type throws InvalidCastException. Empty dictionaries are skipped, and non-empty
                // ones must contain DestinationID.
                foreach (Dictionary<string, object> item in (object[])_param[Select.Employers]) { if (item.Count == 0) continue; var DestinationID = item[Update.DestinationID]; Insert.Append(" UPDATE TDS_COMPANY_EMPLOYER SET DestinationID="); Insert.Append(@" " + DestinationID + PostUpdateQuery.CreateWhere + TdsBAL.Globals.Users.CompanyID + PostUpdateQuery.EndWhere); }
                return Insert.ToString();
            }
            else if (_param[Select.QueryCase].C2Str() == QueryCase.UpdateEmployeeDestination)
            {
                Insert.Append(PostUpdateQuery.ResetEmployeeDestination + TdsBAL.Globals.Users.CompanyID);
                // Each non-empty item needs both DestinationID and ReferenceID. Both are converted
                // to strings and written into the statement.
                foreach (Dictionary<string, object> item in (object[])_param[Select.Employees]) { if (item.Count == 0) continue; var DestinationID = item[Update.DestinationID].C2Str(); var ReferenceID = item[Update.ReferenceID].C2Str(); Insert.Append(" UPDATE PRO_EMPLOYEE_MASTER SET DestinationID="); Insert.Append(@" " + DestinationID + PostUpdateQuery.ReferenceID + ReferenceID + PostUpdateQuery.EmployeeWhere + TdsBAL.Globals.Users.CompanyID + PostUpdateQuery.EndEmployeeWhere); }
                return Insert.ToString();
            }
            else if (_param[Select.QueryCase].C2Str() == QueryCase.UpdateEmployerDestination)
            {
                Insert.Append(PostUpdateQuery.ResetEmployerDestination + TdsBAL.Globals.Users.CompanyID);
                // Blank entries are skipped, so "4,,7," produces updates for 4 and 7 only.
                var IDList = _param[Select.DestinationIDs].C2Str().Split(',');
                for (int i = 0; i < IDList.Length; i++)
                {
                    if (!IDList[i].IsBlank())
                    {
                        Insert.Append(" UPDATE TDS_COMPANY_EMPLOYER SET DestinationID="); Insert.Append(@" " + IDList[i] + PostUpdateQuery.CreateWhere + TdsBAL.Globals.Users.CompanyID + PostUpdateQuery.EndWhere);
                    }
                }
                return Insert.ToString();
            }
            // Only unmatched cases reach this point, because each handled case returns its built
            // text earlier.
            return query;
        }
    }
}
