/*
 * Supplies a query object through MsSql. Only its ToValue produces text: for one selector value it
 * returns a fixed join of looked-up fragments with FBEGIN, FEND and JOIN. Every other selector
 * value and every other method returns an empty string, and no Globals values are used.
 */
using HelperLib;
using HelperLib.Extensions;
using HelperLib.Queries;
using System.Collections.Generic;

internal sealed class SelectFragmentDatabase : DBContext, HelperLib.Queries.IDBEngine
{
    public SelectFragmentDatabase()
    {
    }

    public override IQuery MsSql
    {
        get
        {
            // Each read creates a new instance, which holds no state.
            return new SelectFragmentQuery();
        }
    }

    public sealed class SelectFragmentQuery : HelperLib.Queries.QueryBase, IQuery
    {
        public SelectFragmentQuery()
        {
        }

        string IQuery.ToTable(Dictionary<string, object> parameters)
        {
            string query = string.Empty;

            return query;
        }

        string IQuery.ToRecord(Dictionary<string, object> parameters)
        {
            string query = string.Empty;

            return query;
        }

        string IQuery.ToValue(Dictionary<string, object> parameters)
        {
            string query = string.Empty;

            // The selector entry under dk(2044104540) must be present, or the indexer throws
            // KeyNotFoundException.
            if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044125183))
            {
                // The text is fixed; nothing from parameters besides the selector is inserted.
                query = StringLookup.dk(2044103447) +
                    FBEGIN +
                    StringLookup.dk(2044182782) +
                    FEND +
                    StringLookup.dk(2044186377) +
                    JOIN +
                    StringLookup.dk(2044186602);
            }

            return query;
        }

        /// <summary>
        /// ToSet, Delete, Create, Update, ToTable and ToRecord all return an empty string.
        /// </summary>
        string IQuery.ToSet(Dictionary<string, object> parameters)
        {
            string query = string.Empty;

            return query;
        }

        string IQuery.Delete(Dictionary<string, object> parameters)
        {
            string query = string.Empty;

            return query;
        }

        string IQuery.Create(Dictionary<string, object> parameters)
        {
            string query = string.Empty;

            return query;
        }

        string IQuery.Update(Dictionary<string, object> parameters)
        {
            string query = string.Empty;

            return query;
        }
    }
}
