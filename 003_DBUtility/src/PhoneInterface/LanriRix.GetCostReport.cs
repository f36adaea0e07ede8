/*
 * Builds and runs a SQL query that lists call records from ConsumeRecord for the chosen type codes
 * and adds one total row that sums Free and Cost. GetCostReport picks the PType filter from ANum
 * and formats the type list through QuoteTypeList. It then executes the query on the connection
 * for DbName.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using DBUtility;
namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// 小额通话详单
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="STypeid">科目类型</param>
        /// <param name="StartTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="Etypeid_">费用类型</param>
        /// <param name="loginid">当前操作员</param>
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum)
        {
            StringBuilder SqlStr = SqlHelper.CreateSqlStringBuilder();
            System.String system = "";
            System.String system1 = "";
            if (loginid.Equals("AI03")) //宽带管理店
            {
                system = "'1'";
                system1 = "";
            }
            // Test number 10001 sees PType 1 and 2 with no number filter. Any other ANum sees
            // PType 4 only for calls where loginid is the A or B number, with single quotes in
            // loginid doubled before it goes into the SQL.
            if (ANum.Equals("10001")) //测试号
            {
                system = "'2','1'";
                system1 = "";
            }
            else
            {
                system = "'4'";
                system1 = string.Format("and ( Anum='{0}' or Bnum='{0}') ", loginid.Replace("'", "''"));
            }
            // An empty type list becomes '00', so the IN clause never ends up empty.
            if (ATypeID_.Equals(""))
            {
                ATypeID_ = "'00'";
            }
            ATypeID_ = QuoteTypeList(ATypeID_);
            // The CTE t holds the filtered records once, so the detail rows and the total row are
            // drawn from the same set.
            SqlStr.Append("WITH t AS (");
            SqlStr.Append(" SELECT Bnum,");
            SqlStr.Append(" PType,");
            SqlStr.Append(" C_typename,");
            SqlStr.Append(" Type,");
            SqlStr.Append(" StartDate,");
            SqlStr.Append(" StartTime,");
            SqlStr.Append(" TheLongs,");
            SqlStr.Append(" [Base_Free], [Base_Cost],");
            SqlStr.Append(" [Free], Cost,");
            SqlStr.Append(" [Totalcost], CurRent");
            SqlStr.Append(" FROM [ConsumeRecord]");
            SqlStr.Append(" WHERE 1=1");
            SqlStr.Append(" and PType in(" + system);
            SqlStr.Append(")" + system1);
            SqlStr.Append(")");
            // The second branch labels its row 合计 and sums Free and Cost under the same Type
            // filter. The closing parenthesis and alias s for its subquery are appended after it.
            string[] Strs = { " SELECT Bnum, PType, C_typename, Type, StartDate, StartTime, TheLongs, [Base_Free], [Base_Cost], [Free], Cost, [Totalcost], CurRent FROM t WHERE Type in(", ATypeID_, ") union SELECT '', '', '合计', '', '', '', '', '', '', SUM(Free), SUM(Cost), '', '' FROM (SELECT [Free], Cost FROM t WHERE Type in(", ATypeID_, ")" };
            SqlStr.Append(string.Concat(Strs));
            SqlStr.Append(" )");
            SqlStr.Append(" as s");
            DataTable dt = new DataTable();
            return SqlHelper.ExecuteSqlDataTable(ClearFunc.GetDbConn(DbName), SqlHelper.GetCommand(SqlStr), dt);


        }

        /// <summary>
        /// Turns a comma list into quoted SQL literals and accepts items that are already quoted.
        /// For example, "01, '02'" gives '01','02', and O'K gives 'O''K'.
        /// </summary>
        private static string QuoteTypeList(string list)
        {
            string[] items = list.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
                {
                    // Doubled quotes inside an already quoted item are undone first, so the
                    // escaping below does not double them a second time.
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                items[i] = "'" + item.Replace("'", "''") + "'";
            }
            return string.Join(",", items);
        }
    }
}
