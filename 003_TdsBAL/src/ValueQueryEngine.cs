/*
 * Builds query text for one ToValue mode from fragments placed around FBEGIN, FEND and JOIN, with
 * an optional tail taken from the dictionary. Every other method returns empty text.
 */
using System.Collections.Generic;
using HelperLib.Queries;
using HelperLib.Extensions;

sealed class ValueQueryEngine : DBContext, IDBEngine
{
    /// <summary>
    /// Each read creates a new builder that holds no state.
    /// </summary>
    public override IQuery MsSql { get { return new ValueSqlQuery(); } }
    public sealed class ValueSqlQuery : QueryBase, IQuery
    {
        string IQuery.ToTable(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

        string IQuery.ToRecord(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

        string IQuery.ToValue(Dictionary<string, object> i)
        {
            string x = string.Empty;
            // Only mode 2044119636 produces text; any other mode returns empty.
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044119636))
            {
                // A blank value under key 2044073181 adds no tail; otherwise fragment 2044073162
                // and the value follow JOIN directly. Unlike the auxiliary ToValue, no fragment
                // sits between JOIN and this tail.
                x = StringLookup.Get(2044072781) + FBEGIN + StringLookup.Get(2044077808) + FEND +
                    StringLookup.Get(2044077787) + JOIN +
                    (i[StringLookup.Get(2044073181)].IsBlank() ? string.Empty : StringLookup.Get(2044073162) + i[StringLookup.Get(2044073181)].C2Str());
            }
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
            return x;
        }

        string IQuery.Update(Dictionary<string, object> i)
        {
            string x = string.Empty;
            return x;
        }

    }
}
