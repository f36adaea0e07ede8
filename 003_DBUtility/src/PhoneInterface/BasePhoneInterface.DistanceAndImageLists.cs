/*
 * Works out how far a new sign-in is from the latest earlier sign-in on the same day, using the
 * haversine formula, and adds that distance to the stored running mileage. It also checks for,
 * inserts and looks up upload-image rows. Every query is built by joining strings, with single
 * quotes in values doubled by SqlText, and is run through the CmmFun helpers against the database
 * named by DbName. GetDstance calls GetDistance, which calls ToRadians.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using Model;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /*计算距离最近的两个经纬度坐标*/
        /// <summary>
        /// 计算与当天最近一次签到地点的距离及累计里程
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="model"></param>
        /// <returns>string[LT,mi]</returns>
        public string[] GetDstance(string DbName, Belrator_Signing model)
        {
            // Only slot 0 (distance in metres) and slot 1 (running mileage) are ever set; slots 2
            // to 4 stay null.
            string[] strReturn = new string[5];
            strReturn[0] = "0";
            strReturn[1] = "0";
            string strsql_head = @"select * from Belrator_Signing 
                                            where Time like '";
            DateTime signTime = Convert.ToDateTime(model.Time);
            // The LIKE prefix matches rows whose Time text starts with the sign-in's day as
            // yyyy-MM-dd, and only rows with Log=0 count. Ordering by id DESC makes row 0 the
            // newest such sign-in. Convert.ToDateTime throws if model.Time cannot be parsed.
            string strsql = strsql_head + signTime.ToString("yyyy-MM-dd") + "%' and Log=0 Order By id DESC";

            DataTable dt_Signing = CmmFun.GetDataTable(DbName, strsql);
            if (dt_Signing.Rows.Count > 0)
            {
                double douLastDstance = GetDistance
                (Convert.ToDouble(dt_Signing.Rows[0]["Latitude"].ToString()),
                    Convert.ToDouble(dt_Signing.Rows[0]["Longitude"].ToString()), Convert.ToDouble(model.Latitude), Convert.ToDouble(model.Longitude));

                strReturn[0] = douLastDstance.ToString();
                // An empty Mileage is treated as zero. The change is made only to the in-memory
                // DataTable and is not written back to the database.
                if (dt_Signing.Rows[0]["Mileage"].ToString() == "")
                {
                    dt_Signing.Rows[0]["Mileage"] = "0";
                }
                // The new total is the previous total plus this leg, for example 1200 + 350 gives
                // 1550.
                double douMileage = Convert.ToDouble(dt_Signing.Rows[0]["Mileage"].ToString()) + Convert.ToDouble(strReturn[0]);
                strReturn[1] = douMileage.ToString();
            }
            else
            {
                // When there is no earlier sign-in that day, both the distance and the mileage are
                // reported as zero.
                strReturn[0] = "0";
                strReturn[1] = "0";
            }
            return strReturn;
        }

        /// <summary>
        /// 角度转弧度
        /// </summary>
        /// <param name="d">角度</param>
        /// <returns>弧度</returns>
        private static double ToRadians(double d)
        {
            // For example, 180 degrees gives π radians.
            return d * Math.PI / 180.0;
        }
        /// <summary>
        /// 获取两点距离，单位米（m）
        /// </summary>
        /// <param name="lat1">第一点纬度</param>
        /// <param name="lng1">第一点经度</param>
        /// <param name="lat2">第二点纬度</param>
        /// <param name="lng2">第二点经度</param>
        /// <returns>返回距离，单位米</returns>
        public static double GetDistance(double lat1, double lng1, double lat2, double lng2)
        {
            double radLat1 = ToRadians(lat1);
            double radLat2 = ToRadians(lat2);
            double a = radLat1 - radLat2;
            double b = ToRadians(lng1) - ToRadians(lng2);
            // This is the haversine formula with an earth radius of 6378.137 km. The result in km
            // is rounded to 4 decimals and then multiplied by 1000 to give metres, so it is
            // precise to 0.1 m. For example, 1.23456 km becomes 12345.6, rounds to 12346, divides
            // back to 1.2346 and ends as 1234.6 m.
            return Math.Round(2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(a / 2), 2) +
                            Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Pow(Math.Sin(b / 2), 2))) * 6378.137 * 10000) / 10000 * 1000;
        }

        /// <summary>
        /// 单据的图片是否存在表里:返回true或false
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID">单据编号</param>
        /// <returns></returns>
        public bool UploadImageExists(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from UploadImage_list ");
            // The bill number is matched as quoted text, with its quotes doubled.
            strSql.Append("where BillNumberID='" + SqlText(BillNumberID) + "'");
            return CmmFun.ExistsData(DbName, strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="model">model类的UploadImage_list</param>
        /// <returns></returns>
        public int UploadImagelistAdd(string DbName, UploadImage_list model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql_cols = new StringBuilder();
            StringBuilder strSql_vals = new StringBuilder();
            // Only fields that are not null become columns, so an empty string is still inserted
            // but a null field falls back to the column's default.
            if (model.Img1 != null)
            {
                strSql_cols.Append("Img1,");
                strSql_vals.Append("'" + SqlText(model.Img1) + "',");
            }
            if (model.Img2 != null)
            {
                strSql_cols.Append("Img2,");
                strSql_vals.Append("'" + SqlText(model.Img2) + "',");
            }
            if (model.Img3 != null)
            {
                strSql_cols.Append("Img3,");
                strSql_vals.Append("'" + SqlText(model.Img3) + "',");
            }
            if (model.Img4 != null)
            {
                strSql_cols.Append("Img4,");
                strSql_vals.Append("'" + SqlText(model.Img4) + "',");
            }
            if (model.Img5 != null)
            {
                strSql_cols.Append("Img5,");
                strSql_vals.Append("'" + SqlText(model.Img5) + "',");
            }
            if (model.Img6 != null)
            {
                strSql_cols.Append("Img6,");
                strSql_vals.Append("'" + SqlText(model.Img6) + "',");
            }
            if (model.Img7 != null)
            {
                strSql_cols.Append("Img7,");
                strSql_vals.Append("'" + SqlText(model.Img7) + "',");
            }
            if (model.BillNumberID != null)
            {
                strSql_cols.Append("BillNumberID,");
                strSql_vals.Append("'" + SqlText(model.BillNumberID) + "',");
            }
            strSql.Append("INSERT INTO UploadImage_list(");
            // The trailing comma is stripped here. If every field is null the builder is empty,
            // and Remove(-1) throws ArgumentOutOfRangeException.
            strSql.Append(strSql_cols.ToString().Remove(strSql_cols.Length - 1));
            strSql.Append(")");
            strSql.Append(" VALUES (");
            strSql.Append(strSql_vals.ToString().Remove(strSql_vals.Length - 1));
            strSql.Append(")");
            // In SQLite, last_insert_rowid() returns the id of the row just inserted on the same
            // connection. GetSingle's value becomes the return value, or 0 when it is null.
            strSql.Append(";SELECT last_insert_rowid()");

            object obj = CmmFun.GetSingle(DbName, strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // The row id is converted to int, so an id above Int32.MaxValue throws
                // OverflowException.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 根据图片类型标题返回数据行 
        /// </summary>
        /// <param name="DbName">数据库名字</param>
        /// <param name="id">图片类型Id</param>
        /// <returns></returns>
        public DataTable GetImageTypeById(string DbName, string id)
        {
            DataTable dt = new DataTable();
            // The id is compared as quoted text, with its quotes doubled.
            string sql = "select * from UploadImage_type where id='" + SqlText(id) + "'";
            return CmmFun.GetDataTable(DbName, sql);
        }

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Null passes through as null, and each quote is doubled, so a'b becomes a''b.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
