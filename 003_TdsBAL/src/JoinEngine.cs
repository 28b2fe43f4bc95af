/*
 * Produces query strings by the same action-dispatch pattern as the other engines: MsSql returns a
 * new JoinQueryBuilder on every read, and each IQuery method checks the dictionary's "action"
 * entry. Only ToTable and ToValue produce text for a matching action. Those two for any other
 * action, and the remaining methods for any input, return an empty string.
 */
using HelperLib.Extensions;
using HelperLib.Queries;
using System.Collections.Generic;

internal sealed class JoinEngine : DBContext, IDBEngine
{



    public override IQuery MsSql
    {
        get { return new JoinQueryBuilder(); }
    }

    public sealed class JoinQueryBuilder : QueryBase, IQuery
    {
        string HelperLib.Queries.IQuery.ToTable(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;
            // A matching action returns one fixed query. Nothing is taken from the dictionary or
            // from the global user.
            if (i[ "action" ].C2Str() == StringLookup.dk(2044093941))
            {
                result = StringLookup.dk(2044093917);
            }

            return result;
        }
        string HelperLib.Queries.IQuery.ToRecord(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;


            return result;
        }
        string HelperLib.Queries.IQuery.ToValue(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;

            if (i[ "action" ].C2Str() == StringLookup.dk(2044121697))
            {
                // The structure matches CompanyEngine's ToValue, with its own middle fragments. It
                // uses the same lead fragment, the same optional key and the same separator, so
                // both builders accept the same optional entry and append it only when it is not
                // blank.
                result = StringLookup.dk(2044072781) + FBEGIN + StringLookup.dk(2044093520) + FEND
                    + StringLookup.dk(2044093628) + JOIN + StringLookup.dk(2044093595)
                    + (i[ StringLookup.dk(2044073181) ].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[ StringLookup.dk(2044073181) ].C2Str());
            }


            return result;
        }
        string HelperLib.Queries.IQuery.ToSet(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;


            return result;
        }
        string HelperLib.Queries.IQuery.Delete(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;


            return result;
        }
        string HelperLib.Queries.IQuery.Create(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;


            return result;
        }

        string HelperLib.Queries.IQuery.Update(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;


            return result;
        }
    }
}
