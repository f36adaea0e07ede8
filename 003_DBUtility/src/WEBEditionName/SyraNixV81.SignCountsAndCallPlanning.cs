/*
 * Builds and runs raw SQL text for several data-access overrides of the shared base class, each
 * one resolving its connection through PcHelper.GetDBName and executing through SqlHelper. Text
 * values are escaped by the local SqlTextWithBackslash helper before being spliced into quoted
 * literals. The largest method assembles a per-customer report by joining a filtered customer set
 * with three aggregated subqueries and employee lookups. The rest insert or update staff care
 * planning rows, look up talk bills, page the lode table while returning its total row count, and
 * count matching lode names.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Web;
using System.Data.OleDb;
using DBUtility;
using System.Data.SQLite;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles every backslash and then every single quote, so a value can sit inside a quoted
        /// SQL literal; for example a\b'c becomes a\\b''c. A null input comes back as null, and the
        /// callers then concatenate it as empty text.
        /// </summary>
        private static string SqlTextWithBackslash(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        public override int DeleteCollectionInfo(string nub, string DBName)
        {
            // The table name is the PubConstant.Wemeibasic prefix followed by collectionInfo, and
            // SqlHelper builds the delete statement from it and nub.
            string strTableName = PubConstant.Wemeibasic + "collectionInfo";
            string strSql = SqlHelper.getSqlDeleteWhere(strTableName, nub);
            // The returned int is whatever SqlHelper.ExecuteSql reports for the statement.
            return SqlHelper.ExecuteSql(PcHelper.GetDBName(DBName), strSql);
        }

        public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string addbtypeid = "";
            string addlogbtypeid = "";
            string addsignbtypeid = "";
            // When ifs is "1", a customer filter is added only if btypeid is empty, and then it
            // uses wholeChainsID unquoted. A non-empty btypeid with ifs "1" adds no filter at all.
            if (ifs == "1")
            {
                if (PcHelper.StrIsNullOrEmpty(btypeid))
                {
                    btypeid = PubConstant.wholeChainsID;
                    addbtypeid = string.Format(" and ({0}={1})", "a.BTypeID", btypeid);
                }
            }
            else
            {
                // When ifs is anything other than "1", a non-empty btypeid starts all three filter
                // fragments with the same quoted, escaped condition. These fragments go to the
                // customer, log and signing subqueries.
                if (!PcHelper.StrIsNullOrEmpty(btypeid))
                {
                    addbtypeid = string.Format(" and ({0}='{1}')", "a.BTypeID", SqlTextWithBackslash(btypeid));
                    addlogbtypeid = string.Format(" and ({0}='{1}')", "a.BTypeID", SqlTextWithBackslash(btypeid));
                    addsignbtypeid = string.Format(" and ({0}='{1}')", "a.BTypeID", SqlTextWithBackslash(btypeid));
                }
            }
            string btypebizalone = "";
            if (btypeid == "''")
            {
                btypebizalone = "";
            }
            else
            {
                btypebizalone = btypeid;
            }
            // The start and end times narrow only the log and signing aggregates, not the customer
            // set, so a customer with no activity in range still appears with zero counts.
            if (!PcHelper.StrIsNullOrEmpty(starttime))
            {
                addlogbtypeid = addlogbtypeid + "and (log.CreateTime>='" + SqlTextWithBackslash(starttime) + "')";
                addsignbtypeid = addsignbtypeid + "and (ifnull(sign.BillDate,0)>='" + SqlTextWithBackslash(starttime) + "')";
            }
            if (!PcHelper.StrIsNullOrEmpty(endtime))
            {
                addlogbtypeid = addlogbtypeid + "and (log.CreateTime<='" + SqlTextWithBackslash(endtime) + "')";
                addsignbtypeid = addsignbtypeid + "and (ifnull(sign.BillDate,0)<='" + SqlTextWithBackslash(endtime) + "')";
            }
            string addDate = string.Empty;
            // chk1 and chk2 must be exactly "true" to switch to the range comparisons. Any other
            // value, including null, produces an equality test against the customer's SYSDate.
            if (chk1 == "true")
            {
                addDate = addDate + " and (tc.SYSDate >= log.FirstPosDate) ";
            }
            else
            {
                addDate = addDate + " and (tc.SYSDate = log.FirstPosDate) ";
            }
            if (chk2 == "true")
            {
                addDate = addDate + " and (tc.SYSDate > tc.FirstOrderDate) ";
            }
            else
            {
                addDate = addDate + " and (tc.SYSDate = tc.FirstOrderDate) ";
            }
            strSql.Append("Select tc.CusID ");
            strSql.Append(" ,tc.Name ");
            strSql.Append(" ,tc.Number ");
            strSql.Append(" ,tc.Mobile ");
            strSql.Append(" ,tc.BTypeName ");
            // The ifnull defaults turn a missing left-join match into 0, so customers without log,
            // signing or order rows still show numeric zeros.
            strSql.Append(" ,ifnull(log.FirstPosDate,0) as FirstPosDate ");
            strSql.Append(" ,concat(sales.Number,'-',sales.Name) AS SaleEmploy ");
            strSql.Append(" ,concat(tb.Number,'-',tb.Name) AS TuiJianEmploy ");
            // LatestBillDate is cast to char, so the column comes back as text rather than a date.
            strSql.Append(" ,cast(ifnull(order_bill.LatestBillDate,0) as char) as LatestBillDate ");
            strSql.Append(" ,ifnull(log.WxShareCount,0) as WxShareCount ");
            strSql.Append(" ,ifnull(log.OwlNum,0) as OwlNum ");
            strSql.Append(" ,ifnull(log.CallTimeCount,0) as CallTimeCount ");
            strSql.Append(" ,ifnull(sign.BrandShareCount,0) as BrandShareCount ");
            strSql.Append(" ,ifnull(sign.RewardCount,0) as RewardCount ");
            strSql.Append(" ,ifnull(sign.ManualFixCount,0) as ManualFixCount ");
            strSql.Append(" ,ifnull(sign.CallTimeCount,0) as CallTimeCount ");
            strSql.Append(" ,ifnull(sign.RechargeAmount,0) as RechargeAmount ");
            strSql.Append(" FROM ");
            strSql.Append(" ( ");
            strSql.Append(" Select ");
            strSql.Append(" cs.ID as CusID ");
            strSql.Append(" ,cs.Name as Name ");
            strSql.Append(" ,cs.Number as Number ");
            strSql.Append(" ,cs.Mobile as Mobile ");
            strSql.Append(" ,cs.BTypeName ");
            strSql.Append(" ,cs.BTypeID ");
            strSql.Append(" ,cs.ETypeBillofficer ");
            strSql.Append(" ,cs.sysdate ");
            strSql.Append(" ,cs.CreateTime ");
            strSql.Append(" ,ifnull(cs.FirstOrderDate,0) as FirstOrderDate ");
            strSql.Append(" From vcustomer cs where cs.ID>0 ");
            strSql.Append(addbtypeid);
            strSql.Append(" ) AS tc ");
            strSql.Append(" left join ");
            strSql.Append(" ( ");
            strSql.Append(" Select ");
            strSql.Append(" log.CreateUser ");
            // The log subquery groups by CreateUser, which is joined to the customer ID. It yields
            // the earliest CreateTime plus one count for each of the three Type literals.
            strSql.Append(" ,ifnull(min(log.CreateTime),0) as FirstPosDate ");
            strSql.Append(" ,sum(if(log.Type='分享',1,0)) as WxShareCount ");
            strSql.Append(" ,sum(if(log.Type='猫头鹰',1,0)) as OwlNum ");
            strSql.Append(" ,sum(if(log.Type='来电',1,0)) as CallTimeCount ");
            strSql.Append(" From tbLogRecord as log ");
            strSql.Append(" where log.ID>0 ");
            strSql.Append(addlogbtypeid);
            strSql.Append(" group by log.CreateUser ");
            strSql.Append(" ) as log on log.CreateUser=tc.CusID ");
            strSql.Append(" left join ");
            strSql.Append(" ( ");
            strSql.Append(" Select ");
            strSql.Append(" sign.CusID ");
            strSql.Append(" ,sum(if(sign.State=0,1,0)) as BrandShareCount ");
            strSql.Append(" ,sum(if(sign.State=1,1,0)) as RewardCount ");
            strSql.Append(" ,sum(if(sign.Flog=1,1,0)) as ManualFixCount ");
            // Each signing row with a linked bill counts once. The amount sum only takes bills of
            // rows whose Flog is 0.
            strSql.Append(" ,sum(if(ifnull(bill.ID,0)>0,1,0)) as CallTimeCount ");
            strSql.Append(" ,sum(if(sign.Flog=0,ifnull(bill.Amount,0),0)) as RechargeAmount ");
            strSql.Append(" From tbSigningimage as sign ");
            // Bills are matched by SourceTable and SourceBillID, so only bills raised from a
            // signing row are aggregated.
            strSql.Append(" left join tbbill as bill on bill.SourceTable='tbSigningimage' and bill.SourceBillID=sign.ID ");
            strSql.Append(" left join vcustomer as cs on cs.ID=sign.CusID ");
            strSql.Append(" where sign.ID>0 ");
            strSql.Append(addsignbtypeid);
            strSql.Append(" group by sign.CusID ");
            strSql.Append(" ) as sign on sign.CusID=tc.CusID ");
            strSql.Append(" left join ( ");
            // The latest order date is taken per BTypeID and CusID pair, so it only joins when the
            // order's BTypeID matches the customer's.
            strSql.Append(" Select bill.BTypeID,bill.CusID,max(bill.BillDate) as LatestBillDate ");
            strSql.Append(" From vOrder as bill where bill.ID>0 ");
            strSql.Append(" group by bill.BTypeID,bill.CusID ");
            strSql.Append(" ) as order_bill on order_bill.BTypeID=tc.BTypeID and order_bill.CusID=tc.CusID ");
            strSql.Append(" left join vEmployee as sales on sales.ID=tc.ETypeBillofficer ");
            strSql.Append(" left join tbCustomer as td on td.CusID=tc.CusID ");
            strSql.Append(" left join vEmployee as tb on tb.ID=td.ETypeIaof ");
            strSql.Append(" where tc.ID>0 ");
            strSql.Append(addDate);

            // Only the first result table is returned.
            return SqlHelper.ExecuteDataset(PcHelper.GetDBName(DBName), strSql.ToString()).Tables[0];
        }

        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into  ");
            // The target is the staffcare table under the PubConstant.Wemeibasic prefix. The name
            // argument is stored in remind.
            strSql.Append(PubConstant.Wemeibasic + "staffcare ");
            strSql.Append(" ( ");
            strSql.Append(" billid,etypeid,remind,planningdate,introduce,sysdate ");
            strSql.Append(" ) ");
            strSql.Append(" values ");
            strSql.Append(" ( ");
            strSql.Append("'" + SqlTextWithBackslash(billid) + "',");
            strSql.Append("'" + SqlTextWithBackslash(etypeid) + "',");
            strSql.Append("'" + SqlTextWithBackslash(name) + "',");
            // The same date value is written to both planningdate and introduce.
            strSql.Append("'" + SqlTextWithBackslash(date) + "',");
            strSql.Append("'" + SqlTextWithBackslash(date) + "',");
            // sysdate is the server's local time at minute precision, for example 2024-03-05
            // 14:07.
            strSql.Append("'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "'");
            strSql.Append(")");

            // The int returned is whatever SqlHelper.ExecuteSql reports for the insert.
            return SqlHelper.ExecuteSql(PcHelper.GetDBName(DBName),strSql.ToString());
        }

        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  ");
            strSql.Append(PubConstant.Wemeibasic + "staffcare ");
            strSql.Append("set");
            // billid is not changed here; it only selects the rows. Every staffcare row whose
            // BillID matches gets the same etypeid, remind and both date columns.
            strSql.Append(" etypeid=" + "'" + SqlTextWithBackslash(etypeid) + "',");
            strSql.Append(" remind=" + "'" + SqlTextWithBackslash(name) + "',");
            strSql.Append(" planningdate=" + "'" + SqlTextWithBackslash(date) + "',");
            strSql.Append(" introduce=" + "'" + SqlTextWithBackslash(date) + "'");
            strSql.Append("");
            strSql.Append(" where BillID = '" + SqlTextWithBackslash(billid) + "'");
            return SqlHelper.ExecuteSql(PcHelper.GetDBName(DBName),strSql.ToString());
        }

        /// <summary>
        /// Rows from the prefixed talkbill table are matched on both billid and finduser, with
        /// customerid compared against finduser, and all columns are returned.
        /// </summary>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from ");
            strSql.Append(PubConstant.Wemeibasic + "talkbill ");
            strSql.Append(" where billid=");
            strSql.Append("'" + SqlTextWithBackslash(billid) + "'");
            strSql.Append(" and finduser=");
            strSql.Append("'" + SqlTextWithBackslash(customerid) + "'");
            strSql.Append("");
            return SqlHelper.ExecuteDataset(PcHelper.GetDBName(DBName), strSql.ToString()).Tables[0];
        }

        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {
            string strcmd = "select count(*) from tbbtypelode ";
            // The total row count is written to the ref parameter before the page query runs, so
            // it counts the whole table regardless of paging.
            count = PcHelper.StrToInt(SqlHelper.ExecuteSclar(PcHelper.GetDBName(DBName), strcmd));
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select * from tbbtypelode ");
            // Ordering by ID keeps the LIMIT/OFFSET window stable between calls.
            strSql.Append(" order by ID ");
            strSql.Append(" limit " + pagesize + " ");
            // page is used directly as the number of rows to skip. For example, page 20 with
            // pagesize 10 returns the 21st to 30th rows by ID.
            strSql.Append(" offset " + page + " ");
            return SqlHelper.ExecuteDataset(PcHelper.GetDBName(DBName), strSql.ToString()).Tables[0];
        }

        public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The match is on both LodeName and ETypeID, so the same name under a different
            // ETypeID is not counted.
            strSql.Append("Select * from tbbtypelode where LodeName='" + SqlTextWithBackslash(lodeName) + "' and ETypeID='" + SqlTextWithBackslash(etypeid) + "'");

            string a = strSql.ToString();

            // This returns the number of matching rows, where 0 means no lode with that name
            // exists for that employee. It loads the full rows to count them.
            return SqlHelper.ExecuteDataset(PcHelper.GetDBName(DBName), a).Tables[0].Rows.Count;
        }
    }
}
