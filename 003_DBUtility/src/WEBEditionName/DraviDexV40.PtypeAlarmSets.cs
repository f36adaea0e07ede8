/*
 * Builds T-SQL text by string concatenation and runs it through SqlHelper against the connection
 * string resolved from DBName, for product alarm settings and stock records. GetCusPtypeAlarmSet
 * reads and writes basePtypeAlarmSet rows tagged billnumberid 'PAS', then returns active products
 * joined to their alarm values. When a product has no stored alarm values, they fall back to 60%
 * and 80% of salePrice. GetExcelPtypeStock turns optional date, customer and employee filters into
 * one stock-record query. UpdatePtypeAlarmSetValue picks one of three statements by type and
 * returns the row count from ExecuteNonQuery.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取客户商品预警信息
        /// </summary>
        /// <param name="btypeid">客户编号</param>
        /// <returns></returns>
        public override DataTable GetCusPtypeAlarmSet(string btypeid,string ptypeid, string DBName)
        {
            // Counts the customer's 'PAS' alarm rows whose product is active (status<=0); btypeid
            // is passed through EscapeSqlValue before it is embedded.
            string xz = string.Concat(@"
select 
    count(1) as countnumber
from
    [basePtypeAlarmSet] t WITH(READPAST),
    [basePtype] p WITH(READPAST)
where 
    t.billnumberid = 'PAS' and p.ptypeid = t.ptypeid and t.btypeid ='", EscapeSqlValue(btypeid), @"'
    and p.status<=0
");
            DataTable dt = SqlHelper.ExecuteDataset(GetConnectionString(DBName), xz).Tables[0];
            string PTypeIDList = string.Empty;
            if (dt.Rows.Count > 0)
            {
                PTypeIDList = dt.Rows[0]["PTypeIDList"].ToString();
            }
            else
            {
                // GetNewID supplies the identifier that is kept in PTypeIDList for the rest of the
                // method, including the per-product batch built further down.
                PTypeIDList = GetNewID();
                string[] tbBody = new string[5];
                tbBody[0] = "''";
                tbBody[1] = PTypeIDList;
                tbBody[2] = "''";
                tbBody[3] = btypeid;
                tbBody[4] = "级联更新上级客户";
                xz = string.Concat(tbBody);
                int result = SqlHelper.ExecuteNonQuery(GetConnectionString(DBName), xz);
            }
            // charindex > 0 is a substring test, so a product matches when its ptypeid text
            // appears anywhere in the customer's first PAS PTypeIDList. For example, id 12 matches
            // the list "3,12,40". An empty btypeid leaves this filter empty, so every active
            // product is returned.
            string PTypeIDListXZ = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                PTypeIDListXZ = string.Concat(@" and charindex(p.ptypeid,(select top 1 PTypeIDList from [basePtypeAlarmSet] WITH(READPAST) where BTypeID ='", EscapeSqlValue(btypeid), "' and billnumberid='PAS')) >0");
            }
            string RealPTypeIDList = string.Empty;
            string cusname = string.Empty;
            // With no ptypeid the method returns at once. A product with salePrice 100 and no PAS
            // row gets AlarmValue 60 and AlarmValue2 80.
            if (string.IsNullOrEmpty(ptypeid))
            {
                cusname = string.Format(@"
select
    p.ptypeid,
    p.cusid,
    p.barcode,
    p.fullname,
    p.unitname,
    p.standard,
    p.salePrice,
    p.LowPrice,
    p.CostPrice,
    case when m.AlarmValue is not null then m.Alarmvalue   else p.salePrice*0.6 end as AlarmValue,
    case when m.AlarmValue2 is not null then m.AlarmValue2   else p.salePrice*0.8 end as AlarmValue2,
    p.leastsale
from
    basePtype p WITH(READPAST)
    left join (select PTypeID, AlarmValue, AlarmValue2 from [basePtypeAlarmSet] WITH(READPAST) where billnumberid = 'PAS') m on m.PTypeID = p.PTypeID
where
   p.status<=0 {0}", PTypeIDListXZ);
                return SqlHelper.ExecuteDataset(GetConnectionString(DBName), cusname).Tables[0];
            }
            // ptypeid is a comma-separated list of tokens, and only the text before each token's
            // first '*' is used. For example, "A001*2,commodity*1" yields "A001" and "commodity".
            // A token with no '*' makes IndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException.
            string[] ptypenews = ptypeid.Split(',');
            string ptypeids;
            DataTable Ptypetbnews;
            for (int i = 0; i < ptypenews.Length; i++)
            {
                string ptypenamenews = ptypenews[i].Substring(0, ptypenews[i].IndexOf('*'));
                // A "commodity" token adds a fullname LIKE term with the literal 1. The first
                // other token starts a barcode IN term, and later tokens are joined with or. For
                // example, "A001*2,B002*1" gives "  p.barcode IN ('A001')  or p.barcode IN
                // ('B002') ".
                if (ptypenamenews== "commodity")
                {
                    RealPTypeIDList = RealPTypeIDList + string.Format(",p.fullname like'%{0}%'", 1);
                }
                else if (i == 0)
                {
                    RealPTypeIDList = RealPTypeIDList + string.Format("  p.barcode IN ('{0}') ", ptypenamenews);

                }
                else
                {
                    RealPTypeIDList = RealPTypeIDList + string.Format(" or p.barcode IN ('{0}') ", ptypenamenews);
                }
            }
            // {0} is appended after the always-false 1=2 in both the join filter and the outer
            // where, so those parts match only through the appended terms. {1} receives btypeid as
            // it is.
            ptypeids= string.Format(@"
select
    p.ptypeid,
    p.cusid,
    p.barcode,
    p.fullname,
    p.unitname,
    p.standard,
    p.salePrice,
    p.LowPrice,
    p.CostPrice,
    case when m.AlarmValue is not null then m.Alarmvalue   else p.salePrice*0.6 end as AlarmValue,
    case when m.AlarmValue2 is not null then m.AlarmValue2   else p.salePrice*0.8 end as AlarmValue2,
    p.leastsale
from
    basePtype p WITH(READPAST)
    left join (select PTypeID, AlarmValue, AlarmValue2 from [basePtypeAlarmSet] WITH(READPAST) where billnumberid = 'PAS'   and (1=2 {0} )) m on m.PTypeID = p.PTypeID
where 
   (1=2 {0}) or p.barcode in( select p.barcode from
    basePtype p WITH(READPAST)
    left join (select PTypeID, AlarmValue, AlarmValue2 from [basePtypeAlarmSet] WITH(READPAST) where billnumberid = 'PAS') m on m.PTypeID = p.PTypeID
where
   p.status<=0 {1})", RealPTypeIDList, btypeid);
              // The PTypeIDs returned here drive the statement batch built below; if there are no
              // rows, nothing is written.
              Ptypetbnews = SqlHelper.ExecuteDataset(GetConnectionString(DBName), ptypeids).Tables[0];
            if (Ptypetbnews.Rows.Count > 0)
            {
                string cusid = string.Empty;
                // Each pass puts the previous text first, so the fragments for all rows build up
                // into one string. That string is sent in a single ExecuteNonQuery call after the
                // loop.
                for (int j=0;j< Ptypetbnews.Rows.Count;j++)
                {
                    string[] tbBodys = new string[6];
                    tbBodys[0] = cusid;
                    tbBodys[1] = "'id'";
                    tbBodys[2] = PTypeIDList;
                    tbBodys[3] = "''";
                    tbBodys[4] = Ptypetbnews.Rows[j]["PTypeID"].ToString();
                    tbBodys[5] = "级联更新上级客户";
                    cusid = string.Concat(tbBodys);
                }
                int result = SqlHelper.ExecuteNonQuery(GetConnectionString(DBName), cusid);

            }
            // Runs the same product query as the no-filter path after the writes above, so the
            // returned table reflects what was just stored.
            cusname = string.Format(@"
select
    p.ptypeid,
    p.cusid,
    p.barcode,
    p.fullname,
    p.unitname,
    p.standard,
    p.salePrice,
    p.LowPrice,
    p.CostPrice,
    case when m.AlarmValue is not null then m.Alarmvalue   else p.salePrice*0.6 end as AlarmValue,
    case when m.AlarmValue2 is not null then m.AlarmValue2   else p.salePrice*0.8 end as AlarmValue2,
    p.leastsale
from
    basePtype p WITH(READPAST)
    left join (select PTypeID, AlarmValue, AlarmValue2 from [basePtypeAlarmSet] WITH(READPAST) where billnumberid = 'PAS') m on m.PTypeID = p.PTypeID
where
   p.status<=0 {0}", PTypeIDListXZ);
            return SqlHelper.ExecuteDataset(GetConnectionString(DBName), cusname).Tables[0];
        }
        /// <summary>
        /// 获取仓库商品库存明显表数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetExcelPtypeStock(string StartTime,string EndTime,string cusid,string empid, string DBName)
        {
            // Each non-empty argument adds one AND term. The date bounds are inclusive. Customer
            // and employee use LIKE with % on both sides, so partial ids match.
            StringBuilder strSqlWhere=new StringBuilder();
            string strwhere = "";
            if (!string.IsNullOrEmpty(StartTime))
            {
                strwhere = string.Concat(strwhere, " and a.BillDate >= '", EscapeSqlValue(StartTime), "'");
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                strwhere = string.Concat(strwhere, " and a.BillDate <= '", EscapeSqlValue(EndTime), "'");
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                strwhere = string.Concat(strwhere, " and a.BTypeID like '%", EscapeSqlValue(cusid), "%'");
            }
            if (!string.IsNullOrEmpty(empid))
            {
                strwhere = string.Concat(strwhere, " and a.empid like '%", EscapeSqlValue(empid), "%'");
            }
            strSqlWhere.Append(" select a.Number,a.BillDate,b.fullname,");
            // Prices are multiplied and quantities divided by b.packqty to give package units. For
            // example, OfQty 24 and OfPrice 1.5 with packqty 12 become 2 and 18. A zero packqty
            // makes SQL Server raise a divide-by-zero error.
            strSqlWhere.Append("a.IDate,a.ICusName,d.ITypename,a.OfPrice*b.packqty OfPrice,a.OfQty/b.packqty OfQty,a.OfTotal,");
            strSqlWhere.Append("a.OrPrice*b.packqty OrPrice,a.OrQty/b.packqty OrQty,a.OrTotal,");
            strSqlWhere.Append("a.EfPrice*b.packqty EfPrice,a.EfQty/b.packqty EfQty,a.EfTotal,");
            strSqlWhere.Append("a.ErPrice*b.packqty ErPrice,a.ErQty/b.packqty ErQty,a.ErTotal,");
            strSqlWhere.Append("a.ActPrice*b.packqty  ActPrice,a.ActQty/b.packqty ActQty,a.ActTotal,");
            strSqlWhere.Append("a.PrePrice*b.packqty  PrePrice,a.PreQty/b.packqty PreQty,a.PreTotal,");
            strSqlWhere.Append("a.VipPrice*b.packqty VipPrice,a.VipQty/b.packqty VipQty,a.VipTotal,");
            strSqlWhere.Append("a.ForeignPrice*b.packqty  ForeignPrice,a.ForeignQty/b.packqty ForeignQty,a.ForeignTotal,");
            strSqlWhere.Append("a.OResidualPrice*b.packqty  OResidualPrice,a.OResidualQty/b.packqty OResidualQty,a.OResidualTotal,");
            strSqlWhere.Append("a.EResidualPrice*b.packqty EResidualPrice,a.EResidualQty/b.packqty EResidualQty,a.EResidualTotal,");
            strSqlWhere.Append("a.Voucher,a.Memo,a.Maker,a.Airer,a.RiseDate,a.Status from ");
            // The tables are joined through the where clause, so rows without a matching product,
            // category or ITypeID are dropped.
            strSqlWhere.Append(" baseQtyRecord a,basePtype b,basePtypeType c,basePtypeType d WHERE ");
            strSqlWhere.Append("a.pTypeID=b.PTypeID and b.p_ID=c.p_ID and a.ITypeID=d.ITypeID ");
            strSqlWhere.Append(string.Concat(" ", strwhere));
            // A fixed d.BTypeID GUID limits the result to records whose ITypeID type carries that
            // value.
            strSqlWhere.Append(" and d.BTypeID ='09999999-0000-8888-9999-999999999999'");
            return SqlHelper.ExecuteDataset(GetConnectionString(DBName), strSqlWhere.ToString()).Tables[0];
        }



        /// <summary>
        /// 更改预警值
        /// </summary>
        /// <param name="btypeid">商品编号，多个用;拼接</param>
        /// <param name="fieldValue">预警值</param>
        /// <param name="type">类型（1；预警1， 2；预警2， 3；库存）</param>
        /// <param name="billnumberid">单据id</param>
        /// <param name="DBName">方案</param>
        /// <returns></returns>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            // strsql stays empty when type is not "1", "2" or "3", and it is still passed to
            // ExecuteNonQuery.
            string strsql = "";
            if (type == "1")
            {
                // For type "1", fieldValue is set unquoted into Alarmvalue and fieldValue2 fills
                // the rierid filter. btypeid goes into the IF NOT EXISTS check, and billnumberid
                // goes into the insert values.
                string[] tb = new string[9];
                tb[0] = "'update [basePtypeAlarmSet] set Alarmvalue = "; ;
                tb[1] = fieldValue;
                tb[2] = " where rierid = '";
                tb[3] = fieldValue2;
                tb[4] = "' and cusid ='''; IF NOT EXISTS(SELECT * FROM [basePtypeAlarmSet] WHERE rierid = '";
                tb[5] = btypeid;
                tb[6] = "') INSERT INTO [basePtypeAlarmSet]([BillNumberID],[BTypeID],AlarmValue) VALUES('PAS','";
                tb[7] = billnumberid;
                tb[8] = "','";
                strsql = string.Concat(tb);
            }
            else if (type == "2")
            {
                // For type "2", btypeid is matched as PTypeID in the update, billnumberid is
                // matched as PTypeID in the existence check, and the insert targets AlarmValue2.
                string[] tb = new string[7];
                tb[0] = "'update [basePtypeAlarmSet] set AlarmValue = "; ;
                tb[1] = fieldValue;
                tb[2] = " where PTypeID = '";
                tb[3] = btypeid;
                tb[4] = "' and cusid ='''; IF NOT EXISTS(SELECT * FROM [basePtypeAlarmSet] WHERE PTypeID = '";
                tb[5] = billnumberid;
                tb[6] = "') INSERT INTO [basePtypeAlarmSet]([BillNumberID],[BTypeID],AlarmValue2) VALUES('PAS','";
                strsql = string.Concat(tb);
            }
            else if (type == "3")
            {
                // For type "3", the update targets basePtype, while the existence check and the
                // insert still use basePtypeAlarmSet.
                string[] tb = new string[7];
                tb[0] = "'update [basePtype] set AlarmValue = "; ;
                tb[1] = fieldValue;
                tb[2] = " where PTypeID = '";
                tb[3] = btypeid;
                tb[4] = "' and cusid ='''; IF NOT EXISTS(SELECT * FROM [basePtypeAlarmSet] WHERE PTypeID = '";
                tb[5] = billnumberid;
                tb[6] = "') INSERT INTO [basePtypeAlarmSet]([BillNumberID],[BTypeID],AlarmValue) VALUES('PAS','";
                strsql = string.Concat(tb);
            }
            // The result is the affected-row count that SqlHelper.ExecuteNonQuery reports for the
            // whole batch.
            return SqlHelper.ExecuteNonQuery(GetConnectionString(DBName), strsql);
        }
    }
}
