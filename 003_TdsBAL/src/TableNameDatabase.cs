/*
 * Maps a selector entry in the parameters dictionary to query text. ToTable returns one fixed
 * looked-up string for each of six selector values. ToValue either builds text from fixed
 * fragments plus an optional caller-supplied value, or returns a fixed string. Other selectors and
 * the remaining methods give an empty string. MsSql hands out a new, stateless TableNameQuery on
 * every read.
 */
using HelperLib;
using HelperLib.Extensions;
using HelperLib.Queries;
using System;
using System.Collections.Generic;

internal sealed class TableNameDatabase : DBContext, HelperLib.Queries.IDBEngine
{
    public TableNameDatabase()
    {
    }

    public override IQuery MsSql
    {
        get
        {
            return new TableNameQuery();
        }
    }

    public sealed class TableNameQuery : HelperLib.Queries.QueryBase, IQuery
    {
        public TableNameQuery()
        {
        }

        string IQuery.ToTable(Dictionary<string, object> parameters)
        {
            string query = string.Empty;

            // The first match wins. Each branch is a single lookup, with no parameter or user
            // values inserted.
            if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044103980))
            {
                query = StringLookup.dk(2044188548);
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044125613))
            {
                query = StringLookup.dk(2044188241);
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044182898))
            {
                query = StringLookup.dk(2044182882);
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044188335))
            {
                query = StringLookup.dk(2044188317);
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044123887))
            {
                query = StringLookup.dk(2044187939);
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044188085))
            {
                query = StringLookup.dk(2044188070);
            }

            // Empty when the selector matched none of the six values.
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

            if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044129244))
            {
                // The eight parts are joined in index order by string.Concat below; the last part
                // is the optional filter.
                string[] parts = new string[8];

                parts[0] = StringLookup.dk(2044072781);

                parts[1] = FBEGIN;

                parts[2] = StringLookup.dk(2044188153);

                parts[3] = FEND;

                parts[4] = StringLookup.dk(2044188117);

                parts[5] = JOIN;

                parts[6] = StringLookup.dk(2044187702);

                // If IsBlank reports the dk(2044073181) entry blank, this part is empty and the
                // text ends after dk(2044187702). Otherwise it is dk(2044073162) followed by the
                // value with each single quote doubled, so ab'c becomes ab''c.
                parts[7] = parameters[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + parameters[StringLookup.dk(2044073181)].C2Str().Replace("'", "''");

                query = string.Concat(parts);
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044104647))
            {
                // Fixed text; only the selector is read from parameters.
                query = StringLookup.dk(2044187816);
            }

            return query;
        }

        /// <summary>
        /// ToSet, Delete, Create, Update and ToRecord ignore parameters and return an empty string.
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
