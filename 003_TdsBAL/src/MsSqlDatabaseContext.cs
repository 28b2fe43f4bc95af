/*
 * Builds query text from a dictionary of parameters: the value under StringLookup.dk(2044104540)
 * picks one of fifteen branches in ToTable. Each branch joins StringLookup.dk fragments with
 * session values read from TdsBAL.Globals.Users and with values taken from the dictionary.
 * MsSqlDatabaseContext hands out a new MsSqlQueryBuilder through its MsSql property. Globals.Users
 * is read when the query is built, so its CompanyID, ApplicableBranch, AssessmentYear, YearID and
 * ApplicableTAN must already be set by then. The other IQuery members return empty strings.
 */
using System.Collections.Generic;
using System.Linq;

using HelperLib.Extensions;
using HelperLib.Conversion;

/// <summary>
/// The parameterless constructor only forwards to DBContext, and the class adds no state beyond the
/// MsSql property.
/// </summary>
sealed class MsSqlDatabaseContext : HelperLib.Queries.DBContext, HelperLib.Queries.IDBEngine
{
	public MsSqlDatabaseContext() : base() { }

	/// <summary>
	/// Creates a new builder on every read; the builder declares no fields, so one instance need
	/// not be kept between calls.
	/// </summary>
	public override HelperLib.Queries.IQuery MsSql
	{
		get { return new MsSqlQueryBuilder(); }
	}

	/// <summary>
	/// Every IQuery member is implemented explicitly, so these methods can be called only through
	/// an IQuery reference, never on a MsSqlQueryBuilder variable directly.
	/// </summary>
	public sealed class MsSqlQueryBuilder : HelperLib.Queries.QueryBase, HelperLib.Queries.IQuery
	{
		public MsSqlQueryBuilder() : base() { }

		/// <summary>
		/// Each else-if reads i[dk(2044104540)] again, so that key must be present or the
		/// Dictionary indexer throws KeyNotFoundException. A selector that matches no branch
		/// returns string.Empty. Most branches end with the same optional tail: nothing when
		/// i[dk(2044073181)] IsBlank, otherwise dk(2044073162) followed by that value. That key is
		/// read through the indexer, so it must exist even when blank.
		/// </summary>
		string HelperLib.Queries.IQuery.ToTable(Dictionary<string, object> i)
		{
			string query = string.Empty;
			if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044120136))
			{
				// Company and branch come from the session, not from i. The optional tail sits
				// before the closing fragment dk(2044169785).
				query = StringLookup.dk(2044072505) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044072652) + TdsBAL.Globals.Users.ApplicableBranch + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str()) + StringLookup.dk(2044169785);
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044169765))
			{
				query = StringLookup.dk(2044169728) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044169882) + TdsBAL.Globals.Users.ApplicableBranch + StringLookup.dk(2044169667) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044169250) + TdsBAL.Globals.Users.CompanyID;
				// dk(2044091394) acts in every branch as the value that suppresses a filter. The
				// filter fragment and the dictionary value are appended only when the value
				// differs from it.
				if (i[StringLookup.dk(2044169238)].C2Str() != StringLookup.dk(2044091394))
				{
					query = query + StringLookup.dk(2044169220) + i[StringLookup.dk(2044169238)].C2Str();
				}
				// At most one of the four fragments is added, chosen by exact match on
				// i[dk(2044169320)]; any other value adds none. The date-range branch below
				// repeats this chain but appends a different fourth fragment.
				if (i[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169305))
				{
					query += StringLookup.dk(2044169298);
				}
				else if (i[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169373))
				{
					query += StringLookup.dk(2044169366);
				}
				else if (i[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169425))
				{
					query += StringLookup.dk(2044169418);
				}
				else if (i[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044168968))
				{
					query += StringLookup.dk(2044168961);
				}
				// The closing fragment is appended whichever match the chain above made, including
				// none.
				query += StringLookup.dk(2044169036);
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044169138))
			{
				// AssessmentYear is spliced in sixteen times, and the fragment dk(2044168679) is
				// used twice. A change to the session year therefore changes every one of these
				// positions together.
				query = StringLookup.dk(2044169105) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044168822) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044168860) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044168909) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044168562) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044168679) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044168220) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044168679) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044168408) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044172189) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044171888) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044171987) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044171668) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044171493) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044171031) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044171178) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044170813) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044169250) + TdsBAL.Globals.Users.CompanyID
					+ StringLookup.dk(2044170869) + TdsBAL.Globals.Users.ApplicableBranch
					+ StringLookup.dk(2044103866);
				// The dk(2044104103) filter is placed after the fixed part, and its prefix also
				// carries AssessmentYear.
				if (i[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394))
				{
					query = query + StringLookup.dk(2044170907) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044170883) + i[StringLookup.dk(2044104103)].C2Str();
				}
				// The separator dk(2044103866) is appended whether or not the filter above was
				// added, and the optional tail follows it.
				query = query + StringLookup.dk(2044103866) + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str());
				query += StringLookup.dk(2044170987);
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044128215))
			{
				// A value shaped like "x$d1$d2" is split on '$'. Part 1 and part 2 are parsed by
				// ValueConverter.Date and formatted with dk(2044115890) into two new keys. A value
				// with only one '$' splits into two parts, and reading index 2 then throws
				// IndexOutOfRangeException.
				if (i[StringLookup.dk(2044170957)].C2Str().Contains('$'))
				{
					i[StringLookup.dk(2044170555)] = ValueConverter.Date(i[StringLookup.dk(2044170957)].C2Str().Split('$')[1]).ToString(StringLookup.dk(2044115890));
					i[StringLookup.dk(2044170540)] = ValueConverter.Date(i[StringLookup.dk(2044170957)].C2Str().Split('$')[2]).ToString(StringLookup.dk(2044115890));
					// Overwriting the key sends the code into the date-range case below. This
					// changes the caller's dictionary, so a second call with the same dictionary
					// finds no '$' and reuses the stored dates.
					i[StringLookup.dk(2044170957)] = StringLookup.dk(2044170523);
				}
				query = StringLookup.dk(2044170508) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044173112) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044173136) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044173194) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044172838) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044172936) + TdsBAL.Globals.Users.ApplicableBranch
					+ StringLookup.dk(2044172640) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044172608);
				// When the value equals dk(2044172709), the range and dk(2044169320) chains are
				// skipped and only the filter in the else-branch can apply.
				if (i[StringLookup.dk(2044170957)].C2Str() != StringLookup.dk(2044172709))
				{
					// A date range takes precedence: the dk(2044169320) chain is used only when no
					// range was given.
					if (i[StringLookup.dk(2044170957)].C2Str() == StringLookup.dk(2044170523))
					{
						query = query + StringLookup.dk(2044172681) + i[StringLookup.dk(2044170555)].C2Str() + StringLookup.dk(2044172775) + i[StringLookup.dk(2044170540)].C2Str() + StringLookup.dk(2044073687);
					}
					else if (i[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169305))
					{
						query += StringLookup.dk(2044169298);
					}
					else if (i[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169373))
					{
						query += StringLookup.dk(2044169366);
					}
					else if (i[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044169425))
					{
						query += StringLookup.dk(2044169418);
					}
					else if (i[StringLookup.dk(2044169320)].C2Str() == StringLookup.dk(2044168968))
					{
						// This fourth case appends dk(2044172758), not the dk(2044168961) used by
						// the earlier branch.
						query += StringLookup.dk(2044172758);
					}
					// The same filter condition appears in the else-branch, so the dk(2044104103)
					// filter is added on both paths unless dk(2044170957) equals dk(2044172306) or
					// the value equals the suppressing value.
					if (i[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394) && i[StringLookup.dk(2044170957)].C2Str() != StringLookup.dk(2044172306))
					{
						query = query + StringLookup.dk(2044169667) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044172294) + i[StringLookup.dk(2044104103)].C2Str() + StringLookup.dk(2044103866);
					}
				}
				else if (i[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394) && i[StringLookup.dk(2044170957)].C2Str() != StringLookup.dk(2044172306))
				{
					query = query + StringLookup.dk(2044169667) + TdsBAL.Globals.Users.AssessmentYear + StringLookup.dk(2044172294) + i[StringLookup.dk(2044104103)].C2Str() + StringLookup.dk(2044103866);
				}
				// Separator, optional tail, then the branch's closing fragment on the next line.
				query = query + StringLookup.dk(2044103866) + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str());
				query += StringLookup.dk(2044172399);
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119777))
			{
				// The branches built this way (here and in the four similar company-only branches
				// below) share one shape: an opening fragment, CompanyID, the separator, the
				// optional tail, and a closing fragment specific to the branch.
				query = StringLookup.dk(2044172352) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044103866) + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str()) + StringLookup.dk(2044176234);
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044119382))
			{
				query = StringLookup.dk(2044176200) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044103866) + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str()) + StringLookup.dk(2044175960);
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121906))
			{
				// The branch filter comes from the session's ApplicableBranch when
				// i[dk(2044120108)] equals the suppressing value, and from that dictionary value
				// otherwise.
				if (i[StringLookup.dk(2044120108)].C2Str() == StringLookup.dk(2044091394))
				{
					query = StringLookup.dk(2044175943) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044091595) + TdsBAL.Globals.Users.ApplicableBranch + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str()) + StringLookup.dk(2044175700);
				}
				else
				{
					query = StringLookup.dk(2044175792) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044091168) + i[StringLookup.dk(2044120108)].C2Str() + StringLookup.dk(2044103866) + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str()) + StringLookup.dk(2044175700);
				}
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044128015))
			{
				// Built in two halves. The first half carries AssessmentYear and ApplicableBranch,
				// and the second half carries CompanyID and ApplicableTAN. This is the only branch
				// that reads ApplicableTAN.
				query = StringLookup.dk(2044175424);
				query = query + StringLookup.dk(2044175353) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044174931) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044174734) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044174586) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044174551) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044178285) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044178420);
				query = query + StringLookup.dk(2044178393) + TdsBAL.Globals.Users.ApplicableBranch + StringLookup.dk(2044178028);
				if (i[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394))
				{
					query = query + StringLookup.dk(2044178022) + i[StringLookup.dk(2044104103)].C2Str();
				}
				query += StringLookup.dk(2044177986);
				query = query + StringLookup.dk(2044178101) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044177796) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044177539) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044177607) + TdsBAL.Globals.Users.CompanyID
					+ StringLookup.dk(2044177196) + TdsBAL.Globals.Users.ApplicableTAN
					+ StringLookup.dk(2044103866);
				// The same dk(2044104103) value is filtered a second time, with a different
				// prefix, so it appears in both halves.
				if (i[StringLookup.dk(2044104103)].C2Str() != StringLookup.dk(2044091394))
				{
					query = query + StringLookup.dk(2044177234) + i[StringLookup.dk(2044104103)].C2Str();
				}
				query = query + StringLookup.dk(2044103866) + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str());
				query += StringLookup.dk(2044177341);
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044124968))
			{
				query = StringLookup.dk(2044177388) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044103866) + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str()) + StringLookup.dk(2044177015);
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121164))
			{
				query = StringLookup.dk(2044176978) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044103866) + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str()) + StringLookup.dk(2044176763);
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044120413))
			{
				// Unlike its sibling branches, no dk(2044103866) separator is placed between
				// CompanyID and the optional tail.
				query = StringLookup.dk(2044176741) + TdsBAL.Globals.Users.CompanyID + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str()) + StringLookup.dk(2044176860);
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044176838))
			{
				query = StringLookup.dk(2044176420) + TdsBAL.Globals.Users.CompanyID + StringLookup.dk(2044103866) + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str()) + StringLookup.dk(2044176586);
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044180271))
			{
				// The values of dk(2044103939), dk(2044124997), dk(2044075627) and dk(2044104103)
				// are inserted unconditionally, so all four keys must exist. The dk(2044104103)
				// value is inserted even when it equals the suppressing value.
				query = StringLookup.dk(2044180238) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044180139) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044180166) + TdsBAL.Globals.Users.YearID
					+ StringLookup.dk(2044179843) + i[StringLookup.dk(2044103939)].C2Str()
					+ StringLookup.dk(2044179917) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044169250) + TdsBAL.Globals.Users.CompanyID
					+ StringLookup.dk(2044179470) + i[StringLookup.dk(2044124997)].C2Str()
					+ StringLookup.dk(2044179535) + TdsBAL.Globals.Users.AssessmentYear
					+ StringLookup.dk(2044179584) + i[StringLookup.dk(2044075627)].C2Str()
					+ StringLookup.dk(2044179688) + i[StringLookup.dk(2044104103)].C2Str()
					+ StringLookup.dk(2044103866);
				// The dk(2044169320) value, used elsewhere to pick a fragment, is appended here
				// directly as a filter value.
				if (i[StringLookup.dk(2044169320)].C2Str() != StringLookup.dk(2044091394))
				{
					query = query + StringLookup.dk(2044179253) + i[StringLookup.dk(2044169320)].C2Str();
				}
				query = query + StringLookup.dk(2044103866) + (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str());
				query += StringLookup.dk(2044179217);
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044179327))
			{
				// The two variants differ in the fragment after the second AssessmentYear and in
				// the extra dk(2044104103) filter. Neither variant appends a closing fragment
				// after the optional tail.
				if (i[StringLookup.dk(2044104103)].C2Str() == StringLookup.dk(2044091394))
				{
					query = StringLookup.dk(2044179276) + TdsBAL.Globals.Users.AssessmentYear
						+ StringLookup.dk(2044179360) + TdsBAL.Globals.Users.AssessmentYear
						+ StringLookup.dk(2044179444) + i[StringLookup.dk(2044103939)].C2Str()
						+ StringLookup.dk(2044178969) + i[StringLookup.dk(2044179064)].C2Str()
						+ StringLookup.dk(2044103866)
						+ (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str());
				}
				else
				{
					query = StringLookup.dk(2044179276) + TdsBAL.Globals.Users.AssessmentYear
						+ StringLookup.dk(2044179053) + TdsBAL.Globals.Users.AssessmentYear
						+ StringLookup.dk(2044179444) + i[StringLookup.dk(2044103939)].C2Str()
						+ StringLookup.dk(2044178969) + i[StringLookup.dk(2044179064)].C2Str()
						+ StringLookup.dk(2044179123) + i[StringLookup.dk(2044104103)].C2Str()
						+ StringLookup.dk(2044103866)
						+ (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str());
				}
			}
			else if (i[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044179088))
			{
				if (i[StringLookup.dk(2044104103)].C2Str() == StringLookup.dk(2044091394))
				{
					// GetLatestTanRegID is called with i[dk(2044103939)] converted by C2Int, and
					// its result is spliced into the text. The call is made again on every build
					// of this branch.
					query = StringLookup.dk(2044179197) + TdsBAL.Globals.Users.AssessmentYear
						+ StringLookup.dk(2044178555) + i[StringLookup.dk(2044103939)].C2Str()
						+ StringLookup.dk(2044178642) + TdsBAL.Core.TDSHelper.GetLatestTanRegID(i[StringLookup.dk(2044103939)].C2Int())
						+ (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str())
						+ StringLookup.dk(2044182324);
				}
				else
				{
					// This variant adds the dk(2044104103) filter and also splices in the
					// session's YearID after the TAN registration value.
					query = StringLookup.dk(2044182285) + TdsBAL.Globals.Users.AssessmentYear
						+ StringLookup.dk(2044178555) + i[StringLookup.dk(2044103939)].C2Str()
						+ StringLookup.dk(2044179123) + i[StringLookup.dk(2044104103)].C2Str()
						+ StringLookup.dk(2044182157) + TdsBAL.Core.TDSHelper.GetLatestTanRegID(i[StringLookup.dk(2044103939)].C2Int())
						+ StringLookup.dk(2044182253) + TdsBAL.Globals.Users.YearID
						+ StringLookup.dk(2044103866)
						+ (i[StringLookup.dk(2044073181)].IsBlank() ? string.Empty : StringLookup.dk(2044073162) + i[StringLookup.dk(2044073181)].C2Str())
						+ StringLookup.dk(2044182324);
				}
			}
			return query;
		}

		/// <summary>
		/// Like Delete, Create, Update, ToValue and ToSet below, this member ignores i and returns
		/// string.Empty. Only ToTable produces query text from this builder.
		/// </summary>
		string HelperLib.Queries.IQuery.ToRecord(Dictionary<string, object> i)
		{
			string query = string.Empty;
			return query;
		}

		string HelperLib.Queries.IQuery.ToValue(Dictionary<string, object> i)
		{
			string query = string.Empty;
			return query;
		}

		string HelperLib.Queries.IQuery.ToSet(Dictionary<string, object> i)
		{
			string query = string.Empty;
			return query;
		}

		string HelperLib.Queries.IQuery.Delete(Dictionary<string, object> i)
		{
			string query = string.Empty;
			return query;
		}

		string HelperLib.Queries.IQuery.Create(Dictionary<string, object> i)
		{
			string query = string.Empty;
			return query;
		}

		string HelperLib.Queries.IQuery.Update(Dictionary<string, object> i)
		{
			string query = string.Empty;
			return query;
		}
	}
}
