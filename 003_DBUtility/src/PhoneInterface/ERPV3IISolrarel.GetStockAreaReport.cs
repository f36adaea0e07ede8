/*
 * Builds one SQL Server query text that lists storage entries with product name, barcode, unit and
 * summed stock quantity, then runs it against the named database and returns the resulting table.
 * Session values are loaded first, then two optional SQL fragments are chosen from the sort and
 * login inputs and spliced into a fixed select. Every caller value placed inside quotes goes
 * through SqlSafe.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        public override DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            // KNum is passed by ref, so the value tested further down is whatever this call leaves
            // in it, not necessarily the caller's argument.
            Support.Fuchsia.Load(this, DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable retDt = new DataTable();
            StringBuilder sbReturn = new StringBuilder();
            string condition="";
            if (SortID!=null)
            {
                 // Only these listed SortID values add a name filter on hh; a null or any other
                 // value leaves condition empty and the name is not filtered.
                 if (SortID.ToString().Trim() == "12982")
                 {
                     condition = "and hh.eName like '%CBY'";
                 }
                 else if (SortID.ToString().Trim() == "14008")
                 {
                     condition = "and hh.eName like '%PPLY'";
                 }
                 else if (SortID.ToString().Trim() == "14197")
                 {
                     condition = "and hh.eName like 'SPPLY'";
                 }
                 else if (SortID.ToString().Trim() == "889")
                 {
                     condition = "and hh.eName like 'CS%'";
                 }
                 else if (SortID.ToString().Trim() == "1217111")
                 {
                     condition = "and hh.eName like 'DirBer'";
                 }
                 else if (SortID.ToString().Trim() == "677")
                 {
                     condition = "and hh.eName like 'TCH%'";
                 }
            }
            string condition1 = "";
            // For this login or this KNum, no extra joins are added. Otherwise the inner joins
            // keep only rows that have a stock check detail for hh.ename whose product matches eee
            // and whose R0 equals the login.
            if (LoginID == "38804")
            {
                condition1 = "";
            }
            else if (KNum == "12982")
            {
                condition1 = "";
            }
            else
            {
                condition1 = string.Format(@"inner join STOCKCHECKDETAIL ddd with(nolock) on ddd.KTypeID = hh.ename
                                           inner join PTYPE ee2 WITH(NOLOCK) on ddd.ptypeid = ee2.PTypeID
                                           inner join PTYPEEXT fff WITH(NOLOCK) on ee2.PTypeID = fff.ptypeID
                                           and R0='{0}' and ddd.ptypeid = {1}", SqlSafe(LoginID), "eee.ptypeid");
            }
            sbReturn.Append("select kk.KTypeID,kk.eName,eee.fullName,eee.barNum,ff.ptypeID,dd.qty,ff.mainunit ");
            sbReturn.Append("from KTYPE kk with(nolock) ");
            sbReturn.Append("left join PTYPE eee WITH(NOLOCK) on eee.ContractBeginTime BETWEEN kk.BeginTime AND kk.EndTime ");
            sbReturn.Append("inner join PTYPEEXT ff with(nolock) on eee.PTypeID = ff.ptypeID left join price pp with(nolock) on eee.pTypeID = pp.pTypeID ");
            // Sums quantities from bill lines whose line and head both have Deleted=0, grouped per
            // storage and product. The left join leaves qty null where a product has no such
            // lines.
            sbReturn.Append("left join (select DTL.KTypeID,ITEM.PID,cast(isNull(sum(ITEM.Qty),0) as decimal(12,0)) as qty " +
                            "from STOCKBILLDETAIL AS ITEM with(nolock) LEFT JOIN STOCKBILLHEAD AS HASH with(nolock) ON HASH.BillTypeID=ITEM.BillTypeID AND HASH.BillNumber=ITEM.BillNumber " +
                            "LEFT JOIN StockBillDetailExt AS DTL with(nolock) ON ITEM.BillTypeID = DTL.BillTypeID AND ITEM.BillNumber = DTL.BillNumber AND ITEM.AutoID = DTL.DetailAutoID " +
                            "WHERE ITEM.Deleted=0 and HASH.Deleted=0 group by dtl.Ktypeid,item.pid) dd on kk.idnumber = dd.KTypeID and ff.ptypeid = dd.PID ");
            sbReturn.Append(" left join KTYPE hh with(nolock) on hh.idnumber = kk.idnumber " + condition1);
            // PTypeID_ serves both as the price system id and as the lower bound of the subnumber
            // range. For example, "A01" and "A09" give subnumber between 'A01' and 'A09'.
            sbReturn.Append(string.Format(" where kk.[delete]=0 and kk.beginday = 0 and pp.priceSystemid = '{0}' {1}", SqlSafe(PTypeID_), "and kk.beginyear = 0 and kk.beginmonth=0"));
            sbReturn.Append(" and kk.subnumber between '" + SqlSafe(PTypeID_) + "' and '" + SqlSafe(KTypeID_) + "' ");
            // The fragment begins with "and", so it must follow the where clause.
            sbReturn.Append(" " + condition);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sbReturn.ToString(), retDt);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal, so O'Neil
        /// becomes O''Neil. A null input returns null.
        /// </summary>
        private static string SqlSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
