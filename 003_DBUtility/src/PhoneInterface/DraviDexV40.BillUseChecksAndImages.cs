/*
 * Answers three phone-interface queries against the database named by DbName: two check bill
 * records for a voucher code, and one returns a stored picture as Base64. Each method builds SQL
 * text with its values wrapped in EscapeSql, runs it, and reads only the first one or two rows.
 * They share no state.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        public override bool ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            // Only bill types 1113 and 1116 build a query, which asks for one row flagged Flag1=1
            // whose VchCode differs from the given code.
            StringBuilder strSql = new StringBuilder();
            if (billtypeid == "1113" || billtypeid == "1116")
            {
                strSql.Append("( select top 1 * from Pb_DJmain where Flag1 =1 and VchCode<>'" + EscapeSql(vchcode) + "' )");
            }
            DataTable dt = DbHelperSQL.QueryTable(DbHelperSQL.GetConnectionString(DbName), strSql.ToString());
            bool result = false;

            // True only when a row comes back and its vchcode converts to a positive integer, so
            // "57" gives true and "0" gives false.
            if (JTFCommon.JtfTypeConvert.StringToInt(dt.Rows.Count.ToString()) > 0)
            {
                if (JTFCommon.JtfTypeConvert.StringToInt(dt.Rows[0]["vchcode"].ToString()) > 0)
                {
                    result = true;
                }
            }
            return result;
        }
        public override bool ifztExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSql = new StringBuilder();
            if (billtypeid == "1113" || billtypeid == "1116")
            {
                // Each branch puts two SELECT statements into one text, and only the single table
                // that QueryTable returns is checked.
                strSql.Append(" select * from Pb_DJmain where Flag1 =1 order by VchCode desc ");
                strSql.Append("select * from pb_DJMainZT where vchcode ='" + EscapeSql(vchcode) + "' ");

            }
            else
            {
                strSql.Append("select * from pb_DJMainZT order by vchcode desc ");
                strSql.Append("select * from pb_DJMainZT where vchcode ='" + EscapeSql(vchcode) + "'");

            }
            bool result = false;
            DataTable dt = DbHelperSQL.QueryTable(DbHelperSQL.GetConnectionString(DbName), strSql.ToString());
            if (JTFCommon.JtfTypeConvert.StringToInt(dt.Rows.Count.ToString()) > 0)
            {
                // True only if the first row's vchcode converts to 0 and a second row exists whose
                // vchcode is also 0.
                if (JTFCommon.JtfTypeConvert.StringToInt(dt.Rows[0]["vchcode"].ToString()) == 0)
                {
                    if (dt.Rows.Count > 1 && JTFCommon.JtfTypeConvert.StringToInt(dt.Rows[1]["vchcode"].ToString()) == 0)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        public override string images(string DbName, string ptypeid)
        {
            string strSql = "";
            //复制 type:代码={Pb_trM.Ptypeid} and Rd=1
            strSql = "select * from sys_PrintMAA where type='" + EscapeSql(ptypeid) + "' and rd=1";

            DataTable pCheckProduct = new DataTable();
            // A failed query is swallowed, which leaves the table empty, so the method returns an
            // empty string.
            try
            {
                DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), strSql, pCheckProduct);
            }
            catch (Exception)
            {

            }
            // Only the first matching row is used, and a null Picture also gives an empty string.
            if (JTFCommon.JtfTypeConvert.StringToInt(pCheckProduct.Rows.Count.ToString()) > 0 && !(pCheckProduct.Rows[0]["Picture"] is DBNull))
            {
                return JTFCommon.ImgHelper.ImageToBase64((byte[])pCheckProduct.Rows[0]["Picture"]);
            }
            else
            {
                return "";
            }
        }
    }
}
