/*
 * Builds SQL text for a SQL Server back end. MsSqlContext3 hands out a MsSqlQueryBuilder through
 * MsSql, and each IQuery method takes a parameter dictionary and branches on its "TableName"
 * entry. It then returns a statement string built from StringLookup.dk results, the FBEGIN, FEND
 * and JOIN members inherited from QueryBase, request values, and session fields in
 * TdsBAL.Globals.Users. No method here runs the SQL; callers receive a string, which stays empty
 * when no branch matches.
 */
using System.Collections.Generic;
using HelperLib.Extensions;
using HelperLib.Queries;
using TdsBAL;


internal sealed class MsSqlContext3 : DBContext, IDBEngine
{
    public MsSqlContext3() { }

    /// <summary>
    /// Each read of MsSql returns a new builder instance.
    /// </summary>
    public override IQuery MsSql =>
        new MsSqlQueryBuilder();


    public sealed class MsSqlQueryBuilder : QueryBase, IQuery
    {
        public MsSqlQueryBuilder() { }

        /// <summary>
        /// Any TableName outside the three handled here returns an empty string. Keys are read with
        /// the Dictionary indexer, so a key that a chosen branch needs (for example "WhereField")
        /// throws KeyNotFoundException when absent instead of yielding empty text.
        /// </summary>
        string IQuery.ToTable(Dictionary<string, object> i)
        {
            var s = string.Empty;

            if (i["TableName"].C2Str() ==
                "library.getbankbranch")
            {
                s = StringLookup.dk(2044103447) + FBEGIN + StringLookup.dk(2044092243) + FEND + StringLookup.dk(2044075501) + JOIN + StringLookup.dk(2044091919) +
                    (i["WhereField"].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i["WhereField"].C2Str());

                // For BankType "IFSC" a filter on bankbranch.ifsccode is appended, so whoever runs
                // this query must then bind an @ifsccode parameter.
                if (i["BankType"].C2Str() == "IFSC")
                {
                    s += " and bankbranch.ifsccode=@ifsccode";
                }


            }
            else if (i["TableName"].C2Str() == StringLookup.dk(2044092038))
            {
                // tail_a and tail_b are two alternative endings, and r and join_bank are two
                // alternative filters; the BankMICRKey branches below combine them.
                var tail_a = StringLookup.dk(2044092128);
                // Bank_ID is lower-cased and its single quotes doubled before the closing quote is
                // added, so "O'Neil" becomes o''neil' in the text.
                var r = StringLookup.dk(2044091829) + i["Bank_ID"].C2Str().ToLower().Replace("'", "''") + "'";
                var tail_b = StringLookup.dk(2044091801);
                var join_bank = StringLookup.dk(2044091896) + i[StringLookup.dk(2044091877)].C2Str().ToLower().Replace("'", "''") + "'";

                // Each BankMICRKey value picks one of six combinations: r alone, join_bank alone,
                // or both, each followed by tail_a or tail_b. An unmatched key leaves s empty.
                if (i["BankMICRKey"].C2Str() == StringLookup.dk(2044108654))
                {
                    s = StringLookup.dk(2044091453) + r + StringLookup.dk(2044103430) + tail_a;
                }
                else if (i["BankMICRKey"].C2Str() == StringLookup.dk(2044108636))
                {
                    s = StringLookup.dk(2044091453) + r + StringLookup.dk(2044103430) + tail_b;
                }
                else if (i["BankMICRKey"].C2Str() == StringLookup.dk(2044108732))
                {
                    s = StringLookup.dk(2044091453) + join_bank + StringLookup.dk(2044103430) + tail_b;
                }
                else if (i["BankMICRKey"].C2Str() == StringLookup.dk(2044108621))
                {
                    s = StringLookup.dk(2044091453) + join_bank + StringLookup.dk(2044103430) + tail_a;
                }
                else if (i["BankMICRKey"].C2Str() == StringLookup.dk(2044108718))
                {
                    s = StringLookup.dk(2044091453) + r + StringLookup.dk(2044103430) + join_bank + StringLookup.dk(2044103430) + tail_a;
                }
                else if (i["BankMICRKey"].C2Str() == StringLookup.dk(2044108689))
                {
                    s = StringLookup.dk(2044091453) + r + StringLookup.dk(2044103430) + join_bank + StringLookup.dk(2044103430) + tail_b;
                }

            }
            else if (i["TableName"].C2Str() == StringLookup.dk(2044122319))
            {
                // Both branches insert the session's CompanyID. BY_COMPDISTID then uses the
                // session's ApplicableBranch, while any other value of this key is itself inserted
                // in that place.
                if (i[StringLookup.dk(2044120108)].C2Str() == "BY_COMPDISTID")
                {
                    s = StringLookup.dk(2044091516) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044091595) + TdsBAL.Globals.Users.ApplicableBranch +
                        (i["WhereField"].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i["WhereField"].C2Str());
                }
                else
                {
                    s = StringLookup.dk(2044091516) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044091168) + i[StringLookup.dk(2044120108)].C2Str() + StringLookup.dk(2044103866) +
                        (i["WhereField"].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i["WhereField"].C2Str());
                }

            }
            return s;

        }

        string IQuery.ToRecord(Dictionary<string, object> i)
        {
            var s = string.Empty;
            return s;
        }

        /// <summary>
        /// Only one TableName produces text here. The two branches share the prefix up to JOIN and
        /// differ in the filter: BY_COMPDISTID appends the session's ApplicableBranch, and the
        /// other branch uses a fixed fragment.
        /// </summary>
        string IQuery.ToValue(Dictionary<string, object> i)
        {
            var s = string.Empty;

            if (i["TableName"].C2Str() == StringLookup.dk(2044122319))
            {
                if (i[StringLookup.dk(2044120108)].C2Str() == "BY_COMPDISTID")
                {
                    s = StringLookup.dk(2044072781) + FBEGIN + StringLookup.dk(2044091159) + FEND + StringLookup.dk(2044091226) + JOIN + StringLookup.dk(2044091204) + TdsBAL.Globals.Users.ApplicableBranch +
                        (i["WhereField"].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i["WhereField"].C2Str());

                }
                else
                {
                    s = StringLookup.dk(2044072781) + FBEGIN + StringLookup.dk(2044091159) + FEND + StringLookup.dk(2044091226) + JOIN + StringLookup.dk(2044090916) +
                        (i["WhereField"].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i["WhereField"].C2Str());
                }


            }

            return s;
        }

        /// <summary>
        /// The dictionary is read only for TableName. The update targets the session's branch row;
        /// values are concatenated without quotes, so YearMasterID 7 and ApplicableBranch 3 give
        /// "update compdist set yearmaster_id =7 where compdist_id =3".
        /// </summary>
        string IQuery.ToSet(Dictionary<string, object> i)
        {
            var s = string.Empty;

            if (i["TableName"].C2Str() == StringLookup.dk(2044091014))
            {
                s = "update compdist set yearmaster_id =" + TdsBAL.Globals.Users.YearMasterID + " where compdist_id =" + TdsBAL.Globals.Users.ApplicableBranch + "";

            }

            return s;

        }

        string IQuery.Delete(Dictionary<string, object> i)
        {
            var s = string.Empty;

            // The first table's text is built in several appends, inserting AssessmentYear twice
            // and the same dictionary entry twice. The second table's text uses AssessmentYear and
            // that entry once each; both start from the same fragment.
            if (i["TableName"].C2Str() == StringLookup.dk(2044122363))
            {
                s = StringLookup.dk(2044103866);
                s = s + StringLookup.dk(2044094308) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044094278) + TdsBAL.Globals.Users.AssessmentYear +
                    StringLookup.dk(2044094360) + i[StringLookup.dk(2044094457)].C2Str() + StringLookup.dk(2044094444);
                s += StringLookup.dk(2044077206);
                s += StringLookup.dk(2044094407);
                s = s + StringLookup.dk(2044094142) + i[StringLookup.dk(2044094457)].C2Str() + StringLookup.dk(2044094196);
            }
            else if (i["TableName"].C2Str() == StringLookup.dk(2044122339))
            {
                s = StringLookup.dk(2044103866);
                s = s + StringLookup.dk(2044094177) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044094360) + i[StringLookup.dk(2044094457)].C2Str() + StringLookup.dk(2044093754);
            }
            return s;



        }

        /// <summary>
        /// The dictionary is ignored; the result depends only on the session's AssessmentYear
        /// placed between two fixed fragments.
        /// </summary>
        string IQuery.Create(Dictionary<string, object> i)
        {
            var s = string.Empty;

            s = s + StringLookup.dk(2044093748) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044093718);

            return s;



        }

        string IQuery.Update(Dictionary<string, object> i)
        {
            var s = string.Empty;

            return s;

        }
    }


}
