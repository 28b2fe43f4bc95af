/*
 * Builds query strings for a fixed set of operations. Each explicit IQuery method reads a selector
 * entry from the input dictionary and picks the branch whose looked-up constant matches it. It
 * then joins looked-up text fragments with values from TdsBAL.Globals.Users and with other
 * dictionary entries. The engine hands out a new MsSqlQueryBuilder on every read of MsSql, and the
 * builder has no fields of its own, so the only state the calls share is the global user settings,
 * read afresh on each call. A selector that matches no branch yields an empty string, and ToRecord
 * always does.
 */
using System.Collections.Generic;
using HelperLib.Queries;
using HelperLib.Extensions;
using TdsBAL.Core;

internal sealed class MsSqlEngine2 : DBContext , IDBEngine
{
    /// <summary>
    /// A new builder is created on each access and nothing is cached; since the builder has no
    /// fields, any two instances give the same output for the same input and globals.
    /// </summary>
    public override IQuery MsSql { get{ return new MsSqlQueryBuilder();}}

    public sealed class MsSqlQueryBuilder : QueryBase , IQuery
    {
        /// <summary>
        /// Chooses among four shapes by the selector entry. Dictionary indexing throws
        /// KeyNotFoundException for an absent key, so the selector must always be present. The
        /// first two branches also read the optional-suffix entry, so it must exist even when it is
        /// blank. Both of those wrap a fragment between FBEGIN and FEND, but only the first adds
        /// ApplicableBranch. An unmatched selector returns an empty string.
        /// </summary>
        string IQuery.ToTable(Dictionary<string, object> i)
        {
            string q = string.Empty;

            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044104031))
            {
                // When the suffix entry is blank nothing more is appended; otherwise a fixed
                // joining fragment and the entry's string form follow the branch value.
                q = StringLookup.dk(2044103447) + FBEGIN +
                    StringLookup.dk(2044093672) +
                    FEND +
                    StringLookup.dk(2044093290) + TdsBAL.Globals.Users.ApplicableBranch +
                    (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str());
            }
            else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044104000))
            {
                // Same layout as the branch above, but with a different inner fragment and no
                // ApplicableBranch value.
                q = StringLookup.dk(2044103447) + FBEGIN +
                    StringLookup.dk(2044093322) +
                    FEND +
                    StringLookup.dk(2044093427) +
                    (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str());
            }
            else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044092970))
            {
                // Fixed text; no input beyond the selector is read.
                q = StringLookup.dk(2044092957);
            }
            else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044092672))
            {
                // Only the current CompanyID is appended to the fixed fragment.
                q = StringLookup.dk(2044092798) + TdsBAL.Globals.Users.CompanyID;
            }

            return q;
        }
        /// <summary>
        /// Returns an empty string for every input; the dictionary is not read.
        /// </summary>
        string IQuery.ToRecord(Dictionary<string,object> i)
        {
            string q = string.Empty;

            return q;
        }
        /// <summary>
        /// Two outer selectors, each split by a second entry compared against one constant, give
        /// four variants. Both variants of the first selector pass the integer form of another
        /// entry to TDSHelper.GetLatestTanRegID and embed the value it returns. The second
        /// selector's variants do not call it. AssessmentYear appears twice in every variant, once
        /// inside the FBEGIN/FEND section and once after it.
        /// </summary>
        string IQuery.ToValue(Dictionary<string, object> i)
        {
            string q = string.Empty;

            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044122035))
            {
                if (i[StringLookup.dk(2044104103)].C2Str() == StringLookup.dk(2044091394))
                {
                    q = StringLookup.dk(2044103447) + FBEGIN +
                        StringLookup.dk(2044092918) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044092881) +
                        FEND +
                        StringLookup.dk(2044092427) + TdsBAL.Globals.Users.AssessmentYear +
                        JOIN +
                        StringLookup.dk(2044092523) + TDSHelper.GetLatestTanRegID(i[StringLookup.dk(2044103939)].C2Int()) +
                        (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str());
                }
                else
                {
                    // Differs from the branch above in the fragment before the registration id and
                    // in an extra fragment after it, placed before the optional suffix.
                    q = StringLookup.dk(2044103447) + FBEGIN +
                        StringLookup.dk(2044092918) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044092881) +
                        FEND +
                        StringLookup.dk(2044092427) + TdsBAL.Globals.Users.AssessmentYear +
                        JOIN +
                        StringLookup.dk(2044092625) + TDSHelper.GetLatestTanRegID(i[StringLookup.dk(2044103939)].C2Int()) +
                        StringLookup.dk(2044096429) +
                        (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str());
                }
            }

            // Written as a separate if rather than else-if; because it assigns q outright, a match
            // here replaces anything the first block built.
            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044122083))
            {
                if (i[StringLookup.dk(2044104103)].C2Str() == StringLookup.dk(2044091394))
                {
                    // Differs from the first selector's variants in the fragment that closes the
                    // FBEGIN/FEND section and in using a fixed fragment where those embed the
                    // registration id.
                    q = StringLookup.dk(2044103447) + FBEGIN +
                        StringLookup.dk(2044092918) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044096386) +
                        FEND +
                        StringLookup.dk(2044092427) + TdsBAL.Globals.Users.AssessmentYear +
                        JOIN +
                        StringLookup.dk(2044096493) +
                        (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str());
                }
                else
                {
                    q = StringLookup.dk(2044103447) + FBEGIN +
                        StringLookup.dk(2044092918) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044096100) +
                        FEND +
                        StringLookup.dk(2044092427) + TdsBAL.Globals.Users.AssessmentYear +
                        JOIN +
                        StringLookup.dk(2044096064) +
                        (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str());
                }
            }

            return q;
        }
        /// <summary>
        /// Handles five selectors. The third repeats AssessmentYear many times and inserts
        /// YearMasterID once. The last reads an integer entry plus CompanyID and YearMasterID.
        /// </summary>
        string IQuery.ToSet(Dictionary<string, object> i)
        {
            string q = string.Empty;

            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044091014))
            {
                q = StringLookup.dk(2044095783);
            }
            else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044104031))
            {
                // Here the optional suffix sits between ApplicableBranch and a closing fragment,
                // not at the very end as in ToTable.
                q = StringLookup.dk(2044095874) + TdsBAL.Globals.Users.ApplicableBranch +
                    (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str()) +
                    StringLookup.dk(2044095657);
            }
            else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044095254))
            {
                q = StringLookup.dk(2044095344) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044095326) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044095390) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044095046) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044095226) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044094720) + TdsBAL.Globals.Users.YearMasterID +
                    StringLookup.dk(2044094940) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044094278) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044094572) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044098548) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044098131) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044098192) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044097848) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044097864);
            }
            else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044097428))
            {
                q = StringLookup.dk(2044097528);
            }
            else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044096879))
            {
                // Built in two steps: a fixed leading fragment, then the part carrying the entry's
                // integer form, CompanyID and YearMasterID.
                q = StringLookup.dk(2044096855);
                q += StringLookup.dk(2044096579) + i[StringLookup.dk(2044100415)].C2Int() +
                     StringLookup.dk(2044100395) + TdsBAL.Globals.Users.CompanyID +
                     StringLookup.dk(2044100371) + TdsBAL.Globals.Users.YearMasterID +
                     StringLookup.dk(2044073687);
            }

            return q;
        }
        /// <summary>
        /// Each of the two selectors builds several segments appended in a set order, with the same
        /// separating fragment placed between groups in both branches. Any other selector returns
        /// an empty string.
        /// </summary>
        string IQuery.Delete(Dictionary<string, object> i)
        {
            string q = string.Empty;

            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121928))
            {
                q = StringLookup.dk(2044100468);
                q += StringLookup.dk(2044100533) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044100545);
                q += StringLookup.dk(2044100214) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044100545);
                q += StringLookup.dk(2044100241) + TdsBAL.Globals.Users.AssessmentYear +
                     StringLookup.dk(2044100339) + TdsBAL.Globals.Users.AssessmentYear +
                     StringLookup.dk(2044100309);
                // This separating fragment recurs between later groups here and in the other
                // branch.
                q += StringLookup.dk(2044077206);
                q += StringLookup.dk(2044099961);
                q += StringLookup.dk(2044099906) + TdsBAL.Globals.Users.YearMasterID + StringLookup.dk(2044100050);
                q += StringLookup.dk(2044077206);
                q += StringLookup.dk(2044099694);
                q += StringLookup.dk(2044099728) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044099810);
            }
            else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044122339))
            {
                // The id list is computed once and embedded in two places below, so both segments
                // carry exactly the same ids.
                string idList = ToIdList(i[StringLookup.dk(2044099253)]);
                q = StringLookup.dk(2044103866);
                q += StringLookup.dk(2044099368) + TdsBAL.Globals.Users.AssessmentYear +
                     StringLookup.dk(2044099440) + TdsBAL.Globals.Users.AssessmentYear +
                     StringLookup.dk(2044099405) + TdsBAL.Globals.Users.AssessmentYear +
                     StringLookup.dk(2044099460) + TdsBAL.Globals.Users.AssessmentYear +
                     StringLookup.dk(2044099193) + idList +
                     StringLookup.dk(2044099237);
                q += StringLookup.dk(2044077206);
                q += StringLookup.dk(2044099230);
                q += StringLookup.dk(2044098836);
                q += StringLookup.dk(2044094177) + TdsBAL.Globals.Users.AssessmentYear +
                     StringLookup.dk(2044098822) + idList +
                     StringLookup.dk(2044099237);
                q += StringLookup.dk(2044098908);
            }

            return q;
        }
        /// <summary>
        /// Splits the value's string form on commas, replaces each piece with the string of its
        /// C2Int result, and rejoins them with commas, so only C2Int's output for each piece
        /// reaches the query. For "4,7" the two pieces are converted separately and rejoined with
        /// one comma. An empty value still splits into one empty piece, so the result always has at
        /// least one entry.
        /// </summary>
        private static string ToIdList(object value)
        {
            string[] ids = value.C2Str().Split(',');
            for (int index = 0; index < ids.Length; index++)
            {
                ids[index] = ids[index].C2Int().ToString();
            }
            return string.Join(",", ids);
        }
        /// <summary>
        /// Handles two selectors: a single combined string, or a header followed by one row per
        /// element of an array entry. Any other selector returns an empty string.
        /// </summary>
        string IQuery.Create(Dictionary<string, object> i)
        {
            string q = string.Empty;

            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121881))
            {
                // Combines AssessmentYear with the latest registration id for the entry's integer
                // form, then adds fixed closing fragments.
                q = StringLookup.dk(2044098888) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044098991) + TDSHelper.GetLatestTanRegID(i[StringLookup.dk(2044103939)].C2Int()) +
                    StringLookup.dk(2044168089);
                q += StringLookup.dk(2044167767);
            }
            else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121953))
            {
                // The entry must hold an object[]; any other type makes this cast throw
                // InvalidCastException.
                object[] values = (object[])i[StringLookup.dk(2044167857)];

                // The header carries the entry's integer form, CompanyID and YearMasterID; the
                // rows appended below follow it.
                q += StringLookup.dk(2044167841) + i[StringLookup.dk(2044167904)].C2Int() +
                     StringLookup.dk(2044167900) + TdsBAL.Globals.Users.CompanyID +
                     StringLookup.dk(2044100371) + TdsBAL.Globals.Users.YearMasterID +
                     StringLookup.dk(2044167878);

                // Assigned once and never changed in the loop, so every row, the first included,
                // is preceded by it.
                string separator = StringLookup.dk(2044167472);
                for (int index = 0; index < values.Length; index++)
                {
                    // Each row carries its zero-based position, the element's integer form, the
                    // same integer entry as the header, CompanyID and YearMasterID. With two
                    // elements, rows for positions 0 and 1 are appended in array order; an empty
                    // array leaves only the header.
                    q += separator + StringLookup.dk(2044167488) + index +
                         StringLookup.dk(2044103805) + values[index].C2Int() +
                         StringLookup.dk(2044103805) + i[StringLookup.dk(2044167904)].C2Int() +
                         StringLookup.dk(2044103805) + TdsBAL.Globals.Users.CompanyID +
                         StringLookup.dk(2044073367) + TdsBAL.Globals.Users.YearMasterID +
                         StringLookup.dk(2044167600);
                }
            }

            return q;
        }
        /// <summary>
        /// Only one selector is handled; it wraps AssessmentYear between two fragments, and any
        /// other selector returns an empty string.
        /// </summary>
        string IQuery.Update(Dictionary<string, object> i)
        {
            string q = string.Empty;

            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121861))
            {
                q = StringLookup.dk(2044167596) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044167565);
            }

            return q;
        }
    }
}
