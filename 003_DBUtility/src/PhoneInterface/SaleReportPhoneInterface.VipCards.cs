/*
 * Builds SQL Server queries for member-card reports and returns each result as a DataTable by
 * handing the SQL text and the DbName argument to GetDataTable. Each public method turns its
 * non-empty filter arguments into a chain of " and ..." clauses and appends them after "where 1=1"
 * or after a join. Every string value first passes through SqlValue, which doubles its single
 * quotes. The methods share no state, need no call order, and each one runs exactly one query.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null value comes back as null.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Each filter argument is trimmed before its length is tested, so a null argument throws,
        /// and a value made only of spaces adds no clause.
        /// </summary>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            DataTable tbCus = new DataTable();
            StringBuilder strBud = new StringBuilder();
            string wheresql = String.Empty;
            if (VipCardCode.Trim().Length != 0)
            {
                // The same escaped code is tested against both CardCode and CardNo, so a card can
                // be found by either number.
                string[] str = new string[] { " and CardCode='", SqlValue(VipCardCode), "' or CardNo='", SqlValue(VipCardCode), "' " };
                wheresql = wheresql + string.Concat(str);
            }
            if (VipCardName.Trim().Length != 0)
            {
                wheresql = wheresql + " and FullName like '%" + SqlValue(VipCardName) + "%' ";
            }
            if (VipCardPhone.Trim().Length != 0)
            {
                wheresql = wheresql + " and Phone='" + SqlValue(VipCardPhone) + "' ";
            }
            if (BeginDate.Trim().Length != 0)
            {
                // Style 121 cut to varchar(10) leaves the yyyy-mm-dd part of VipStartDate. The
                // test compares strings, so BeginDate matches only when it is written in that same
                // form.
                wheresql = wheresql + " and convert(varchar(10),a.VipStartDate,121)>='" + SqlValue(BeginDate) + "' ";
            }
            if (EndDate.Trim().Length != 0)
            {
                wheresql = wheresql + " and convert(varchar(10),a.VipStartDate,121)<='" + SqlValue(EndDate) + "' ";
            }
            if (CardZT.Trim().Length != 0)
            {
                wheresql = wheresql + " and CardState='" + SqlValue(CardZT) + "' ";
            }
            if (CardType.Trim().Length != 0)
            {
                wheresql = wheresql + " and a.CardType='" + SqlValue(CardType) + "' ";
            }
            if (STypeID_.Trim().Length != 0)
            {
                wheresql = wheresql + " and b.STypeID_ LIKE '%" + SqlValue(STypeID_) + "%' ";
            }
            // RatebyMoney gives 0 when Score or TotalMoney is zero. This guard keeps the query
            // from dividing by a zero TotalMoney.
            strBud.Append(" select a.ID,a.CardCode,a.FullName,a.BirthDate,a.Phone,a.CardType,b.TypeName,b.DisCent,(a.Scherik+a.Cash) as EndMoney,a.LastDate,Round(Score,0) as Score,Round(( case when Score=0 or TotalMoney=0  then 0  else  Score/a.TotalMoney*100-100 end),0) as RatebyMoney,");
            strBud.Append(" case when BeginDate is null then '-' else convert(varchar(10),BeginDate,120) end as BeginDate, case when ExpireDate is null then '-' else convert(varchar(10),ExpireDate,120) end as ExpireDate, ");
            // Prints '-' when ZID is null. Otherwise it takes the first ZName whose ZID equals the
            // card's VIPZID.
            strBud.Append(" case when ZID is null then '-' else (Select top 1 ZName from Sys_OperatorKits where  Sys_OperatorKits.ZID=A.VIPZID) end as VipZName, ");
            // Uses the card's own VipMendMsg when VipMendId is set. Otherwise it follows the first
            // CRM_VipSendRela row for the card to its CRM_VipSendMend message, or prints '-' when
            // there is no such row.
            strBud.Append(" case when VipMendId is not null then a.VipMendMsg else Case when (Select top 1 Mid from CRM_VipSendRela where CRM_VipSendRela.ZID=A.ID) is null then '-' else (Select top 1 MendMsg from CRM_VipSendMend where CRM_VipSendMend.ID=(Select top 1 Mid from CRM_VipSendRela where CRM_VipSendRela.ZID=A.ID)) END  END  as VipMendMsg,");
            // Sums Integral over the card's CRM_VipSendRela rows with State=0. It returns 0
            // instead of NULL when no row matches.
            strBud.Append(" case when ((Select SUM(Integral) from CRM_VipSendRela where CRM_VipSendRela.ZID=a.ID and CRM_VipSendRela.State=0))is null then 0 else ((Select SUM(Integral) from CRM_VipSendRela where CRM_VipSendRela.ZID=a.ID and CRM_VipSendRela.State=0)) END as InvalidScore,");
            // Inside the derived table, a.STypeID_ refers to the outer card row. An STypeID_ of
            // "3,7," matches Sys_SortSort rows 3 and 7. FOR XML PATH joins their names as ",A,B",
            // and Stuff drops the leading comma to give "A,B".
            strBud.Append(@" Stuff((Select ',' + b.KtypeName from (Select  KtypeID from Sys_SortSort where charindex(rtrim(Sys_SortSort.STypeID)+',', a.STypeID_) > 0  ) as a Inner Join Sys_OrganizationKits as b on a.KtypeID=b.KtypeiD FOR XML PATH('')),1,1,'') as SortsName ");
            strBud.Append(" from CRM_VipCard a  ");
            // Cards with a StopState other than 0 are left out, even when no filter is given.
            strBud.Append(" inner join CRM_VipClass b on a.CardType=b.ID and a.StopState=0 ");
            strBud.Append(" left join Base_TypeValue c on c.FieldName=a.Sex and c.SetID=15 ");
            // "where 1=1" is a valid clause on its own, so every optional filter can start with "
            // and ".
            strBud.Append(" where 1=1 " + wheresql + " order by a.CardState,ID desc ");
            tbCus = this.GetDataTable(strBud.ToString(), DbName);
            return tbCus;
        }

        public override DataTable GetVipCardBirthday(string DbName, string STypeID_, string BeginDate, string EndDate)
        {
            DataTable tbCus = new DataTable();
            string wheresql = "";
            if (BeginDate.Trim().Length != 0)
            {
                wheresql = wheresql + " and a.BirthDate>='" + SqlValue(BeginDate) + "' ";
            }
            if (EndDate.Trim().Length != 0)
            {
                // An end date D becomes the literal 'D 23:59:59', so birth dates at any time on
                // day D still pass the test.
                wheresql = wheresql + " and '" + SqlValue(EndDate) + " 23:59:59'>= a.BirthDate ";
            }
            if (STypeID_.Trim().Length != 0)
            {
                wheresql = wheresql + " and b.STypeID_ LIKE '%" + SqlValue(STypeID_) + "%' ";
            }
            // DISTINCT removes duplicate rows in the result.
            string sql = " select DISTINCT a.ID,a.CardCode,a.FullName,a.BirthDate,a.Phone,a.CardType,b.TypeName,b.DisCent,(a.Scherik+a.Cash) as EndMoney,a.LastDate,Round(Score,0) as Score,Round(( case when Score=0 or TotalMoney=0  then 0  else  Score/a.TotalMoney*100-100 end),0) as RatebyMoney ";
            sql += " from CRM_VipCard a";
            sql += " inner join CRM_VipClass b on a.CardType=b.ID and a.stopstate=0";
            sql += " left join Base_TypeValue c on c.FieldName=a.Sex and c.SetID=15";
            sql += " where 1=1" + wheresql;
            tbCus = this.GetDataTable(sql, DbName);
            return tbCus;
        }

        public override DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
        {
            DataTable tbCus = new DataTable();
            string wheresql = "";
            // Only the exact empty string is skipped. Unlike GetVipCard, a value of spaces still
            // adds a clause, and a null argument throws.
            if (!VipCardCode.Equals(""))
            {
                wheresql = wheresql + " and a.CardCode='" + SqlValue(VipCardCode) + "'";
            }
            if (!VipCardName.Equals(""))
            {
                // The pattern has only a leading %, so a name matches when it ends with the given
                // text.
                wheresql = wheresql + " and d.FullName like '%" + SqlValue(VipCardName) + "'";
            }
            if (!VipCardPhone.Equals(""))
            {
                wheresql = wheresql + " and d.Phone='" + SqlValue(VipCardPhone) + "'";
            }
            if (!CardType.Equals(""))
            {
                wheresql = wheresql + " and a.CardType='" + SqlValue(CardType) + "'"; 
            }
            // The LastDate range is added only when both dates are given. A single date on its own
            // filters nothing.
            if (!StratDate.Equals(""))
            {
                if (!EndDate.Equals(""))
                {
                    wheresql = string.Concat(new string[] { wheresql, " and convert(varchar(10),LastDate,121)>='", SqlValue(StratDate), "' and convert(varchar(10),LastDate,121)<='", SqlValue(EndDate), "'" });
                }
            }
            string sqlcode = " select * from (";
            sqlcode += " select * from (";
            // The first block joins card, detail and document rows. Sales rows keep their signs,
            // and the other three branches flip signs as written: SalesReturn rows from
            // VIPSalesDetail negate money, credit and score. The return-detail rows negate money
            // and credit but keep score positive.
            sqlcode += " Select b.SerialCode as Code,ROUND(a.Money,2) as Pmoney,0 as Wmoney,ROUND(a.XYmoney,2) as XYmoney ,a.Score as Jfmoney,0 as Djmoney,Convert (Varchar(20),b.LastBilldate,121) as laststime  from CRM_VipCard d";
            sqlcode += " inner join VIPSalesDetail a on a.vipcode=d.CardCode";
            sqlcode += " Inner join Sales b on b.ID=a.SalesTypeID" + wheresql;
            sqlcode += "  UNION ALL";
            sqlcode += " Select b1.SerialCode as Code,-ROUND(a.Money,2) as Pmoney,0 as Wmoney,-ROUND(a.XYmoney,2) as XYmoney ,-a.Score as Jfmoney,0 as Djmoney,Convert (Varchar(20),b1.LastBilldate,121) as laststime   from CRM_VipCard d";
            sqlcode += " inner join VIPSalesDetail a on a.vipcode=d.CardCode";
            sqlcode += " Inner join SalesReturn b1 on b1.ID=a.SalesTypeID" + wheresql;
            sqlcode += "  UNION ALL";
            sqlcode += " Select b3.SerialCode as Code,ROUND(-a.Money,2) as Pmoney,0 as Wmoney,-ROUND(a.XYmoney,2) as XYmoney , a.Score as Jfmoney,0 as Djmoney,Convert (Varchar(20),b3.LastBilldate,121) as laststime   from CRM_VipCard d";
            sqlcode += " inner join VIPSalesReturnDetail a on a.vipcode=d.CardCode";
            sqlcode += " Inner join SalesReturn b3 on b3.ID=a.SalesReturnTypeID" + wheresql;
            sqlcode += "  UNION ALL";
            // -ROUND(-a.Money,2) gives back a positive money value for return details joined to
            // Sales.
            sqlcode += " Select b2.SerialCode as Code,-ROUND(-a.Money,2) as Pmoney,0 as Wmoney,-ROUND(a.XYmoney,2) as XYmoney , a.Score as Jfmoney,0 as Djmoney,Convert (Varchar(20),b2.LastBilldate,121) as laststime   from CRM_VipCard d";
            sqlcode += " inner join VIPSalesReturnDetail a on a.vipcode=d.CardCode";
            sqlcode += " Inner join Sales b2 on b2.ID=a.SalesReturnTypeID" + wheresql;
            sqlcode += " )as e";
            sqlcode += " UNION ALL";
            sqlcode += "  Select * from (";
            sqlcode += "  Select h.SerialCode as Code,h.Money as Pmoney ,h.WirerlyMoney as Wmoney,h.XYmoney as XYmoney,h.Score as Jfmoney,0 as Djmoney,Convert (Varchar(20),h.ChargeTime,121) as laststime   from CRM_VipCard k";
            // The shared filter names d. and a. columns, but this branch only has alias k. The
            // Replace calls rewrite them, so " and a.CardCode='X'" becomes " and k.CardCode='X'"
            // and " and d.Phone='5'" becomes " and k.Phone='5'".
            sqlcode += " Inner join VIPCharge h on h.CardCode=k.CardCode" + wheresql.Replace("d.", "k.").Replace(" a.", " k.");
            sqlcode += "  UNION ALL";
            sqlcode += " Select h1.SerialCode as Code,-h1.Money as Pmoney,0 as Wmoney,-h1.XYmoney as XYmoney,-h1.Score as Jfmoney,0 as Djmoney ,Convert (Varchar(20),h1.ChargeTime,121) as laststime   from CRM_VipCard k";
            // Charge returns negate money, credit and score relative to the charge rows above.
            sqlcode += " Inner join VIPChargeReturn h1 on h1.CardCode=k.CardCode" + wheresql.Replace("d.", "k.").Replace(" a.", " k.");
            sqlcode += "  )as e";
            sqlcode += "  UNION ALL";
            sqlcode += " Select h1.Code as Code,h1.money as Pmoney,0 as Wmoney,-h1.XYmoney as XYmoney,-h1.Integral as Jfmoney,0 as Djmoney ,Convert (Varchar(20),h1.Ctime,121) as laststime   from CRM_VipCard h1";
            // This branch reads CRM_VipCard alone as h1. LastDate is renamed to CTime, so the date
            // range tests CTime instead, for example "convert(varchar(10),LastDate,121)" becomes
            // "convert(varchar(10),CTime,121)".
            sqlcode += " where h1.State=1" + wheresql.Replace("LastDate", "CTime").Replace(" a.", " h1.").Replace(" d.", " h1.");
            sqlcode += "  UNION ALL";
            // Rows with State=2 and State=3 put money into Wmoney. State=1 rows put it into
            // Pmoney.
            sqlcode += " Select h1.Code as Code,0 as Pmoney,h1.money as Wmoney,-h1.XYmoney as XYmoney,-h1.Integral as Jfmoney,0 as Djmoney ,Convert (Varchar(20),h1.Ctime,121) as laststime   from CRM_VipCard h1";
            sqlcode += " where h1.State=2" + wheresql.Replace("LastDate", "CTime").Replace(" a.", " h1.").Replace(" d.", " h1.");
            sqlcode += "  UNION ALL";
            sqlcode += " Select h1.Code as Code,0 as Pmoney,h1.money as Wmoney,-h1.XYmoney as XYmoney,-h1.Integral as Jfmoney,0 as Djmoney ,Convert (Varchar(20),h1.Ctime,121) as laststime   from CRM_VipCard h1";
            sqlcode += " where h1.State=3" + wheresql.Replace("LastDate", "CTime").Replace(" a.", " h1.").Replace(" d.", " h1.");
            sqlcode += "  UNION ALL";
            sqlcode += " Select h2.SerialCode as Code,-h2.Money as Pmoney,0 as Wmoney,-h2.XYmoney as XYmoney,-h2.Score as Jfmoney,0 as Djmoney ,Convert (Varchar(20),h2.Make_Time,121) as laststime   from CRM_VipCard h1";
            // Segmented non-member sales are tied to the card through Vip_Code. Their date filter
            // is moved onto Make_Time.
            sqlcode += " Inner Join CRM_NoVipSales_Segmented h2 on h2.Vip_Code=h1.CardCode" + wheresql.Replace("LastDate", "Make_Time").Replace(" a.", " h1.").Replace(" d.", " h1.");
            sqlcode += " ) as f";
            // laststime is a style-121 string (yyyy-mm-dd hh:mi:ss.mmm), so a descending string
            // sort is also newest first.
            sqlcode += " Order by f.laststime desc";
            tbCus = this.GetDataTable(sqlcode, DbName);
            return tbCus;
        }

        public override DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
        {
            DataTable tbPay = new DataTable();
            string wheresql = "";
            if (!VipCardCode.Equals(""))
            {
                // This query reads VIPCharge only, so the card filter uses its VipCode column.
                wheresql = wheresql + " and VipCode='" + SqlValue(VipCardCode) + "'";
            }
            if (!StratDate.Equals(""))
            {
                if (!EndDate.Equals(""))
                {
                    wheresql = wheresql + " and convert(varchar(10),ChargeTime,121)>='" + SqlValue(StratDate) + "' and convert(varchar(10),ChargeTime,121)<='" + SqlValue(EndDate) + "'";
                }
            }
            // Jq is Money plus WirerlyMoney for each charge row. With no filters, every VIPCharge
            // row is returned.
            tbPay = this.GetDataTable(" select id,ChargeTime,SerialCode,CardName,Money,WirerlyMoney,XYmoney,(Money+WirerlyMoney) as Jq,CyID_ from VIPCharge where 1=1   " + wheresql, DbName);
            return tbPay;
        }
    }
}
