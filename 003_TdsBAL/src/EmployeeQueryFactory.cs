/*
 * Supplies employee queries in two dialects. MsSql and MySql each hand out a fresh builder that
 * maps the Select.QueryCase name to a prepared statement. ToSet also writes the bind values its
 * statement expects into the caller's dictionary. Any unmatched case, or a method with no cases,
 * yields an empty string.
 */
using System.Collections.Generic;
using HelperLib.Queries;
using HelperLib.Extensions;

internal sealed class EmployeeQueryFactory : DBContext, IDBEngine
{
    #region Query Generator
    public override IQuery MsSql
    {
        get
        {
            // A new builder is created on each read. MySql below does the same for the MySQL
            // builder.
            return new MsSqlQueryBuilder();
        }
    }
    public override IQuery MySql
    {
        get
        {
            return new MySqlQueryBuilder();
        }
    }
    #endregion Query Generator

    public sealed class MsSqlQueryBuilder : QueryBase, IQuery
    {
        string IQuery.ToTable(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            return query;
        }

        string IQuery.ToRecord(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            if (_param[Select.QueryCase].C2Str() == QueryCase.EmployeeRecord)
            {
                query = PostRecordQuery.MsSqlEmployee;
            }
            return query;
        }

        string IQuery.ToValue(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            if (_param[Select.QueryCase].C2Str() == QueryCase.EmployeeValue)
            {
                query = PostValueQuery.MsSqlEmployee;
            }
            else if (_param[Select.QueryCase].C2Str() == QueryCase.COMMON_BY_SELECT)
            {
                // Select.Where must exist. A blank value leaves the base text unchanged, and any
                // other value is joined with " AND ".
                query = PostValueQuery.GetValueQuery + FBEGIN + PostValueQuery.AfterSelect + FEND + PostValueQuery.FromClause + JOIN + PostValueQuery.AndWhere + (_param[Select.Where].IsBlank() ? string.Empty : " AND " + _param[Select.Where].C2Str()); 
            }
            return query;
        }

        string IQuery.ToSet(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            if (_param[Select.QueryCase].C2Str() == QueryCase.EmployeeSet)
            {
                query = PostSetQuery.MsSqlEmployee;
                // The caller's dictionary is changed in place. "ItemID" is copied to "@ItemID" and
                // "@CompanyID" comes from the current user, overwriting earlier entries. A missing
                // "ItemID" throws KeyNotFoundException.
                _param["@ItemID"] = _param["ItemID"];
                _param["@CompanyID"] = TdsBAL.Globals.Users.CompanyID;
            }

            return query;
        }

        string IQuery.Delete(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            return query;
        }
    }
    #region MySql
    public sealed class MySqlQueryBuilder : QueryBase, IQuery
    {
        string IQuery.ToTable(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            if (_param[Select.QueryCase].C2Str() == QueryCase.EmployeeTable)
            {
                query = PreTableQuery.MySqlEmployee;
            }
            return query;
        }

        string IQuery.ToRecord(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            if (_param[Select.QueryCase].C2Str() == QueryCase.EmployeeRecord)
            {
                query = PostRecordQuery.MySqlEmployee;
            }
            return query;
        }

        string IQuery.ToValue(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            if (_param[Select.QueryCase].C2Str() == QueryCase.EmployeeValue)
            {
                query = PostValueQuery.MySqlEmployee;
            }
            return query;
        }

        string IQuery.ToSet(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            // The parameter setup matches the MsSql builder, but here it is triggered by
            // MySqlEmployeeSet rather than EmployeeSet.
            if (_param[Select.QueryCase].C2Str() == QueryCase.MySqlEmployeeSet)
            {
                query = PostSetQuery.MySqlEmployee;
                _param["@ItemID"] = _param["ItemID"];
                _param["@CompanyID"] = TdsBAL.Globals.Users.CompanyID;
            }
            return query;
        }
    }
    #endregion MySql

}
