/*
 * Builds one report query from fragments held in StringTable, runs it against the database named
 * by DbName and returns the result as a DataTable. GetBusinessBillReport first doubles apostrophes
 * in the bill number and bill type, then maps SortID to a sort fragment. It then picks one fixed
 * sequence of fragments by IsBusiness and, within most IsBusiness values, by BillTypeID. The bill
 * values and the sort fragment are spliced into that sequence at fixed points. Only the finished
 * text goes to DbHelperSQL.
 */
using Model;
using System;
using System.Data;
using System.Linq;
using System.Text;
using Support;
namespace DBUtility.PhoneInterface
{
	public partial class LanriRix : BasePhoneInterface
	{
		/// <summary>
		/// Every parameter is compared with ==, so matching is exact and case-sensitive, and only
		/// SortID is trimmed first. A value that matches none of the listed entries falls through
		/// to the else branch at its level.
		/// </summary>
		public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
		{
			// The statement is assembled only by appending in order, so moving or dropping any
			// Append changes the query text that reaches the database.
			StringBuilder strSql = new StringBuilder();
			string sortString = "";
			// Each apostrophe is doubled before splicing, so "A'1" becomes "A''1". A null bill
			// number stays null, and string.Concat treats a null element as empty, so the
			// fragments on either side join with nothing between them.
			string billNumber = BillNumberID == null ? null : BillNumberID.Replace("'", "''");
			// The bill type gets the same doubling. SortID needs none because it is never spliced:
			// only the StringTable entry it matches reaches the query.
			string billType = BillTypeID == null ? null : BillTypeID.Replace("'", "''");

			#region SortID Parameter
			// A null SortID skips matching entirely and leaves sortString empty, so every closing
			// segment ends without a sort fragment.
			if (SortID != null)
			{
				// Each test trims SortID, so " x " matches "x". The first matching entry wins, and
				// a value matching none of the four also leaves sortString empty.
				if (SortID.ToString().Trim() == StringTable.GetString(12982))
				{
					sortString = StringTable.GetString(1198161);
				}
				else if (SortID.ToString().Trim() == StringTable.GetString(14008))
				{
					sortString = StringTable.GetString(1198252);
				}
				else if (SortID.ToString().Trim() == StringTable.GetString(14197))
				{
					sortString = StringTable.GetString(1198343);
				}
				else if (SortID.ToString().Trim() == StringTable.GetString(889))
				{
					sortString = StringTable.GetString(1198440);
				}
			}
			#endregion

			// Two IsBusiness values share this branch. In it, BillTypeID selects one of four
			// layouts: a five-value group, two single-value checks and a fallback.
			if (IsBusiness == StringTable.GetString(1198786) || IsBusiness == StringTable.GetString(1198805))
			{
				// The same five bill-type entries are tested again under the third IsBusiness
				// value, but there they are checked after a single-value test rather than first.
				if (BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(985) || BillTypeID == StringTable.GetString(941))
				{
					strSql.Append(StringTable.GetString(2543454));
					strSql.Append(StringTable.GetString(2544148));
					strSql.Append(StringTable.GetString(2544480));
					strSql.Append(StringTable.GetString(2544515));
					strSql.Append(StringTable.GetString(2544915));
					// The bill number and bill type each appear twice in this segment, in the same
					// order and with the same separator entry between them.
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2544958), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2545138), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2545484) }));
					strSql.Append(StringTable.GetString(2545688));
					strSql.Append(StringTable.GetString(2546104));
					strSql.Append(StringTable.GetString(2546231));
					strSql.Append(StringTable.GetString(2546523));
					strSql.Append(StringTable.GetString(2147268));
					strSql.Append(string.Concat(StringTable.GetString(1541910), billNumber, StringTable.GetString(2546937)));
					strSql.Append(StringTable.GetString(2546954));
					strSql.Append(string.Concat(StringTable.GetString(2547047), billNumber, StringTable.GetString(2547277)));
					strSql.Append(StringTable.GetString(2547294));
					// This closing segment is shared by every layout in this IsBusiness branch:
					// bill number, bill type, then the sort fragment chosen above, appended last.
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2188634), billNumber, StringTable.GetString(1529586), billType, StringTable.GetString(151464), sortString }));
				}
				else if (BillTypeID == StringTable.GetString(753))
				{
					// This layout uses the bill number in six places against five in the previous
					// one, adding a segment right after the 1541910 piece.
					strSql.Append(StringTable.GetString(2547319));
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2548137), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2548361), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2548705) }));
					strSql.Append(StringTable.GetString(1213283));
					strSql.Append(StringTable.GetString(2544515));
					strSql.Append(StringTable.GetString(2549191));
					strSql.Append(StringTable.GetString(2549605));
					strSql.Append(StringTable.GetString(2545688));
					strSql.Append(StringTable.GetString(2550125));
					strSql.Append(StringTable.GetString(2550160));
					strSql.Append(StringTable.GetString(2550259));
					strSql.Append(StringTable.GetString(2147268));
					strSql.Append(string.Concat(StringTable.GetString(1541910), billNumber, StringTable.GetString(2546937)));
					strSql.Append(string.Concat(StringTable.GetString(2550867), billNumber, StringTable.GetString(2188292)));
					strSql.Append(StringTable.GetString(2546954));
					strSql.Append(string.Concat(StringTable.GetString(2551049), billNumber, StringTable.GetString(2547277)));
					strSql.Append(StringTable.GetString(2547294));
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2188634), billNumber, StringTable.GetString(1529586), billType, StringTable.GetString(151464), sortString }));
				}
				else if (BillTypeID == StringTable.GetString(717))
				{
					// This layout uses the bill number in eight places, the most of any branch,
					// through three extra single-value segments before the shared tail.
					strSql.Append(StringTable.GetString(2551279));
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2552095), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2552317), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2552661) }));
					strSql.Append(StringTable.GetString(2553147));
					strSql.Append(StringTable.GetString(2549191));
					strSql.Append(StringTable.GetString(2549605));
					strSql.Append(StringTable.GetString(2545688));
					strSql.Append(StringTable.GetString(2550125));
					strSql.Append(StringTable.GetString(2550160));
					strSql.Append(StringTable.GetString(2553220));
					strSql.Append(StringTable.GetString(2553760));
					strSql.Append(string.Concat(StringTable.GetString(2553867), billNumber, StringTable.GetString(2554005)));
					strSql.Append(string.Concat(StringTable.GetString(2554054), billNumber, StringTable.GetString(2554167)));
					strSql.Append(string.Concat(StringTable.GetString(2554214), billNumber, StringTable.GetString(2554299)));
					strSql.Append(string.Concat(StringTable.GetString(2550867), billNumber, StringTable.GetString(2188292)));
					strSql.Append(StringTable.GetString(2546954));
					strSql.Append(string.Concat(StringTable.GetString(2547047), billNumber, StringTable.GetString(2547277)));
					strSql.Append(StringTable.GetString(2547294));
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2188634), billNumber, StringTable.GetString(1529586), billType, StringTable.GetString(151464), sortString }));
				}
				else
				{
					// This fallback covers bill types outside the listed ones. Its second segment
					// starts with the same opening entry as the previous layout but uses the
					// separator and closing entries of the first single-value layout.
					strSql.Append(StringTable.GetString(2554318));
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2552095), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2548361), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2548705) }));
					strSql.Append(StringTable.GetString(2555198));
					strSql.Append(StringTable.GetString(2549191));
					strSql.Append(StringTable.GetString(2549605));
					strSql.Append(StringTable.GetString(2545688));
					strSql.Append(StringTable.GetString(2555295));
					strSql.Append(StringTable.GetString(2550160));
					strSql.Append(StringTable.GetString(2550259));
					strSql.Append(StringTable.GetString(2147268));
					strSql.Append(string.Concat(StringTable.GetString(1541910), billNumber, StringTable.GetString(2546937)));
					strSql.Append(string.Concat(StringTable.GetString(2550867), billNumber, StringTable.GetString(2188292)));
					strSql.Append(StringTable.GetString(2546954));
					strSql.Append(string.Concat(StringTable.GetString(2551049), billNumber, StringTable.GetString(2547277)));
					strSql.Append(StringTable.GetString(2547294));
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2188634), billNumber, StringTable.GetString(1529586), billType, StringTable.GetString(151464), sortString }));
				}
			}
			else if (IsBusiness == StringTable.GetString(1198824))
			{
				if (BillTypeID == StringTable.GetString(753))
				{
					strSql.Append(StringTable.GetString(2555425));
					// The bill number and bill type appear only once here, whereas the first
					// branch's layouts repeat them in their second segment.
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2556091), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2556291) }));
					strSql.Append(StringTable.GetString(2556787));
					strSql.Append(StringTable.GetString(2549191));
					strSql.Append(StringTable.GetString(2556884));
					strSql.Append(StringTable.GetString(2557398));
					strSql.Append(string.Concat(StringTable.GetString(2557812), billNumber, StringTable.GetString(2557958)));
					strSql.Append(string.Concat(StringTable.GetString(2558007), billNumber, StringTable.GetString(2188292)));
					strSql.Append(StringTable.GetString(2558185));
					strSql.Append(string.Concat(StringTable.GetString(2558276), billNumber, StringTable.GetString(2558502)));
					strSql.Append(StringTable.GetString(2558629));
					strSql.Append(StringTable.GetString(2558726));
					strSql.Append(StringTable.GetString(2559090));
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2559147), billNumber, StringTable.GetString(1529586), billType, StringTable.GetString(151464), sortString }));
				}
				else if (BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(985) || BillTypeID == StringTable.GetString(941))
				{
					strSql.Append(StringTable.GetString(2559184));
					strSql.Append(StringTable.GetString(2559856));
					strSql.Append(StringTable.GetString(2560186));
					strSql.Append(StringTable.GetString(2544915));
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2560267), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2560431) }));
					strSql.Append(StringTable.GetString(2557398));
					strSql.Append(StringTable.GetString(2560641));
					strSql.Append(StringTable.GetString(2558629));
					strSql.Append(string.Concat(StringTable.GetString(2560955), billNumber, StringTable.GetString(2546937)));
					strSql.Append(StringTable.GetString(2558185));
					strSql.Append(string.Concat(StringTable.GetString(2561151), billNumber, StringTable.GetString(2547277)));
					// This closing segment uses a different entry between the bill type and the
					// sort fragment than the other closing segments.
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2561315), billNumber, StringTable.GetString(1529586), billType, StringTable.GetString(3626), sortString }));
				}
				else
				{
					// These defaults apply to bill types outside the three groups tested below.
					// The table name comes from a fixed entry and the type flag stays empty, so
					// the flag splices into the next segment as nothing.
					string tableName = StringTable.GetString(1517518);
					string typeFlag = string.Empty;
					// Each matching group overrides both defaults. The first two groups set the
					// same flag, and the last two set the same table name. The flag entries are
					// the same ones SortID is compared against above.
					if (BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677) || BillTypeID == StringTable.GetString(2518303))
					{
						tableName = StringTable.GetString(2526855);
						typeFlag = StringTable.GetString(14008);
					}
					else if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695))
					{
						tableName = StringTable.GetString(2526872);
						typeFlag = StringTable.GetString(14008);
					}
					else if (BillTypeID == StringTable.GetString(717))
					{
						tableName = StringTable.GetString(2526872);
						typeFlag = StringTable.GetString(14197);
					}
					strSql.Append(StringTable.GetString(2561358));
					// The type flag is spliced after the bill type and before the closing entry of
					// this segment.
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2562088), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2562300), typeFlag, StringTable.GetString(2562387) }));
					strSql.Append(StringTable.GetString(2562795));
					strSql.Append(StringTable.GetString(2544515));
					strSql.Append(StringTable.GetString(2549191));
					strSql.Append(StringTable.GetString(2563183));
					strSql.Append(StringTable.GetString(2557398));
					strSql.Append(StringTable.GetString(2563695));
					strSql.Append(StringTable.GetString(2558629));
					// This is the only place the chosen table name enters the query, placed just
					// ahead of the bill-number fragment.
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2563822), tableName, StringTable.GetString(1541910), billNumber, StringTable.GetString(2546937) }));
					strSql.Append(string.Concat(StringTable.GetString(2558007), billNumber, StringTable.GetString(2188292)));
					strSql.Append(StringTable.GetString(2558185));
					strSql.Append(string.Concat(StringTable.GetString(2558276), billNumber, StringTable.GetString(2547277)));
					strSql.Append(StringTable.GetString(2564358));
					strSql.Append(string.Concat(new string[] { StringTable.GetString(2559147), billNumber, StringTable.GetString(1529586), billType, StringTable.GetString(151464), sortString }));
				}
			}
			else if (IsBusiness == StringTable.GetString(1198847))
			{
				strSql.Append(StringTable.GetString(2564415));
				strSql.Append(StringTable.GetString(2565437));
				strSql.Append(StringTable.GetString(1213283));
				strSql.Append(StringTable.GetString(2544515));
				strSql.Append(StringTable.GetString(2565991));
				strSql.Append(StringTable.GetString(2549605));
				strSql.Append(StringTable.GetString(2566040));
				strSql.Append(StringTable.GetString(2566496));
				// The bill number and bill type are inserted in two consecutive segments, each
				// with its own opening and closing entries.
				strSql.Append(string.Concat(new string[] { StringTable.GetString(2566541), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2566725) }));
				strSql.Append(string.Concat(new string[] { StringTable.GetString(2566901), billNumber, StringTable.GetString(1529809), billType, StringTable.GetString(2567083) }));
				strSql.Append(StringTable.GetString(2550160));
				strSql.Append(StringTable.GetString(2567253));
				strSql.Append(StringTable.GetString(1541879));
				strSql.Append(string.Concat(StringTable.GetString(1541910), billNumber, StringTable.GetString(2568129)));
				strSql.Append(string.Concat(StringTable.GetString(2568252), billNumber, StringTable.GetString(2568472)));
				strSql.Append(StringTable.GetString(2568567));
				// The bill number appears twice in this segment, separated by a fixed entry.
				strSql.Append(string.Concat(new string[] { StringTable.GetString(2547047), billNumber, StringTable.GetString(2568711), billNumber, StringTable.GetString(2569167) }));
				strSql.Append(StringTable.GetString(2569206));
				strSql.Append(StringTable.GetString(2547294));
				strSql.Append(string.Concat(new string[] { StringTable.GetString(2530990), billNumber, StringTable.GetString(1529586), billType, StringTable.GetString(151464), sortString }));
			}
			else
			{
				// For any other IsBusiness value the query is one fixed fragment with no bill
				// number, bill type or sort fragment. The result then depends on DbName alone.
				strSql.Append(StringTable.GetString(45231));
			}

			// A fresh empty table is created on each call and handed to the helper along with the
			// query text. Whatever QueryDataTable returns for the database selected by DbName is
			// passed straight back, with no checks here.
			DataTable dt = new DataTable();
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
		}
	}
}
