/*
 * Builds and runs one SQL Server query for a stock detail report on ICStorage rows. The query has
 * three levels: a union of opening rows and period rows, a regrouping into per-type quantity
 * columns, and an outer filter on depot, supplier, handler, bill type and product number. Every
 * caller-supplied value is spliced into the text through SqlText, which doubles single quotes. The
 * chosen sort is appended last, and the finished text goes to the database helper named by DbName.
 */
using Support;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        #region 库存明细查询(ICStorage)
        /// <summary>
        /// 库存明细报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID">排序</param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="PTypeID_">存货类别,传名称</param>
        /// <param name="BTypeID_">供应商名</param>
        /// <param name="ETypeID_">经办人名</param>
        /// <param name="KTypeID_">仓库名</param>
        /// <param name="STypeID_">结算方式</param>
        /// <returns></returns>
        public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            DataTable dt = new DataTable();
            StringBuilder strcriteria = new StringBuilder();
            // Stays empty when SortID is null or matches none of the four keywords, and then no
            // order by clause is appended. For example, " Reverse " is trimmed and lowercased to
            // "reverse", which gives "uqty desc".
            var strSort = "";
            if (SortID != null)
            {
                if (SortID.ToLower().Trim().Equals("positive"))
                {
                    strSort = "uqty asc";
                }
                else if (SortID.ToLower().Trim().Equals("reverse"))
                {
                    strSort = "uqty desc";
                }
                else if (SortID.ToLower().Trim().Equals("cargo"))
                {
                    strSort = "Cargo asc";
                }
                else if (SortID.ToLower().Trim().Equals("product"))
                {
                    strSort = "FullName asc";
                }
            }
            // SortCode joins product number, sub code, cargo name and batch number into one string
            // column. Every other outer column is passed through from the aggregated subquery aaa.
            strcriteria.Append(" select Type as BFType, Date as BFDate,cargo,BillerID,number,fullname,BrandName,BillType,SPID,InvDepotNumber,InvDepotName,batchnumber,SubCode,CargoNumber,CargoName,branddescript,number+SubCode+cargo+batchnumber as SortCode,");
            strcriteria.Append("fname as fname, bfqty as bfqty, debitqty as debitqty, creditqty as creditqty, uqty as uqty from (select Type,Date,cargo,BillerID,");
            strcriteria.Append("number,fullname,BrandName,BillType,SPID,InvDepotNumber,InvDepotName,batchnumber,SubCode,CargoNumber,CargoName,branddescript,");
            // Type 0 rows feed bfqty. Type 1 rows feed uqty (their UsableQuantity) and debitqty
            // (their qty).
            strcriteria.Append("sum(case Type when 0 then qty else 0 end) as bfqty,sum(case Type when 1 then UsableQuantity else 0 end) as uqty,sum(case Type when 1 then qty else 0 end) as debitqty, ");
            // fname sums UsableQuantity over all types. creditqty takes Type 0 UsableQuantity plus
            // qty from any row whose Type is -1.
            strcriteria.Append("sum(case Type when 0 then UsableQuantity when -1 then qty else 0 end) as creditqty,sum(UsableQuantity) as fname from (");
            // Type 0 covers bills dated on or before BeginDate. Style 120 with varchar(10) trims
            // BillDate to yyyy-mm-dd, so rows group per day. BillType and SPID are blank here so
            // this branch lines up with the union's Type 1 columns.
            strcriteria.Append("select 0 as Type, convert(varchar(10),a.BillDate,120) as Date,c.Cname as cargo,d.Cname as BillerID,e.ProductNumber as number,e.ProductName as fullname,e.BrandName as BrandName, convert(varchar(30),'') as BillType,convert(varchar(30),'') as SPID,f.TypeNumber as InvDepotNumber,f.TypeName as InvDepotName, g.BatchNumber,g.SubProductCode as SubCode,c.Code as CargoNumber,c.Cname as CargoName,e.BrandDescript as branddescript,");
            strcriteria.Append("sum(case a.offsettype when 0 then ");
            // Weights each quantity by the days from its bill date to BeginDate. For example, 5
            // units billed three days before BeginDate give 15. Rows with offsettype other than 0
            // add nothing.
            strcriteria.Append("datediff(d, a.BillDate, Convert(datetime,'" + SqlText(BeginDate) + "')) * (a.qty) else 0 end) as qty, ");
            strcriteria.Append("sum(case a.offsettype when 0 then a.qty else 0 end) as UsableQuantity, sum(case a.offsettype when 0 then a.qty else 0 end) as STLT from ");
            strcriteria.Append("ICStorage a join ICBatchProperty g on a.batchid = g.batchid left join ICTypeProperty f on f.TypeID = a.KTypeID left join ");
            strcriteria.Append("Saleman d on d.id = a.ETypeID left join ICProduct e on e.ProductID = a.PTypeID left join ICARGO c on c.ID = a.cargoid");
            // The Deleted = 0 tests on left-joined tables also drop rows with no match, because a
            // null Deleted fails the comparison.
            strcriteria.Append("  where a.BillDate <= '" + SqlText(BeginDate) + "' and (c.Deleted = 0  and g.Deleted = 0 and d.Deleted = 0 and e.Deleted = 0 and f.Deleted = 0) ");
            strcriteria.Append("and a.initqty != 1");
            strcriteria.Append(" group by convert(varchar(10),a.BillDate,120),c.Cname,d.Cname,e.ProductNumber ,e.ProductName,e.BrandName,f.TypeNumber ,f.TypeName, g.BatchNumber,g.SubProductCode ,c.Code , c.Cname,e.BrandDescript");
            strcriteria.Append(" union ALL ");
            // Type 1 covers bills up to EndDate. Its qty is the quantity minus the same
            // day-weighted product used in Type 0.
            strcriteria.Append("select 1 as Type, convert(varchar(10),a.BillDate,120) as Date,c.Cname as cargo,d.Cname as BillerID,e.ProductNumber as number,e.ProductName as fullname,e.BrandName as BrandName, convert(varchar(30),a.BillType) as BillType,a.supplyid as SPID,f.TypeNumber as InvDepotNumber,f.TypeName as InvDepotName, g.BatchNumber,g.SubProductCode as SubCode,c.Code as CargoNumber,c.Cname as CargoName,e.BrandDescript as branddescript,sum(case a.offsettype when 0 then a.qty - datediff(d, a.BillDate, ");
            strcriteria.Append("Convert(datetime,'" + SqlText(BeginDate) + "')) * (a.qty) else 0 end) as qty, sum(case a.offsettype when 0 then a.qty else 0 end) as qty2 , sum(case a.offsettype when 0 then a.qty else 0 end) as STLT0 from ICStorage a ");
            strcriteria.Append("join ICBatchProperty g on a.batchid = g.batchid left join ICTypeProperty f on f.TypeID = a.KTypeID left join Saleman d on d.id = a.ETypeID left join ");
            strcriteria.Append("ICProduct e on e.ProductID = a.PTypeID left join ICARGO c on c.ID = a.cargoid where a.BillDate <= '" + SqlText(EndDate) + "' and (c.Deleted = 0  and g.Deleted = 0 and d.Deleted = 0 and e.Deleted = 0 and f.Deleted = 0) ");
            strcriteria.Append("and a.initqty != 1 ");
            strcriteria.Append(" group by convert(varchar(10),a.BillDate,120),c.Cname,d.Cname,e.ProductNumber ,e.ProductName ,e.BrandName , a.BillType,a.supplyid ,f.TypeNumber ,f.TypeName , g.BatchNumber,g.SubProductCode ,c.Code , c.Cname,e.BrandDescript) t ");
            // Keeps only unioned rows whose number, cargo name and batch number, joined together,
            // equal PTypeID_.
            strcriteria.Append(" where number + cargoname + batchnumber='" + SqlText(PTypeID_) + "'");
            strcriteria.Append(" group by Type,Date,cargo,BillerID,number,fullname,BrandName,BillType,SPID,InvDepotNumber,InvDepotName,batchnumber,SubCode,CargoNumber,CargoName,branddescript) aaa");
            // A null argument becomes an empty literal here, because SqlText returns null and C#
            // concatenates null as an empty string.
            strcriteria.Append(" where InvDepotName='" + SqlText(KTypeID_) + "' and SPID='" + SqlText(BTypeID_) + "' and BillerID='" + SqlText(ETypeID_) + "'");
            strcriteria.Append(" and BillType='" + SqlText(STypeID_) + "' and number='" + SqlText(PTypeID_) + "'" + (strSort == "" ? "" : " order by " + strSort));
            // The result the helper returns for this query replaces the empty table created at the
            // start.
            dt = DbHelperSQL.getDataBase(DbName).QueryDataTable(strcriteria.ToString(), dt);
            return dt;
        }

        protected static string SqlText(string value)
        {
            // Doubling each single quote keeps a value such as O'Neil inside its SQL string
            // literal.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
