/*
 * Builds SQL text for a sales detail report, a sales summary by product class and a customer's
 * opening receivable figures, and runs it against the database named by DbName. Each method joins
 * literal SQL with user values passed through SqlText. It then hands the text and an empty
 * DataTable to BLLCommon.OperateDataWithConnString, using the connection string from
 * SqlHelper.GetConnString, and returns the table that call gives back. The two report methods
 * first call getUserPower, which writes the permission codes by ref. In each filter below, a code
 * of "0" leaves that filter open and any other value narrows the rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {

        /// <summary>
        /// Sums sales detail rows per customer-type name, class, product and unit, and derives two
        /// columns. SaleDifference is Total minus Tax and SellProfit is Total minus Cost, so Total
        /// 100, Tax 13 and Cost 60 give 87 and 40.
        /// </summary>
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // PNum, BNum and ENum are passed by ref, so getUserPower overwrites the values the
            // caller sent in before they are used below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dtBill = new DataTable();
            StringBuilder SelSql = new StringBuilder();

            string Num_PJ;
            string BTypeIDList;
            string ETypeIDList = string.Empty;
            // A PNum other than "0" keeps only products linked to this login in SK_UserPType, only
            // products with SaleNum=1 and only rows that carry an ETypeID.
            if (PNum == "0")
            {
                Num_PJ = "1=1";
                BTypeIDList = "1=1";
                ETypeIDList = "1=1";
            }
            else
            {
                Num_PJ = "p.ID in (select PTypeID from SK_UserPType where LoginID='" + SqlText(UserId) + "')";
                BTypeIDList = "p.SaleNum=1";
                ETypeIDList = "a.ETypeID is not null";
            }
            string Num_BTypeKindKP;
            string BTypeKind;
            // A BNum other than "0" keeps only rows whose joined b row has OperID equal to the
            // user, and drops rows that found no b row.
            if (BNum == "0")
            {
                BTypeKind = " and 1=1";
                Num_BTypeKindKP = "";
            }
            else
            {
                BTypeKind = " and b.OperID='" + SqlText(UserId) + "'";
                Num_BTypeKindKP = " and b.Num is not null";
            }

            SelSql.Append("select b.Name as BTypeName,a.ClassName as SortName,a.SortNum, b.Num ,p.Num as PNum,p.BarCode ,p.Name");
            SelSql.Append(" ,p.Model ,u.Name as Unit,p.Brand ");
            SelSql.Append(",sum(a.Qty) as SellQty,sum(a.QtyAuxi) as SellQtyAuxi,sum(a.Total) as SellMoney,sum(a.Cost) as SellCost ");
            SelSql.Append(",sum(a.Tax) as SellTax,sum(a.Total) - sum(a.Tax) as SaleDifference,sum(a.Total) - sum(a.Cost) as SellProfit ");
            SelSql.AppendFormat(" from (select * from VW_PTYPEALL p where {0} ", Num_PJ);
            SelSql.Append(" ) p inner join ");
            // Reads only TypeID 3001 detail rows; when no SortClass row matches, the class name
            // falls back to a fixed literal.
            SelSql.Append(" (select isnull(d.ClassName,'其它') as ClassName ,m.SortNum,m.FullName,m.TypeID as STypeID ,k.*  ");
            SelSql.Append(" from (select  m.FullName,m.SortNum,m.TypeID,m.PTypeID,m.KTypeID,m.ETypeID,m.Date ");
            SelSql.Append(" ,m.Qty,m.QtyAuxi,m.Total,m.Cost,m.Tax,m.FUnitID,m.CustomerID ");
            SelSql.Append(" ,m.FSysType ");
            SelSql.Append(" from View_Detail m ");
            SelSql.Append(" where m.TypeID in (3001) ");
            SelSql.Append("  ) k left join SortClass d on(k.SortNum=d.SortCode )");
            SelSql.Append(" Left join vw_PtypeOther  m on (k.STypeID=m.TypeID )) a on (a.PTypeID=p.ID) ");
            // The b columns come from matching b.num against the row's FSysType.
            SelSql.Append(" LEFT Join  vw_BtypeUnitOtherClassLU b on (b.num=a.FSysType)");
            SelSql.Append(" left outer JOIN p_typeunit u ON a.FUnitID=u.ID  ");
            // Both date bounds are inclusive.
            SelSql.AppendFormat(" where a.Date >= '{0}' and a.Date <='{1}' ", SqlText(BeginDate), SqlText(EndDate));
            // These are prefix matches, so "01" matches "0105", and an empty value matches every
            // non-null column.
            SelSql.AppendFormat(" and a.PTypeID like '{0}%' and a.CustomerID like '{1}%' ", SqlText(PTypeID_), SqlText(BTypeID_));
            SelSql.AppendFormat(" and a.KTypeID like '{0}%' and a.ETypeID like '{1}%' ", SqlText(KTypeID_), SqlText(ETypeID));
            SelSql.AppendFormat(" and {0} {1} ", BTypeIDList, BTypeKind);
            SelSql.AppendFormat(" and {0} {1} ", ETypeIDList, Num_BTypeKindKP);
            // Every non-aggregated column in the select list must appear here, or the query fails.
            SelSql.Append(" group by   b.Name, b.Num,a.ClassName, a.SortNum,p.Num,p.BarCode ,p.Name ,p.Model ,u.Name ,p.Brand ");

            dtBill = BLLCommon.OperateDataWithConnString(DBUtility.SqlHelper.GetConnString(DbName), BLLCommon.ObjToString(SelSql), dtBill);
            return dtBill;
        }

        /// <summary>
        /// Totals cost, sales and gross margin (Sale minus SaleCost) per product class from stock
        /// records, with a null Subtotal counted as 0.
        /// </summary>
        public override DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string LoginID, string DbName)
        {


            DataTable dtBill = new DataTable();

            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            string Num_Sort = "";//分类
            if (SortID != null)
            {
                // The codes 1 to 5 choose the extra grouping expression appended after ClassCode.
                // Code 0, any other code, or a null SortID leaves Num_Sort empty, and the query then
                // groups by class alone.
                if (BLLCommon.ObjToString(SortID.Trim()) == "0")//全部
                {
                    Num_Sort = "";
                }
                else if (BLLCommon.ObjToString(SortID.Trim()) == "1")//货品类型
                {
                    Num_Sort = "m.ptypeUsed ";
                }
                else if (BLLCommon.ObjToString(SortID.Trim()) == "2")//货品属性
                {
                    Num_Sort = "d.TypeName";
                }
                else if (BLLCommon.ObjToString(SortID.Trim()) == "3")//货品分类
                {
                    Num_Sort = "d.ClassName";
                }
                else if (BLLCommon.ObjToString(SortID.Trim()) == "4")//商品月份
                {
                    // Style 21 starts with yyyy-mm-dd, so cutting it to 7 characters groups by
                    // year and month.
                    Num_Sort = "Convert(varchar(7),Date,21)";
                }
                else if (BLLCommon.ObjToString(SortID.Trim()) == "5")//商品季度
                {
                    // Builds a label from the year and the quarter number, so rows are grouped per
                    // quarter of each year.
                    Num_Sort = "convert(varchar(4),datepart(year,date))+'年第'+rtrim(cast(datepart(quarter,date)as char(2)))+'季'";
                }
            }

            string strkindnum = "";//仓库
            // The admin login, or a KNum of "0", sees every warehouse. Any other login sees only
            // the warehouse numbers listed in CompKTypeLU.
            if (LoginID == "admin")
            {
                strkindnum = " 1=1 ";
            }
            else if (KNum == "0")
            {
                strkindnum = " 1=1 ";
            }
            else
            {
                strkindnum = " View_StockRecords.KTypeNum in (select CompKTypeLU.KTypeNum from CompKTypeLU) ";
            }


            StringBuilder sql = new StringBuilder();
            sql.Append("select   d.ClassName, Rtrim(d.ClassCode) as 编码 ,rtrim(d.ClassName) as 类别,sum(m.SaleCost) as 成本金额,sum(m.Sale) as 销售金额,sum(m.Sale-m.SaleCost) as 毛利");
            sql.Append(" ,sum(m.SaleProfit) as 实际利润,sum(m.SaleNum) as 销售数量 ");
            sql.Append(" from (select View_StockRecords.Date,View_StockRecords.KTypeNum,p.ClassID,isnull(View_StockRecords.Subtotal,0) as SaleCost,View_StockRecords.Amount as Sale,View_StockRecords.Amount as SaleProfit,View_StockRecords.Nums as SaleNum,p.PTypeUsed,p.TypeName");
            sql.Append(" from View_StockRecords (nolock) Left join vw_PtypeOther p on (p.TypeID=View_StockRecords.TypeID)");
            // The comma and the extra grouping are added only when Num_Sort is set, so an empty
            // choice leaves a valid group by list.
            sql.Append(string.Concat(new string[] { " where ", strkindnum, " and (p.PTypeID like '", SqlText(PTypeID_), "%' or p.ClassID like '", SqlText(PTypeID_), "%') and View_StockRecords.KTypeID like '", SqlText(KTypeID_), "%') m left join vw_FullClass d on m.ClassID=d.PTypeID group by d.ClassName,d.ClassCode", string.IsNullOrEmpty(Num_Sort) ? "" : "," + Num_Sort }));

            return BLLCommon.OperateDataWithConnString(DBUtility.SqlHelper.GetConnString(DbName), BLLCommon.ObjToString(sql), dtBill);

        }

        /// <summary>
        /// Returns at most one NoBegin row whose ctname equals the given ID, or an empty table when
        /// none matches.
        /// </summary>
        public DataTable GetQiChuDatA(string DbName, string BTypeID_)
        {
            DataTable dt = new DataTable();
            string starSql = "select top 1 *  from NoBegin where ctname='" + SqlText(BTypeID_) + "'";
            dt = BLLCommon.OperateDataWithConnString(DBUtility.SqlHelper.GetConnString(DbName), BLLCommon.ObjToString(starSql), dt);
            return dt;
        }
        /// <summary>
        /// Returns at most one opening receivable value, Se, for the customer.
        /// </summary>
        public DataTable GetQiChuyingfu(string DbName, string BTypeID_)
        {
            string starSql = "select top 1 Se from vw_ClientReceivableBegin where BTypeID='" + SqlText(BTypeID_) + "'";
            DataTable dt = new DataTable();
            dt = BLLCommon.OperateDataWithConnString(DBUtility.SqlHelper.GetConnString(DbName), BLLCommon.ObjToString(starSql), dt);
            return dt;

        }
        /// <summary>
        /// The first branch gives one ID 0 row with Se 0 for each opening-balance row of the
        /// customer. The second gives one ID 1 row with the sum of Se dated before BeginDate; when
        /// no earlier rows exist, the grouped sum returns no row at all. Ordering by ID puts the
        /// opening rows first.
        /// </summary>
        public DataTable GetBeforeData(string DbName, string BTypeID_, string BeginDate)
        {
            DataTable dt = new DataTable();
            string Sql = "";
            string[] StringList = { " declare @BTypeID varchar(50) set @BTypeID='", SqlText(BTypeID_), "' select 0 as Se,BTypeID,0 ID From vw_ClientReceivableBegin where BTypeID=@BTypeID union all select sum(Se),BTypeID,1 ID from  vw_ClientReceivable  where BTypeID=@BTypeID and Date<'", SqlText(BeginDate), "' group by BTypeID Order by ID" };
            Sql = string.Concat(StringList);

            dt = BLLCommon.OperateDataWithConnString(DBUtility.SqlHelper.GetConnString(DbName), BLLCommon.ObjToString(Sql), dt);
            return dt;
        }
    }
}
