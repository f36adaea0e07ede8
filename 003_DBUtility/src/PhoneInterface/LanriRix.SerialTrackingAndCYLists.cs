/*
 * Serves phone-side lookups for one backend by building SQL text and running it through ZSQLHelper
 * on the connector that DbUtils.GetDbConnector returns for the named database, giving back a new
 * DataTable per call. The queries read stock rows (goodsstocks), bill lines (billdata, billdata2),
 * products (szptype) and clients (clientinfo), and product rows count only while their
 * checkendflag is 0. Caller values are escaped with EscapeSql and spliced into the text, except in
 * IsNoApproved, which passes ZDbParameter values to a stored procedure. Some query text and
 * defaults come from BaseCommon.GetGID. Several overrides run no query and either throw
 * CustomException or return a constant, so callers must be ready for that exception. The methods
 * share no fields.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using DBUtility;
using Model;
using System.Security.Cryptography;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        

        /// <summary>
        /// Finds stock by exact serial and returns at most one row, because of limit 1, even if the
        /// serial repeats. The row carries product code, name, barcode and unit, the seller code
        /// from the stypeid client and the name of the btypeid client.
        /// </summary>
        public override DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
        {

            DataTable dt = new DataTable();

            // The left join to szptype still drops rows with no matching product, because the
            // where test on p.checkendflag is not true when the product columns are NULL.
            string sql = @"select g.fullname ,s.encode as salercode,p.typecode as ptypecode,p.name as ptypename, p.barcode,p.unitid as unit,b.name as stypename,
  g.serial,g.state,g.wsock_,g.rsock_ from goodsstocks g
  left outer join szptype p on g.ptypeid=p.typeid
  left outer join clientinfo s on g.stypeid=s.typeid
  left outer join clientinfo b on g.btypeid=b.typeid  
  where  g.serial='" + EscapeSql(PTypeSerial) + "'  and p.checkendflag =0 limit 1";

            return ZSQLHelper.ExecuteDataTable(DbUtils.GetDbConnector(DbName), sql, dt);
        }


        public override DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
        {

            // The first column joins the serial, a fixed label and the remaining quantity rounded
            // to two places. For example, wsock_ 5 and rsock_ 1.25 show the serial, the label and
            // 3.75. Serial is matched with LIKE, so the caller supplies any wildcards. Rows need
            // more than 0.001 left in hgramsock minus rgramsock. Grouping by warehouse and serial
            // folds repeated serials into one row, and output stops at 20 rows in product-code
            // order.
            string sql = "select g.serial ||'戋重:' ||round(g.wsock_ - g.rsock_,2) as serial,g.serial as autoid,g.wsock_ - g.rsock_,1 from goodsstocks g"
                           + " left join szptype p on g.ptypeid = p.typeid "
                           + " where p.checkendflag =0"
                           + " and hgramsock-rgramsock>0.001 "
                           + " and serial like '" + EscapeSql(Serial) + "' and ktypeid ='" + EscapeSql(KtypeId) + "' group by ktypeid,serial  order by typecode limit 20";



            DataTable dt = new DataTable();
            return ZSQLHelper.ExecuteDataTable(DbUtils.GetDbConnector(DbName), sql, dt);

        }



        /// <summary>
        /// Builds one UNION ALL query over bill lines, one branch per movement kind. Each branch
        /// labels its rows with a fixed client_name text and a type number from 1 to 5. sb1ss and
        /// tab1ss hold optional filter fragments that are spliced into only some branches.
        /// </summary>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {

            StringBuilder sb = new StringBuilder();


            DataTable dt = new DataTable();

            string sb1ss = "";
            string tab1ss = "";

            // A blank PTypeID leaves both fragments empty, so no product filter is applied.
            if (PTypeID.Trim() != "")
            {
                try
                {

                    string ss = PTypeID;

                    char[] ts = new char[] { '|'};

                    // Exactly one '|' splits into two parts. "A|B" gives 2, so the filters compare
                    // typecode with the whole text and look up its product through a goodsstocks
                    // serial. No bar, or two or more bars, filters on typecode and on product name
                    // instead.
                    if (ss.Split(ts).Length == 2)
                    {

                        sb1ss = "and t.typecode='" + EscapeSql(PTypeID) + "' ";
                        tab1ss = "and b.ptypeid in (select ptypeid from goodsstocks where serial = '" + EscapeSql(PTypeID) + "') ";
                    }
                    else
                    {

                        sb1ss = "and (t.typecode='" + EscapeSql(PTypeID) + "' ) ";
                        tab1ss = "and (t.name='" + EscapeSql(PTypeID) + "' ) ";

                    }

                    // This holds only when PTypeID has a '|'. The two-character sequences "/n",
                    // "/r" and "/t" inside the fragments then become real newline, carriage-return
                    // and tab characters.
                    if (sb1ss.Contains('|'))
                    {

                        sb1ss = sb1ss.Replace("/n", "\n").Replace("/r", "\r").Replace("/t", "\t");

                        tab1ss = tab1ss.Replace("/n", "\n").Replace("/r", "\r").Replace("/t", "\t");
                    }


                }
                catch
                {
                    // If building the fragments throws, the same typecode and serial filters as
                    // the two-part case are used.
                    sb1ss = "and t.typecode='" + EscapeSql(PTypeID) + "' ";
                    tab1ss = "and b.ptypeid in (select ptypeid from goodsstocks where serial = '" + EscapeSql(PTypeID) + "') ";
                }
            }




            // The client filter is added to sb1ss, so it reaches only the branches that splice in
            // sb1ss.
            if (BTypeID.Trim() != "")
            {

                sb1ss += " and b.btypeid in (select typeid from clientinfo where encode='" + EscapeSql(BTypeID) + "') ";

            }

            sb = new StringBuilder();
            // The first branch groups lines by client and pay date and reports credit left as
            // allowcredit minus locksum. Lines whose btypeid is '0' are excluded. BTypeID is
            // matched here with LIKE '%…%' against ifnull(encode, ''), so a blank BTypeID matches
            // every line in this branch.
            sb.Append(@"select * from (    select b.encode as client_id  ,sum(b.wsock_+b.rsock_) as sum_amount,	 ifnull((c2.name),'0')	as client_name,c2.name,c2.allowcredit-c2.locksum as blance,c2.allowcredit,	 ifnull(b.paydate||b.paytime,'-') as paydate ,  sum(b.price) as sum_price,max(b.price) as order_price,max(b.price) as price,2	 as type  from billdata b  	 left join clientinfo c2 on b.btypeid = c2.typeid     left join szptype t on (b.ptypeid = t.typeid)	 	 where  t.checkendflag = 0	 	 and b.btypeid <> '0' and ifnull(c2.encode,'') like '%" + EscapeSql(BTypeID) + "%'");
            sb.Append(@"  group by b.btypeid, b.paydate union all  
 select  b.encode as client_id, SUM(b.wsock_+b.rsock_) as sum_amount,	 '调出' as client_name,  null,null,null,null as paydate,0 as sum_price,max(b.price) as order_price,max(b.price) as price,  1 as type  from billdata b,szptype t  	 where   b.PTypeID = t.typeid "
                +" and t.checkendflag=0");
            sb.Append("  and wsock_>0	 and etypeid <> btypeid"
                +" group by b.encode	  union all  select b.encode as client_id, SUM( b.wsock_+b.rsock_) as sum_amount,  '调仓' as client_name,null,null,null,null as paydate,0 as sum_price,max(b.price) as order_price,max(b.price) as price,  1 as type  from billdata b,szptype t  	 where   b.PTypeID = t.typeid "
                +" and t.checkendflag=0");
            sb.Append("     and wsock_>0	 and etypeid = btypeid	 and billtypeid <>9	 group by b.etypeid	  union all  select b.encode as client_id, SUM( b.wsock_+b.rsock_) as sum_amount,	 '领用' as client_name,null,null,null,null as paydate,0 as sum_price,max(b.price) as order_price,max(b.price) as price,	 2 as type  from billdata b,szptype t  	 where   b.PTypeID = t.typeid 	");
            sb.Append("   and t.checkendflag=0");
            sb.Append("   and billtypeid =9 and wsock_>0	 	 group by b.etypeid	  union all  select  b.encode as client_id, SUM(b.wsock_+b.rsock_) as sum_amount,	 	 '采购' as client_name,null,null,null,null as paydate,0 as sum_price,max(b.price) as order_price,max(b.price) as price,	 3 as type  from billdata b,szptype t  	 where   b.PTypeID = t.typeid "
                +"   and t.checkendflag=0	 ");
            // tab1ss is spliced only into the branch for billtypeid 7.
            sb.Append(" " + tab1ss + " and billtypeid = 7	 and wsock_>0	 	 group by b.encode	  union all  select b.encode as client_id, SUM(b.wsock_)+SUM(b.rsock_) as sum_amount,	 '购进退货' as client_name,null,null,null,null as paydate,0 as sum_price,max(b.price) as order_price,max(b.price) as price,	 3 as type  from billdata b,szptype t  	 where   b.PTypeID = t.typeid ");
            sb.Append(" and t.checkendflag=0");
            // Retail branches (billtypeid 3, 4, 20 and 21, all with btypeid '0') left-join
            // saleorderdata by display id and product. They take price_ as sum_price, or 0 when no
            // order row matches.
            sb.Append(" and billtypeid in (16,17,18) and wsock_ < 0	 	 group by b.encode   union all 	 select b.encode as client_id,  SUM(b.wsock_+b.rsock_) as sum_amount,	  '零售' as client_name,null,null,null,null as end_date,case when s.price_ is not null then s.price_ else 0 end as sum_price,	 max(b.price) as order_price,max(b.price) as price,4 as type from billdata b left join saleorderdata s	 on s.displayid = b.encode and s.ptypeid = b.ptypeid left join szptype t 	 on b.ptypeid = t.typeid 	 where  t.checkendflag = 0 and billtypeid = 3 and b.btypeid = '0' and b.wsock_+b.rsock_ <> 0");
            sb.Append(@"  group by b.encode	 	 union all 	 select b.encode as client_id, SUM(b.rsock_) as sum_amount,	 '线上零售' as client_name,null,null,null,null as end_date,case when s.price_ is not null then s.price_ else 0 end as sum_price,	 max(b.price) as order_price,max(b.price) as price,4 as type from billdata b left join saleorderdata s	 on s.displayid = b.encode and s.ptypeid = b.ptypeid left join szptype t 	 on b.ptypeid = t.typeid    where   t.checkendflag = 0 and b.billtypeid = 20 and b.btypeid = '0'");
            sb.Append(" " + sb1ss + @"   group by b.encode   	  union all   select b.encode as client_id,   SUM(b.wsock_+b.rsock_) as sum_amount,	  '零售退货' as client_name,null,null,null,null,case when s.price_ is not null then s.price_ else 0 end as sum_price,	 max(b.price) as order_price,max(b.price) as price,5 as type from billdata b left join saleorderdata s	 on s.displayid = b.encode and s.ptypeid = b.ptypeid left join szptype t	 on b.ptypeid = t.typeid  where    t.checkendflag = 0	 and billtypeid = 4 and b.btypeid = '0'");
            sb.Append(" and b.wsock_+b.rsock_ <> 0 ");
            sb.Append(@" group by b.encode");
            sb.Append(@"  union all select b.encode as client_id, SUM(b.wsock_+b.rsock_) as sum_amount,	 '线上零售退货' as client_name,null,null,null,null ,case when s.price_ is not null then  s.price_ else 0 end as sum_price,	 max(b.price) as order_price,max(b.price) as price,5 as type from billdata b left join saleorderdata s	 on s.displayid = b.encode and s.ptypeid = b.ptypeid left join szptype t	 on b.ptypeid = t.typeid   where   t.checkendflag = 0	 and b.billtypeid = 21 and b.btypeid = '0'  ");
            sb.Append(" " + sb1ss + @" group by b.encode      union all  select b.encode as client_id, SUM(b.rsock_) as sum_amount,'其他入库' as client_name,null,null,null,null as end_date,0 as sum_price,	 max(b.price) as order_price,max(b.price) as price,  1 as type  from billdata b,szptype t  	 where   b.PTypeID = t.typeid  ");
            sb.Append(" and t.checkendflag=0");
            sb.Append(@" and billtypeid=1 and rsock_>0  and etypeid <> btypeid	 group by b.encode	  union all  select b.encode as client_id,  SUM( b.wsock_) as sum_amount,	 '其他出库' as client_name,null,null,null,null,0 as sum_price,			max(b.price) as order_price,max(b.price) as price,  2 as type  from billdata b,szptype t  	 where   b.PTypeID = t.typeid  ");
            sb.Append(" and t.checkendflag=0");
            sb.Append(" " + sb1ss + "   and billtypeid =2 and wsock_>0  and etypeid <> btypeid	 group by b.encode	  union all  select b.encode as client_id,  SUM( b.wsock_+b.rsock_) as sum_amount,	 '盘点初始化' as client_name,null,null,null,null,0 as sum_price,	 max(b.price) as order_price,max(b.price) as price,	  1 as type  from billdata b,szptype t  	 where   b.PTypeID = t.typeid  ");
            // The stock-count branches read billdata2 and use ifnull so that a NULL quantity
            // counts as 0 in the sum.
            sb.Append(" and t.checkendflag=0	 and b.btypeid = 0	 and billtypeid =0	 and wsock_+rsock_ <> 0	 group by b.encode	  union all  select b.encode as client_id,  SUM( ifnull(b.wsock_,0)+ifnull(b.rsock_,0)) as sum_amount,	 '盘点盈' as client_name,null,null,null,null,0 as sum_price,	 max(b.price) as order_price,max(b.price) as price,	 1 as type  from billdata2 b,szptype t  	 where   b.PTypeID = t.typeid  ");
            sb.Append(" and t.checkendflag=0	 and b.btypeid = 0	 and billtypeid =0	 and etypeid <> btypeid   and wsock_+rsock_ <> 0	 group by b.encode	  union all  select b.encode as client_id,  SUM( ifnull(b.wsock_,0)+ifnull(b.rsock_,0)) as sum_amount,	 '盘点亏' as client_name,null,null,null,null,0 as sum_price,	 max(b.price) as order_price,max(b.price) as price,	 2 as type  from billdata2 b,szptype t  	 where   b.PTypeID = t.typeid  ");
            // This branch pairs billtypeid 3 lines that have a non-zero price and a negative
            // wsock_ with their sale orders by bill and product.
            sb.Append(" and t.checkendflag=0	 and b.btypeid = 0	 and billtypeid =0	 and etypeid <> btypeid	 and wsock_+rsock_ <> 0	 group by b.encode	  union all  select  b.encode as client_id, SUM(b.wsock_+b.rsock_) as sum_amount,	 	 '取消销售' as client_name,null,null,null,null as end_date,case when so.price_ is not null then so.price_ else 0 end as sum_price,	 max(b.price) as order_price,max(b.price) as price,  2 as type  from billdata b left join clientinfo c on b.btypeid = c.typeid,saleorderdata so,szptype t  	 where   b.billid = so.billid and b.ptypeid = so.ptypeid and b.ptypeid = t.typeid ");
            sb.Append(" and t.checkendflag=0	 and b.billtypeid = 3	 and b.price <> 0	 and b.wsock_ < 0 ");
            // The billtypeid 11 branch takes the price from historyata1 when a row matches and
            // falls back to the line's own price otherwise.
            sb.Append(" " + sb1ss + @"   group by b.encode   	  union all   select b.encode as client_id,  SUM(b.wsock_) as sum_amount,	  '借入' as client_name,null,null,null,b.paydate||'T'||b.paytime as end_date,	 case when h.price_ is null then b.price else h.price_ end as sum_price,	 max(b.price) as order_price,max(b.price) as price,	 1 as type from billdata b left join szptype t on b.ptypeid = t.typeid	 left join clientinfo c on b.btypeid = c.typeid 	 left join historyata1 h on (h.typeid = b.typeid and h.billid = b.billid  and  h.ptypeid = b.ptypeid)  where    t.checkendflag = 0	 and billtypeid = 11");
            sb.Append("  group by b.encode ");
            // Wrapping the union lets one ORDER BY sort all branches. Result column names come
            // from the first branch, so later aliases such as end_date do not rename anything.
            sb.Append(") tab order by name,paydate desc,client_id        ");


            return ZSQLHelper.ExecuteDataTable(DbUtils.GetDbConnector(DbName), sb.ToString(), dt);

        }




        /// <summary>
        /// Calls the IXLEVAN_ZD_ETypeAudit procedure. Only OperatorId, AudState and BillCode go
        /// into it; state, bill type and remark are fixed values.
        /// </summary>
        public override DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            DataTable dt = new DataTable();




            // This literal, the same one sent as pi_REMARK, is turned into an empty string before
            // it is passed as the audit state.
            if (AudState == "请选择")
            {

                AudState = "";
            }





            IDataParameter[] ps = new IDataParameter[] { 
                new ZDbParameter("pi_STATE","1"),
                new ZDbParameter("pi_BILLTYPEID","0"),
                new ZDbParameter("pi_ETYPEID",OperatorId), 
                new ZDbParameter("pi_REMARK","请选择"),
                new ZDbParameter("pi_AUDSTATE",AudState),
                new ZDbParameter("pi_BILLID",BillCode),
            };


            dt = ZSQLHelper.RunProcedure(DbUtils.GetDbConnector(DbName), "IXLEVAN_ZD_ETypeAudit", ps, dt);
            return dt;

        }


        /// <summary>
        /// Runs no query; every call throws CustomException.
        /// </summary>
        public override DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid)
        {
            throw (new CustomException("暂无数据"));

        }

        /// <summary>
        /// Always reports true, without touching the database.
        /// </summary>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {

            return 1 == 1;

        }


        /// <summary>
        /// Returns a product image as Base64 text, or the GetGID("104") value when no image is
        /// found.
        /// </summary>
        public override string images(string DbName, string ptypeid)
        {

            string urlOrginal = "";



            // The select part of the query comes from GetGID("103"), and this code adds the
            // product filter to it.
            urlOrginal = BaseCommon.GetGID("103") + " where checkendflag=0 and typeid='" + EscapeSql(ptypeid) + "'";




            DataTable dt = new DataTable();

            // Any query exception is swallowed, which leaves dt empty so the default value is
            // returned.
            try
            {
                DataTable dts = ZSQLHelper.ExecuteDataTable(DbUtils.GetDbConnector(DbName), urlOrginal, dt);
            }
            catch (Exception)
            {

            }





            // The code reads dt rather than the returned dts, so the image is found only if
            // ExecuteDataTable fills the table it is given. Only the first row is used.
            if (dt.Rows.Count > 0 && !(dt.Rows[0]["image"] is DBNull))
            {

                // The image column must hold a blob; a NULL value falls through to the default.
                return Convert.ToBase64String((byte[])dt.Rows[0]["image"]);

            }


            return BaseCommon.GetGID("104");

        }


        /// <summary>
        /// This and the next three list methods run no query and always throw CustomException.
        /// </summary>
        public override DataTable GetSIZECYList(string DbName, string strWhere)
        {
            throw (new CustomException("暂无数据"));

        }

        public override DataTable GetColorCYList(string DbName, string strWhere)
        {
            throw (new CustomException("暂无数据"));

        }

        public override DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            throw (new CustomException("暂无数据"));

        }

        public override DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {
            throw (new CustomException("暂无数据"));

        }




        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            string sql = "";


            // The whole query text comes from GetGID("106").
            sql = BaseCommon.GetGID("106");

            DataTable dt = new DataTable();

            return ZSQLHelper.ExecuteDataTable(DbUtils.GetDbConnector(DbName), sql, dt);
        }


        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {

            DataTable dt = new DataTable();

            StringBuilder sb = new StringBuilder();

            // Lists every client whose encode is not '0', each paired with a fixed ptypeid of '0'.
            sb.Append(@"select '0' as ptypeid, typeid as btypeid, name as btypename from clientinfo where encode !='0'");

            return ZSQLHelper.ExecuteDataTable(DbUtils.GetDbConnector(DbName), sb.ToString(), dt);

        }

        public override DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere)
        {

            DataTable dt = new DataTable();

            string sql;

            // Returns at most one billdata row with billtypeid 0, renamed to the card-type column
            // names, with card id and both scores set to zero.
            sql = "select displayid borrowcode,typeid btypeid,price price, typeid stypeid,'0' vipcardid,0 bscore,0 yscore from billdata where billtypeid=0  limit 1";

            return ZSQLHelper.ExecuteDataTable(DbUtils.GetDbConnector(DbName), sql, dt);

        }

         public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {

            DataTable dt = new DataTable();

            string sql;

            // Same shape as the card-type query, plus cardheadmoney as price times wsock_. For
            // example, 12.5 × 4 gives 50.
            sql = "select displayid borrowcode,typeid btypeid,price price, typeid stypeid,'0' vipcardid,0 bscore,0 yscore,price*wsock_ cardheadmoney from billdata where billtypeid=0  limit 1";

            return ZSQLHelper.ExecuteDataTable(DbUtils.GetDbConnector(DbName), sql, dt);

        }


        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {

            string sql = "";
            DataTable dt = new DataTable();
            // The query text comes entirely from GetGID("109").
            sql = BaseCommon.GetGID("109");

            return ZSQLHelper.ExecuteDataTable(DbUtils.GetDbConnector(DbName), sql, dt);

        }
    }
}
