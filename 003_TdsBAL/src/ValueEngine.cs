/*
 * Offers a value-query builder through MsSql whose ToValue returns an empty string for every
 * parameter dictionary. A new builder is created on each read.
 */
using System.Collections.Generic;
using HelperLib.Queries;

internal sealed class ValueEngine : DBContext, IDBEngine
{
    #region Query Generator
    public override IQuery MsSql
    {
        get
        {
            return new ValueQueryBuilder();
        }
    }
    #endregion Query Generator

    public sealed class ValueQueryBuilder : QueryBase, IQuery
    {
        string IQuery.ToValue(Dictionary<string, object> _param)
        {
            var query = string.Empty;
            return query;
        }
    }
}
