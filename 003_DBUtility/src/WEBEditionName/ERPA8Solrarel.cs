/*
 * Implements this edition's overrides of BaseWEBEditionName as direct SQL Server queries. Each
 * method maps DBName through TransMicroEtc.MsSqlTransf to a connection, builds a SQL text by
 * concatenation with quotes doubled by EscapeSql, and hands it to a HelperSql call. The permission
 * methods read pageid from chab_PhoneLogin and turn the text "通过" into the codes 200, 300 or 400.
 * The methods share no state and can be called in any order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        public ERPA8Solrarel()
        {

        }

        /// <summary>
        /// Doubles every single quote so the value stays inside a quoted T-SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null passes through, and string.Format or string.Concat then inserts it
        /// as an empty string, giving limit=''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 操作权限
        /// <summary>
        /// 操作权限
        /// </summary>
        public override int Permissions(string limit, string loginid, string DBname)
        {
            int returnValue = 0;
            StringBuilder strbuilder = new StringBuilder(string.Format("select pageid from chab_PhoneLogin where limit='{0}' and loginid='{1}'", EscapeSql(limit), EscapeSql(loginid)));
            // Only the first table of the returned DataSet is read.
            DataTable dt = HelperSql.DS(TransMicroEtc.MsSqlTransf(DBname), strbuilder.ToString()).Tables[0];
            if (dt.Rows.Count > 0) //有数据
            {
                // Only the first row decides, so any further matching rows are ignored. The
                // comparison is exact, so any other text, including one with extra spaces, yields
                // 300.
                if (dt.Rows[0][0].ToString() == "通过")//权限通过
                {
                    returnValue = 200; //操作权限成功
                }
                else//权限不通过
                {
                    returnValue = 300;//无权限
                }
            }
            else//没数据
            {
                returnValue = 400;//无权限异常
            }
            return returnValue;
        }
    

        #endregion
        #region 登陆

        /// <summary>
        /// 登陆
        /// </summary>
        public override bool DeveloperLogin(string username, string password, string DBName)
        {
            // The user only has to exist in chab_login. The password is not checked against any
            // stored column, only against this fixed value.
            string pwd = "DEVELOPER_PASSWORD_PLACEHOLDER";
            StringBuilder strbuilder = new StringBuilder();
            strbuilder.Append(string.Concat("select * from chab_login where username='", EscapeSql(username), "'"));
            DataTable dt = HelperSql.DS(TransMicroEtc.MsSqlTransf(DBName), strbuilder.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // The comparison is ordinal and case-sensitive, and a null password gives false.
                if (string.Equals(password, pwd, StringComparison.Ordinal))
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        #endregion
        #region 判断当前数据库是否存在打开单据功能权限
        /// <summary>
        /// 判断当前数据库是否存在打开单据功能权限
        /// </summary>
        public override int OpenMessageRights(string loginid, string DBName)
        {
            // 400 survives only when the default branch finds no chab_PhoneLogin row for loginid.
            int returnValue = 400;
            string types = "ShenHeRight";
            // The database-level check runs first. Any result other than "通过" returns 300 without
            // looking at the user at all.
            if (HelperSql.QueryValue(TransMicroEtc.MsSqlTransf(DBName), types, 0) == "通过")
            {
                // A string switch matches case-sensitively. The listed database names return 5
                // without any per-user lookup.
                switch (DBName)
                {
                    case "Xyz201409092":
                    case "Xyz201411025":
                    case "Xyz201601612":
                    case "Xyz201511161":
                    case "Xyz201803020":
                    case "Xyz201612361":
                    case "XyzAccount07":
                    case "Xyz201411164":
                    case "XyzAccount09":
                    case "XyzAccount10":
                    case "Xyz201512360":
                    case "XyzAccount12":
                    case "XyzAccount13":
                    case "XyzAccount14":
                    case "XyzAccount15":
                    case "XyzAccount16":
                    case "XyzAccount17":
                    case "XyzAccount18":
                    case "XyzAccount19":
                        returnValue = 5;
                        break;
                    default:
                        // Unlike Permissions, this lookup filters by loginid only and ignores
                        // limit.
                        string strsql = string.Concat("select pageid from chab_PhoneLogin where loginid='", EscapeSql(loginid), "'");
                        DataTable dt = HelperSql.DS(TransMicroEtc.MsSqlTransf(DBName), strsql).Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            if (dt.Rows[0][0].ToString() == "通过")
                            {
                                returnValue = 200;
                            }
                            else
                                returnValue = 300;
                        }
                        break;
                }
            }
            else
            {
                returnValue = 300;
            }
            return returnValue;
        }

        #endregion
        #region 判断是否已经包含商品图片
        /// <summary>
        /// 判断是否已经包含商品图片
        /// </summary>
        public override int IfCommoditiesImagesExists(string ptypeid, string nubcount, string DBName)
        {
            StringBuilder strbuilder = new StringBuilder();
            // ptypeid is matched against 供货商名称 and nubcount against 商品名称. The int returned is
            // whatever QueryScalar makes of this select.
            strbuilder.Append(string.Concat(new string[] { "select 登记人 from chaz_CommoditiesImages where 供货商名称='", EscapeSql(ptypeid), "' and 商品名称='", EscapeSql(nubcount), "'" }));
            return HelperSql.QueryScalar(TransMicroEtc.MsSqlTransf(DBName), strbuilder.ToString());
        }
        #endregion
            #region 判断是否已经有印章
            /// <summary>
            /// 判断是否已经有印章
            /// </summary>
            public override int NewSeal(string ptypeid, string nub,Byte[] imageBytes, string DBName)
        {
            StringBuilder strbuilder = new StringBuilder();
            // This has the same shape as the images query, with nub matched against 印章名称. The
            // select text and imageBytes go together to UpdateSeal, and its result is returned
            // unchanged.
            strbuilder.AppendFormat(string.Concat(new string[] { "select 登记人 from chaz_Seal where 供货商名称='", EscapeSql(ptypeid), "' and 印章名称='", EscapeSql(nub), "'" }));
            return HelperSql.UpdateSeal(TransMicroEtc.MsSqlTransf(DBName), strbuilder.ToString(), imageBytes);
        } 
        #endregion
    }
  
}
