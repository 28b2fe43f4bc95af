/*
 * Builds query text for an assessment-year dataset by joining fixed fragments with values from the
 * caller's dictionary and from Globals.Users. The fragments are fetched from StringLookup by
 * numeric key. Each IQuery method first reads the mode entry under key 2044104540 and picks a
 * branch by comparing it with looked-up fragments; a mode that matches no branch yields an empty
 * string. AssessmentYear, and in some branches ApplicableBranch or ApplicableTAN, are read while
 * the text is built, so the result reflects whatever Globals.Users holds at that moment. The
 * builder keeps no fields, so its methods can be called in any order.
 */
using System.Collections.Generic;
using HelperLib.Queries;
using System.Text;
using HelperLib.Extensions;
using TdsBAL;
using Globals = TdsBAL.Globals;

/// <summary>
/// The only member declared here is the MsSql builder; everything else comes from DBContext.
/// </summary>
sealed class AssessmentQueryEngine : DBContext, IDBEngine
{
    /// <summary>
    /// Every read creates a new AssessmentSqlQuery, so callers never share an instance; the builder
    /// holds no state, so the result is the same either way.
    /// </summary>
    public override IQuery MsSql { get { return new AssessmentSqlQuery(); } }
    /// <summary>
    /// Each method takes the parameter dictionary i and reads it through the Dictionary indexer. A
    /// key that the chosen branch needs but i lacks throws KeyNotFoundException. Keys read only
    /// inside a branch are required only when that branch runs.
    /// </summary>
    public sealed class AssessmentSqlQuery : QueryBase, IQuery
    {
        string IQuery.ToTable(Dictionary<string, object> i)
        {
            // Stays empty unless the mode matches one of the two branches below.
            string xSQL = string.Empty;
            // xSort is spliced in only on the two-part path, while xSNo appears on both paths.
            string xSort = StringLookup.Get(2044190875);
            string xSNo = StringLookup.Get(2044194686);

            // In the first mode, the entry under key 2044194408 chooses between a single-part text
            // and a longer two-part text.
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044128450))
            {
                // Zero selects the short form; any other value, negative ones included, takes the
                // two-part form in the else branch.
                if (i[StringLookup.Get(2044194408)].C2Int() == 0)
                {
                    // Six AssessmentYear splices, then the value under key 2044193147 placed
                    // between fragments 2044193476 and 2044093754.
                    xSQL = StringLookup.Get(2044194393) + xSNo +
                    StringLookup.Get(2044194378) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044194292) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044193883) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044193596) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044193698) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044193281) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044193476) + i[StringLookup.Get(2044193147)].C2Str() +
                    StringLookup.Get(2044093754);

                    // Three optional filters. The two tests on key 2044193090 run independently,
                    // and each adds its own fragment when it matches. The same trio recurs in both
                    // halves of the two-part form, so any change here should be mirrored there.
                    if (i[StringLookup.Get(2044120108)].C2Str() != StringLookup.Get(2044091394))
                    {
                        xSQL += StringLookup.Get(2044193122);
                    }
                    if (i[StringLookup.Get(2044193090)].C2Str() == StringLookup.Get(2044193205))
                    {
                        xSQL += StringLookup.Get(2044193176);
                    }
                    if (i[StringLookup.Get(2044193090)].C2Str() == StringLookup.Get(2044193261))
                    {
                        xSQL += StringLookup.Get(2044193245);
                    }
                    // Closes the filter part; the optional tail is appended after it.
                    xSQL += StringLookup.Get(2044192802);

                    // Both conditions must hold: flag 2044192872 is true, and the value under
                    // 2044192858 differs from fragment 2044091394.
                    if (i[StringLookup.Get(2044192872)].C2Bool() && i[StringLookup.Get(2044192858)].C2Str() != StringLookup.Get(2044091394))
                    {
                        xSQL += StringLookup.Get(2044192844);
                    }
                    // In the chain of flags 2044192933, 2044192998, 2044196854 and 2044170523,
                    // only the first true one contributes a fragment. If none is true, nothing is
                    // added before the closing fragment.
                    if (i[StringLookup.Get(2044192933)].C2Bool())
                    {
                        xSQL += StringLookup.Get(2044192919);
                    }
                    else if (i[StringLookup.Get(2044192998)].C2Bool())
                    {
                        // Under flag 2044192998, the value under key 2044192970 picks one of four
                        // fragments. A value that matches none adds nothing, but the closing
                        // fragment is still appended.
                        if (i[StringLookup.Get(2044192970)].C2Str() == StringLookup.Get(2044169305))
                        {
                            xSQL += StringLookup.Get(2044192967);
                        }
                        else if (i[StringLookup.Get(2044192970)].C2Str() == StringLookup.Get(2044169373))
                        {
                            xSQL += StringLookup.Get(2044196618);
                        }
                        else if (i[StringLookup.Get(2044192970)].C2Str() == StringLookup.Get(2044169425))
                        {
                            xSQL += StringLookup.Get(2044196701);
                        }
                        else if (i[StringLookup.Get(2044192970)].C2Str() == StringLookup.Get(2044168968))
                        {
                            xSQL += StringLookup.Get(2044196771);
                        }
                    }
                    else if (i[StringLookup.Get(2044196854)].C2Bool())
                    {
                        xSQL += StringLookup.Get(2044103866);
                    }
                    else if (i[StringLookup.Get(2044170523)].C2Bool())
                    {
                        xSQL += StringLookup.Get(2044196824);
                    }
                    // Appended whatever the chain above chose.
                    xSQL += StringLookup.Get(2044196387);
                }
                else
                {
                    // First part of the two-part form: xSNo and xSort, then eight AssessmentYear
                    // splices, with JOIN between the sixth and seventh. Unlike the second part, it
                    // does not use the value under 2044193147.
                    xSQL = StringLookup.Get(2044189953) + xSNo +
                    StringLookup.Get(2044103805) + xSort +
                    StringLookup.Get(2044196472) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044196163) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044195875) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044195971) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044195669) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044195381) + Globals.Users.AssessmentYear +
                    JOIN +
                    StringLookup.Get(2044195456) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044195181) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044172608);

                    // Same three filters as the short form, applied to the first part.
                    if (i[StringLookup.Get(2044120108)].C2Str() != StringLookup.Get(2044091394))
                    {
                        xSQL += StringLookup.Get(2044193122);
                    }
                    if (i[StringLookup.Get(2044193090)].C2Str() == StringLookup.Get(2044193205))
                    {
                        xSQL += StringLookup.Get(2044193176);
                    }
                    if (i[StringLookup.Get(2044193090)].C2Str() == StringLookup.Get(2044193261))
                    {
                        xSQL += StringLookup.Get(2044193245);
                    }
                    // Ends the first part before the second part is appended.
                    xSQL += StringLookup.Get(2044195264);

                    // The second part follows the same pattern with its own fragments. Like the
                    // short form, it ends with the 2044193147 value wrapped in fragments
                    // 2044198052 and 2044093754.
                    xSQL = xSQL + StringLookup.Get(2044194837) + xSNo +
                    StringLookup.Get(2044103805) + xSort +
                    StringLookup.Get(2044194939) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044198722) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044195875) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044198438) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044195669) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044198637) + Globals.Users.AssessmentYear +
                    JOIN +
                    StringLookup.Get(2044198223) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044197923) + Globals.Users.AssessmentYear +
                    StringLookup.Get(2044198052) + i[StringLookup.Get(2044193147)].C2Str() +
                    StringLookup.Get(2044093754);

                    // The filter trio again, this time for the second part.
                    if (i[StringLookup.Get(2044120108)].C2Str() != StringLookup.Get(2044091394))
                    {
                        xSQL += StringLookup.Get(2044193122);
                    }
                    if (i[StringLookup.Get(2044193090)].C2Str() == StringLookup.Get(2044193205))
                    {
                        xSQL += StringLookup.Get(2044193176);
                    }
                    if (i[StringLookup.Get(2044193090)].C2Str() == StringLookup.Get(2044193261))
                    {
                        xSQL += StringLookup.Get(2044193245);
                    }
                    // One more AssessmentYear splice closes the second part's filters, before the
                    // same optional tail the short form uses.
                    xSQL = xSQL + StringLookup.Get(2044198113) + Globals.Users.AssessmentYear + StringLookup.Get(2044197756);

                    // Same two-condition test as in the short form.
                    if (i[StringLookup.Get(2044192872)].C2Bool() && i[StringLookup.Get(2044192858)].C2Str() != StringLookup.Get(2044091394))
                    {
                        xSQL += StringLookup.Get(2044192844);
                    }
                    // Same first-true-flag chain as in the short form, ending with the same
                    // closing fragment.
                    if (i[StringLookup.Get(2044192933)].C2Bool())
                    {
                        xSQL += StringLookup.Get(2044192919);
                    }
                    else if (i[StringLookup.Get(2044192998)].C2Bool())
                    {
                        if (i[StringLookup.Get(2044192970)].C2Str() == StringLookup.Get(2044169305))
                        {
                            xSQL += StringLookup.Get(2044192967);
                        }
                        else if (i[StringLookup.Get(2044192970)].C2Str() == StringLookup.Get(2044169373))
                        {
                            xSQL += StringLookup.Get(2044196618);
                        }
                        else if (i[StringLookup.Get(2044192970)].C2Str() == StringLookup.Get(2044169425))
                        {
                            xSQL += StringLookup.Get(2044196701);
                        }
                        else if (i[StringLookup.Get(2044192970)].C2Str() == StringLookup.Get(2044168968))
                        {
                            xSQL += StringLookup.Get(2044196771);
                        }
                    }
                    else if (i[StringLookup.Get(2044196854)].C2Bool())
                    {
                        xSQL += StringLookup.Get(2044103866);
                    }
                    else if (i[StringLookup.Get(2044170523)].C2Bool())
                    {
                        xSQL += StringLookup.Get(2044196824);
                    }
                    xSQL += StringLookup.Get(2044196387);
                }
            }
            else if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044197786))
            {
                xSQL = StringLookup.Get(2044197774);
            }
            return xSQL;
        }

        /// <summary>
        /// Always returns empty text. i is never read, so any dictionary is accepted, including
        /// null.
        /// </summary>
        string IQuery.ToRecord(Dictionary<string, object> i)
        {
            string xSQL = string.Empty;
            return xSQL;
        }

        /// <summary>
        /// Three modes; any other mode returns an empty string.
        /// </summary>
        string IQuery.ToValue(Dictionary<string, object> i)
        {
            string xSQL = string.Empty;

            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044128040))
            {
                // First mode: a head wrapped by FBEGIN and FEND, then a block with six year
                // splices, a block filtered by branch, and a block carrying the year and TAN.
                xSQL = StringLookup.Get(2044103447) + FBEGIN + StringLookup.Get(2044190694) + FEND + StringLookup.Get(2044197418);
                xSQL = xSQL + StringLookup.Get(2044175353) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044174931) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044174734) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044174586) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044174551) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044178285) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044178420);
                // ApplicableBranch is spliced between fragments 2044178393 and 2044178028.
                xSQL = xSQL + StringLookup.Get(2044178393) + Globals.Users.ApplicableBranch + StringLookup.Get(2044178028);
                // The same test on key 2044104103 guards fragment 2044197402 in both blocks, so
                // that fragment appears twice or not at all.
                if (i[StringLookup.Get(2044104103)].C2Str() != StringLookup.Get(2044091394))
                {
                    xSQL += StringLookup.Get(2044197402);
                }
                xSQL += StringLookup.Get(2044177986);
                // Three AssessmentYear splices, then ApplicableTAN placed between fragments
                // 2044197488 and 2044197506.
                xSQL = xSQL + StringLookup.Get(2044178101) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044177796) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044177539) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044197488) + Globals.Users.ApplicableTAN +
                StringLookup.Get(2044197506);
                if (i[StringLookup.Get(2044104103)].C2Str() != StringLookup.Get(2044091394))
                {
                    xSQL += StringLookup.Get(2044197402);
                }
                // Optional tail: a blank value under key 2044073181 adds nothing after fragment
                // 2044103866; otherwise fragment 2044073162 is followed by that value's text.
                xSQL = xSQL + StringLookup.Get(2044103866) + (i[StringLookup.Get(2044073181)].IsBlank() ? string.Empty : StringLookup.Get(2044073162) + i[StringLookup.Get(2044073181)].C2Str());
                xSQL += StringLookup.Get(2044197588);
            }
            else if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044128751))
            {
                // Second mode: fixed text with one AssessmentYear splice; only the mode entry of i
                // is read.
                xSQL = StringLookup.Get(2044197143) + StringLookup.Get(2044197226);
                xSQL = xSQL + StringLookup.Get(2044197350) + Globals.Users.AssessmentYear + StringLookup.Get(2044197318);
                xSQL += StringLookup.Get(2044134919);
            }
            else if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044128500))
            {
                // Third mode: two statements that each carry AssessmentYear once, followed by
                // fragment 2044134535.
                xSQL = StringLookup.Get(2044135010) + Globals.Users.AssessmentYear + StringLookup.Get(2044134988);
                xSQL = xSQL + StringLookup.Get(2044134518) + Globals.Users.AssessmentYear + StringLookup.Get(2044134477);
                xSQL += StringLookup.Get(2044134535);
            }
            return xSQL;
        }

        /// <summary>
        /// Two modes; an unmatched mode gives an empty string.
        /// </summary>
        string IQuery.ToSet(Dictionary<string, object> i)
        {
            string xSQL = string.Empty;
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044134627))
            {
                // Ten AssessmentYear splices, then ApplicableBranch. Only the mode entry of i is
                // read.
                xSQL = StringLookup.Get(2044134600) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044134207) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044134163) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044134270) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044134211) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044133953) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044133671) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044099440) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044099405) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044099460) + Globals.Users.AssessmentYear +
                StringLookup.Get(2044133710) + Globals.Users.ApplicableBranch +
                StringLookup.Get(2044133882);
            }
            else if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044133606))
            {
                // Fixed text with no splices.
                xSQL = StringLookup.Get(2044133588);
            }
            return xSQL;
        }

        string IQuery.Delete(Dictionary<string, object> i)
        {
            string xSQL = string.Empty;
            // Only one mode. It builds two statements, and each carries AssessmentYear once.
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044128475))
            {
                xSQL = StringLookup.Get(2044137013) + Globals.Users.AssessmentYear + StringLookup.Get(2044136972);
                xSQL = xSQL + StringLookup.Get(2044137027) + Globals.Users.AssessmentYear + StringLookup.Get(2044137123);
            }
            return xSQL;

        }

        string IQuery.Create(Dictionary<string, object> i)
        {
            // At most one Append runs, so the builder ends either empty or holding that single
            // piece.
            StringBuilder xSQL = new StringBuilder();
            // Only mode 2044128751 produces text; this is the same mode value as the second
            // ToValue branch.
            if (i[StringLookup.Get(2044104540)].C2Str() == StringLookup.Get(2044128751))
            {
                xSQL.Append(StringLookup.Get(2044137177) + Globals.Users.AssessmentYear + StringLookup.Get(2044136717));
            }
            return xSQL.ToString();
        }

        /// <summary>
        /// Ignores i, including its mode, and returns the same year-bearing text that Create builds
        /// for mode 2044128751.
        /// </summary>
        string IQuery.Update(Dictionary<string, object> i)
        {
            string xSQL = string.Empty;
            xSQL = StringLookup.Get(2044137177) + Globals.Users.AssessmentYear + StringLookup.Get(2044136717);
            return xSQL;
        }

    }
}
