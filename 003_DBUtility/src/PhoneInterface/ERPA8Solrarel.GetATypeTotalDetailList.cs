/*
 * Builds and runs one SQL query that gives, per customer, sales-order quantities for a date range
 * next to invoice-journal totals for one ATypeID and a set of STypeIDs. The subtype filter text
 * and an optional order-side condition are built first, then spliced into the query. SqlInItem and
 * SqlInList quote list values before they are concatenated into the IN clause.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using Newtonsoft.Json;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 用友A8-1月新品架构_20160926
    /// </summary>
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        /// 获取某大类下销售明细数据
        /// </summary>
        /// <param name="DbName">账套号</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="STypeID_">小类编号</param>
        /// <param name="ATypeID_">大类编号</param>
        /// <param name="UserID">员工编号</param>
        /// <param name="dtTotal">汇总结果集</param>
        /// <returns>销售明细结果集</returns>
        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            StringBuilder strSql = new StringBuilder();
            // Fills the PNum, BNum, KNum, ANum, SNum and ENum fields by ref; ANum is read below to
            // decide the order filter, so this call must come first.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            #region SQL
            // Holds the STypeID IN clause; it is placed only inside the latest-UpDate subquery, so
            // it limits which journal rows count.
            string DTypeIDS = "";

            //没有指定小类,则增加授权小类
            if (StringAPI.Equals(LogicHelp.GetSaleDataList(STypeID_), "") && !StringAPI.Contains(LogicHelp.GetSaleDataList(STypeID_), "all"))
            {
                DTypeIDS = " and T1.STypeID in (" + SqlInList(STypeID_) + ")";
            }
            else
            {
                string sType = STypeID_;//格式:'1','2','3','4','5'
                char[] setting = new char[] { ',' };
                string[] sTypes = sType.Split(setting);
                // With one item the whole string goes through SqlInList, e.g. "'7'" becomes "'7'"
                // after unquoting and requoting.
                if (sTypes.Length == 1)
                {
                    DTypeIDS = " and T1.STypeID in (" + SqlInList(STypeID_) + ")";
                }
                else
                {
                    // The first item opens the IN clause, the last item closes it and middle items
                    // add separators, each quoted through SqlInItem.
                    for (int i = 0; i < sTypes.Length; i++)
                    {
                        if (i == 0)
                        {
                            DTypeIDS = StringAPI.SmartAddChar(DTypeIDS, " and T1.STypeID in ( ,", SqlInItem(sTypes[i]), " ,");
                        }
                        else if (i == sTypes.Length - 1)
                        {
                            DTypeIDS = StringAPI.SmartAddChar(DTypeIDS, " ,", SqlInItem(sTypes[i]), " )");
                        }
                        else
                        {
                            DTypeIDS = StringAPI.SmartAddChar(DTypeIDS, " ,", SqlInItem(sTypes[i]), " ,");
                        }
                    }
                }

            }
            string KTypeIDS = "";

            // UserID "0" or an ANum of "1281" adds no extra condition to the sales-order WHERE
            // clause; anyone else gets the fixed fragment below.
            if (StringAPI.Equals(UserID, "0"))
            {
                KTypeIDS = "";
            }
            else if (StringAPI.Equals(ANum, "1281"))
            {
                KTypeIDS = "";
            }
            else
            {
                KTypeIDS = " and 不允许进入''";
            } 
            #endregion

            strSql.Append("\r\n");
            strSql.Append("\r\n\t\t ------------------------------ 取明细开始 --------------------");
            strSql.Append("\r\n SELECT T1.SN as SN,T2.Name as Name,T2.FreshPct as FreshPct,T2.CusValue as CusValue");
            strSql.Append("\r\n ,T1.AccountNum as YS,T1.DoubleNumber as DoubleNumber,Isnull(T3.Total_Count,0) as KC");
            // ZB is ordered quantity plus DoubleNumber minus journal count, e.g. AccountNum 50 and
            // KC 20 give 30. KC and EJ fall back to 0 where a customer has no journal rows.
            strSql.Append("\r\n ,(T1.AccountNum+T1.DoubleNumber-Isnull(T3.Total_Count,0)) as ZB,Isnull(T3.Total_money,0) as EJ");
            strSql.Append("\r\n ,T1.Out_Count as SL,T1.Out_Money as SE,T1.JQAccountNum as JQAccountNum");
            strSql.Append("\r\n from");
            strSql.Append("\r\n (");
            // Sums count and money only over journal rows whose UpDate is the newest for their SN
            // and STypeID.
            strSql.Append("\r\n\t\t SELECT T1.SN,Sum(T1.Total_Count) as Total_Count,Sum(T1.Total_money) as Total_money from Journal_Customer_invoice T1");
            strSql.Append("\r\n\t\t INNER JOIN");
            strSql.Append("\r\n\t\t ( SELECT SN,STypeID,max(UpDate) as UpDate from Journal_Customer_invoice T1");
            strSql.Append("\r\n\t\t WHERE 1=1 " + DTypeIDS + " and T1.ATypeID='" + SqlText(ATypeID_) + "'");
            // The RIGHT JOIN keeps every customer with orders in the range, even without matching
            // journal rows.
            strSql.Append("\r\n\t\t GROUP BY SN,STypeID\r\n\t\t ) T2 ON T1.SN=T2.SN  AND T1.STypeID=T2.STypeID AND T1.UpDate=T2.UpDate\r\n\t\t GROUP BY T1.SN\r\n ) T3 RIGHT JOIN\r\n (");
            // DoubleNumber, Out_Count and Out_Money are constant 0 here, so the sort below is by
            // AccountNum alone.
            strSql.Append("\r\n\t\t Select T1.cCusCode as SN,Sum(T2.iQuantity) as AccountNum,0 as DoubleNumber,0 as Out_Count,0 as Out_Money,Sum(dbo.GetTime(T2.dPODate)) as JQAccountNum");
            strSql.Append("\r\n\t\t FROM Sa_SaleOrder T1 INNER JOIN Sa_SaleOrders T2 ON T1.cSOCode=T2.cSOCode WHERE 1=1 " + KTypeIDS + " and T1.cCusCode is not null");
            //时间筛选
            strSql.Append("\r\n\t\t and T1.dpodate >='" + SqlText(BeginDate) + "' and T1.dpodate <='" + SqlText(EndDate) + "'");
            strSql.Append("\r\n\t\t GROUP by T1.cCusCode");
            strSql.Append("\r\n ) T1 ON T1.SN=T3.SN");
            // The INNER JOIN drops order rows whose customer code has no Customer record.
            strSql.Append("\r\n INNER JOIN Customer T2 ON T1.SN=T2.SN");
            strSql.Append("\r\n Order By T1.AccountNum+T1.DoubleNumber-T1.Out_Count DESC;");

            DataTable retDataTable = new DataTable();

            // Runs the text on the database chosen by DbName, passing a fresh DataTable.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), retDataTable);
        }

        /// <summary>
        /// Trims the item (null counts as empty), strips one pair of surrounding single quotes and
        /// turns doubled quotes back into single ones, then wraps SqlText of the result in new
        /// quotes; "'A''B'" becomes the inner text A'B.
        /// </summary>
        private static string SqlInItem(string item)
        {
            string v = (item ?? "").Trim();
            if (v.Length >= 2 && v[0] == '\'' && v[v.Length - 1] == '\'')
            {
                v = v.Substring(1, v.Length - 2).Replace("''", "'");
            }
            return "'" + SqlText(v) + "'";
        }

        private static string SqlInList(string list)
        {
            // Splits on commas without trimming the list first; SqlInItem trims each piece, so
            // "'1', '2'" yields two quoted items. A null list yields an empty string.
            return list == null ? "" : string.Join(",", list.Split(',').Select(SqlInItem).ToArray());
        }
    }
}
