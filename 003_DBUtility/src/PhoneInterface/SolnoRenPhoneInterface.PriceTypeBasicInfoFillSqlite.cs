/*
 * Rebuilds a group of phone price-type tables in the database returned by
 * DbHelperSQL.getDataBase(DbName) and, for one price type, passes connectstr and EditionName to
 * DbTable.ISunTable once per target table. The steps run in a fixed order: drop nine tables, run
 * several batches whose SQL comes from StringTable, rename two date-stamped working tables to
 * their _PV names, check that an object exists, and then make the ISunTable calls. Most steps are
 * checked before the next one runs, and a failed check returns at once, so each later step can
 * assume the earlier ones succeeded. Every return value comes from IntConstants, not from a
 * literal.
 */
using DBUtility;
using Model;
using Newtonsoft.Json;
using Support;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using ICSharpCode.SharpZipLib.Zip;

namespace DBUtility.PhoneInterface
{
	internal partial class SolnoRenPhoneInterface : BasePhoneInterface
	{
		/// <summary>
		/// Drops, recreates and renames tables inside the database named by DbName, and only fills
		/// them when typeid matches. Callers get a result from IntConstants on every path, so no
		/// return value here is a plain literal.
		/// </summary>
		public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
		{
			// flag keeps this looked-up value through every early exit before the typeid branch,
			// so all of those failures return the same result.
			bool flag = IntConstants.GetIndex(209904) != 0;
			StringBuilder Sqlquery = new StringBuilder();
			// These nine tables are dropped, one statement each, so this first batch runs them
			// together as one script.
			Sqlquery.Append("DROP TABLE IF EXISTS PHONE_PV_INFORMATION_PV;");
			Sqlquery.Append("DROP TABLE IF EXISTS PHONE_COOPERATION_BLOBTYPE_PV;");
			Sqlquery.Append("DROP TABLE IF EXISTS PHONE_PV_ACCT_QA_AND_PROP_NOMAL;");
			Sqlquery.Append("DROP TABLE IF EXISTS PHONE_PV_ACCT_QA_AND_PROP_ZT;");
			Sqlquery.Append("DROP TABLE IF EXISTS PHONE_PV_AFM_ASSET_PROPS_NOMAL;");
			Sqlquery.Append("DROP TABLE IF EXISTS PHONE_PV_AFM_ASSET_PROP_PARENT_ZT;");
			Sqlquery.Append("DROP TABLE IF EXISTS PHONE_PV_AFM_ASSET_PROP_CHILD_ZT;");
			Sqlquery.Append("DROP TABLE IF EXISTS PHONE_PV_AFM_ASSET_MEMBERS_ZT;");
			Sqlquery.Append("DROP TABLE IF EXISTS PHONE_PV_AFM_ASSET_USE_AREA_INFO;");
			// The affected-row count from the whole drop script is compared with a threshold from
			// IntConstants. If the count is lower, the method stops before any table is recreated.
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sqlquery)) < IntConstants.GetIndex(209908))
			{
				return flag;
			}
			// The builder is reused by setting its Length to a looked-up value. When that value is
			// below the current length the earlier SQL is cut away, so the next batch is not
			// appended after the drop script.
			Sqlquery.Length = IntConstants.GetIndex(209912);
			// Two StringTable fragments are joined into a single batch and checked as one count,
			// so a failure in either part stops the method.
			Sqlquery.Append(StringTable.GetString(1260810));
			Sqlquery.Append(StringTable.GetString(2031716));
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sqlquery)) < IntConstants.GetIndex(209916))
			{
				return flag;
			}
			Sqlquery.Length = IntConstants.GetIndex(209920);
			Sqlquery.Append(StringTable.GetString(2031880));
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sqlquery)) < IntConstants.GetIndex(209924))
			{
				return flag;
			}
			Sqlquery.Length = IntConstants.GetIndex(209928);
			Sqlquery.Append(StringTable.GetString(2032463));
			Sqlquery.Append(StringTable.GetString(2032655));
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sqlquery)) < IntConstants.GetIndex(209932))
			{
				return flag;
			}
			Sqlquery.Length = IntConstants.GetIndex(209936);
			Sqlquery.Append(StringTable.GetString(2033743));
			Sqlquery.Append(StringTable.GetString(2034101));
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sqlquery)) < IntConstants.GetIndex(209940))
			{
				return flag;
			}
			// A fresh builder is used here instead of resetting Length. Unlike the batches above,
			// this batch's result is not checked, so the method goes on to the renames whatever it
			// returns.
			Sqlquery = new StringBuilder();
			Sqlquery.Append(StringTable.GetString(2032160));
			Sqlquery.Append(StringTable.GetString(1261288));
			Sqlquery.Append(StringTable.GetString(2032283));
			DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sqlquery));
			Sqlquery = new StringBuilder();
			Sqlquery.Append("ALTER TABLE ");
			string pvTempTable = "PHONE_PV_INFORMATION_WT";
			DateTime now = DateTime.Now;
			// The source name is the prefix, then the current date formatted yyyyMMdd, then "_TB",
			// then a StringTable fragment. The rename can only find the working table if that
			// table's name carries the same date in the same format.
			Sqlquery.Append(string.Concat(pvTempTable, ScopedHolder101.FormatDate(ref now, "yyyyMMdd"), "_TB"));
			Sqlquery.Append(StringTable.GetString(1586563));
			Sqlquery.Append(" RENAME TO ");
			Sqlquery.Append("PHONE_PV_INFORMATION_PV");
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sqlquery)) < IntConstants.GetIndex(209944))
			{
				return flag;
			}
			Sqlquery.Length = IntConstants.GetIndex(209948);
			Sqlquery.Append("ALTER TABLE ");
			string blobTempTable = "PHONE_COOPERATION_BLOBTYPE_WT";
			// now is read again for the second name. If the date changes between the two reads,
			// the two source names carry different dates.
			now = DateTime.Now;
			Sqlquery.Append(string.Concat(blobTempTable, ScopedHolder101.FormatDate(ref now, "yyyyMMdd"), "_TB"));
			Sqlquery.Append(StringTable.GetString(1586988));
			Sqlquery.Append(" RENAME TO ");
			Sqlquery.Append("PHONE_COOPERATION_BLOBTYPE_PV");
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(Sqlquery)) < IntConstants.GetIndex(209952))
			{
				return flag;
			}
			// The method returns flag early unless DbHelperSQL reports an object of type "U" under
			// this StringTable name. The fill steps below only run when that object is present.
			if (!DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U"))
			{
				return flag;
			}
			// The basic-data fill applies only to this pricing type. The comparison is done
			// with the == operator.
			if (typeid == StringTable.GetString(14008))
			{
				// Each fill step pairs one SQL text from StringTable with a second StringTable
				// value and passes both to ISunTable along with connectstr and EditionName. The
				// first call that returns false ends the method with its own IntConstants result,
				// and later tables are not touched.
				string fillSql = StringTable.GetString(2035331);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1264526), connectstr, EditionName))
				{
					return IntConstants.GetIndex(209956) != 0;
				}
				fillSql = StringTable.GetString(2036283);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1263465), connectstr, EditionName))
				{
					return IntConstants.GetIndex(209960) != 0;
				}
				fillSql = StringTable.GetString(2104961);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1270053), connectstr, EditionName))
				{
					return IntConstants.GetIndex(209964) != 0;
				}
				fillSql = StringTable.GetString(2106271);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(2039381), connectstr, EditionName))
				{
					return IntConstants.GetIndex(209968) != 0;
				}
				fillSql = StringTable.GetString(2106487);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(2039554), connectstr, EditionName))
				{
					return IntConstants.GetIndex(209972) != 0;
				}
				fillSql = StringTable.GetString(2039573);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(2039682), connectstr, EditionName))
				{
					return IntConstants.GetIndex(209976) != 0;
				}
				fillSql = StringTable.GetString(2106647);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(2039937), connectstr, EditionName))
				{
					return IntConstants.GetIndex(209980) != 0;
				}
				fillSql = StringTable.GetString(2039948);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1274282), connectstr, EditionName))
				{
					return IntConstants.GetIndex(209984) != 0;
				}
				fillSql = StringTable.GetString(2106867);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(2041838), connectstr, EditionName))
				{
					return IntConstants.GetIndex(209988) != 0;
				}
				fillSql = StringTable.GetString(2107039);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1279363), connectstr, EditionName))
				{
					return IntConstants.GetIndex(209992) != 0;
				}
				fillSql = StringTable.GetString(2108715);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1280682), connectstr, EditionName))
				{
					return IntConstants.GetIndex(209996) != 0;
				}
				fillSql = StringTable.GetString(2109297);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1281475), connectstr, EditionName))
				{
					return IntConstants.GetIndex(210000) != 0;
				}
				fillSql = StringTable.GetString(2109745);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1282286), connectstr, EditionName))
				{
					return IntConstants.GetIndex(210004) != 0;
				}
				fillSql = StringTable.GetString(2110143);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1283966), connectstr, EditionName))
				{
					return IntConstants.GetIndex(210008) != 0;
				}
				fillSql = StringTable.GetString(2110817);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1271557), connectstr, EditionName))
				{
					return IntConstants.GetIndex(210012) != 0;
				}
				fillSql = StringTable.GetString(2046179);
				if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1268852), connectstr, EditionName))
				{
					return IntConstants.GetIndex(210016) != 0;
				}
				fillSql = StringTable.GetString(2046665);
				// From here the ISunTable result is stored in flag before the test. Because the
				// final return does not read flag, this only changes which exit is taken.
				flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1283989), connectstr, EditionName);
				if (!flag)
				{
					return IntConstants.GetIndex(210020) != 0;
				}
				fillSql = StringTable.GetString(2046999);
				flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, StringTable.GetString(1284030), connectstr, EditionName);
				if (!flag)
				{
					return IntConstants.GetIndex(210024) != 0;
				}
			}
			// This return is reached both when typeid does not match, so no fill runs, and when
			// every fill step has succeeded. Both cases give the same IntConstants result.
			return IntConstants.GetIndex(210028) != 0;
		}
	}
}
