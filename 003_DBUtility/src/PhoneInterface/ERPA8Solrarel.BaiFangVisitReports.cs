/*
 * Builds SQL text by appending numbered fragments from StringTable and splicing in caller values,
 * each first passed through EscapeSqlAndBackslash. The finished statements run on the database
 * that DbName selects through DbHelperSQL.getDataBase, and each method returns a DataTable. The
 * methods share no state and call none of each other. GetBaiFangCusinfo is the only one that runs
 * several statements, and it runs them in a fixed order.
 */
using System;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
	public  partial class ERPA8Solrarel : BasePhoneInterface
	{
		public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid ,string BeginDate ,string EndDate )
		{
			StringBuilder StrSql = new StringBuilder();
			DataTable dt = new DataTable();

			// Each value is escaped once here and then reused in both of the filter inserts below.
			string btypeid = EscapeSqlAndBackslash(Btypeid);
			string beginDate = EscapeSqlAndBackslash(BeginDate);
			string endDate = EscapeSqlAndBackslash(EndDate);

			StrSql.Append(StringTable.GetString(1467295));
			StrSql.Append(StringTable.GetString(1467593));
			StrSql.Append(StringTable.GetString(1467777));
			StrSql.Append(StringTable.GetString(1467963));
			StrSql.Append(StringTable.GetString(1468002));
			StrSql.Append(StringTable.GetString(1468097));
			StrSql.Append(StringTable.GetString(1468251));
			StrSql.Append(StringTable.GetString(1468318));
			StrSql.Append(StringTable.GetString(1468341));
			StrSql.Append(StringTable.GetString(1468495));
			// The seven pieces alternate fragment and value: btypeid comes after the lead
			// fragment, then beginDate and endDate sit between the separator fragments 1468754,
			// 1324267 and 3626.
			string[] s = new string[] { StringTable.GetString(1468713), btypeid, StringTable.GetString(1468754), beginDate, StringTable.GetString(1324267), endDate, StringTable.GetString(3626) };
			StrSql.Append(string.Concat(s));
			StrSql.Append(StringTable.GetString(1468793));
			StrSql.Append(StringTable.GetString(1469009));
			StrSql.Append(StringTable.GetString(1469084));
			StrSql.Append(StringTable.GetString(1469113));
			StrSql.Append(StringTable.GetString(1469375));
			StrSql.Append(StringTable.GetString(1469502));
			// Fragment 1468002 repeats from the first part. The second insert below reuses the
			// same separators with a different lead fragment, so both parts get the same id and
			// range values.
			StrSql.Append(StringTable.GetString(1468002));
			StrSql.Append(StringTable.GetString(1469537));
			StrSql.Append(StringTable.GetString(1469671));
			StrSql.Append(StringTable.GetString(1469740));
			StrSql.Append(StringTable.GetString(1469765));
			StrSql.Append(StringTable.GetString(1469878));
			string[] s2 = new string[] { StringTable.GetString(1470014), btypeid, StringTable.GetString(1468754), beginDate, StringTable.GetString(1324267), endDate, StringTable.GetString(3626) };
			StrSql.Append(string.Concat(s2));
			StrSql.Append(StringTable.GetString(1470051));
			StrSql.Append(StringTable.GetString(1470223));
			// QueryDataTable receives the empty dt along with the SQL, and its result is returned
			// unchanged.
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(StrSql.ToString(), dt);
		}
		
		public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
		{
			StringBuilder StrSql = new StringBuilder();
			DataTable dt = new DataTable();

			StringBuilder a_Custype = new StringBuilder();
			string czytype = StringTable.GetString(1470330);
			// Reads a single value, converts it to a string and compares it with a fixed fragment.
			// The extra statement below runs only on a match, and before any of the main steps.
			if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(czytype, IntConstants.GetIndex(147100))) == StringTable.GetString(12982))
			{
				a_Custype = new StringBuilder();
				a_Custype.Append(StringTable.GetString(1470425));
				int updated = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(a_Custype.ToString());
			}

			StrSql.Append(StringTable.GetString(1470456));
			StrSql.Append(StringTable.GetString(1470742));
			StrSql.Append(StringTable.GetString(1470980));
			StrSql.Append(StringTable.GetString(1471344));
			StrSql.Append(StringTable.GetString(1471552));
			StrSql.Append(StringTable.GetString(1471788));
			StrSql.Append(StringTable.GetString(1471859));
			StrSql.Append(StringTable.GetString(1472029));
			StrSql.Append(StringTable.GetString(1472132));
			StrSql.Append(StringTable.GetString(1472358));
			StrSql.Append(StringTable.GetString(1472648));
			// From here on the steps run strictly in order: this statement, then the
			// Btypeid-filtered query, then the cleanup. The returned rows come from the query in
			// the middle.
			int count = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(StrSql.ToString());
			
			DataTable dt1 = DbHelperSQL.getDataBase(DbName).Query(string.Concat(StringTable.GetString(1472711), EscapeSqlAndBackslash(Btypeid), StringTable.GetString(3626))).Tables[IntConstants.GetIndex(147112)];
			// No try/finally surrounds these steps, so if the query above throws, this cleanup
			// statement is never executed.
			string cleanupSql = StringTable.GetString(1472782);
			int cleaned = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(cleanupSql);
			return dt1;
		}
		
		public override DataTable JsonGetGuihua(string DbName, string ename, string bdate,string edate)
		{
			DataTable dt = new DataTable();
			// ename, bdate and edate are each escaped and placed once, in that order, between four
			// fragments.
			string[] s=new string[]{StringTable.GetString(1472815),EscapeSqlAndBackslash(ename),StringTable.GetString(1474661),EscapeSqlAndBackslash(bdate),StringTable.GetString(1474724),EscapeSqlAndBackslash(edate),StringTable.GetString(75)};
			string str = string.Concat(s);
			// The table taken from the result set is chosen by an index from IntConstants, not by
			// a literal.
			return DbHelperSQL.getDataBase(DbName).Query(str).Tables[IntConstants.GetIndex(147148)];
		}
		public override DataTable JsonGetXuBaifang(string DbName, string ename, string bdate,string edate)
		{
			DataTable dt = new DataTable();
			// Same shape as JsonGetGuihua, but with its own fragments and its own result table
			// index.
			string[] s=new string[]{StringTable.GetString(1474787),EscapeSqlAndBackslash(ename),StringTable.GetString(1476917),EscapeSqlAndBackslash(bdate),StringTable.GetString(1476956),EscapeSqlAndBackslash(edate),StringTable.GetString(1476993)};
			string str = string.Concat(s);
			return DbHelperSQL.getDataBase(DbName).Query(str).Tables[IntConstants.GetIndex(147184)];
		}
		
		public override DataTable JsonGetXuyifang(string DbName, string ename, string bdate,string edate)
		{
			DataTable dt = new DataTable();
			// Each value is escaped once and reused, because begin, end and name are each inserted
			// five times below.
			string name = EscapeSqlAndBackslash(ename);
			string begin = EscapeSqlAndBackslash(bdate);
			string end = EscapeSqlAndBackslash(edate);
			// Fragments 1479013 and 1479050 recur, so three spans apply the same begin-to-end plus
			// name filter. Fragment 1474661 is the same one JsonGetGuihua places after ename.
			string[] s=new string[]{
				StringTable.GetString(1477461),begin,
				StringTable.GetString(1479013),end,
				StringTable.GetString(1479050),name,
				StringTable.GetString(1479089),end,
				StringTable.GetString(1474661),begin,
				StringTable.GetString(1479231),name,
				StringTable.GetString(1479308),begin,
				StringTable.GetString(1479013),end,
				StringTable.GetString(1479050),name,
				StringTable.GetString(1479654),begin,
				StringTable.GetString(1479013),end,
				StringTable.GetString(1479050),name,
				StringTable.GetString(1479954),end,
				StringTable.GetString(1480218),begin,
				StringTable.GetString(1480279),name,
				StringTable.GetString(1480324)};
			string str = string.Concat(s);
			// As in the other Json methods, the returned table is picked from the result set by an
			// IntConstants index.
			return DbHelperSQL.getDataBase(DbName).Query(str).Tables[IntConstants.GetIndex(147316)];
		}
	}
}
