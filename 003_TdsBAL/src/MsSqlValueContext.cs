/*
 * Supplies value-style SQL text through the nested MsSqlValueQuery, which the MsSql property
 * creates anew on each read. Only ToValue builds anything: it chooses between two looked-up
 * fragment sets by the mode entry and can append an optional tail; every other IQuery method
 * returns an empty string.
 */
using HelperLib.Queries;
using HelperLib.Extensions;

sealed class MsSqlValueContext : DBContext, IDBEngine
{
    public override IQuery MsSql { get { return new MsSqlValueQuery(); } }

    public sealed class MsSqlValueQuery : QueryBase, IQuery
    {
        /// <summary>
        /// ToTable, Delete, ToRecord and ToSet return an empty string for any input.
        /// </summary>
        string IQuery.ToTable(System.Collections.Generic.Dictionary<string, object> a)
        {
            string query = string.Empty;

            return query;
        }

        string IQuery.Delete(System.Collections.Generic.Dictionary<string, object> a)
        {
            string query = string.Empty;

            return query;
        }

        string IQuery.ToRecord(System.Collections.Generic.Dictionary<string, object> a)
        {
            string query = string.Empty;

            return query;
        }

        /// <summary>
        /// Both modes use the same shape, with literal pieces placed around FBEGIN, FEND and JOIN;
        /// they differ only in the looked-up pieces. Any other mode returns empty.
        /// </summary>
        string IQuery.ToValue(System.Collections.Generic.Dictionary<string, object> a)
        {
            string query = string.Empty;

            if (a[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044120340))
            {
                // The optional entry is added after its prefix only when IsBlank() is false, and
                // it is read through C2Str rather than C2StrDBSafe.
                query = StringLookup.dk(2044103447) + FBEGIN + StringLookup.dk(2044073128) + FEND + StringLookup.dk(2044073115) + JOIN + StringLookup.dk(2044073089)
                      + (a[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : (StringLookup.dk(2044073162) + a[StringLookup.dk(2044073181)].C2Str()));
            }
            else if (a[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044120323))
            {
                query = StringLookup.dk(2044103447) + FBEGIN + StringLookup.dk(2044073159) + FEND + StringLookup.dk(2044072736) + JOIN + StringLookup.dk(2044072716)
                      + (a[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : (StringLookup.dk(2044073162) + a[StringLookup.dk(2044073181)].C2Str()));
            }

            return query;
        }

        string IQuery.ToSet(System.Collections.Generic.Dictionary<string, object> a)
        {
            string query = string.Empty;

            return query;
        }
    }
}
