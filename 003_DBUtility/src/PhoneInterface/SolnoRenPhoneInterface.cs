/*
 * Reads bill data for a phone client from a database chosen by name, with DbHelperSQL turning that
 * name into a connection string. One method fills a parameter dictionary and runs a command named
 * by a StringTable entry through the base-class GetCommand and GetDataTable helpers. The other
 * assembles a query from StringTable fragments and returns it as a DataSet.
 */
using DBUtility;
using Newtonsoft.Json;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using System.Web;


namespace DBUtility.PhoneInterface
{
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        public SolnoRenPhoneInterface()
        {

        }

        /// <summary>
        /// 获取分拣数据库中的单据编号
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="LoginID">登陆账号</param>
        /// <param name="nWork">岗位</param>
        /// <param name="BillType">单据类型</param>
        /// <param name="oldBillCode">拆分前的单据编号</param>
        /// <param name="BillDate">单据日期</param>
        /// <returns>返回满足条件的表</returns>
        public override DataTable GetGetBillCodeFromGrasp(string DbName, string LoginID, string nWork, string BillType, string oldBillCode, string BillDate)
        {
            DataTable dt = new DataTable();
            // The five entries are keyed by StringTable text, with the last one always given an
            // empty string.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add(StringTable.GetString(2084502), nWork);
            dic.Add(StringTable.GetString(3101), BillType);
            dic.Add(StringTable.GetString(2084513), BillDate);
            dic.Add(StringTable.GetString(2084530), oldBillCode);
            dic.Add(StringTable.GetString(277723), "");
            try
            {
                // If any exception is thrown, dt stays the empty table created above, so callers
                // cannot tell a failure from a query that found no rows.
                dt = GetDataTable(GetCommand(DbHelperSQL.GetConnectionString(DbName), StringTable.GetString(2084553), dt, dic));
            }
            catch (Exception)
            {
            }
            return dt;
        }

        /// <summary>
        /// 获取分拣库的出库数据
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="SignType">搜索类型</param>
        /// <returns>返回满足条件的表</returns>
        public override DataSet GetListBySignType(string DbName, string strWhere, string SignType)
        {
            string sStr = "";
            // Only an exact ordinal match picks a fragment; any other SignType, null included,
            // leaves sStr empty, so the format below inserts nothing.
            if (string.Equals(SignType, "已签收"))
            {
                sStr = StringTable.GetString(1443567);
            }
            else if (string.Equals(SignType, "已出库"))
            {
                sStr = StringTable.GetString(1443608);
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringTable.GetString(1443649));
            strSql.Append(StringTable.GetString(1444151));
            strSql.Append(string.Format(StringTable.GetString(1444375), sStr));
            // strWhere must not be null, since Trim is called on it; blank or whitespace-only text
            // skips the extra condition.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // strWhere is placed into the query text as given, so it must already be valid SQL
                // for that position.
                strSql.Append(string.Format(StringTable.GetString(3600), strWhere));
            }
            strSql.Append(StringTable.GetString(1444454));
            strSql.Append(StringTable.GetString(1444846));
            return DbHelperSQL.GetDataSet(DbHelperSQL.GetConnectionString(DbName), strSql.ToString());
        }
    }
}
