/*
 * Builds query text from fragments fetched from StringLookup for two ToTable modes and one Create
 * mode, selected by the entry under key 2044104540. The other methods return empty text without
 * reading the dictionary.
 */
using System;
using System.Collections.Generic;
using HelperLib.Queries;
using HelperLib.Extensions;

sealed class ConstraintQueryEngine : DBContext, IDBEngine
{
    /// <summary>
    /// Each read creates a new builder that holds no state.
    /// </summary>
    public override IQuery MsSql { get { return new ConstraintSqlQuery(); } }
    public sealed class ConstraintSqlQuery : QueryBase, IQuery
    {
        string IQuery.ToTable(Dictionary<string, object> i)
        {
            string xSQL = string.Empty;
            // First mode: a base fragment plus up to two optional fragments.
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044136483))
            {
                xSQL = StringLookup.Get(2044136457);
                // An entry adds its fragment only when it is non-blank and its lower-cased text
                // differs from fragment 2044136599. Only the input is lower-cased; the fragment is
                // compared as stored. Because of the && order, the comparison runs before the
                // blank check.
                if (i[StringLookup.Get(2044136602)].C2Str().ToLower() != StringLookup.Get(2044136599) && !i[StringLookup.Get(2044136602)].IsBlank())
                {
                    xSQL += StringLookup.Get(2044136577);
                }
                if (i[StringLookup.Get(2044136665)].C2Str().ToLower() != StringLookup.Get(2044136599) && !i[StringLookup.Get(2044136665)].IsBlank())
                {
                    xSQL += StringLookup.Get(2044136661);
                }
            }
            else if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044092672))
            {
                // Second mode: fixed text; the other entries are not read.
                xSQL = StringLookup.Get(2044136254);
            }
            return xSQL;
        }

        string IQuery.ToRecord(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

        string IQuery.ToValue(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

        string IQuery.ToSet(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

        string IQuery.Delete(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

        string IQuery.Create(Dictionary<string, object> i)
        {
            string x = string.Empty;
            // Two fixed fragments, appended in order.
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044128104))
            {
                x += StringLookup.Get(2044136266);
                x += StringLookup.Get(2044135980);
            }
            return x;
        }

        string IQuery.Update(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

    }
}
