/*
 * Runs the data access for brand-model links, product photo galleries, stock standards and
 * producer picture types, each method building one SQL text and running it through DBHelper on the
 * database named by DBName. Text values are put inside quoted literals only after EscapeSqlText,
 * and numeric values go in unquoted after ToSqlNumber. DeleteCommoditiesPhotoes is the only method
 * that runs several statements in turn, picking the last one from how many photos remain.
 */
using System;
using System.Globalization;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SQLite;
using System.Data.SqlClient;


namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 判断该品牌是否已有该型号
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="classid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int ExistsRelationship(string ptypeid, string classid, string DBName)
        {
            StringBuilder Str = new StringBuilder();
            Str.Append("Select Count(*) From  CommoditiesRelationship  Where ParentID='" + EscapeSqlText(ptypeid) + "' and childtypeid= '" + EscapeSqlText(classid) + "'  ");
            // Count(*) always yields one row, so Rows[0][0] is safe to read; it holds 0 when the
            // brand has no such model.
            return Convert.ToInt32(DBHelper.Open(DBName).ExecuteDataTable(Str.ToString()).Rows[0][0]);
        }

        /// <summary>
        /// 创建品牌与产品型号关系
        /// </summary>
        /// <param name="nub"></param>
        /// <param name="ptypeid"></param>
        /// <param name="classid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            StringBuilder Str = new StringBuilder();
            // The four trailing Nulls fill the table's remaining columns; an unparsable nub also
            // becomes Null here.
            Str.Append("Insert into CommoditiesRelationship Select " + ToSqlNumber(nub) + ",'" + EscapeSqlText(ptypeid) + "','" + EscapeSqlText(classid) + "',Null,Null,Null,Null  ");

            return DBHelper.ExecuteNonQuery(DBHelper.Open(DBName), Str.ToString());
        }

        /// <summary>
        /// 删除产品图集
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            StringBuilder Str = new StringBuilder();
            Str.Append("Delete From CommoditiesPhotoes Where ptypeid='" + EscapeSqlText(ptypeid) + "' and  rankid <= " + ToSqlNumber(count) + " ");

            // With count "3", photos ranked 1 to 3 are removed; an unparsable count becomes
            // "rankid <= Null", which matches no row.
            int ext = DBHelper.ExecuteNonQuery(DBHelper.Open(DBName), Str.ToString());

            StringBuilder Str1 = new StringBuilder();
            Str1.Append(string.Format("Select Count(*) From CommoditiesPhotoes Where  ptypeid ='{0}'  ", EscapeSqlText(ptypeid)));

            int int4 = Convert.ToInt32(DBHelper.Open(DBName).ExecuteDataTable(Str1.ToString()).Rows[0][0]);
            StringBuilder Str2 = new StringBuilder();

            // The next statement depends on how many photos are left, so the delete must run
            // before this count.
            if (int4 == 0)
            {
                // count is compared as exact text, so "00" or " 0" falls through to the else
                // branch and returns the delete count.
                if (count == "0")
                {
                    Str2.Append("Update Commodities Set Picpath =Null,Smallpicpath =Null where ptypeid='" + EscapeSqlText(ptypeid) + "' and ptypeid='" + EscapeSqlText(ptypeid) + "' ");
                }
                else if (count == "1")
                {
                    Str2.Append(string.Format("Select Bigphotopath From CommoditiesPhotoes Where  ptypeid ='{0}' and  rankid ={1}  ", EscapeSqlText(ptypeid), "1"));
                }
                else
                {
                    return ext;
                }
            }
            else if (int4 == 1)
            {
                Str2.Append(string.Format("Update Commodities Set Picpath ='{1}',Smallpicpath = '{1}' where ptypeid='{0}' ", EscapeSqlText(ptypeid), "Nphotoes/noPicture.JPG"));
            }
            else
            {
                return ext;
            }
            // The value returned is from this second statement, not from the delete.
            return DBHelper.ExecuteNonQuery(DBHelper.Open(DBName), Str2.ToString());
        }

        /// <summary>
        /// 判断是否有标准库存
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string IsStockStandards(string DBName)
        {
            string hed = "SELECT  A.*,B.CurrencyType FROM Commodities A,Warehouse B WHERE A.Warehouseid=B.Warehouseid AND standards IS NOT NULL";
            DataTable dt = DBHelper.Open(DBName).ExecuteDataTable(hed);
            if (dt.Rows.Count > 0)
            {
                // Only the first matching row is read; the join on Warehouse drops commodities
                // whose warehouse has no row.
                return dt.Rows[0]["standards"].ToString();
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// 修改生产商
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="fullname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder Str = new StringBuilder();
            // Both updates go in one batch: in the first table fullname is replaced by btypeid,
            // and in the second btypeid is replaced by fullname.
            Str.Append("UPDATE  PublicPicturePaths set PictureType = '" + EscapeSqlText(btypeid) + "' WHERE PictureType = '" + EscapeSqlText(fullname) + "';UPDATE   PublicPicturePathsBtypeids  set  PictureType ='" + EscapeSqlText(fullname) + "'  WHERE  PictureType ='" + EscapeSqlText(btypeid) + "' ;");

            int int1 = DBHelper.ExecuteNonQuery(DBHelper.Open(DBName), Str.ToString());
            return int1;
        }

        /// <summary>
        /// Doubles each single quote, so O'Brien becomes O''Brien and stays inside its quoted
        /// literal; null stays null, which C# concatenation turns into an empty literal.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private static string ToSqlNumber(string value)
        {
            decimal number;
            // NumberStyles.Number accepts a sign, a decimal point and thousands separators under
            // the invariant culture, so "1,000" becomes "1000"; anything else, including null,
            // yields the SQL keyword Null.
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return "Null";
        }
    }
}
