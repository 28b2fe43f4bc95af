/*
 * Builds SQL text for one query context from a dictionary of named arguments, with every fixed SQL
 * fragment and dictionary key fetched from StringLookup.dk. The MsSql property hands out the
 * nested MsSqlQuery, which implements IQuery explicitly, so its methods are reached only through
 * an IQuery reference. ToTable and Create compare a mode entry in the dictionary with looked-up
 * values and concatenate fragments, argument values, AuditController results and the current
 * Globals.Users IDs into one string. A mode they do not handle yields an empty string.
 */
using System;
using HelperLib.Enums;
using HelperLib.Queries;
using HelperLib.Extensions;

using TdsBAL.Core;

sealed class MsSqlContext4 : DBContext, IDBEngine
{
    /// <summary>
    /// Each read returns a fresh MsSqlQuery, so no state carries over from one query to the next.
    /// </summary>
    public override IQuery MsSql { get { return new MsSqlQuery(); } }

    public sealed class MsSqlQuery : QueryBase, IQuery
    {
        /// <summary>
        /// The mode entry is read with the dictionary indexer, so a missing key throws
        /// KeyNotFoundException instead of giving an empty query.
        /// </summary>
        string IQuery.ToTable(System.Collections.Generic.Dictionary<string, object> a)
        {
            string query = string.Empty;

            if (a[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044070868))
            {
                string EntityAlias = string.Empty;
                string EntitykeyField = string.Empty;
                string EntitykeyFieldProps = string.Empty;

                // The returned bool picks one of two query shapes and is also written back into
                // the caller's dictionary under the flag key. After the call, the caller can read
                // that entry to learn which shape was built.
                if (AuditController.GetEntityAtributes(a[StringLookup.dk(2044070458)].C2Str(), ref EntityAlias, ref EntitykeyField, ref EntitykeyFieldProps))
                {
                    a[StringLookup.dk(2044070443)] = true;
                    // Uses all three values filled in by GetEntityAtributes. The entity value goes
                    // through C2StrDBSafe before it is concatenated.
                    query = StringLookup.dk(2044070429) + EntitykeyFieldProps + StringLookup.dk(2044070412);
                    query += StringLookup.dk(2044070565);
                    query += StringLookup.dk(2044070642);
                    query += StringLookup.dk(2044070613) + a[StringLookup.dk(2044070458)].C2StrDBSafe()
                           + StringLookup.dk(2044070232) + AuditController.GetActionName(CRUDMode.SystemCreate) + StringLookup.dk(2044070214);
                    query += StringLookup.dk(2044070299);
                    query += StringLookup.dk(2044069896) + EntityAlias + StringLookup.dk(2044070011) + EntitykeyField;
                    query += StringLookup.dk(2044070006) + a[StringLookup.dk(2044070458)].C2StrDBSafe()
                           + StringLookup.dk(2044069969) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044070068);
                }
                else
                {
                    // When there are no entity attributes, the query still filters by entity, the
                    // SystemCreate action name and CompanyID, but it leaves out the alias and
                    // key-field fragments.
                    a[StringLookup.dk(2044070443)] = false;
                    query = StringLookup.dk(2044070047);
                    query += StringLookup.dk(2044073777);
                    query += StringLookup.dk(2044070642);
                    query += StringLookup.dk(2044073854) + a[StringLookup.dk(2044070458)].C2StrDBSafe()
                           + StringLookup.dk(2044070232) + AuditController.GetActionName(CRUDMode.SystemCreate) + StringLookup.dk(2044070214);
                    query += StringLookup.dk(2044070299);
                    query += StringLookup.dk(2044070006) + a[StringLookup.dk(2044070458)].C2StrDBSafe()
                           + StringLookup.dk(2044069969) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044070068);
                }
            }
            else if (a[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044073856))
            {
                // The second mode places two dictionary values, each passed through C2StrDBSafe,
                // around the current CompanyID.
                query = StringLookup.dk(2044073973) + a[StringLookup.dk(2044070458)].C2StrDBSafe()
                      + StringLookup.dk(2044073662) + a[StringLookup.dk(2044073636)].C2StrDBSafe()
                      + StringLookup.dk(2044073619) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044073717);
            }
            return query;
        }

        /// <summary>
        /// Only the matching mode produces text; any other mode returns an empty string.
        /// </summary>
        string IQuery.Create(System.Collections.Generic.Dictionary<string, object> a)
        {
            string query = string.Empty;

            if (a[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044104535))
            {
                string UsrItms = a[StringLookup.dk(2044100803)].C2Str();
                // A value that lacks the marker string has each delimiter inside it swapped for
                // the replacement and is then wrapped in the delimiter. With delimiter D and
                // replacement R, aDb becomes DaRbD. A value that already contains the marker is
                // left unchanged.
                if (!UsrItms.Contains(StringLookup.dk(2044073695))) UsrItms = StringLookup.dk(2044073687) + UsrItms.Replace(StringLookup.dk(2044073687), StringLookup.dk(2044073679)) + StringLookup.dk(2044073687);

                string DefName = a[StringLookup.dk(2044104498)].C2Str();
                // An empty DefName (DataKey is handled the same way) becomes two adjacent
                // delimiters, not an empty string.
                if (!DefName.Contains(StringLookup.dk(2044073695))) DefName = StringLookup.dk(2044073687) + (DefName != string.Empty ? DefName.Replace(StringLookup.dk(2044073687), StringLookup.dk(2044073679)) : string.Empty) + StringLookup.dk(2044073687);

                string DataKey = a[StringLookup.dk(2044104483)].C2Str();
                if (!DataKey.Contains(StringLookup.dk(2044073695))) DataKey = StringLookup.dk(2044073687) + (DataKey != string.Empty ? DataKey.Replace(StringLookup.dk(2044073687), StringLookup.dk(2044073679)) : string.Empty) + StringLookup.dk(2044073687);

                string DefVal = a[StringLookup.dk(2044104459)].C2Str();
                if (!DefVal.Contains(StringLookup.dk(2044073695))) DefVal = StringLookup.dk(2044073687) + DefVal.Replace(StringLookup.dk(2044073687), StringLookup.dk(2044073679)) + StringLookup.dk(2044073687);

                // The URL values only have the delimiter replaced; they are never checked for the
                // marker or wrapped.
                string PhotoRefUrl = a[StringLookup.dk(2044104570)].C2Str().Replace(StringLookup.dk(2044073687), StringLookup.dk(2044073679));
                string AudioRefUrl = a[StringLookup.dk(2044104555)].C2Str().Replace(StringLookup.dk(2044073687), StringLookup.dk(2044073679));
                query = StringLookup.dk(2044073272);
                // PhotoRefUrl appears twice in this segment. UserID and CompanyID are read from
                // Globals.Users when the method runs.
                query += StringLookup.dk(2044073368) + UsrItms
                       + StringLookup.dk(2044103805) + DefName
                       + StringLookup.dk(2044103805) + DataKey
                       + StringLookup.dk(2044073367) + PhotoRefUrl
                       + StringLookup.dk(2044073344) + AudioRefUrl
                       + StringLookup.dk(2044073460) + DefVal
                       + StringLookup.dk(2044073367) + PhotoRefUrl
                       + StringLookup.dk(2044073344) + TdsBAL.Globals.Users.UserID
                       + StringLookup.dk(2044073453) + TdsBAL.Globals.Users.CompanyID
                       + StringLookup.dk(2044073447);
                // This second segment is appended after the first and reuses PhotoRefUrl, UsrItms
                // and AudioRefUrl, together with the SystemCreate action name and CompanyID.
                query += StringLookup.dk(2044073424) + PhotoRefUrl
                       + StringLookup.dk(2044073001) + UsrItms
                       + StringLookup.dk(2044073082) + AudioRefUrl
                       + StringLookup.dk(2044073058) + AuditController.GetActionName(CRUDMode.SystemCreate)
                       + StringLookup.dk(2044073039) + TdsBAL.Globals.Users.CompanyID;
            }

            return query;
        }

        /// <summary>
        /// ToRecord, ToValue, ToSet, Delete and Update all return an empty string without reading
        /// the dictionary.
        /// </summary>
        string IQuery.ToRecord(System.Collections.Generic.Dictionary<string, object> a)
        {
            string query = string.Empty;

            return query;
        }

        string IQuery.ToValue(System.Collections.Generic.Dictionary<string, object> a)
        {
            string query = string.Empty;

            return query;
        }

        string IQuery.ToSet(System.Collections.Generic.Dictionary<string, object> a)
        {
            string query = string.Empty;

            return query;
        }

        string IQuery.Delete(System.Collections.Generic.Dictionary<string, object> a)
        {
            string query = string.Empty;

            return query;
        }

        string IQuery.Update(System.Collections.Generic.Dictionary<string, object> a)
        {
            string query = string.Empty;

            return query;
        }
    }
}
