/*
 * Builds SQL text for four report queries and runs each one through
 * DbHelperSQL.getDataBase(DbName).QueryDataTable, against the database named by DbName. The
 * supplier report sums QPT_JXSQuarter_rst per ETypeID_ and joins per-ETypeID_ totals from
 * dvBuyRatio. It can add an optional bill-type filter and a sort. The stock-count report lists
 * every product and warehouse pair with its quantity. A parameter value of "GUID" stands for "no
 * filter", and every other filter value is passed through EscapeSql before it is concatenated into
 * the SQL.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        //供应商经营分析表
        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo)
        {

            DataTable dt = new DataTable();
            //传入参数
            string SortMast = "";
            // When SortID is null or matches none of the names below, SortMast stays empty and no
            // ORDER BY clause is added.
            if (SortID != null)
            {
                // SortID is lowercased and matched against fixed report column names. The first
                // match picks the aggregate that the ORDER BY ... desc clause uses.
                if (SortID.ToString().ToLower() == "进货额")
                {
                    SortMast = "sum(J.Amount)";

                }
                else if (SortID.ToString().ToLower() == "进货量")
                {
                    SortMast = "sum(J.Qty)";
                }
                else if (SortID.ToString().ToLower() == "经营成本")
                {
                    SortMast = "sum(J.HCost)";
                }
                else if (SortID.ToString().ToLower() == "经营毛利")
                {
                    SortMast = "(sum(J.Amount)-sum(J.HCost))";
                }
                else if (SortID.ToString().ToLower() == "经营毛利率")
                {
                    // The CASE returns 0 when the amount sum is 0, so the division never runs on
                    // zero. For example, Amount 200 and HCost 150 give (200-150)/200*100 = 25.
                    SortMast = "CASE WHEN sum(J.Amount)=0 THEN 0 ELSE (sum(J.Amount)-sum(J.HCost))/sum(J.Amount)*100 end";
                }
                else if (SortID.ToString().ToLower() == "采购笔数")
                {
                    SortMast = "sum(J.Bcount)";
                }
            }
            string BillType_ = "";
            // Only the exact string "GUID" skips the bill-type filter, because this comparison is
            // case-sensitive.
            if (PTypeID_ != "GUID")
            {
                BillType_ = " and BillType_='" + EscapeSql(PTypeID_) + "'  ";
            }




            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" SELECT J.ETypeID_, max(J.EtypeName_) as EtypeName_, max(J.Modle) as Modle,isnull(Sum(J.Amount),0) as Amount,isnull(sum(J.HAmount),0) as HAmount,isnull(sum(J.HCost),0) as HCost,isnull(sum(J.Qty),0) as Qty,isnull(sum(J.Resultsum),0) as Resultsum, isnull(sum(j.Bcount),0) as Bcount,  isnull(SUM(J.Resultrate),0) as Resultrate, isnull(SUM(J.AvgAmount),0) as AvgAmount, ");
            sbSql.Append(" isnull(sum(j.THAmount),0) as THAmount ,");
            // S has one row per ETypeID_, so max just carries that single total through the GROUP
            // BY. It stays null when dvBuyRatio has no matching row.
            sbSql.Append(" max(S.Amount) as SxAmount ");
            sbSql.Append(" FROM QPT_JXSQuarter_rst as  J ");
            sbSql.Append(" left join  (");
            // The subquery totals dvBuyRatio per ETypeID_ before the join, so each J row matches
            // at most one S row and its sums are not multiplied.
            sbSql.Append(" SELECT ETypeID_, sum(Amount) as Amount FROM dvBuyRatio where HasDeduct=0 ");
            sbSql.Append(" GROUP BY  ETypeID_ ");
            sbSql.Append(" ) as S ");
            // "WHERE 1=1" lets every later filter be appended with a leading "and".
            sbSql.Append(" on j.ETypeID_=S.ETypeID_ WHERE 1=1 ");
            sbSql.Append(" and J.KTypeID_='" + EscapeSql(KTypeID_) + "'");
            sbSql.Append(" ");
            sbSql.Append("  " + BillType_ + " group by  J.ETypeID_ " + (SortMast == "" ? "" : " order by " + SortMast + " desc  "));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sbSql.ToString(), dt);
        }



        public override DataTable GetGoodsstocksCYList(string DbName, String strWhere)
        {
            DataTable dt = new DataTable();

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT CODE,NAME,unitid,pricecost,standard,model,brand,DefaultSUPPLIERID,DefPurPrice,DefSalePrice,storagetick FROM DVWLCYEX");
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sbSql.ToString(), dt);
        }


        /*----------
        描述：此方法实现报表管理-> 商品盘点 商品数量分析表        
        -------------*/
        public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable dt = new DataTable();

            string tmpWhere = "";

            StringBuilder sbSql = new StringBuilder();

            // Unlike the supplier report, "guid" is matched case-insensitively here. Both filters
            // can apply together.
            if (PTypeid.ToString().ToLower() != "guid")
            {
                tmpWhere = tmpWhere + " and a.PTypeID='" + EscapeSql(PTypeid) + "'";
            }
            if (KTypeid.ToString().ToLower() != "guid")
            {
                tmpWhere = tmpWhere + " and a.KTypeID='" + EscapeSql(KTypeid) + "'";
            }

            sbSql.Append("SELECT * FROM (");
            sbSql.Append("SELECT a.ID,b.id KTypeID,b.Name KTypeName,c.id PTypeID,c.Name PTypeName,coalesce(a.Qty,0) Stock_Qty ");
            // The cross join yields every product-warehouse pair, for example 3 products × 2
            // warehouses = 6 rows. The left join keeps pairs that have no GoodsPu row, giving
            // Stock_Qty 0 and a null ID.
            sbSql.Append("FROM dbo.ptypetree c cross join ktypetree b");
            sbSql.Append(" left join GoodsPu a on b.ID=a.KTypeID");
            sbSql.Append(" and c.ID=a.PTypeID");
            // The derived table exposes PTypeID and KTypeID from the tree tables, so the outer
            // filters also keep pairs that have no stock row.
            sbSql.Append(") a");
            sbSql.Append(" WHERE 1=1 " + tmpWhere);

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sbSql.ToString(), dt);
        }


        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string SQLSTR = "";
            // This is the same query as the one in GetGoodsstocksCYList.
            SQLSTR = "SELECT CODE,NAME,unitid,pricecost,standard,model,brand,DefaultSUPPLIERID,DefPurPrice,DefSalePrice,storagetick FROM DVWLCYEX";
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SQLSTR, dt);

        }

    }
}
