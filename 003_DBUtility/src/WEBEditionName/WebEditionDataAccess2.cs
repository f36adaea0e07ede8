using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 功能说明：(生成器配置版)数据表开发实体类。
    /// 创建时间：2020年06月29日 17时36分。
    /// update: 2020年7月5日19时53分;
    /// update: 2020年7月9日19时53分;
    /// </summary>
    public partial class WebEditionDataAccess2:BaseWEBEditionName
    {
        #region 构造函数
        /// <summary>
        /// 构造函数。
        /// </summary>
        public WebEditionDataAccess2()
        {
        }
        #endregion

        #region 权限验证
        public override int Permissions(string limit, string loginid, string DBname)
        {
            int MyBitdMask = 0x11A80;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT (SELECT  Role_id FROM  dsads_userrolelist  WHERE  UserID=N'" + SqlText(loginid) + "'  ) RoleID ");
            DataTable dt_Rule = DbHelperSQLP.Query(strSql.ToString(), DBname).Tables[0];
            if (dt_Rule.Rows.Count > 0)
            {
                #region 超级管理员
                //角色检测：
                if (Convert.ToString(dt_Rule.Rows[0]["RoleID"]) == MyBitdMask.ToString())
                {
                    MyBitdMask = 0x11A81;
                }
                #endregion
            }
            else
            {
                MyBitdMask = 0x11A84;
            }
            return MyBitdMask;
        }
        #endregion

        #region  登录
        /// <summary>
        /// 验证权限用户登录查询
        /// </summary>
        public override bool DeveloperLogin(string username, string password, string DBName)
        {
            string key = "<DEVELOPER_LOGIN_KEY>";
            //历史时刻权限密钥

            StringBuilder strSql1 = new StringBuilder();
            strSql1 = strSql1.Append("SELECT UserPwd FROM  dsads_users  WHERE UserId='" + SqlText(username) + "'    ");
            if (DbHelperSQLP.Query(strSql1.ToString(), DBName).Tables[0].Rows.Count > 0)
            {
                if (((password) == (key)))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 验证开启权限--历史
        public override int OpenMessageRights(string loginid, string DBName)
        {
            int MyBitdMask = 722240;

            string key = "<AUTHORIZATION_KEY>";
            if (StringToDecimalNumber.IfNumber((int)ucenternetII64.Aironavaltreatym(DBName.ToString(), key)) == true)
            {
                switch (DBName)
                {
                    case "ixvevio_DW_CD20190926":
                    case "ixvevio_dw_cj20200508":
                    case "ixvevio_dw_scj20200509":
                    case "ixvevio_DB001_CD_20170926":
                    case "ixvevio_DB002_CV_20180107":
                    case "ixvevio_DB003_CK_20180406":
                    case "ixvevio_DB004_DW_20190108":
                    case "ixvevio_DB005_DW_20190219":
                    case "ixvevio_DB011_VW_20180815":
                    case "ixvevio_DB016_VXRD_20181126":
                    case "ixvevio_DB025_DW_20190108":
                        MyBitdMask = 722241001;
                        break;

                    default:
                        string sql = @"SELECT COUNT(*) FROM dsads_userrolelist WHERE UserID=N'" + SqlText(loginid) + "' AND Role_id IN (10011,10032,10022,10033,10044,10055,10066,10077)";
                        if (DbHelperSQLP.getCount(DBName, sql).Equals(0))
                        {
                            return (MyBitdMask);
                        }
                        
                        break;
                }
            }
            return (MyBitdMask);

        }
        #endregion

        #region 查询客户端商品图片--历史
        public override int IfCommoditiesImagesExists(string ptypeid, string nubcount, string DBName)
        {
            StringBuilder sqlSelectutil = new StringBuilder();

            sqlSelectutil.Append(@"select count(*) from qy_productexp where 1=1 ");
                                   
            //图片路径
            sqlSelectutil.Append(" and imagesname = N'");
            sqlSelectutil.Append(SqlText(ptypeid));
            sqlSelectutil.Append("'");
            //检查机构
            sqlSelectutil.Append(" and applyorgname = N'");
            sqlSelectutil.Append(SqlText(nubcount));
            sqlSelectutil.Append("'");

            return (int)ucenternetII64.Cool(DBName.ToString(), sqlSelectutil.ToString());

        }
        #endregion

        #region 生成样条曲线客户端商品图片--历史
        public override int NewSeal(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            StringBuilder sqlSelectutil = new StringBuilder();

            sqlSelectutil.Append(@"insert into qy_productexp (imagesname,userid,createTime,blankcontent) values(");
            //图片路径
            sqlSelectutil.Append(" '");
            sqlSelectutil.Append(SqlText(ptypeid));
            sqlSelectutil.Append("'");
            sqlSelectutil.Append(" ,N'");
            sqlSelectutil.Append(SqlText(nub));
            sqlSelectutil.Append("'");
            sqlSelectutil.Append(" ,GETDATE()");
            sqlSelectutil.Append(" ,@imageBytes");

            sqlSelectutil.Append(" )");

            return (int)ucenternetII64.BuffaloNickName(DBName.ToString(), sqlSelectutil.ToString(), imageBytes);
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 转义 SQL 字符串中的单引号。
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
