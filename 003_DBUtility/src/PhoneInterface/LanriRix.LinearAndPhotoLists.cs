/*
 * Builds query text for three list lookups by joining fragments from StringTable with caller
 * values passed through SqlValue. It then runs that text against the database chosen by name
 * through DbHelperSQL.getDataBase. Each method first picks optional filter fragments from its
 * arguments, and an empty or unmatched argument leaves its fragment as an empty string.
 * GetLinearList first calls Fuchsia.Load, which fills the instance fields PNum, BNum, KNum, ANum,
 * SNum and ENum by reference; PNum and KNum then decide which user filters apply. The other two
 * methods read no instance state.
 */
namespace DBUtility.PhoneInterface
{
	using DBUtility;
	using Support;
	using System;
	using System.Data;
	using System.Text;

	public partial class LanriRix : BasePhoneInterface
	{
		/// <summary>
		/// The SortID branch sets only the trailing fragment str4. A null or unmatched SortID
		/// leaves it empty, so nothing follows str3 at the end of the query.
		/// </summary>
		public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo)
		{
			DataTable dataTable = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			string str = "";
			string str2 = "";
			string str3 = "";
			string str4 = "";
			if (SortID != null)
			{
				if (SortID.ToString().Trim() == StringTable.GetString(12982))
				{
					str4 = StringTable.GetString(1256633);
				}
				else if (SortID.ToString().Trim() == StringTable.GetString(14008))
				{
					str4 = StringTable.GetString(1256718);
				}
				else if (SortID.ToString().Trim() == StringTable.GetString(14197))
				{
					str4 = StringTable.GetString(1256803);
				}
				else if (SortID.ToString().Trim() == StringTable.GetString(889))
				{
					str4 = StringTable.GetString(1256894);
				}
				else if (SortID.ToString().Trim() == StringTable.GetString(1217111))
				{
					str4 = StringTable.GetString(1256983);
				}
				else if (SortID.ToString().Trim() == StringTable.GetString(677))
				{
					str4 = StringTable.GetString(1440646);
				}
			}
			// This must run before the user checks below, because PNum and KNum are read from the
			// fields it fills for this DbName and UserId.
			Fuchsia.Load(this, DbName, UserId, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
			// One UserId value skips the per-user checks and takes the same fixed fragments that
			// the PNum and KNum match cases use.
			if (UserId == StringTable.GetString(28256))
			{
				str = StringTable.GetString(1284719);
				str2 = StringTable.GetString(1781692);
			}
			else
			{
				if (this.PNum == StringTable.GetString(12982))
				{
					str = StringTable.GetString(1284719);
				}
				else
				{
					str = string.Concat(StringTable.GetString(2584138), SqlValue(UserId), StringTable.GetString(3626));
				}
				// str2 is chosen in priority order: a KNum match wins, then a PNum match, and
				// otherwise a fragment that names UserId twice is built.
				if (this.KNum == StringTable.GetString(12982))
				{
					str2 = StringTable.GetString(1781692);
				}
				else if (this.PNum == StringTable.GetString(12982))
				{
					str2 = string.Concat(StringTable.GetString(1781737), SqlValue(UserId), StringTable.GetString(150322));
				}
				else
				{
					// The array size and slot positions come from IntConstants.GetIndex.
					// string.Concat joins the slots in array order, and any slot left null adds
					// nothing.
					string[] e = new string[IntConstants.GetIndex(245000)];
					e[IntConstants.GetIndex(245004)] = StringTable.GetString(1781897);
					e[IntConstants.GetIndex(245008)] = SqlValue(UserId);
					e[IntConstants.GetIndex(245012)] = StringTable.GetString(1335565);
					e[IntConstants.GetIndex(245016)] = SqlValue(UserId);
					e[IntConstants.GetIndex(245020)] = StringTable.GetString(150322);
					str2 = string.Concat(e);
				}
			}
			// PTypeID_ adds its filter str3 only when it differs from the value that UserId is
			// compared with above.
			if (PTypeID_ != StringTable.GetString(28256))
			{
				str3 = string.Concat(StringTable.GetString(2602350), SqlValue(PTypeID_), StringTable.GetString(102952));
			}
			stringBuilder.Append(StringTable.GetString(2594557));
			stringBuilder.Append(StringTable.GetString(1285559));
			stringBuilder.Append(StringTable.GetString(1285829));
			stringBuilder.Append(StringTable.GetString(2602393));
			stringBuilder.Append(StringTable.GetString(2602432));
			stringBuilder.Append(StringTable.GetString(2602638));
			stringBuilder.Append(StringTable.GetString(2602848));
			stringBuilder.Append(StringTable.GetString(2603016));
			stringBuilder.Append(StringTable.GetString(2603254));
			stringBuilder.Append(StringTable.GetString(2603430));
			stringBuilder.Append(StringTable.GetString(2596168));
			stringBuilder.Append(StringTable.GetString(1286664));
			stringBuilder.Append(StringTable.GetString(1286944));
			stringBuilder.Append(StringTable.GetString(1287126));
			stringBuilder.Append(StringTable.GetString(1287414));
			// str lands inside this fragment, and str2 together with KTypeID_ goes into the next
			// one, so the append order fixes where each filter sits in the text.
			stringBuilder.Append(string.Concat(StringTable.GetString(2358362), str, StringTable.GetString(2603646)));
			stringBuilder.Append(StringTable.GetString(2596427));
			string[] f = new string[IntConstants.GetIndex(245024)];
			f[IntConstants.GetIndex(245028)] = StringTable.GetString(2596609);
			f[IntConstants.GetIndex(245032)] = str2;
			f[IntConstants.GetIndex(245036)] = StringTable.GetString(2603798);
			f[IntConstants.GetIndex(245040)] = SqlValue(KTypeID_);
			f[IntConstants.GetIndex(245044)] = StringTable.GetString(2603863);
			stringBuilder.Append(string.Concat(f));
			stringBuilder.Append(StringTable.GetString(2603914));
			stringBuilder.Append(string.Concat(StringTable.GetString(2604204), str3, StringTable.GetString(1238380), str4));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
		}

		/// <summary>
		/// Date filters are added when either bdate or edate is non-blank, and both values go into
		/// the fragment even if one of them is blank. btypeid and userid are appended to the same
		/// str3, while imagetype fills the separate str2, which is placed before it. A null string
		/// argument throws at its Trim call.
		/// </summary>
		public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
		{
			string str = "";
			string str2 = "";
			string str3 = "";
			if ((bdate.Trim() != "") || (edate.Trim() != ""))
			{
				string[] j = new string[IntConstants.GetIndex(245048)];
				j[IntConstants.GetIndex(245052)] = StringTable.GetString(1441622);
				j[IntConstants.GetIndex(245056)] = SqlValue(bdate);
				j[IntConstants.GetIndex(245060)] = StringTable.GetString(1441705);
				j[IntConstants.GetIndex(245064)] = SqlValue(edate);
				j[IntConstants.GetIndex(245068)] = StringTable.GetString(3626);
				str3 = string.Concat(j);
			}
			if (btypeid.Trim() != "")
			{
				str3 = string.Concat(str3, StringTable.GetString(1441722), SqlValue(btypeid), StringTable.GetString(3626));
			}
			if (userid.Trim() != "")
			{
				str3 = string.Concat(str3, StringTable.GetString(1441755), SqlValue(userid), StringTable.GetString(3626));
			}
			if (imagetype.Trim() != "")
			{
				str2 = string.Concat(StringTable.GetString(1441790), SqlValue(imagetype), StringTable.GetString(3626));
			}
			str = string.Concat(StringTable.GetString(2604245), str2, str3, StringTable.GetString(2605571));
			// Returns only the table at the index given by IntConstants.GetIndex, not the whole
			// DataSet.
			return DbHelperSQL.getDataBase(DbName).Query(str).Tables[IntConstants.GetIndex(245072)];
		}

		/// <summary>
		/// SignType selects one of two fragments, and any other value leaves str empty. strWhere is
		/// appended as given after a prefix fragment, only when it is non-blank. The whole DataSet
		/// is returned.
		/// </summary>
		public override DataSet GetListBySignType(string DbName, string strWhere, string SignType)
		{
			string str = "";
			if (SignType == StringTable.GetString(39499))
			{
				str = StringTable.GetString(1443567);
			}
			else if (SignType == StringTable.GetString(12982))
			{
				str = StringTable.GetString(1443608);
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringTable.GetString(2605985));
			stringBuilder.Append(StringTable.GetString(1444151));
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2606491), str));
			if (strWhere.Trim() != "")
			{
				stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(3600), strWhere));
			}
			stringBuilder.Append(StringTable.GetString(2606572));
			stringBuilder.Append(StringTable.GetString(1444846));
			return DbHelperSQL.getDataBase(DbName).Query(stringBuilder.ToString());
		}
	}
}
