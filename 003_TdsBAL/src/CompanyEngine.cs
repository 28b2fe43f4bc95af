/*
 * Builds query strings from a parameter dictionary keyed by an "action" entry. The engine's MsSql
 * property hands out a new CompanyQueryBuilder. Each of its IQuery methods compares "action" with
 * the one action it serves and returns an assembled query on a match, or an empty string
 * otherwise. Every method indexes "action" directly, so callers must always supply that key or the
 * dictionary indexer throws.
 */
using HelperLib.Extensions;
using HelperLib.Queries;
using System.Collections.Generic;

internal sealed class CompanyEngine : DBContext, IDBEngine
{



    /// <summary>
    /// Each read of this property creates a new builder, so nothing is carried from one call to the
    /// next through this property.
    /// </summary>
    public override IQuery MsSql
    {
        get { return new CompanyQueryBuilder(); }
    }

    /// <summary>
    /// IQuery is implemented explicitly, so these methods can be reached only through an IQuery
    /// reference and not through the builder type itself.
    /// </summary>
    public sealed class CompanyQueryBuilder : QueryBase, IQuery
    {
        string HelperLib.Queries.IQuery.ToTable(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;
            // ToTable and ToSet test the same action value, so one action yields both a table
            // query and a set query.
            if (i[ "action" ].C2Str() == StringLookup.dk(2044076527))
            {
                // The current user's CompanyID is passed through C2Int and appended, so the text
                // depends on the global user at the moment of the call.
                result = StringLookup.dk(2044076510) + TdsBAL.Globals.Users.CompanyID.C2Int();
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

            if (i[ "action" ].C2Str() == StringLookup.dk(2044119411))
            {
                // FBEGIN, FEND and JOIN are inherited from QueryBase. The optional part is added
                // only when the looked-up entry is not blank: then a separator fragment and the
                // entry's text follow, otherwise the string ends after the fixed fragments.
                result = StringLookup.dk(2044072781) + FBEGIN + StringLookup.dk(2044076152) + FEND
                    + StringLookup.dk(2044076120) + JOIN + StringLookup.dk(2044076110)
                    + (i[ StringLookup.dk(2044073181) ].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[ StringLookup.dk(2044073181) ].C2Str());
            }


            return result;
        }
        string HelperLib.Queries.IQuery.ToSet(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;
            if (i[ "action" ].C2Str() == StringLookup.dk(2044076527))
            {
                result = StringLookup.dk(2044076249);
            }

            return result;
        }
        string HelperLib.Queries.IQuery.Delete(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;
            if (i[ "action" ].C2Str() == StringLookup.dk(2044119297))
            {
                result = StringLookup.dk(2044080107);
            }

            return result;
        }
        string HelperLib.Queries.IQuery.Create(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;
            if (i[ "action" ].C2Str() == StringLookup.dk(2044119753))
            {
                // Five fixed fragments are joined in this order. The second one is also the second
                // fragment of Update.
                result = StringLookup.dk(2044079647);
                result += StringLookup.dk(2044077206);
                result += StringLookup.dk(2044079787);
                result += StringLookup.dk(2044079824);
                result += StringLookup.dk(2044079557);
                // When the entry is blank the statement ends after the fixed fragments. Otherwise
                // its text is wrapped between a lead fragment and the same closing fragment that
                // Update uses.
                if (!i[ StringLookup.dk(2044079141) ].IsBlank())
                {
                    result = result + StringLookup.dk(2044079124) + i[ StringLookup.dk(2044079141) ].C2Str() + StringLookup.dk(2044103455);
                }
            }

            return result;
        }

        string HelperLib.Queries.IQuery.Update(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;
            if (i[ "action" ].C2Str() == StringLookup.dk(2044119327))
            {
                result = StringLookup.dk(2044079354);
                result += StringLookup.dk(2044077206);
                result += StringLookup.dk(2044078973);
                result += StringLookup.dk(2044079009);
                // Unlike Create, a non-blank entry adds an extra fragment before the lead
                // fragment, its value and the shared closing fragment.
                if (!i[ StringLookup.dk(2044079141) ].IsBlank())
                {
                    result += StringLookup.dk(2044078761);
                    result = result + StringLookup.dk(2044078792) + i[ StringLookup.dk(2044079141) ].C2Str() + StringLookup.dk(2044103455);
                }
            }

            return result;
        }
    }
}
