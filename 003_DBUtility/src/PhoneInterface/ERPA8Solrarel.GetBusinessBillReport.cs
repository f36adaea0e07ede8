/*
 * Builds and runs a bill report query for the phone interface. The sort key picks a trailing
 * fragment, the bill type picks a field fragment, and the business flag picks one of three query
 * layouts or a fixed fallback. Every SQL fragment comes from StringTable by numeric key. The
 * caller's bill number and bill type go through EscapeSql before being joined in. The finished
 * text runs against the database named by DbName, and the resulting table goes back to the caller.
 */
namespace DBUtility.PhoneInterface
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Text;
	using Support;

	/// <summary>
	/// ERPA8Solrarel 子类 。
	/// </summary>
	public partial class ERPA8Solrarel : BasePhoneInterface
	{
		/// <summary>
		/// SortID may be null, in which case no trailing fragment is added. BillTypeID and
		/// IsBusiness are dereferenced through Equals, so a null in either throws before any query
		/// runs. All matching is exact, case-sensitive equality, and only SortID is trimmed first.
		/// </summary>
		public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
		{
			StringBuilder strSql = new StringBuilder();
			// Stays empty when SortID is null or matches none of the four keys, so the final
			// concatenations then append nothing after the fixed closing piece.
			string btn_state = "";
			if (SortID != null)
			{
				// ToString on a string returns the same value, and Trim lets a padded value such
				// as " x " still match the key.
				if (SortID.ToString().Trim().Equals(StringTable.GetString(12982)))
				{
					btn_state = StringTable.GetString(1198161);
				}
				else if (SortID.ToString().Trim().Equals(StringTable.GetString(14008)))
				{
					btn_state = StringTable.GetString(1198252);
				}
				else if (SortID.ToString().Trim().Equals(StringTable.GetString(14197)))
				{
					btn_state = StringTable.GetString(1198343);
				}
				else if (SortID.ToString().Trim().Equals(StringTable.GetString(889)))
				{
					btn_state = StringTable.GetString(1198440);
				}
			}
			// Default field fragment, kept when BillTypeID matches none of the keys below.
			string filestr = StringTable.GetString(1198535);
			string strVchName = "";
			string StrBllname = "";
			string strTblName = "";
			string biillcode = "";
			// These first two checks are separate ifs, so a later match in the else-if chain
			// starting below still overwrites whatever they set.
			if (BillTypeID.Equals(StringTable.GetString(601)))
			{
				filestr = StringTable.GetString(1198552);
			}
			if (BillTypeID.Equals(StringTable.GetString(677)))
			{
				filestr = StringTable.GetString(1198569);
			}
			if (BillTypeID.Equals(StringTable.GetString(695)))
			{
				filestr = StringTable.GetString(1198592);
			}
			else if (BillTypeID.Equals(StringTable.GetString(665)))
			{
				filestr = StringTable.GetString(1198617);
			}
			else if (BillTypeID.Equals(StringTable.GetString(921)))
			{
				filestr = StringTable.GetString(926);
			}
			else if (BillTypeID.Equals(StringTable.GetString(889)))
			{
				filestr = StringTable.GetString(1198632);
			}
			else if (BillTypeID.Equals(StringTable.GetString(2255)) || BillTypeID.Equals(StringTable.GetString(985)) || BillTypeID.Equals(StringTable.GetString(941)))
			{
				filestr = StringTable.GetString(2236);
			}
			else if (BillTypeID.Equals(StringTable.GetString(2351)))
			{
				filestr = StringTable.GetString(1198659);
			}
			else if (BillTypeID.Equals(StringTable.GetString(2262)) || BillTypeID.Equals(StringTable.GetString(2269)))
			{
				filestr = StringTable.GetString(1198676);
			}
			else if (BillTypeID.Equals(StringTable.GetString(2426)))
			{
				filestr = StringTable.GetString(1198705);
			}
			else if (BillTypeID.Equals(StringTable.GetString(753)))
			{
				filestr = StringTable.GetString(1198726);
			}
			else if (BillTypeID.Equals(StringTable.GetString(2229)))
			{
				filestr = StringTable.GetString(1198743);
			}
			// Two IsBusiness values share this layout. strVchName, StrBllname, strTblName and
			// biillcode are filled only here and are spliced into the appends that follow.
			if (IsBusiness.Equals(StringTable.GetString(1198786)) || IsBusiness.Equals(StringTable.GetString(1198805)))
			{
				if (BillTypeID.Equals(StringTable.GetString(889)) || BillTypeID.Equals(StringTable.GetString(921)) || BillTypeID.Equals(StringTable.GetString(2255)) || BillTypeID.Equals(StringTable.GetString(985)))
				{
					strVchName = StringTable.GetString(1198866);
					// For these four bill types no bill-name fragment is built, so the append that
					// adds StrBllname contributes only its fixed prefix.
					StrBllname = "";
					strTblName = StringTable.GetString(1198895);
					biillcode = StringTable.GetString(1198930);
				}
				else if (BillTypeID.Equals(StringTable.GetString(2229)))
				{
					strVchName = StringTable.GetString(1380510);
					// BillNumberID appears twice, and each occurrence is escaped separately before
					// being joined.
					StrBllname = string.Concat(new string[] { StringTable.GetString(1199323), EscapeSql(BillNumberID), StringTable.GetString(1380780), EscapeSql(BillNumberID), StringTable.GetString(1199915) });
					strTblName = StringTable.GetString(1381090);
					biillcode = StringTable.GetString(1381460);
				}
				else
				{
					strVchName = StringTable.GetString(1381944);
					// The filestr chosen above is used only through this pattern and its twins in
					// the next branch, sitting between fixed pieces ahead of the escaped bill
					// number.
					StrBllname = string.Concat(new string[] { StringTable.GetString(1201418), filestr, StringTable.GetString(1201483), EscapeSql(BillNumberID), StringTable.GetString(1201532) });
					strTblName = StringTable.GetString(1382238);
					biillcode = StringTable.GetString(1382630);
				}
				strSql.Append(StringTable.GetString(1383170));
				strSql.Append(StringTable.GetString(1203611) + strVchName);
				strSql.Append(string.Concat(StringTable.GetString(1384196), strTblName, biillcode));
				strSql.Append(StringTable.GetString(1384544));
				strSql.Append(StringTable.GetString(1384908) + StrBllname);
				// btn_state is appended last without escaping. It can only hold one of the four
				// StringTable values or the empty string.
				strSql.Append(string.Concat(new string[] { StringTable.GetString(1205695), EscapeSql(BillNumberID), StringTable.GetString(1205746), EscapeSql(BillTypeID), StringTable.GetString(1205785), btn_state }));
			}
			else if (IsBusiness.Equals(StringTable.GetString(1198824)))
			{
				// The same four bill types as in the first layout get a wholly fixed query here.
				// Only the bill number, bill type and sort suffix are interpolated into it.
				if (BillTypeID.Equals(StringTable.GetString(889)) || BillTypeID.Equals(StringTable.GetString(921)) || BillTypeID.Equals(StringTable.GetString(2255)) || BillTypeID.Equals(StringTable.GetString(985)))
				{
					strSql.Append(StringTable.GetString(1386010));
					strSql.Append(StringTable.GetString(1206582));
					strSql.Append(StringTable.GetString(1386688));
					strSql.Append(StringTable.GetString(1206942));
					strSql.Append(StringTable.GetString(1206979));
					strSql.Append(StringTable.GetString(1384544));
					strSql.Append(StringTable.GetString(1207016));
					strSql.Append(StringTable.GetString(1387036));
					strSql.Append(StringTable.GetString(1207445));
					strSql.Append(StringTable.GetString(1207913));
					strSql.Append(string.Concat(new string[] { StringTable.GetString(1208016), EscapeSql(BillNumberID), StringTable.GetString(1205746), EscapeSql(BillTypeID), StringTable.GetString(1208063), btn_state }));
				}
				else if (BillTypeID.Equals(StringTable.GetString(753)))
				{
					if (BillTypeID.Equals(StringTable.GetString(2229)))
					{
						StrBllname = string.Concat(new string[] { StringTable.GetString(1199323), EscapeSql(BillNumberID), StringTable.GetString(1387324), EscapeSql(BillNumberID), StringTable.GetString(1199915) });
					}
					else
					{
						StrBllname = string.Concat(new string[] { StringTable.GetString(1201418), filestr, StringTable.GetString(1201483), EscapeSql(BillNumberID), StringTable.GetString(1208132) });
					}
					// This layout shares its opening pieces and its three closing appends with the
					// else branch below. The two differ only in the middle fragments and in the
					// prefix placed before StrBllname.
					strSql.Append(StringTable.GetString(1208143));
					strSql.Append(StringTable.GetString(1208871));
					strSql.Append(StringTable.GetString(1387632));
					strSql.Append(StringTable.GetString(1387928));
					strSql.Append(StringTable.GetString(1388292));
					strSql.Append(StringTable.GetString(1388686));
					strSql.Append(StringTable.GetString(1384544));
					strSql.Append(StringTable.GetString(1389240) + StrBllname);
					strSql.Append(StringTable.GetString(1389319));
					strSql.Append(StringTable.GetString(1211136));
					strSql.Append(StringTable.GetString(1211602));
					// This final piece uses a different separator between bill number and bill
					// type than the four-type branch above, while keeping the same trailing piece
					// before btn_state.
					strSql.Append(string.Concat(new string[] { StringTable.GetString(1208016), EscapeSql(BillNumberID), StringTable.GetString(1211752), EscapeSql(BillTypeID), StringTable.GetString(1208063), btn_state }));
				}
				else
				{
					if (BillTypeID.Equals(StringTable.GetString(2229)))
					{
						StrBllname = string.Concat(new string[] { StringTable.GetString(1199323), EscapeSql(BillNumberID), StringTable.GetString(1199609), EscapeSql(BillNumberID), StringTable.GetString(1199915) });
					}
					else
					{
						StrBllname = string.Concat(new string[] { StringTable.GetString(1201418), filestr, StringTable.GetString(1201483), EscapeSql(BillNumberID), StringTable.GetString(1208132) });
					}
					strSql.Append(StringTable.GetString(1208143));
					strSql.Append(StringTable.GetString(1208871));
					strSql.Append(StringTable.GetString(1389691));
					strSql.Append(StringTable.GetString(1389983));
					strSql.Append(StringTable.GetString(1390329));
					strSql.Append(StringTable.GetString(1390725));
					strSql.Append(StringTable.GetString(1391263));
					strSql.Append(StringTable.GetString(1210691) + StrBllname);
					strSql.Append(StringTable.GetString(1389319));
					strSql.Append(StringTable.GetString(1211136));
					strSql.Append(StringTable.GetString(1211602));
					strSql.Append(string.Concat(new string[] { StringTable.GetString(1208016), EscapeSql(BillNumberID), StringTable.GetString(1211752), EscapeSql(BillTypeID), StringTable.GetString(1208063), btn_state }));
				}
			}
			else if (IsBusiness.Equals(StringTable.GetString(1198847)))
			{
				// The third IsBusiness value ignores filestr and StrBllname entirely. BillNumberID
				// is inserted twice, once in each of the last two appends.
				strSql.Append(StringTable.GetString(1391623));
				strSql.Append(StringTable.GetString(1212883));
				strSql.Append(StringTable.GetString(1392647));
				strSql.Append(StringTable.GetString(1392947));
				strSql.Append(StringTable.GetString(1393537));
				strSql.Append(StringTable.GetString(1394159));
				strSql.Append(StringTable.GetString(1394545));
				strSql.Append(StringTable.GetString(1395351));
				strSql.Append(string.Concat(StringTable.GetString(1216769), EscapeSql(BillNumberID), StringTable.GetString(1216816)));
				strSql.Append(string.Concat(new string[] { StringTable.GetString(1205695), EscapeSql(BillNumberID), StringTable.GetString(1205746), EscapeSql(BillTypeID), StringTable.GetString(1216986), btn_state }));
			}
			else
			{
				// Any other IsBusiness value runs a fixed query with no caller input, so the sort
				// suffix and bill-type choices computed above go unused.
				strSql.Append(StringTable.GetString(195092));
			}
			// ds starts empty and is handed to QueryDataTable on the connection that DbName
			// selects. Whatever that call returns is passed straight back to the caller.
			DataTable ds = new DataTable();
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), ds);
		}
	}
}
