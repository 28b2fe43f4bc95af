/*
 * Builds query strings in the same way as the other engine, but for a different set of selectors.
 * Each explicit IQuery method compares the selector entry with looked-up constants and joins
 * fragments with TdsBAL.Globals.Users values, mostly AssessmentYear. ToTable and ToValue add
 * optional fragments chosen by further entries. Create and Update expand a comma-separated id list
 * into one repeated fragment per id. A selector with no matching branch yields an empty string,
 * and ToRecord always does.
 */
using System.Collections.Generic;
using HelperLib.Queries;
using HelperLib.Extensions;

internal sealed class TdsEngine : DBContext , IDBEngine
{
    /// <summary>
    /// A new builder is returned on each access; it has no fields, so only the global settings
    /// carry over between calls.
    /// </summary>
    public override IQuery MsSql { get{ return new TdsQueryBuilder();}}

    public sealed class TdsQueryBuilder : QueryBase , IQuery
    {
        /// <summary>
        /// The first branch is assembled in stages: a fixed head, an optional fragment, a fixed
        /// middle, then at most one of four fragments picked by another entry. Both extra entries
        /// must exist in the dictionary for that branch, since indexing an absent key throws.
        /// </summary>
        string IQuery.ToTable(Dictionary<string, object> i)
        {
            string q = string.Empty;

            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044187861))
            {
                q = StringLookup.dk(2044187437) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044187163) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044187284);

                // Appended for every value of this entry except the one constant.
                if (i[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394))
                {
                    q += StringLookup.dk(2044186974);
                }

                q += StringLookup.dk(2044187061);
                q += StringLookup.dk(2044187134) + TdsBAL.Globals.Users.AssessmentYear +
                     StringLookup.dk(2044186669) + TdsBAL.Globals.Users.AssessmentYear +
                     StringLookup.dk(2044186637);

                // A value matching none of the four constants appends nothing here, so the query
                // ends after the middle part.
                if (i[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169305))
                {
                    q += StringLookup.dk(2044186833);
                }
                else if (i[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169373))
                {
                    q += StringLookup.dk(2044190494);
                }
                else if (i[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169425))
                {
                    q += StringLookup.dk(2044190554);
                }
                else if (i[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044168968))
                {
                    q += StringLookup.dk(2044190617);
                }
            }
            else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044104000))
            {
                // Fixed fragments only, framed by FBEGIN and FEND.
                q = StringLookup.dk(2044103447) + FBEGIN +
                    StringLookup.dk(2044190694) +
                    FEND +
                    StringLookup.dk(2044190672);
            }
            else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044190316))
            {
                // Like the branch above, with AssessmentYear placed after FEND.
                q = StringLookup.dk(2044103447) + FBEGIN +
                    StringLookup.dk(2044190291) +
                    FEND +
                    StringLookup.dk(2044190390) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044190461);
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
        /// One selector is handled. It builds a framed section, then JOIN, then a tail carrying
        /// YearID, CompanyID and AssessmentYear. The trailing fragment is added when the entry
        /// ToTable uses for its four-way choice differs from the constant that ToTable compares its
        /// other entry against.
        /// </summary>
        string IQuery.ToValue(Dictionary<string, object> i)
        {
            string q = string.Empty;

            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044128853))
            {
                q = StringLookup.dk(2044189953) + FBEGIN +
                    StringLookup.dk(2044190065) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044190045) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044189762) +
                    FEND +
                    StringLookup.dk(2044189862) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044189913) +
                    JOIN +
                    StringLookup.dk(2044189624) + TdsBAL.Globals.Users.YearID +
                    StringLookup.dk(2044189571) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044169250) + TdsBAL.Globals.Users.CompanyID +
                    StringLookup.dk(2044189200) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044189332);

                if (i[StringLookup.dk(2044169320)].C2Str() != StringLookup.dk(2044091394))
                {
                    q += StringLookup.dk(2044188974);
                }
            }

            return q;
        }
        /// <summary>
        /// One selector is handled; AssessmentYear is inserted five times between fixed fragments.
        /// </summary>
        string IQuery.ToSet(Dictionary<string, object> i)
        {
            string q = string.Empty;

            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044188932))
            {
                q = StringLookup.dk(2044189034) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044189005) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044189065) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044189167) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044188762) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044192319);
            }

            return q;
        }
        /// <summary>
        /// One selector is handled; it appends, in order, two segments that each wrap
        /// AssessmentYear.
        /// </summary>
        string IQuery.Delete(Dictionary<string, object> i)
        {
            string q = string.Empty;

            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044128877))
            {
                q = StringLookup.dk(2044192422) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044192510);
                q += StringLookup.dk(2044192046) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044192001);
            }

            return q;
        }
        /// <summary>
        /// Four fixed segments, three of them with AssessmentYear, come first. Then each
        /// comma-separated id adds one fragment holding AssessmentYear and the id's C2Int form. For
        /// "2,9" two fragments follow, in list order. An empty entry still splits into one piece,
        /// so at least one fragment is always added.
        /// </summary>
        string IQuery.Create(Dictionary<string, object> i)
        {
            string q = string.Empty;

            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044129222))
            {
                q += StringLookup.dk(2044192158) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044192246);
                q += StringLookup.dk(2044191970);
                q += StringLookup.dk(2044191538) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044191501);
                q += StringLookup.dk(2044191722) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044191685);

                string[] ids = i[StringLookup.dk(2044191424)].C2Str().Split(',');
                for (int index = 0; index < ids.Length; index++)
                {
                    q += StringLookup.dk(2044093748) + TdsBAL.Globals.Users.AssessmentYear +
                         StringLookup.dk(2044191016) + ids[index].C2Int() +
                         StringLookup.dk(2044191087);
                }
            }

            return q;
        }
        /// <summary>
        /// The second selector appends, per id, the same fragment that Create's loop uses, reading
        /// the ids from a different entry and without Create's leading segments.
        /// </summary>
        string IQuery.Update(Dictionary<string, object> i)
        {
            string q = string.Empty;

            if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044128805))
            {
                // Wraps AssessmentYear between two fixed fragments.
                q = StringLookup.dk(2044191160) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044191135);
            }
            else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044128772))
            {
                string[] ids = i[StringLookup.dk(2044190902)].C2Str().Split(',');
                for (int index = 0; index < ids.Length; index++)
                {
                    q += StringLookup.dk(2044093748) + TdsBAL.Globals.Users.AssessmentYear +
                         StringLookup.dk(2044191016) + ids[index].C2Int() +
                         StringLookup.dk(2044191087);
                }
            }

            return q;
        }
    }
}
