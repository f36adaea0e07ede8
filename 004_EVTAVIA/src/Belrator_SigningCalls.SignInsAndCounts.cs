using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace EVTAVIA
{
    /// <summary>
    /// The GPS sign-in jobs of BLL.Interface.Belrator_Signing (001) that AndroidWebSevice.BaiduSigns calls, on the tables
    /// Belrator_Signing (one row a sign-in, columns as Model.Belrator_Signing names them) and
    /// Belrator_SignCount (one row a user and day) of the database <c>dataBaseName</c>.
    /// The day of a sign-in is the date part (yyyy-MM-dd) of its TrackTime.
    /// </summary>
    public static partial class Belrator_SigningCalls
    {
        private const string SigningColumns = "UserID,Baidu_x,Baidu_y,Baidu_address,Baidu_weizhitime,Model_key,Coordinate_type,SignCoordinateType,IFrequent,ILogout,PhoneModel,SignMode,SinaGroup,Baidu_city,Baidu_district,TrackTime,Remark,IsOffline,MemberID,MemberID_Str,SignInTime,SignOutTime";

        private static SqlParameter P(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }

        private static string Day(string trackTime)
        {
            DateTime t;
            return (DateTime.TryParse(trackTime, out t) ? t : DateTime.Now).ToString("yyyy-MM-dd");
        }

        private static object Scalar(string db, string sql, params SqlParameter[] ps) { return DbHelperSQL.Scalar(db, CommandType.Text, sql, ps); }

        private static int NonQuery(string db, string sql, params SqlParameter[] ps) { return DbHelperSQL.NonQuery(db, CommandType.Text, sql, ps); }

        /// <summary>Whether the user has signed in before.</summary>
        public static bool ExistsMember(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, Model.Belrator_Signing model)
        {
            return Convert.ToInt32(Scalar(dataBaseName, "select count(1) from Belrator_Signing where UserID=@UserID", P("@UserID", model.UserID))) > 0;
        }

        /// <summary>The MemberID and MemberID_Str of the user's latest sign-in.</summary>
        public static string[] GetMemberIDStringByOnLineKey(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, Model.Belrator_Signing model)
        {
            DataTable dt = DbHelperSQL.FillTable(dataBaseName, CommandType.Text, "select top 1 MemberID,MemberID_Str from Belrator_Signing where UserID=@UserID order by TrackTime desc", new[] { P("@UserID", model.UserID) }, null);
            return dt.Rows.Count == 0 ? new string[] { "", "" } : new string[] { dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString() };
        }

        /// <summary>Whether the user has a sign-in on the day of the model's TrackTime.</summary>
        public static bool ExistsSignIn(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, Model.Belrator_Signing model)
        {
            return Convert.ToInt32(Scalar(dataBaseName, "select count(1) from Belrator_Signing where UserID=@UserID and TrackTime like @Day", P("@UserID", model.UserID), P("@Day", Day(model.TrackTime) + "%"))) > 0;
        }

        /// <summary>The first TrackTime of the user on that day.</summary>
        public static string GetSignInTime(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, Model.Belrator_Signing model)
        {
            return Convert.ToString(Scalar(dataBaseName, "select min(TrackTime) from Belrator_Signing where UserID=@UserID and TrackTime like @Day", P("@UserID", model.UserID), P("@Day", Day(model.TrackTime) + "%")));
        }

        /// <summary>The last TrackTime of the user on that day.</summary>
        public static string GetSignOutTime(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, Model.Belrator_Signing model)
        {
            return Convert.ToString(Scalar(dataBaseName, "select max(TrackTime) from Belrator_Signing where UserID=@UserID and TrackTime like @Day", P("@UserID", model.UserID), P("@Day", Day(model.TrackTime) + "%")));
        }

        /// <summary>Adds one sign-in row; the count of rows written.</summary>
        public static int AddSignLiu(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, Model.Belrator_Signing m)
        {
            object[] values = { m.UserID, m.Baidu_x, m.Baidu_y, m.Baidu_address, m.Baidu_weizhitime, m.Model_key, m.Coordinate_type, m.SignCoordinateType, m.IFrequent, m.ILogout, m.PhoneModel, m.SignMode, m.SinaGroup, m.Baidu_city, m.Baidu_district, m.TrackTime, m.Remark, m.IsOffline, m.MemberID, m.MemberID_Str, m.SignInTime, m.SignOutTime };
            string[] names = SigningColumns.Split(',');
            SqlParameter[] ps = new SqlParameter[names.Length];
            for (int i = 0; i < names.Length; i++) ps[i] = P("@" + names[i], values[i]);
            return NonQuery(dataBaseName, "insert into Belrator_Signing (" + SigningColumns + ") values (@" + SigningColumns.Replace(",", ",@") + ")", ps);
        }

        /// <summary>Marks the user's sign-ins of that member on the day of trackTime as signed out at trackTime.</summary>
        public static bool UpdateSignOut(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, string userId, string trackTime, string memberId, string signCoordinateType)
        {
            return NonQuery(dataBaseName, "update Belrator_Signing set SignOutTime=@TrackTime,SignCoordinateType=@SignCoordinateType where UserID=@UserID and MemberID=@MemberID and TrackTime like @Day",
                P("@TrackTime", trackTime), P("@SignCoordinateType", signCoordinateType), P("@UserID", userId), P("@MemberID", memberId), P("@Day", Day(trackTime) + "%")) > 0;
        }

        public static bool ExistsSignCount(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, Model.Belrator_SignCount model)
        {
            return Convert.ToInt32(Scalar(dataBaseName, "select count(1) from Belrator_SignCount where UserID=@UserID and SignDate=@SignDate", P("@UserID", model.UserID), P("@SignDate", model.SignDate))) > 0;
        }

        public static int AddSignCount(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, Model.Belrator_SignCount m)
        {
            return NonQuery(dataBaseName, "insert into Belrator_SignCount (UserID,Baidu_x,Baidu_y,Baidu_address,SignDate,SignCount) values (@UserID,@Baidu_x,@Baidu_y,@Baidu_address,@SignDate,@SignCount)",
                P("@UserID", m.UserID), P("@Baidu_x", m.Baidu_x), P("@Baidu_y", m.Baidu_y), P("@Baidu_address", m.Baidu_address), P("@SignDate", m.SignDate), P("@SignCount", m.SignCount));
        }

        /// <summary>The number in the column <paramref name="field"/> (only Constant.SIGN_COUNT_FIELD, "SignCount") of the user's day row; 0 without a row.</summary>
        public static int GetSignCount(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, string userId, string signDate, string field)
        {
            if (field != "SignCount") throw new ArgumentException("Belrator_SignCount has no count column " + field);
            object o = Scalar(dataBaseName, "select SignCount from Belrator_SignCount where UserID=@UserID and SignDate=@SignDate", P("@UserID", userId), P("@SignDate", signDate));
            return o == null || o is DBNull ? 0 : Convert.ToInt32(o);
        }

        public static bool UpdateSignCount(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, string userId, string signDate, string signCount)
        {
            return NonQuery(dataBaseName, "update Belrator_SignCount set SignCount=@SignCount where UserID=@UserID and SignDate=@SignDate", P("@SignCount", signCount), P("@UserID", userId), P("@SignDate", signDate)) > 0;
        }

        /// <summary>The sign-ins that match <paramref name="strWhere"/> (built from Constant.SIGN_FILTER_*), newest first.</summary>
        public static DataTable GetBaiduSign(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, string strWhere)
        {
            return DbHelperSQL.FillTable(dataBaseName, CommandType.Text, "select * from Belrator_Signing where 1=1" + strWhere + " order by TrackTime desc", null, null);
        }

        /// <summary>As GetBaiduSign, for one sign mode (Constant.FLAG_NO automatic, FLAG_YES manual); any other value gives all.</summary>
        public static DataTable GetBaiduSignBySignType(this BLL.Interface.Belrator_Signing bll, string companyCode, string dataBaseName, string strWhere, string signType)
        {
            bool oneMode = signType == "0" || signType == "1";
            return DbHelperSQL.FillTable(dataBaseName, CommandType.Text, "select * from Belrator_Signing where 1=1" + strWhere + (oneMode ? " and SignMode=@SignMode" : "") + " order by TrackTime desc",
                oneMode ? new[] { P("@SignMode", signType) } : null, null);
        }
    }
}
