/*
 * Builds query text for IQuery callers. The MsSql property returns a new SqlQueryBuilder. Its
 * ToTable and ToValue compare the parameters entry keyed by StringLookup.dk(2044104540) with a
 * series of looked-up strings to pick a branch. Each branch then joins looked-up fragments with
 * the current AssessmentYear, ApplicableBranch and CompanyID from Globals.Users. Other entries in
 * the same dictionary decide which optional fragments are appended after the base text.
 * Globals.Users is read when the text is built, so it must be filled in first.
 */
using HelperLib;
using HelperLib.Extensions;
using HelperLib.Queries;
using System.Collections.Generic;
using TdsBAL;
using Globals = TdsBAL.Globals;

/// <summary>
/// Links the builder to DBContext by overriding MsSql. The class has no fields of its own.
/// </summary>
internal sealed class MsSqlDatabase : DBContext, HelperLib.Queries.IDBEngine
{
    public MsSqlDatabase()
    {
    }

    /// <summary>
    /// Every read creates a new SqlQueryBuilder, so two queries never share a builder instance.
    /// </summary>
    public override IQuery MsSql
    {
        get
        {
            return new SqlQueryBuilder();
        }
    }

    /// <summary>
    /// Holds no fields. Each method reads only its parameters dictionary, Globals.Users and the
    /// fragments FBEGIN, FEND and JOIN, which are not declared in this file.
    /// </summary>
    public sealed class SqlQueryBuilder : HelperLib.Queries.QueryBase, IQuery
    {
        public SqlQueryBuilder()
        {
        }

        /// <summary>
        /// Exactly one branch runs: the first whose value matches the selector entry. If none
        /// matches, the result is the empty string. Each key read through the indexer must be
        /// present or Dictionary throws KeyNotFoundException, but keys are read only on the path
        /// actually taken.
        /// </summary>
        string IQuery.ToTable(Dictionary<string, object> parameters)
        {
            string query = string.Empty;

            // query is still empty here, so this append has the same effect as an assignment.
            if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044154188))
            {
                query = query + StringLookup.dk(2044154291);
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044157550))
            {
                // The entry under dk(2044104103), compared with dk(2044091394), picks one of two
                // variants. Both put AssessmentYear in five slots and ApplicableBranch in two, but
                // several of the fragments between those slots differ.
                if (parameters[StringLookup.dk(2044104103)].C2Str() == StringLookup.dk(2044091394))
                {
                    query = query + (StringLookup.dk(2044157522) + Globals.Users.AssessmentYear + StringLookup.dk(2044157272) + Globals.Users.AssessmentYear + StringLookup.dk(2044157389) + Globals.Users.AssessmentYear + StringLookup.dk(2044156932) + Globals.Users.AssessmentYear + StringLookup.dk(2044157161) + Globals.Users.ApplicableBranch + StringLookup.dk(2044156687) + Globals.Users.AssessmentYear + StringLookup.dk(2044156894) + Globals.Users.ApplicableBranch + StringLookup.dk(2044156531));
                }
                else
                {
                    query = query + (StringLookup.dk(2044156584) + Globals.Users.AssessmentYear + StringLookup.dk(2044157272) + Globals.Users.AssessmentYear + StringLookup.dk(2044157389) + Globals.Users.AssessmentYear + StringLookup.dk(2044156336) + Globals.Users.AssessmentYear + StringLookup.dk(2044156894) + Globals.Users.ApplicableBranch + StringLookup.dk(2044155938) + Globals.Users.AssessmentYear + StringLookup.dk(2044156144) + Globals.Users.ApplicableBranch + StringLookup.dk(2044156531));
                }
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044159766))
            {
                // Fixed text; no user values are inserted.
                query = StringLookup.dk(2044159867);
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044127779))
            {
                // This is the base text. The filter fragments below are appended to it in order,
                // and dk(2044158584) closes the branch.
                query = StringLookup.dk(2044159916) + Globals.Users.AssessmentYear + StringLookup.dk(2044173136) + Globals.Users.AssessmentYear + StringLookup.dk(2044173194) + Globals.Users.AssessmentYear + StringLookup.dk(2044159227) + Globals.Users.AssessmentYear + StringLookup.dk(2044158844) + Globals.Users.ApplicableBranch + StringLookup.dk(2044172640) + Globals.Users.AssessmentYear + StringLookup.dk(2044172608);

                // The inner chain runs only when the dk(2044073181) entry is not dk(2044172709).
                // Its first test reads that same entry; the dk(2044169320) entry is read only if
                // that test fails, and at most one of its four matches appends a fragment. For
                // example, if the entry equals dk(2044170523), dk(2044158944) is appended and
                // dk(2044169320) is never read.
                if (parameters[StringLookup.dk(2044073181)].C2Str() != StringLookup.dk(2044172709))
                {
                    if (parameters[StringLookup.dk(2044073181)].C2Str() == StringLookup.dk(2044170523))
                    {
                        query = query + StringLookup.dk(2044158944);
                    }
                    else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169305))
                    {
                        query = query + StringLookup.dk(2044169298);
                    }
                    else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169373))
                    {
                        query = query + StringLookup.dk(2044169366);
                    }
                    else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169425))
                    {
                        query = query + StringLookup.dk(2044169418);
                    }
                    else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044168968))
                    {
                        query = query + StringLookup.dk(2044172758);
                    }

                    // The same condition guards this AssessmentYear fragment in both arms of the
                    // outer if, so the dk(2044172709) test does not affect it; edit both copies
                    // together. Because && short-circuits, the dk(2044073181) entry is read here
                    // only when the first comparison holds.
                    if (parameters[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394) && parameters[StringLookup.dk(2044073181)].C2Str() != StringLookup.dk(2044172306))
                    {
                        query = query + (StringLookup.dk(2044169667) + Globals.Users.AssessmentYear + StringLookup.dk(2044158500));
                    }
                }
                else if (parameters[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394) && parameters[StringLookup.dk(2044073181)].C2Str() != StringLookup.dk(2044172306))
                {
                    query = query + (StringLookup.dk(2044169667) + Globals.Users.AssessmentYear + StringLookup.dk(2044158500));
                }

                // This is appended after every optional part, so it always ends this branch's
                // text.
                query = query + StringLookup.dk(2044158584);
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044127764))
            {
                // AssessmentYear fills many slots, and ApplicableBranch appears once, just before
                // the closing fragment dk(2044103866).
                query = StringLookup.dk(2044158545) + Globals.Users.AssessmentYear + StringLookup.dk(2044158264) + Globals.Users.AssessmentYear + StringLookup.dk(2044158312) + Globals.Users.AssessmentYear + StringLookup.dk(2044158372) + Globals.Users.AssessmentYear + StringLookup.dk(2044158420) + Globals.Users.AssessmentYear + StringLookup.dk(2044168679) + Globals.Users.AssessmentYear + StringLookup.dk(2044158040) + Globals.Users.AssessmentYear + StringLookup.dk(2044168679) + Globals.Users.AssessmentYear + StringLookup.dk(2044168408) + Globals.Users.AssessmentYear + StringLookup.dk(2044161825) + Globals.Users.AssessmentYear + StringLookup.dk(2044161942) + Globals.Users.AssessmentYear + StringLookup.dk(2044161657) + Globals.Users.AssessmentYear + StringLookup.dk(2044161738) + Globals.Users.AssessmentYear + StringLookup.dk(2044171493) + Globals.Users.AssessmentYear + StringLookup.dk(2044171031) + Globals.Users.AssessmentYear + StringLookup.dk(2044171178) + Globals.Users.AssessmentYear + StringLookup.dk(2044170813) + Globals.Users.AssessmentYear + StringLookup.dk(2044161503) + Globals.Users.ApplicableBranch + StringLookup.dk(2044103866);

                // This tail is appended only when the dk(2044104103) entry differs from
                // dk(2044091394), the same test that splits the dk(2044157550) branch.
                if (parameters[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394))
                {
                    query = query + (StringLookup.dk(2044170907) + Globals.Users.AssessmentYear + StringLookup.dk(2044161122));
                }
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044161092))
            {
                query = StringLookup.dk(2044161192);
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044160291))
            {
                // The text ends with ApplicableBranch, so the optional fragment below follows the
                // branch value directly.
                query = StringLookup.dk(2044160273) + Globals.Users.AssessmentYear + StringLookup.dk(2044160091) + Globals.Users.AssessmentYear + StringLookup.dk(2044160210) + Globals.Users.ApplicableBranch;

                // The key dk(2044163953) is read only in this branch.
                if (parameters[StringLookup.dk(2044163953)].C2Str() != StringLookup.dk(2044091394))
                {
                    query = query + StringLookup.dk(2044163951);
                }
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044163915))
            {
                // This uses the same AssessmentYear fragments as the dk(2044127779) branch, but
                // with a different opening and with JOIN inserted after dk(2044163602). Unlike
                // that branch, no closing dk(2044158584) is appended after the filters.
                query = StringLookup.dk(2044164030) + Globals.Users.AssessmentYear + StringLookup.dk(2044173136) + Globals.Users.AssessmentYear + StringLookup.dk(2044173194) + Globals.Users.AssessmentYear + StringLookup.dk(2044159227) + Globals.Users.AssessmentYear + StringLookup.dk(2044163602) + JOIN + StringLookup.dk(2044163736) + Globals.Users.ApplicableBranch + StringLookup.dk(2044172640) + Globals.Users.AssessmentYear + StringLookup.dk(2044172608);

                // This filter block matches the one in the dk(2044127779) branch, and the same
                // rules on which keys get read apply.
                if (parameters[StringLookup.dk(2044073181)].C2Str() != StringLookup.dk(2044172709))
                {
                    if (parameters[StringLookup.dk(2044073181)].C2Str() == StringLookup.dk(2044170523))
                    {
                        query = query + StringLookup.dk(2044158944);
                    }
                    else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169305))
                    {
                        query = query + StringLookup.dk(2044169298);
                    }
                    else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169373))
                    {
                        query = query + StringLookup.dk(2044169366);
                    }
                    else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169425))
                    {
                        query = query + StringLookup.dk(2044169418);
                    }
                    else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044168968))
                    {
                        query = query + StringLookup.dk(2044172758);
                    }

                    if (parameters[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394) && parameters[StringLookup.dk(2044073181)].C2Str() != StringLookup.dk(2044172306))
                    {
                        query = query + (StringLookup.dk(2044169667) + Globals.Users.AssessmentYear + StringLookup.dk(2044158500));
                    }
                }
                else if (parameters[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394) && parameters[StringLookup.dk(2044073181)].C2Str() != StringLookup.dk(2044172306))
                {
                    query = query + (StringLookup.dk(2044169667) + Globals.Users.AssessmentYear + StringLookup.dk(2044158500));
                }
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044163838))
            {
                // CompanyID is inserted here along with AssessmentYear and ApplicableBranch. After
                // the opening dk(2044103447), part of the text sits between FBEGIN and FEND.
                query = StringLookup.dk(2044103447) + FBEGIN + StringLookup.dk(2044163806) + Globals.Users.AssessmentYear + StringLookup.dk(2044168679) + Globals.Users.AssessmentYear + StringLookup.dk(2044168408) + Globals.Users.AssessmentYear + StringLookup.dk(2044161825) + Globals.Users.AssessmentYear + StringLookup.dk(2044161942) + Globals.Users.AssessmentYear + StringLookup.dk(2044161657) + Globals.Users.AssessmentYear + StringLookup.dk(2044163394) + FEND + StringLookup.dk(2044142144) + Globals.Users.AssessmentYear + StringLookup.dk(2044171493) + Globals.Users.AssessmentYear + StringLookup.dk(2044171031) + Globals.Users.AssessmentYear + StringLookup.dk(2044171178) + Globals.Users.AssessmentYear + StringLookup.dk(2044163171) + JOIN + StringLookup.dk(2044163254) + Globals.Users.AssessmentYear + StringLookup.dk(2044169250) + Globals.Users.CompanyID + StringLookup.dk(2044170869) + Globals.Users.ApplicableBranch + StringLookup.dk(2044103866);

                // Same optional tail and test as in the dk(2044127764) branch.
                if (parameters[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394))
                {
                    query = query + (StringLookup.dk(2044170907) + Globals.Users.AssessmentYear + StringLookup.dk(2044161122));
                }
            }

            // Empty when no selector value matched.
            return query;
        }

        /// <summary>
        /// Returns an empty string for any input and never reads parameters.
        /// </summary>
        string IQuery.ToRecord(Dictionary<string, object> parameters)
        {
            string query = string.Empty;

            return query;
        }

        /// <summary>
        /// Uses the same selection scheme as ToTable but with its own branches, so the selector
        /// values dk(2044127779) and dk(2044127764) build different text here than in ToTable.
        /// </summary>
        string IQuery.ToValue(Dictionary<string, object> parameters)
        {
            string query = string.Empty;

            if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044127804))
            {
                // flag is concatenated as decimal text, so the query receives 0 or 1. For example,
                // when the dk(2044163218) entry equals dk(2044163202), the text after
                // dk(2044163011) is 1.
                int flag = 0;

                if (parameters[StringLookup.dk(2044163218)].C2Str() == StringLookup.dk(2044163202))
                {
                    flag = 1;
                }

                query = StringLookup.dk(2044103447) + FBEGIN + StringLookup.dk(2044163326) + FEND + StringLookup.dk(2044162929) + Globals.Users.AssessmentYear + StringLookup.dk(2044162995) + JOIN + StringLookup.dk(2044163011) + flag + StringLookup.dk(2044162770) + Globals.Users.ApplicableBranch + StringLookup.dk(2044169667) + Globals.Users.AssessmentYear + StringLookup.dk(2044172608);

                // The key dk(2044169238) is read only in this branch.
                if (parameters[StringLookup.dk(2044169238)].C2Str() != StringLookup.dk(2044091394))
                {
                    query = query + StringLookup.dk(2044162359);
                }

                // Unlike ToTable, this chain is not gated by the dk(2044073181) entry, and its
                // fourth match appends dk(2044168961) rather than dk(2044172758).
                if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169305))
                {
                    query = query + StringLookup.dk(2044169298);
                }
                else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169373))
                {
                    query = query + StringLookup.dk(2044169366);
                }
                else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169425))
                {
                    query = query + StringLookup.dk(2044169418);
                }
                else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044168968))
                {
                    query = query + StringLookup.dk(2044168961);
                }

                // Reads again the dk(2044163218) entry that set flag. At most one of these two
                // fragments is appended, after the filter fragment.
                if (parameters[StringLookup.dk(2044163218)].C2Str() == StringLookup.dk(2044162322))
                {
                    query = query + StringLookup.dk(2044162304);
                }
                else if (parameters[StringLookup.dk(2044163218)].C2Str() == StringLookup.dk(2044162400))
                {
                    query = query + StringLookup.dk(2044162396);
                }
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044127779))
            {
                // Opens with dk(2044103447) and a part between FBEGIN and FEND. After that it
                // follows the same pattern of AssessmentYear slots, JOIN and ApplicableBranch as
                // ToTable's dk(2044163915) branch.
                query = StringLookup.dk(2044103447) + FBEGIN + StringLookup.dk(2044162491) + Globals.Users.AssessmentYear + StringLookup.dk(2044165603) + FEND + StringLookup.dk(2044165577) + Globals.Users.AssessmentYear + StringLookup.dk(2044173136) + Globals.Users.AssessmentYear + StringLookup.dk(2044173194) + Globals.Users.AssessmentYear + StringLookup.dk(2044165132) + Globals.Users.AssessmentYear + StringLookup.dk(2044165359) + JOIN + StringLookup.dk(2044163736) + Globals.Users.ApplicableBranch + StringLookup.dk(2044172640) + Globals.Users.AssessmentYear + StringLookup.dk(2044172608);

                // This filter block is identical to ToTable's, so the same keys are read in the
                // same order.
                if (parameters[StringLookup.dk(2044073181)].C2Str() != StringLookup.dk(2044172709))
                {
                    if (parameters[StringLookup.dk(2044073181)].C2Str() == StringLookup.dk(2044170523))
                    {
                        query = query + StringLookup.dk(2044158944);
                    }
                    else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169305))
                    {
                        query = query + StringLookup.dk(2044169298);
                    }
                    else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169373))
                    {
                        query = query + StringLookup.dk(2044169366);
                    }
                    else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169425))
                    {
                        query = query + StringLookup.dk(2044169418);
                    }
                    else if (parameters[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044168968))
                    {
                        query = query + StringLookup.dk(2044172758);
                    }

                    if (parameters[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394) && parameters[StringLookup.dk(2044073181)].C2Str() != StringLookup.dk(2044172306))
                    {
                        query = query + (StringLookup.dk(2044169667) + Globals.Users.AssessmentYear + StringLookup.dk(2044158500));
                    }
                }
                else if (parameters[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394) && parameters[StringLookup.dk(2044073181)].C2Str() != StringLookup.dk(2044172306))
                {
                    query = query + (StringLookup.dk(2044169667) + Globals.Users.AssessmentYear + StringLookup.dk(2044158500));
                }
            }
            else if (parameters[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044127764))
            {
                // Everything after FEND matches ToTable's dk(2044163838) branch, CompanyID
                // included. Only the part between FBEGIN and FEND is longer.
                query = StringLookup.dk(2044103447) + FBEGIN + StringLookup.dk(2044164952) + Globals.Users.AssessmentYear + StringLookup.dk(2044158264) + Globals.Users.AssessmentYear + StringLookup.dk(2044158312) + Globals.Users.AssessmentYear + StringLookup.dk(2044158372) + Globals.Users.AssessmentYear + StringLookup.dk(2044158420) + Globals.Users.AssessmentYear + StringLookup.dk(2044165077) + Globals.Users.AssessmentYear + StringLookup.dk(2044158040) + Globals.Users.AssessmentYear + StringLookup.dk(2044168679) + Globals.Users.AssessmentYear + StringLookup.dk(2044168408) + Globals.Users.AssessmentYear + StringLookup.dk(2044161825) + Globals.Users.AssessmentYear + StringLookup.dk(2044161942) + Globals.Users.AssessmentYear + StringLookup.dk(2044161657) + Globals.Users.AssessmentYear + StringLookup.dk(2044163394) + FEND + StringLookup.dk(2044142144) + Globals.Users.AssessmentYear + StringLookup.dk(2044171493) + Globals.Users.AssessmentYear + StringLookup.dk(2044171031) + Globals.Users.AssessmentYear + StringLookup.dk(2044171178) + Globals.Users.AssessmentYear + StringLookup.dk(2044163171) + JOIN + StringLookup.dk(2044163254) + Globals.Users.AssessmentYear + StringLookup.dk(2044169250) + Globals.Users.CompanyID + StringLookup.dk(2044170869) + Globals.Users.ApplicableBranch + StringLookup.dk(2044103866);

                // Same tail and condition as the matching ToTable branch.
                if (parameters[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394))
                {
                    query = query + (StringLookup.dk(2044170907) + Globals.Users.AssessmentYear + StringLookup.dk(2044161122));
                }
            }

            return query;
        }

        /// <summary>
        /// Like ToRecord, ToSet, Delete, Create and Update ignore parameters and return an empty
        /// string.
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
