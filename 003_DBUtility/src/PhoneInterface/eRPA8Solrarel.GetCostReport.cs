/*
 * Builds and runs a reporting query that sums quantities per year and per one of two labels,
 * filtered by a date range, a type code and an employee. Two sources are merged with union all:
 * notice rows from t_NoticeMaster4InoutWhA and issue rows from t_DispatchListDetailWW_issue. The
 * login decides which employee column is joined and whether a repair-table restriction is added.
 */
using System;
using System.Data;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
	public partial class ERPA8Solrarel : BasePhoneInterface
	{
		public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum)
		{
			// ANum is passed by ref, so the check below reads whatever value getUserPower leaves
			// in it, not the caller's argument.
			getUserPower(DbName, loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			StringBuilder strSql = new StringBuilder();
			string BillList = "";
			DataTable dat;
			string chgInName = "";
			string chg_wrn = "";
			string chg_inwrn = "";
			// chg_wrn names the t_empinf column selected in the left join; chg_inwrn is an extra
			// filter on e that only applies to logins other than admin and the KF101ZZ-N005
			// account.
			if (loginid == "admin")
			{
				chg_wrn = "USR_MasterID";
				chg_inwrn = "";
			}
			else if (ANum == "KF101ZZ-N005")
			{
				chg_wrn = "KFRelationNum_userman";
				chg_inwrn = "";
			}
			else
			{
				chg_wrn = "REL_KFData";
				chg_inwrn = " and e.t_empid_self in(select RepairID from dbo.f_GetRepairTable('REL_t_UserDefine2','" + SqlText(loginid) + "','repair'))";
			}
			if (ATypeID_ == "") ATypeID_ = "WW";//默认值'WW'
			// chgInName stays empty unless this query returns a row, in which case it takes the
			// first cell; it is then excluded from g.t_empChangeIntA.
			dat = UtilityHelper.SqlHelperNewTakeTime.ExecuteDataset(DbName, CommandType.Text, strSql.ToString()).Tables[0];
			if (dat.Rows.Count > 0)
			{
				chgInName = dat.Rows[0][0].ToString();
			}
			// An empty Etypeid_ means every employee; otherwise the subquery yields just that one
			// id.
			if (Etypeid_ == "")
			{
				BillList = "(select t_empid_self from t_empinf)";
			}
			else
			{
				BillList = "(select t_empid_self from t_empinf where t_empid_self='" + SqlText(Etypeid_) + "')";
			}
			strSql.Append("select v.Filldate as 'Nian',v.Chejian as 'ChejianName',sum(v.Cost) as 'Num' from ( ");
			strSql.Append("select convert(char(4),a.NoticeInoutDate,120) as 'Filldate',case when b.QuaAckHardnessEQ!=-1 and b.QuaAckHardnessEQ!=-2 THEN '进厂' when b.QuaAckHardnessEQ=-2  THEN '返厂' end as 'Chejian',sum(a.NoticeInoutAuxnum) as Cost from t_NoticeMaster4InoutWhA a ");
			strSql.Append(" inner join t_QuoteTableAssess b on(a.QuaOrderId=b.QuoteTableAssessID) inner join t_QuoteTableAckAccess g on(b.QuaOrderId=g.QuoteTableAckAccessID) ");
			// Each ('X'<>'code' or condition) pair enforces its condition only when ATypeID_
			// equals that code; for example, 'PPW' skips the 66 test but requires type 12, 13, 18
			// or 19.
			strSql.Append(" where a.NoticeInoutAreInd=0 and ('" + SqlText(ATypeID_) + "'<>'WW' or a.NoticeInoutTypeIndA=66) and ('" + SqlText(ATypeID_) + "'<>'PPW' or a.NoticeInoutTypeIndA in(12,13,18,19))");
			// Excluding -1 here means every row in this branch gets one of the two labels; the
			// second branch has no such filter, so a -1 there yields a null label.
			strSql.Append(" and b.QuaAckHardnessEQ!=-1");
			strSql.Append(" and ('" + SqlText(ATypeID_) + "'<>'XXW' or a.NoticeInoutTypeIndA=67)");
			strSql.Append(" and 1=1");
			strSql.Append(" and isnull(g.t_empChangeIntA,'')<>'" + SqlText(chgInName) + "'");
			strSql.Append(" and a.NoticeInoutDate between '" + SqlText(StartTime) + "' and '" + SqlText(EndTime) + "' group by convert(char(4),a.NoticeInoutDate,120),b.QuaAckHardnessEQ");
			strSql.Append(" union all select convert(char(4),a.filldate,120) as 'Filldate',case when b.QuaAckHardnessEQ!=-1 and b.QuaAckHardnessEQ!=-2 THEN '进厂' when b.QuaAckHardnessEQ=-2  THEN '返厂' end as 'Chejian',sum(a.DispWWWorkIssuAuxQty) as Cost from t_DispatchListDetailWW_issue a ");
			strSql.Append(" inner join t_DispListSummary b on(a.DispID=b.DispID) inner join t_QuoteTableAckAccess g on(b.QuaOrderId=g.QuoteTableAckAccessID)");
			strSql.Append(" left outer join ( select distinct t.t_empid_self, t." + chg_wrn);
			strSql.Append(" FROM t_empinf t where t.t_empid_self in " + BillList + " ");
			strSql.Append(" )e on (g.t_empChangeIntA=e.t_empid_self)");
			strSql.Append(" where a.NoticeInoutAreInd=0 and ('" + SqlText(ATypeID_) + "'<>'WW' or a.NoticeInoutTypeIndA=66)");
			strSql.Append(" and a.WWSendInoutWarehouseInd in(0,4)");
			strSql.Append(" and g.t_empChangeIntA in " + BillList + " ");
			// With ATypeID_ 'CC' this branch returns no rows, leaving only notice totals.
			strSql.Append(" " + chg_inwrn + " and a.filldate between '" + SqlText(StartTime) + "' and '" + SqlText(EndTime) + "' and '" + SqlText(ATypeID_) + "'<>'CC' group by convert(char(4),a.filldate,120),b.QuaAckHardnessEQ");
			// The outer grouping merges both branches, which were grouped by raw QuaAckHardnessEQ,
			// into one total per year and label.
			strSql.Append(") v group by v.Filldate,v.Chejian order by Nian asc");
			return UtilityHelper.SqlHelperNewTakeTime.ExecuteDataset(DbName, CommandType.Text, strSql.ToString()).Tables[0];
		}
	}
}
