/*
 * Builds SQL text for two phone-report queries and runs each through DataCommon.GetPhaDataTable
 * against the connection string for DbName. GetLinearList first loads the caller's permission
 * codes into the instance fields PNum, KNum and the rest, then uses them to choose user-specific
 * filter fragments joined onto the report, person, product, stock and send-type tables.
 * GetPhotoList adds optional date, type, business and user filters to a fixed image query.
 * SqlIntList turns the comma-separated type list into numbers-only text for an IN clause.
 */
using System;
using System.Linq;
using System.Text;
using DBUtility;
using System.Data;
using Model;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {

        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo)
        {
            // Must run first: it fills the shared PNum/KNum fields by ref, and the branches below
            // read them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable result = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string wherestr = "";
            string wherestr2 = "";
            string wherestr1 = "";

            // For any value other than "50", Int32.Parse throws on non-numeric text. Values of 1
            // or less add no supply filter.
            if (PTypeID_ == "50")
            {
                j = 2;
            }
            else if (Int32.Parse(PTypeID_) > 1)// 执行岗位过微信排盘单
            {
               
                // Keeps the given product type and suppliers with a token row where status=1,
                // Used=0 and consertdate is after midnight today; Convert(varchar(10),...,121)
                // cuts Getdate() to its yyyy-mm-dd date.
                wherestr1 = string.Format(@" and op.PTypeID={0} and Supply in (select btypeid from PhaReportToken where status=1 and Used=0 and DateDiff(ss,Convert(varchar(10),Getdate(),121), [consertdate]) >0) ", PTypeID_);// 排盘的时候过滤
              
            }
            // This one user id skips the per-user stock filter and keeps only rows with
            // r.hvaccnt=1.
            if (UserId == "drabetia123654")//等于客户端网站
            {
                wherestr = "";
                wherestr2 = " and r.hvaccnt=1 ";

            }
            else
            {

                // When PNum is "10", stock is summed over all users; otherwise only rows with this
                // user's usercallid are summed.
                if (PNum == "10")
                {
                    wherestr = "";
                }
                else
                {
                    wherestr = " and usercallid='" + SqlText(UserId) + "' ";
                }

                // KNum "10" wins over PNum. Otherwise, PNum "10" keeps people whose parentcodeid
                // is this user.
                if (KNum == "10")
                {
                    wherestr2 = " and r.hvaccnt=1 ";
                }
                else if (PNum == "10")
                {
                    wherestr2 = string.Format(@" and d.parentcodeid ='{0}'", SqlText(UserId));
                }
                else
                {
                    // Fallback: users=2002, ref5 not 111, and a person either listed for this user
                    // in DWDependent (ddtype=1) or whose userf1 is this user.
                    string[] ss = new string[5];
                    ss[0] = " and  users=2002 and  r.ref5!=111 and ((d.ddid in (select ddid from DWDependent where ddtype=1 and DDVALUE='";
                    ss[1] = SqlText(UserId);
                    ss[2] = "')  ) or d.userf1='";
                    ss[3] = SqlText(UserId);
                    ss[4] = "')";
                    wherestr2 = string.Concat(ss);
                }
            }


            string notzero = "";
            // Stock comes from a left join, so isnull turns a missing stock row into 0, and such
            // rows are dropped too.
            if (NotZreo == 1)
            {
                notzero = " and isnull(a.GroupQuantity,0)>0 ";
            }

            strSql.Append("select op.InnerCode,case r.ttype when 2002 then '门店' when 2003 then '仓库' when 2004 then '配送中心' end ttype,case r.ref10 when 1 then '正常' else '' end 行情,r.ref12 date1 ");
            strSql.Append(",'' wherestr1,r.ref5,case  r.badmin when 4 then '送' else '订' end haddress,convert(numeric(18,0),r.lpaydate)lpaydate,d.PPersonName,d.PPersonPhoto, ");
            // sendbox adds the four quantity columns and divides by op.cqty, which is the view's
            // sendBox column under another name.
            strSql.Append("op.PCode,op.PName,op.GoodSort,s.typename sendtype,convert(numeric(18,0),op.sendqty)sendqty,r.ref5 duizhang,r.branch,r.ref1,ref2,r.hvaccnt,r.ref3,r.ref4,r.ref6,r.ref7,r.ref8,r.ref9,r.ref10,r.watt1,r.watt2,r.watt3,r.ref13,r.qwatt2,convert(numeric(18,2),hlookup+qlookup+qarrobash+qarriveqty)/op.cqty sendbox");
            strSql.Append(" ,b.BUSINESSNAME,b.btypeid btypeid,a.GroupQuantity StockQuantity ,op.orderqty, op.orderbox, b.SettlementMode   ");//库存数量
            strSql.Append(" ,b.LinkPerson,isnull(b.Tel,'') Tel,b.Address,convert(numeric(18,0),hpaybill)hpaybill");
            strSql.Append(" ,u.UUNITNAME,op.Qty,op.DisRate,op.DisPrice,op.Price,op.BarCode");
            // rn numbers rows by InnerCode. The query has no ORDER BY, so the returned row order
            // is not tied to rn.
            strSql.Append(" ,row_number()over(order by op.InnerCode ) as rn");
            strSql.Append(" ,convert(numeric(18,2),isnull(hmny,0)+isnull(hmny2ex,0)) as OrderMoney ");//订单金额
            strSql.Append(" ,convert(numeric(18,2),isnull(hsalemny,0)+isnull(hsalemny2ex,0)) as SaleMoney ");//销售金额
            strSql.Append(" ,convert(numeric(18,2),hshowamt) as hshowamt ");//配送单金额
            strSql.Append(" ,convert(numeric(18,2),hlookup) as hlookup ");//开单数量
            strSql.Append(" ,convert(numeric(18,2),qlookup) as qlookup ");//开单数量
            strSql.Append(" ,convert(numeric(18,2),qarrobash) as qarrobash ");//开单数量
            strSql.Append(" ,convert(numeric(18,2),qarriveqty) as qarriveqty ");//开单数量
            strSql.Append(" ,convert(numeric(18,2),op.cqty) as cqty ");
            strSql.Append(" from PsPhaReportR r");//order
            strSql.Append(" inner join (");
            strSql.Append(" select PPersonName+' '+PPersonCell PPersonName,PPersonPhoto,ddid,parentcodeid,userf1 from PsPerson ");
            strSql.Append(" )d on r.oubill=d.ddid ");
            // Only view rows with storequantity>0 take part. Because this is an inner join, report
            // rows whose ref13 has no such product are dropped.
            strSql.Append(" inner join (select BTypeID,PTypeID,Supply,InnerCode,PCode,PName,BarCode,DisRate,DisPrice,Price,GoodSort,sendqty,Qty,sendBox cqty,orderqty,orderbox from vwUPharmacy  where  storequantity>0 ) op on r.ref13=op.InnerCode ");
            strSql.Append(" left join AUnitType u on op.GoodSort = u.UUNITID ");
            strSql.Append(" left join BusinessForm b on op.BTypeID=b.BTypeID ");
            // Stock is grouped by PTypeID, ETypeID and INVID but joined on INVID alone. An item
            // stocked under two such pairs gives two output rows.
            strSql.Append(" left join (select PTypeID,ETypeID,INVID,sum(GroupQuantity)GroupQuantity from AUXILIARYDATA18 where 1=1 " + wherestr + " group by PTypeID,ETypeID,INVID)a on a.INVID=op.InnerCode");
            strSql.Append(@" left join ASortType s on r.watt3 = s.TYPEID ");
            strSql.Append(@" where 1=1 ");
            // KTypeID_ passes through SqlIntList. For example, "2002, 2003" becomes r.ttype in
            // (2002,2003).
            strSql.Append(@" and ((1=1 " + wherestr2 + ") and r.ttype in (" + SqlIntList(KTypeID_) + "))  ");
            strSql.Append(" " + wherestr1 + notzero);
            return DataCommon.GetPhaDataTable(AccessHelper.GetConnStr(DbName), strSql.ToString(), result);

        }


        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            DataTable result = new DataTable();
            string strWhere = "";
            string btypeidstr = "";
            string timhw = "";

            // The date filter is added when either bound is given. With only the start date, it
            // is an open lower bound; otherwise both values go into the BETWEEN.
            if (!string.IsNullOrEmpty(bdate) && string.IsNullOrEmpty(edate))
            {
                timhw = @" and sh.imdate >= '" + SqlText(bdate) + "' ";
            }
            else if (!string.IsNullOrEmpty(bdate) || (!string.IsNullOrEmpty(edate)))
            {
                timhw = @" and sh.imdate between '" + SqlText(bdate) + "' and '" + SqlText(edate) + "' ";
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                // The business and user filters build up in btypeidstr and go into the {1} slot
                // below.
                btypeidstr = btypeidstr + string.Format(@" and bf.BTypeID ='{0}' ", SqlText(btypeid));
            }

            if (!string.IsNullOrEmpty(userid))
            {
                btypeidstr = btypeidstr + string.Format(@" and sh.userf='{0}' ", SqlText(userid));
            }

            if (!string.IsNullOrEmpty(imagetype))
            {
                strWhere = strWhere + (@" and sh.hcause ='" + SqlText(imagetype) + "' ");
            }

            // strWhere first holds only the image-type filter and is then replaced by the full
            // query. {0} is the type filter, {2} the dates and {1} the business/user filters.
            strWhere = string.Format(@"select sh.insid,sh.ddid,sh.imbillno,sh.ichange,sh.operid,
sh.codeid,bf.businessname,bf.btypeid,sh.imlink,sh.badminid,sh.userf,gi.goodid,sh.total,sh.imid,sh.icheckvouchid,
'' des,pd.siteid, pd.DCOMMENT, pd.ITemp, sh.imdate,ISNULL(im.IMPHOTO,'') IMPHOTO,ISNULL(im.IMSIGN,'') IMSIGN, pd.Addr1 from IMAGESTEP sh left join IMAGE im on sh.INSID=im.INSID left join PsIMAGESTEP pd on sh.insid=pd.insid 
 left join ggoodsi gi on sh.imid=gi.goodsid left join BusinessForm bf on sh.codeid=bf.codeid where 1=1 {0} {2} {1} ", strWhere, btypeidstr, timhw);
            return DataCommon.GetPhaDataTable(AccessHelper.GetConnStr(DbName), strWhere, result);
        }

        /// <summary>
        /// Each comma-separated piece is trimmed, parsed and printed back, so "1, 2" becomes "1,2".
        /// An empty or non-numeric piece throws FormatException instead of producing SQL.
        /// </summary>
        private static string SqlIntList(string value)
        {
            return string.Join(",", value.Split(',').Select(v => Int32.Parse(v.Trim()).ToString()));
        }
    }
}
