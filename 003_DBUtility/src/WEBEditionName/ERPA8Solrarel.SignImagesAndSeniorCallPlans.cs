/*
 * Builds SQL text by string concatenation and runs it through SqlHelper for one named database per
 * call. It covers customer deletion, a per-customer sign-in statistics report, senior call plan
 * insert and update, and crm_Text paging and lookup. Every caller-supplied string goes through Esc
 * before it is embedded in a quoted literal. No method keeps state between calls.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Model;
using Newtonsoft.Json;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. A null input returns null.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Removes every crm_customer row whose number matches, and returns the result of
        /// ExecuteSql.
        /// </summary>
        public override int DeleteCollectionInfo(string nub, string DBName)
        {
            string sql = "DELETE FROM crm_customer WHERE number = '{0}'".Fmt(Esc(nub));
            return SqlHelper.ExecuteSql(DBName, sql);
        }

        /// <summary>
        /// Returns one row per customer with its check-in count, workday count, chk1/chk2 flags and
        /// a combined sign count. btypeid is inserted as raw SQL text, either a condition or an
        /// "and (...)" employee filter, so it is not escaped.
        /// </summary>
        public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            DataTable dt = new DataTable();
            //加载客户表头信息
            StringBuilder strSql = new StringBuilder();
            string where = "";
            string where1 = "";
            string where2 = "";
            // When ifs is "0" and btypeid is empty, btypeid becomes "1=1", so emp and every "where
            // {3}" read "where 1=1". When ifs is "0" and btypeid is non-empty, where, where1 and
            // where2 stay empty apart from the date filters.
            if (ifs == "0")
            {
                if (string.IsNullOrEmpty(btypeid))
                {
                    btypeid = "1=1";
                    where = " left join crm_tasks_d_t on crm_tasks_d_t.FCustomerID=crm_customer.itemid where {0}".Fmt(btypeid);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(btypeid))
                {
                    where = " left join crm_customer2emp on crm_customer.itemid=crm_customer2emp.customerid {0}  ".Fmt(btypeid);
                    where1 = " left join crm_tasks_d_t on crm_tasks_d_t.FCustomerID=crm_customer.itemid left join crm_customer2emp on crm_customer.itemid=crm_customer2emp.customerid {0} ".Fmt(btypeid);
                    where2 = " left join crm_customer2emp on crm_customer.itemid=crm_customer2emp.customerid {0} ".Fmt(btypeid);
                }
            }
            string emp = "";
            // An employee filter with an empty IN list becomes an empty emp. Any other btypeid,
            // including "1=1", is used as emp.
            if (Equals(btypeid, "and (crm_customer2emp.employeeid in()) "))
            {
                emp = "";
            }
            else
            {
                emp = btypeid;
            }
           
            // Both bounds are compared as text appended to the join fragments. The end date gets "
            // 23:59:59" so that whole day is included; for example, 2020-05-31 becomes 2020-05-31
            // 23:59:59.
            if (!string.IsNullOrEmpty(starttime))
            {
                where1 += string.Format(" and crm_tasks_d_t.FCHECKINTIME>='{0}' ", Esc(starttime));
                where2 += string.Format(" and crm_sign_head.billdate>='{0}' ", Esc(starttime));
            }
            if (!string.IsNullOrEmpty(endtime))
            {
                where1 += string.Format(" and crm_tasks_d_t.FCHECKINTIME<='{0} 23:59:59' ", Esc(endtime));
                where2 += string.Format(" and crm_sign_head.billdate<='{0} 23:59:59' ", Esc(endtime));
            }
            string case1 = string.Empty;
            // Only the exact string "true" yields 1; "True", null or anything else yields 0. These
            // values come back as constant columns and are not used as filters.
            if (Equals(chk1, "true"))
            {
                case1 = case1 + ",1 as chk1";
            }
            else
            {
                case1 = case1 + ",0 as chk1";
            }
            if (Equals(chk2, "true"))
            {
                case1 = case1 + ",1 as chk2";
            }
            else
            {
                case1 = case1 + ",0 as chk2";
            }

            // Placeholders {0} to {3} receive where1, where2, where and emp, in that order. span
            // counts a customer's check-ins, counting one per opponent per day; style 23 reduces
            // FCHECKINTIME to its date. signcount5 adds four counts of crm_sign_head rows that
            // have a non-empty checkaddr, workaddr, uiaddr or plusaddr, each grouped by customer,
            // address and day. isnull turns customers with no rows into 0.
            strSql.Append(" select crm_customer.Itemid,crm_customer.CUSTOMERKIND," +
                          "  span as SignCheckCount, isnull(workday,0) as workday ,FCHECKINTIME " +
                          "  " + case1 +
                          " from crm_customer  " +
                          "  left join (select itemid, count(OPPONENTNAME) as span, dbo.uf_crm_GetDateCount('2018-10-01', getdate(), '0') as workday " +
                          "   from  (" +
                          "       select crm_customer.Itemid, " +
                          "       crm_tasks_d_t.OPPONENTNAME,convert(varchar(17), crm_tasks_d_t.FCHECKINTIME, 23) as FCHECKINTIME " +
                          "       from crm_customer   " +
                          "		  {0} " +
                          "       group by crm_customer.Itemid, crm_tasks_d_t.OPPONENTNAME,convert(varchar(17), crm_tasks_d_t.FCHECKINTIME, 23) " +
                          "      )as head group by itemid ,workday) as sign on crm_customer.itemid=sign.itemid" +
                          "  left join(SELECT crm_customer.Itemid, isnull(signcount,0.0) + isnull(signcount2,0.0) + isnull(signcount3,0.0) + isnull(signcount4,0.0) signcount5 " +
                          "  from  crm_customer " +
                          "  left join (SELECT crm_customer.itemid, count(crm_sign_head.checkaddr) AS signcount " +
                          "  from crm_customer " +
                          "  left join  (select customerid,checkaddr,billdate from crm_sign_head {1} and isnull(checkaddr,'')<>'' group by customerid,checkaddr,convert(varchar(17),billdate,23)) as crm_sign_head" +
                          "  on crm_customer.Itemid = crm_sign_head.CUSTOMERID" +
                          "  where {3}      " +
                          "  GROUP BY crm_customer.itemid) as crm_customer1" +
                          "  on crm_customer.Itemid = crm_customer1.itemid" +
                          "  left join (SELECT crm_customer.itemid, count(crm_sign_head.workaddr) AS signcount2" +
                          "  from  crm_customer" +
                          "  left join  (select customerid,workaddr,billdate from crm_sign_head {1} and isnull(workaddr,'')<>'' group by customerid,workaddr,convert(varchar(17),billdate,23)) as crm_sign_head on crm_customer.Itemid = crm_sign_head.CUSTOMERID" +
                          "  where {3}     " +
                          "  GROUP BY crm_customer.itemid) as crm_customer2" +
                          "  on crm_customer.Itemid = crm_customer2.itemid" +
                          "  left join  (SELECT crm_customer.itemid, count(crm_sign_head.uiaddr) AS signcount3" +
                          "  from crm_customer" +
                          "  left join  (select customerid,uiaddr,billdate from crm_sign_head {1} and isnull(uiaddr,'')<>'' group by customerid,uiaddr,convert(varchar(17), billdate, 23)) as crm_sign_head" +
                          "  on crm_customer.Itemid = crm_sign_head.CUSTOMERID" +
                          "  where {3}     " +
                          "  GROUP BY crm_customer.itemid) as crm_customer3" +
                          "  on crm_customer.Itemid = crm_customer3.itemid" +
                          "  left join  (SELECT crm_customer.itemid, count(crm_sign_head.plusaddr) AS signcount4" +
                          "   from  crm_customer" +
                          "   left join  (select customerid,plusaddr,billdate from crm_sign_head {1} and isnull(plusaddr,'')<>'' group by customerid,plusaddr,convert(varchar(17),billdate,23)) as crm_sign_head" +
                          "    on crm_customer.Itemid = crm_sign_head.CUSTOMERID" +
                          "   where {3}     " +
                          "   GROUP BY crm_customer.itemid) as crm_customer4" +
                          "  on crm_customer.Itemid = crm_customer4.itemid) as crm_customer5 on crm_customer5.itemid=crm_customer.itemid {2} ".Fmt(where1, where2, where, emp));
            return SqlHelper.GetDataTable(DBName, strSql.ToString());
        }

        /// <summary>
        /// Stores date as both ownerworkertime and lastcontacttime. createtime is taken from the
        /// local clock when the call runs.
        /// </summary>
        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into crm_seniorcallplanning(billid,nextcontact,ownerworker,ownerworkertime,lastcontacttime,createtime) values('");
            strSql.Append(Esc(billid));
            strSql.Append("','");
            strSql.Append(Esc(etypeid));
            strSql.Append("','");
            strSql.Append(Esc(name));
            strSql.Append("','");
            strSql.Append(Esc(date));
            strSql.Append("','");
            strSql.Append(Esc(date));
            strSql.Append("','");
            strSql.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            strSql.Append("')");
            return SqlHelper.ExecuteSql(DBName, strSql.ToString());
        }

        /// <summary>
        /// Changes every row with the given billid and leaves createtime as inserted. If no row
        /// matches, nothing is written.
        /// </summary>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update crm_seniorcallplanning set  nextcontact='" + Esc(etypeid) + "',ownerworker='" + Esc(name));
            strSql.Append("',ownerworkertime='" + Esc(date) + "',lastcontacttime='" + Esc(date) + "' ");
            strSql.Append(" where billid='" + Esc(billid) + "'");
            return SqlHelper.ExecuteSql(DBName, strSql.ToString());
        }

        /// <summary>
        /// The first column repeats billid as a literal. isactived is '1' when a
        /// crm_seniorcallplanning_d row has billid equal to the customerid argument and customerid
        /// equal to the customer's Itemid. "limit 0,5" caps the result at five customers.
        /// </summary>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select '" + Esc(billid) + "',Itemid,OfficeBranch,classify,CustomerName,CustomerKind,number,if(e.customerid is null,'0','1') isactived,Manager,potential as cuspotential from crm_customer m left join crm_seniorcallplanning_d e ON billid = '" + Esc(customerid) + "' and m.Itemid = e.customerid limit 0,5 ");
            return SqlHelper.GetDataTable(DBName, strSql.ToString());
        }

        /// <summary>
        /// count is filled with the total number of crm_Text rows before any paging, so callers can
        /// size their pager.
        /// </summary>
        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {
            string sql = "SELECT COUNT(*) FROM crm_Text";
            count = (int)SqlHelper.GetSingle(Convert.ToString(DBName), sql);
            //加载客户表头信息
            StringBuilder strSql = new StringBuilder();
            // page is used directly as the row offset, not as a page number. For example, page 20
            // with pagesize 10 returns rows 21 to 30 in auditstatus-descending order.
            strSql.Append("select itemid,content,logincount1,optionpaname from crm_Text  order by auditstatus desc  limit {0},{1} ".Fmt(page, pagesize));
            return SqlHelper.GetDataTable(DBName, strSql.ToString());
        }

        public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
        {
            // The content comparison ignores case because both sides go through upper. Content
            // type and audit status are fixed literals; lodeName and etypeid come from the caller.
            // The method returns the number of matching rows, so 0 means no such entry exists.
            string sql = "select content from crm_Text where upper(content)=upper('{0}') and contenttype = '{1}' and auditstatus = '{2}' and etypeid = '{3}' ".Fmt(Esc(lodeName), "文本回退原因", "0", Esc(etypeid));
            return SqlHelper.GetDataTable(DBName, sql).Rows.Count;
        }
    }
}
