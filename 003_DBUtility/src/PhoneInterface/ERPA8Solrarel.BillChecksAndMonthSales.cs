/*
 * Answers three yes/no checks on a voucher code and builds a small monthly sales table. Each check
 * builds an extra WHERE fragment, passes it with the database name to
 * A8DataBaseUtil.GetAppSQLFixedQuery, runs the SQL through DbHelperSQL.ExecuteDataTable, and reads
 * one quantity column of the first row. GetMonthSaleInfo calls GetMonthSaleInfo_1 twice with
 * different keys and keeps at most the first row of each result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 销售准备单
    /// </summary>
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        public override bool ifoverExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strWhere = new StringBuilder();
            // Only bill types 2338 and 2341 get a filter; for any other type strWhere stays empty
            // and the fixed query runs with no voucher condition. The transaction-type constant is
            // appended as-is after "and", so it must itself be a complete condition.
            if (billtypeid == "2338" || billtypeid == "2341")
            {
                // A null code becomes empty, and single quotes are doubled so the value stays
                // inside its SQL literal, e.g. AB'1 becomes AB''1.
                strWhere.Append(string.Format(" and {0} = '{1}' and {2}", DBConstant.COMMON_ICVCHCODE, (vchcode ?? string.Empty).Replace("'", "''"), DBConstant.ORIGIN_A8_ICTRANSTYPE));
            }
            var exists = false;
            //查询这个数据是否超量
            DataTable dtTemp = DbHelperSQL.ExecuteDataTable(A8DataBaseUtil.GetAppSQLFixedQuery(DbName, strWhere.ToString()), DBConstant.ORIGIN_A8_QUERYBILLNAME);
            // The check needs at least one row, and only the first row's quantity is then read.
            if (dtTemp.Rows.Count > 0)
            {
                // The cell is parsed from its text, so a null cell (empty text) or a decimal such
                // as "2.5" throws FormatException rather than giving false.
                if (Convert.ToInt32(dtTemp.Rows[0][DBConstant.COMMON_MORDERQTY].ToString()) > 0)
                {
                    exists = true;
                }
            }
            return exists;
        }

        /// <summary>
        /// Same query and filter as ifoverExists; only the column read from the first row differs.
        /// </summary>
        public override bool ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strWhere = new StringBuilder();
            if (billtypeid == "2338" || billtypeid == "2341")
            {
                strWhere.Append(string.Format(" and {0} = '{1}' and {2}", DBConstant.COMMON_ICVCHCODE, (vchcode ?? string.Empty).Replace("'", "''"), DBConstant.ORIGIN_A8_ICTRANSTYPE));
            }

            var exists = false;

            //查询这个数据是否超量
            DataTable dtTemp = DbHelperSQL.ExecuteDataTable(A8DataBaseUtil.GetAppSQLFixedQuery(DbName, strWhere.ToString()), DBConstant.ORIGIN_A8_QUERYBILLNAME);
            // As in the limit check, at least one row is needed, and only the first row's used
            // quantity decides the result.
            if (dtTemp.Rows.Count > 0)
            {
                if (Convert.ToInt32(dtTemp.Rows[0][DBConstant.COMMON_MUSEDQTY].ToString()) > 0)
                {
                    exists = true;
                }
            }
            return exists;
        }

        public override bool ifztExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strWhere = new StringBuilder();
            if (billtypeid == "2338" || billtypeid == "2341")
            {
                strWhere.Append(string.Format(" and {0}", DBConstant.COMMON_ICVCHCODE));
                strWhere.Append(string.Format(" = '{0}' and {1}", (vchcode ?? string.Empty).Replace("'", "''"), DBConstant.ORIGIN_A8_ICTRANSTYPE));

            }
            else
            {
                // Unlike the other two checks, other bill types are still filtered by voucher
                // code, just without the transaction-type condition.
                strWhere.Append(string.Format(" and {0} ", DBConstant.COMMON_ICVCHCODE));
                strWhere.Append(string.Format(" = '{0}' ", (vchcode ?? string.Empty).Replace("'", "''")));

            }
            var exists = false;

            //查询这个数据是否超量
            DataTable dtTemp = DbHelperSQL.ExecuteDataTable(A8DataBaseUtil.GetAppSQLFixedQuery(DbName, strWhere.ToString()), DBConstant.ORIGIN_A8_QUERYBILLNAME);
            // Needs at least one row; the first row's quantity must be positive for the result to
            // be true.
            if (dtTemp.Rows.Count > 0)
            {
                if (Convert.ToInt32(dtTemp.Rows[0][DBConstant.COMMON_MQUANTITY].ToString()) > 0)
                {
                    exists = true;
                }
            }
            return exists;
        }



        /// <summary>
        /// 获取客户货品相关信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="StypeId"></param>
        /// <param name="Cmode"></param>
        /// <param name="Operatorid"></param>
        /// <returns></returns>
        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            StringBuilder sb = new StringBuilder();
            DataTable AllList = new DataTable();
            Dictionary<string, object> dic = new Dictionary<string, object>();
            DataTable dt1, dt2;
            DateTime dt_limit = System.DateTime.Now;
            string sdate = GetStartDate(ref dt_limit, "GetMonthSaleInfoStartDate");
            dt1 = new DataTable();



            // Copy gives a separate table, so adding the iSource column does not change the table
            // the helper returned.
            dt1 = GetMonthSaleInfo_1(DbName, StypeId, Cmode, Operatorid, "GetMonthSaleInfo_ckAddCount").Copy();
            //加列，初始值
            DataColumn dc = dt1.Columns.Add("iSource", typeof(string));
            foreach (DataRow row in dt1.Rows)
            {
                // The column is typed string, so the integer 1 is stored as "1".
                row["iSource"] = 1;
            }
            // Copy then Clear keeps the schema, including iSource, with no rows, so AllList can
            // take ItemArrays shaped like dt1.
            AllList = dt1.Copy();
            AllList.Clear();

            if (dt1.Rows.Count > 0)
            {
                DataRow dr = AllList.Rows.Add(dt1.Rows[0].ItemArray);
            }

            // The second query uses a different key; its rows are added to AllList by position, so
            // its columns must match dt1's layout in count and order.
            dt2 = GetMonthSaleInfo_1(DbName, StypeId, Cmode, Operatorid, "GetMonthSaleInfo_thAddCount").Copy();
            //加列，初始值
            DataColumn dc1 = dt2.Columns.Add("iSource", typeof(string));
            foreach (DataRow row in dt2.Rows)
            {
                row["iSource"] = 1;
            }

            if (dt2.Rows.Count > 0)
            {
                DataRow dr1 = AllList.Rows.Add(dt2.Rows[0].ItemArray);
            }
            // Holds zero to two rows: the first row of the first query, then the first row of the
            // second, each present only if that query returned rows.
            return AllList;
        }
    }
}
