/*
 * These overrides fill in the image, photo and sale-report queries of WebEditionDataAccess2. Eight
 * of the eleven override methods here do no database work and return an empty DataTable or zero.
 * The other three reach the database only through DALManager, passing the caller's DbName:
 * GetPhotoDetailDataUrl builds one SQL text per page type, while isHighModle and IsCheckReport
 * each read a single scalar value.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// WEB版始化版本
    /// </summary>
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// 获得商品图片数据通过客户
        /// </summary>
        /// <param name="BTYPEID"></param>
        /// <param name="choosetype"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            // Returns a new table with no columns or rows, so callers get an empty result rather
            // than null.
            return new DataTable();
        }

        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            return new DataTable();
        }

        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            return new DataTable();
        }

        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            return new DataTable();
        }

        public override DataTable GetPhotoDetailDataUrl(string id,string dateType, string pagetype, string DbName)
        {
            string strSql_last1 = string.Empty;
            // Null becomes empty, and each single quote is doubled so the id stays inside the
            // quoted literal built below, e.g. 12'3 becomes 12''3.
            string billId = (id ?? string.Empty).Replace("'", "''");
            if (pagetype == "Sell")
            {
                string CompareFields = "";
                // Only the exact value SDATE selects the SDATE column; anything else, including
                // null, selects INDATE.
                if (dateType == "SDATE")
                {
                    CompareFields = "SDATE";
                }
                else { CompareFields = "INDATE"; }
                // TURL comes from the first matching DATADICT row ordered by PTYPEID: its PATH
                // loses its last character and gets a backslash appended, so each result row
                // carries the image folder next to the bill's detail rows.
                strSql_last1 = "select (SELECT top 1 MID([D.PATH],1,len([D.PATH])-1)+'\\' FROM DATADICT AS D WHERE D.NAME LIKE '[商品图片路径]%' ORDER BY D.PTYPEID) AS TURL,"
                    + CompareFields
                    + ",SELL.* from SELL INNER JOIN TYPE ON SELL.TYPEID = TYPE.TYPEID where SELL.BILLID='"
                    + billId
                    + "'";
            }
            else if (pagetype == "Buy")
            {
                string CompareFields = "";
                if (dateType == "SDATE")
                {
                    CompareFields = "SDATE";
                }
                else { CompareFields = "INDATE"; }
                strSql_last1 = "select (SELECT top 1 MID([D.PATH],1,len([D.PATH])-1)+'\\' FROM DATADICT AS D WHERE D.NAME LIKE '[商品图片路径]%' ORDER BY D.PTYPEID) AS TURL,"
                    + CompareFields
                    + ",PROWSORT.* from PROWSORT INNER JOIN TYPE ON PROWSORT.TYPEID = TYPE.TYPEID where PROWSORT.BILLID='"
                    + billId
                    + "'";
            }
            else if (pagetype == "SStock")
            {
                // SStock and PStock both read the STOCK table; only the casing of the table name
                // differs.
                string CompareFields = "";
                if (dateType == "SDATE")
                {
                    CompareFields = "SDATE";
                }
                else { CompareFields = "INDATE"; }
                strSql_last1 = "select (SELECT top 1 MID([D.PATH],1,len([D.PATH])-1)+'\\' FROM DATADICT AS D WHERE D.NAME LIKE '[商品图片路径]%' ORDER BY D.PTYPEID) AS TURL,"
                    + CompareFields
                    + ",STOCK.* from STOCK INNER JOIN TYPE ON STOCK.TYPEID = TYPE.TYPEID where STOCK.BILLID='"
                    + billId
                    + "'";
            }
            else if (pagetype == "PStock")
            {
                string CompareFields = "";
                if (dateType == "SDATE")
                {
                    CompareFields = "SDATE";
                }
                else { CompareFields = "INDATE"; }
                strSql_last1 = "select (SELECT top 1 MID([D.PATH],1,len([D.PATH])-1)+'\\' FROM DATADICT AS D WHERE D.NAME LIKE '[商品图片路径]%' ORDER BY D.PTYPEID) AS TURL,"
                    + CompareFields
                    + ",stock.* from stock INNER JOIN TYPE ON stock.TYPEID = TYPE.TYPEID where stock.BILLID='"
                    + billId
                    + "'";
            }
            // With a pagetype other than Sell, Buy, SStock or PStock, no branch runs and the SQL
            // text passed here is empty.
            return DALManager.ExecuteSQL(DbName, strSql_last1);
        }

        /// <summary>
        /// 更新Turl
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable RefreshImage(string DbName)
        {
            return new DataTable();
        }

        /// <summary>
        /// Removes nothing and reports 0 affected rows whatever the arguments.
        /// </summary>
        public override int DeleteImage(string typeid, string num, string DbName)
        {
            return 0;
        }

        public override bool isHighModle(string DbName)
        {
            // True as soon as at least one Switch_rp row has this ecode; a count of 0 gives false.
            return Convert.ToInt32(DALManager.ExecuteScalar(DbName,"select count(1) from Switch_rp where ecode=42216")) !=0;
        }


        /// <summary>
        /// The ref count argument is left untouched, so the caller's value survives.
        /// </summary>
        public override DataTable GetSaleReportPriceList(string stardate, string enddate, string userid,
            string btypeId, int pagesize,int page ,ref int count, string DbName)
        {
            return new DataTable();
        }

        public override DataTable GetSaleReportPriceDetail(string billid, string DbName)
        {
            return new DataTable();
        }

        public override bool IsCheckReport(string billid, string DbName)
        {
            // Throws on null, non-numeric or out-of-range input before any query runs; parsing and
            // re-formatting means only plain digits reach the SQL.
            long billNumber = long.Parse(billid, NumberStyles.Integer, CultureInfo.InvariantCulture);
            string strSql = "select dbreate from Bill where BillID=" + billNumber.ToString(CultureInfo.InvariantCulture);
            // The cutoff is midnight, so a dbreate later on the cutoff day, such as noon, counts
            // as after it and yields true.
            if (Convert.ToDateTime(DALManager.ExecuteScalar(DbName, strSql)) <= new DateTime(2016, 10, 21))
            {
                return false; // 系统升级标准可以修改单据时间为 2016年10月21日之后
            }
            else
            {
                return true;
            }

        }

    }
}
