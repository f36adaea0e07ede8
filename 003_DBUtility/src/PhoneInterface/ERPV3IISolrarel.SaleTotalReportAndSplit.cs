/*
 * Builds and runs a customer sales-recency report and calls a stored procedure for splitting
 * bills. GetSaleTotalReport chains CTEs that find each customer's latest sale in the date range,
 * measure its age in days against the table's newest sale, and hand that age to AddWhereList once
 * per 30-day band before reading from tmp4. GetSplit only forwards three values as named
 * parameters. ToSqlText prepares the date strings that are spliced into the report's SQL literals.
 */
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
	public partial class ERPV3IISolrarel : BasePhoneInterface
	{
		public override DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
		{
			DataTable dataTable = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			// Both dates are embedded inside quoted SQL literals, so they go through ToSqlText
			// first.
			string beginText = ToSqlText(BeginDate);
			string endText = ToSqlText(EndDate);
			stringBuilder.AppendLine("with tmp as");
			// The top keeps the 90 customers with the most recent sales.
			stringBuilder.AppendLine("(SELECT top 90 bc.CUST_NAME,max(bd.CDate)as currDate,'1' as level1 FROM Sal_SellBalanceType bd ");
			stringBuilder.AppendLine("left join base_customer bc on bc.Cust_Code=bd.Cust_Code ");
			stringBuilder.AppendLine("Where bd.Cdate>= '" + beginText + "' and bd.CDate<='" + endText + "' ");
			stringBuilder.AppendLine("group By bc.CUST_NAME ");
			stringBuilder.AppendLine("order by max(bd.CDate) desc ");
			stringBuilder.AppendLine("),");
			stringBuilder.AppendLine("tmp1 as ");
			// An aggregate with no GROUP BY always yields exactly one row, so tmp1 adds a single
			// empty-named level '2' row for sales whose code has no customer record; with no such
			// sales its currDate is NULL.
			stringBuilder.AppendLine("(SELECT ''as CUST_NAME,max(Cdate)as currDate,'2' as level1 FROM Sal_SellBalanceType ");
			stringBuilder.AppendLine("where Cust_Code not in(select Cust_code from Base_Customer)");
			stringBuilder.AppendLine("and Cdate>= '" + beginText + "' and Cdate<='" + endText + "'");
			stringBuilder.AppendLine("),");
			stringBuilder.AppendLine("tmp2 as ");
			stringBuilder.AppendLine("(select * from tmp union all select * from tmp1),");
			stringBuilder.AppendLine("tmp3 as ");
			// Rows with an empty or NULL name are dropped unless they are the level '2' row.
			// maxdate is the newest Cdate in the whole table, not just in the range.
			stringBuilder.AppendLine("(select *,(select max(Cdate)  from Sal_SellBalanceType ) as maxdate from tmp2 where CUST_NAME<>'' or level1='2'),");
			stringBuilder.AppendLine("tmp4 as ");
			// DIFF is the number of days from the last sale to maxdate; it is NULL only when
			// currDate is NULL, and such rows fall into band 12 with the never-sold rows. Example:
			// currDate 10 days before maxdate gives 10, band 0; 45 days gives 45, band 1.
			stringBuilder.AppendLine("(select *,DATEDIFF(DAY,currDate,maxdate) as DIFF from tmp3),");
			// Each call passes one DIFF condition and its band label; the bands are 30 days wide
			// up to 330, then 330–364 is band 11.
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=0 and DIFF<30", "0");
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=30 and DIFF<60", "1");
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=60 and DIFF<90", "2");
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=90 and DIFF<120", "3");
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=120 and DIFF<150", "4");
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=150 and DIFF<180", "5");
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=180 and DIFF<210", "6");
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=210 and DIFF<240", "7");
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=240 and DIFF<270", "8");
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=270 and DIFF<300", "9");
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=300 and DIFF<330", "10");
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=330 and DIFF<365", "11");
			this.AddWhereList(stringBuilder2, "tmp4", "maxdate", "currDate", "BCount", "MonthCount", "CJCount", "DIFF>=365 or DIFF is null", "12");
			// The band text lands after the trailing comma that closes tmp4 and before "from
			// tmp4", so whatever AddWhereList writes must fit that spot.
			stringBuilder.Append(stringBuilder2.ToString());
			stringBuilder.AppendLine("from tmp4");
			stringBuilder.AppendLine("order by currDate desc");
			// The connection is chosen by DbName; the filled table is returned.
			return SQLHelper.ExecuteDataTable(Common.CreateConn(DbName), stringBuilder.ToString(), dataTable);
		}

		public override DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
		{
			DataTable dataTable = new DataTable();
			// OperatorId is sent as @DprtCode; the procedure reads parameters by name, not order.
			IDataParameter[] array = new IDataParameter[]
			{
				new SqlParameter("@DprtCode", OperatorId),
				new SqlParameter("@BillNumberId", BillNumberId),
				new SqlParameter("@BillIndexType", BillIndexType)
			};
			return SQLHelper.ExecuteDataTable(Common.CreateConn(DbName), "Pro_FIRST_SPLIT_FROM_PRODUCT", array, dataTable);
		}

		/// <summary>
		/// Null becomes an empty string, and each single quote is doubled, so "a'b" becomes "a''b"
		/// and stays one literal.
		/// </summary>
		private static string ToSqlText(string value)
		{
			return (value ?? "").Replace("'", "''");
		}
	}
}
