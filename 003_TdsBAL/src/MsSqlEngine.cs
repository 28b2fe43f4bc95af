/*
 * Builds query strings for several lookup actions and one large assessment-year report. MsSql
 * returns a new MsSqlQueryBuilder, whose ToTable returns plain literal queries chosen by the
 * "action" entry. ToSet assembles a three-segment query in which the current user's AssessmentYear
 * is spliced in many times. Type-dependent pieces come from JoinForType and BuildTypeQuery, both
 * fed the same dictionary entry. Every method that reads "action" needs that key present, and any
 * unmatched action yields an empty string.
 */
using HelperLib.Extensions;
using HelperLib.Queries;
using System.Collections.Generic;
using TdsBAL;
using Globals = TdsBAL.Globals;

internal sealed class MsSqlEngine : DBContext, IDBEngine
{



    /// <summary>
    /// A fresh builder is created on each read, as in the other engines.
    /// </summary>
    public override IQuery MsSql
    {
        get { return new MsSqlQueryBuilder(); }
    }

    public sealed class MsSqlQueryBuilder : QueryBase, IQuery
    {

        string HelperLib.Queries.IQuery.ToTable(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;

            // The chain tests action in order and stops at the first match. An action outside
            // these three returns an empty string.
            if (i[ "action" ].C2Str() == "lookUpObject")
            {
                result = "select * from lookupobject";
            }
            else if (i[ "action" ].C2Str() == "lookUp")
            {
                // The global user's ApplicableBranch is placed between single quotes as it stands,
                // so the rows returned follow that value at call time.
                result = "select * From supplier where applicableBranch = '" + TdsBAL.Globals.Users.ApplicableBranch + "'";
            }
            else if (i[ "action" ].C2Str() == "cashFlowHeader")
            {
                result = "select CFHID,CFHName from cashflowheader";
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


            return result;
        }
        string HelperLib.Queries.IQuery.ToSet(System.Collections.Generic.Dictionary<string, object> i)
        {
            string result = string.Empty;
            // Only this one action produces text. It builds three segments in sequence, each
            // carrying type-dependent text from the same dictionary entry.
            if (i[ "action" ].C2Str() == StringLookup.dk(2044137810))
            {
                // The first segment splices in the assessment year five times. With a year value
                // Y, the text reads fragment, Y, fragment, Y, and so on, ending with a fixed
                // fragment that has no year.
                result = StringLookup.dk(2044137913) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044140318) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044140367) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044140538) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044140087) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044140134);
                // JoinForType returns empty for an unrecognised type, so in that case this segment
                // runs straight on to the fragment that follows.
                result += JoinForType(i[ StringLookup.dk(2044139778) ].C2Str());
                result += StringLookup.dk(2044139676);

                // The second segment carries twelve year insertions and reuses several fragments
                // from the first segment.
                result = result + StringLookup.dk(2044143458) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044143435) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044143502) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044143203) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044143290) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044142888) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044142925) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044143101) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044140318) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044140367) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044142755) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044140087) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044142800);
                // The same type join is applied again, followed by the fragment that
                // BuildTypeQuery also emits after its first type-specific piece.
                result += JoinForType(i[ StringLookup.dk(2044139778) ].C2Str());
                result += StringLookup.dk(2044142588);

                // The third segment is one expression. BuildTypeQuery's output sits mid-way, with
                // year-bearing fragments both before and after it.
                result = result + StringLookup.dk(2044142144) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044142249) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044142319) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044141895) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044142065) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044141602) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044141679) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044145600) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044145275) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044145351) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044145004) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044145037) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044145097) + BuildTypeQuery(i[ StringLookup.dk(2044139778) ].C2Str())
                    + StringLookup.dk(2044144687) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044144537) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044144367) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044143882) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044143647) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044147490) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044147372) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044147330) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044147003) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044147037) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044147087) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044146768) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044145037) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044146477) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044144367) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044146007) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044145757) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044149615) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044149483) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044149039) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044149246) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044148798) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044148967) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044148596) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044145037) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044148627) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044148288) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044148380) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044147973) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044148153) + Globals.Users.AssessmentYear
                    + StringLookup.dk(2044148195);
            }


            return result;
        }

        /// <summary>
        /// Maps one of four recognised type values to a join fragment: a shared lead, the year, a
        /// type-specific middle, the year again, and a type-specific tail. For a recognised type
        /// and year Y, the result is lead + Y + middle + Y + tail, with the year appearing twice.
        /// Any other type value returns empty, so callers add nothing.
        /// </summary>
        private string JoinForType(string type)
        {
            string result = string.Empty;

            if (type == StringLookup.dk(2044169305))
            {
                result = StringLookup.dk(2044139893) + Globals.Users.AssessmentYear + StringLookup.dk(2044139864) + Globals.Users.AssessmentYear + StringLookup.dk(2044139959);
            }
            else if (type == StringLookup.dk(2044169373))
            {
                result = StringLookup.dk(2044139893) + Globals.Users.AssessmentYear + StringLookup.dk(2044139913) + Globals.Users.AssessmentYear + StringLookup.dk(2044139992);
            }
            else if (type == StringLookup.dk(2044169425))
            {
                result = StringLookup.dk(2044139893) + Globals.Users.AssessmentYear + StringLookup.dk(2044139578) + Globals.Users.AssessmentYear + StringLookup.dk(2044139529);
            }
            else if (type == StringLookup.dk(2044168968))
            {
                result = StringLookup.dk(2044139893) + Globals.Users.AssessmentYear + StringLookup.dk(2044139627) + Globals.Users.AssessmentYear + StringLookup.dk(2044139706);
            }
            return result;
        }

        /// <summary>
        /// Unlike JoinForType, this always returns fixed text. Type-specific pieces are inserted at
        /// two points, and an unrecognised type only drops those two pieces while the head, the
        /// middle and the long year-bearing tail remain.
        /// </summary>
        private string BuildTypeQuery(string type)
        {
            string result = string.Empty;
            result = StringLookup.dk(2044147769);
            // First choice point. The four type values are the same ones JoinForType recognises.
            if (type.C2Str() == StringLookup.dk(2044169305))
            {
                result += StringLookup.dk(2044151734);
            }
            else if (type.C2Str() == StringLookup.dk(2044169373))
            {
                result += StringLookup.dk(2044151784);
            }
            else if (type.C2Str() == StringLookup.dk(2044169425))
            {
                result += StringLookup.dk(2044151338);
            }
            else if (type.C2Str() == StringLookup.dk(2044168968))
            {
                result += StringLookup.dk(2044151404);
            }
            // This fragment and the following year fragment are emitted for every type, separating
            // the two type-specific insertions.
            result += StringLookup.dk(2044142588);
            result = result + StringLookup.dk(2044151470) + Globals.Users.AssessmentYear + StringLookup.dk(2044151433);
            // Second choice point. It repeats the same four tests, so a given type selects one
            // piece here and one above, both in the same branch position.
            if (type.C2Str() == StringLookup.dk(2044169305))
            {
                result += StringLookup.dk(2044151137);
            }
            else if (type.C2Str() == StringLookup.dk(2044169373))
            {
                result += StringLookup.dk(2044151192);
            }
            else if (type.C2Str() == StringLookup.dk(2044169425))
            {
                result += StringLookup.dk(2044151248);
            }
            else if (type.C2Str() == StringLookup.dk(2044168968))
            {
                result += StringLookup.dk(2044150792);
            }
            // The fixed tail interleaves seventeen year insertions and closes with a fragment that
            // has no year.
            result = result + StringLookup.dk(2044150863) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044150557) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044150592) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044150308) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044150381) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044150477) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044150101) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044150213) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044149869) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044149956) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044153696) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044153731) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044153464) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044153506) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044153168) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044153323) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044152842) + Globals.Users.AssessmentYear
                + StringLookup.dk(2044152906);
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
