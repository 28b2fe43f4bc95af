/*
 * Builds query text for an auxiliary dataset from fragments fetched from StringLookup, choosing a
 * branch by the entry under key 2044104540. Only ToValue reads more of the dictionary. ToSet,
 * Delete and Create return fixed fragments for one mode each, Update returns one fragment for any
 * input, and ToTable and ToRecord return empty text.
 */
using System.Collections.Generic;
using HelperLib.Queries;
using HelperLib.Extensions;

sealed class AuxiliaryQueryEngine : DBContext, IDBEngine
{
    /// <summary>
    /// Each read creates a new builder that holds no state.
    /// </summary>
    public override IQuery MsSql { get { return new AuxiliarySqlQuery(); } }
    public sealed class AuxiliarySqlQuery : QueryBase, IQuery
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

        /// <summary>
        /// Two modes; any other mode returns empty text.
        /// </summary>
        string IQuery.ToValue(Dictionary<string, object> i)
        {
            string x = string.Empty;
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044120062))
            {
                // Fragments around FBEGIN, FEND and JOIN, then fragment 2044074674. After that
                // comes an optional tail: a blank value under key 2044073181 adds nothing,
                // otherwise fragment 2044073162 followed by that value.
                x = StringLookup.Get(2044072781) + FBEGIN + StringLookup.Get(2044074595) + FEND +
                    StringLookup.Get(2044074569) + JOIN + StringLookup.Get(2044074674) +
                    (i[StringLookup.Get(2044073181)].IsBlank() ? string.Empty : StringLookup.Get(2044073162) + i[StringLookup.Get(2044073181)].C2Str());
            }
            else if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044120032))
            {
                // Second mode: fixed text; no other entry of i is read.
                x = StringLookup.Get(2044074735);
            }
            return x;
        }

        string IQuery.ToSet(Dictionary<string, object> i)
        {
            string x = string.Empty;
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044074690))
            {
                x = StringLookup.Get(2044074292);
            }
            return x;
        }

        string IQuery.Delete(Dictionary<string, object> i)
        {
            string x = string.Empty;
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044119946))
            {
                x = StringLookup.Get(2044074470);
            }
            return x;
        }

        string IQuery.Create(Dictionary<string, object> i)
        {
            string x = string.Empty;
            // Five fixed fragments are appended, and their order is the order of the resulting
            // text.
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044119900))
            {
                x += StringLookup.Get(2044074018);
                x += StringLookup.Get(2044074165);
                x += StringLookup.Get(2044074143);
                x += StringLookup.Get(2044077840);
                x += StringLookup.Get(2044077838);
            }
            return x;
        }

        /// <summary>
        /// Never reads i, so it returns the same fragment even when the mode key is missing.
        /// </summary>
        string IQuery.Update(Dictionary<string, object> i)
        {
            string x = string.Empty;
            x += StringLookup.Get(2044077671);
            return x;
        }

    }
}
