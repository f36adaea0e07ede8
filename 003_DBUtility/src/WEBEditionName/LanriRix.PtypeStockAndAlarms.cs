/*
 * Builds SQL text for holiday deletion, product stock reports, product lookup and alarm-setting
 * cleanup, and runs it through DbHelperSQL against the database named by DBName. Caller-supplied
 * values are passed through EscapeSql and wrapped in quotes before being joined into the
 * statements. GetPtypeStock is the only multi-step path: it builds optional filters and splices
 * them into a query assembled from StringTable fragments. It then runs a conditional statement, a
 * setup statement and that filtered query, and finally reads a total count and one page of rows.
 * Each other method runs a single statement.
 */
using System;
using System.Data;
using System.Text;
using Support;
namespace DBUtility.WEBEditionName
{
	public partial class LanriRix : BaseWEBEditionName
	{
		public override int DelHolidayData(string num, string DBName)
		{
			string text = "delete from Holiday where cusid ='" + EscapeSql(num) + "'";
			// The value from ExecuteSql is returned as is, whereas DelPtypeAlarmSetNull turns it
			// into a bool.
			return DbHelperSQL.ExecuteSql(DBName, text);
		}
		public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
		{
			StringBuilder strWhere = new StringBuilder();
			// Each filter is added only when its argument is neither null nor empty, so an empty
			// argument drops that condition rather than matching it. For example, with only
			// EndTime set, text becomes the single condition " and a.selldate<='...'".
			string text = "";
			if (!string.IsNullOrEmpty(StartTime))
			{
				text = text + " and a.selldate>='" + EscapeSql(StartTime) + "'";
			}
			if (!string.IsNullOrEmpty(EndTime))
			{
				text = text + " and a.selldate<='" + EscapeSql(EndTime) + "'";
			}
			if (!string.IsNullOrEmpty(cusid))
			{
				text = text + " and a.cusid ='" + EscapeSql(cusid) + "'";
			}
			if (!string.IsNullOrEmpty(empid))
			{
				text = text + " and a.empid='" + EscapeSql(empid) + "'";
			}
			// The query is assembled from resource strings in a fixed order; the filter text
			// follows fragment 1006102 directly, so moving or reordering these appends changes
			// where the conditions land.
			strWhere.Append(StringTable.GetString(1001421));
			strWhere.Append(StringTable.GetString(1001635));
			strWhere.Append(StringTable.GetString(1001917));
			strWhere.Append(StringTable.GetString(1002229));
			strWhere.Append(StringTable.GetString(1002302));
			strWhere.Append(StringTable.GetString(1002436));
			strWhere.Append(StringTable.GetString(1002642));
			strWhere.Append(StringTable.GetString(1002798));
			strWhere.Append(StringTable.GetString(1002954));
			strWhere.Append(StringTable.GetString(1003334));
			strWhere.Append(StringTable.GetString(1003496));
			strWhere.Append(StringTable.GetString(1003712));
			strWhere.Append(StringTable.GetString(1003940));
			strWhere.Append(StringTable.GetString(1004292));
			strWhere.Append(StringTable.GetString(1004494));
			strWhere.Append(StringTable.GetString(1004694));
			strWhere.Append(StringTable.GetString(1004900));
			strWhere.Append(StringTable.GetString(1005108));
			strWhere.Append(StringTable.GetString(1005294));
			strWhere.Append(StringTable.GetString(1005484));
			strWhere.Append(StringTable.GetString(1005700));
			strWhere.Append(StringTable.GetString(1005908));
			strWhere.Append(StringTable.GetString(1006102) + text);
			strWhere.Append(StringTable.GetString(1006215));
			strWhere.Append(StringTable.GetString(1006355));
			strWhere.Append(StringTable.GetString(1006567));
			strWhere.Append(StringTable.GetString(1006783));
			strWhere.Append(StringTable.GetString(1006981));
			strWhere.Append(StringTable.GetString(1007193));
			StringBuilder strSql = new StringBuilder();
			string text2 = StringTable.GetString(223405);
			// The statement below runs only when the scalar returned for text2 converts to a
			// string equal to resource 12982; Equals here compares the two strings by value.
			if (Equals(Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(text2, IntConstants.GetIndex(93032))), StringTable.GetString(12982)))
			{
				strSql = new StringBuilder();
				strSql.Append(StringTable.GetString(223510));
				DbHelperSQL.ExecuteSql(DBName, strSql.ToString());
			}
			strSql = new StringBuilder();
			strSql.Append(StringTable.GetString(223551));
			strSql.Append(StringTable.GetString(183101));
			strSql.Append(StringTable.GetString(223598));
			strSql.Append(StringTable.GetString(223645));
			strSql.Append(StringTable.GetString(223702));
			strSql.Append(StringTable.GetString(223755));
			strSql.Append(StringTable.GetString(223808));
			strSql.Append(StringTable.GetString(223865));
			strSql.Append(StringTable.GetString(223922));
			strSql.Append(StringTable.GetString(223977));
			strSql.Append(StringTable.GetString(224036));
			strSql.Append(StringTable.GetString(224093));
			strSql.Append(StringTable.GetString(224152));
			strSql.Append(StringTable.GetString(129397));
			strSql.Append(StringTable.GetString(224209));
			strSql.Append(StringTable.GetString(224268));
			strSql.Append(StringTable.GetString(224327));
			strSql.Append(StringTable.GetString(224386));
			strSql.Append(StringTable.GetString(224443));
			strSql.Append(StringTable.GetString(224500));
			DbHelperSQL.ExecuteSql(DBName, strSql.ToString());
			string text4 = StringTable.GetString(224557) + strWhere.ToString();
			DataSet dataSet = DbHelperSQL.Query(DBName, text4);
			string sql = StringTable.GetString(224979);
			DataTable dataTable = DbHelperSQL.Query(DBName, sql).Tables[0];
			// The count comes from the first column of the first row of the count query; int.Parse
			// throws if that value is not an integer.
			count = int.Parse(dataTable.Rows[0][0].ToString());
			// pageSize and page are placed between resource fragments and joined by string.Concat,
			// which writes each integer as its decimal text, so pageSize 20 and page 3 insert "20"
			// and "3".
			object[] parts = new object[5];
			parts[0] = StringTable.GetString(183997);
			parts[1] = pageSize;
			parts[2] = StringTable.GetString(225040);
			parts[3] = page;
			parts[4] = StringTable.GetString(225450);
			sql = string.Concat(parts);
			dataTable = DbHelperSQL.Query(DBName, sql).Tables[0];
			return dataTable;
		}
		public override DataTable GetPtypeById(string typeId, string DBName)
		{
			string sql = "select * from PType where TypeID ='" + EscapeSql(typeId) + "'";
			// Only the first table of the result is returned; it has no rows when no PType has
			// that TypeID.
			return DbHelperSQL.Query(DBName, sql).Tables[0];
		}
		public override bool DelPtypeAlarmSetNull(string DBName)
		{
			string sql = "delete from PtypeAlarmSet";
			// Any reported count above zero gives true; zero gives false.
			return DbHelperSQL.ExecuteSql(DBName, sql) > 0;
		}
	}
}
