/*
 * Keeps process-wide settings and session values, such as SQL connection details, login user,
 * edition strings and work times, in public static fields, so every part of the process shares one
 * copy. Two helpers fetch the account-set table by SQL query and the login-user table from the
 * business layer. XmlSettingsStore reads or writes one node's text in an XML file with the same
 * file choice and node lookup as XmlSettingsFile.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Maticsoft.DBUtility;
using System.Xml;
using RenrevexBLL;

namespace CalmeVik.PubClass
{
    /// <summary>
    /// Static initializers run in textual order, so BasicInfoCount is already 11 when BasicInfoType
    /// is created with 11 false entries; placing the count below the array would give an empty
    /// array, and later changes to the count do not resize it.
    /// </summary>
    public class PubClass
    {
        //基础资料变量个数
        public static int BasicInfoCount = 11;
        //默认基础资料
        public static bool[] BasicInfoType = new bool[BasicInfoCount];

        public static string SalePriceType = "";

        public static string PdaSystemType = "";

        public static  string GetPriceTrackType = Sql.UserP; //是否获取零售价跟历史进价售价函数 有/无

        public static string GuideLoginShow = Sql.UserP; //导购修改登陆页面函数 有/无

        public static string GetSaleBuyTrack = Sql.UserP; //获取库存进价

        public static string GetPTypeSizePM = Sql.UserP; //获取型号简码

        public static DataTable DtData;
        public static string sqlDtData;
        public static int PriceSaleType = 0;
        public static bool IsSelect = true;

        #region 变量
        public static string sqlitedb = string.Empty;           

        public static string SqliteFileData = "";

        public static string Virtuallnamee = string.Empty;    //服务类型

        public static string SqlDbs = string.Empty;

        public static string SqlServer = string.Empty;

        public static string EditionTypee = string.Empty;  //中文版 或英文版

        public static string EditionName = string.Empty;     //版本类型

        public static string ShowEditionName = string.Empty;    //提示版本类型

        public static string SqlUser = string.Empty;

        public static string SqlPwd = string.Empty;

        public static bool exit = false;//确认无需重新汇总数据

        public static string LoginUser = string.Empty; //登陆名

        public static string LoginUserId = string.Empty;

        public static string LoginPwd = string.Empty; //登陆密码

        public static string IfOptZT = Sql.UserP; //开启账套：已开启，未开启

        public static string RunAddress = string.Empty; //当前运行账套的地址

        public static bool admin = false;

        public static int port = 6868;   //访问端口   

        public static string PowerLoginid = string.Empty;   //权限id

        /// <summary>
        /// These are copied from Sql when PubClass is first initialized and keep those values until
        /// reassigned.
        /// </summary>
        public static string SystemName = Sql.SerItemName;                    //产品名称

        public static string SerVer = Sql.SerVer;        //版本号



        public static string SerEdition = Sql.SerEdition;  //版本类型

      

        #endregion

        public static string SignTime = string.Empty;   //签到上班时间

        public static string ShangTime = string.Empty;  //上班时间

        public static string XiaTime = string.Empty;    //下班时间


        /// <summary>
        /// Runs the Sql.UserD query through DbHelperSQL and returns its first table; a result with
        /// no tables makes Tables[0] throw.
        /// </summary>
        public static DataTable VirtualZt()
        {           
            DataTable dt = new DataTable();
            dt = DbHelperSQL.Query(Sql.UserD).Tables[0];
            return dt;
        
        }
    }

    public class PubLogin
    {
        /// <summary>
        /// Returns true on every call and does nothing else.
        /// </summary>
        public static bool LoginLoad()   //登陆操作
        {
           
            return true;
        }

        //获取登陆用户
        public static DataTable GetLoginUser()
        {
            PubReturnExTable Re = new PubReturnExTable();
            SetIntercalate set = new SetIntercalate();
            Re = set.GetLoginUserSqlStr();
            // Copy gives a separate table with the same schema and rows, so caller changes leave
            // _InfoData untouched; a null _InfoData throws here.
            DataTable Dt1 = Re._InfoData.Copy();
            return Dt1;
        }
    }

    /// <summary>
    /// Behaves as XmlSettingsFile does: XmlType chooses the file, each call reloads it, and nodes
    /// are found by XPath, then by child name of the root.
    /// </summary>
    public class XmlSettingsStore
    {
        public static string GetXml(string xName,string XmlType)
        {
            // Any XmlType other than Sql.configurePath keeps Sql.xmlPath; the Sql.Filter branch
            // assigns the same value.
            string strPath = Sql.xmlPath;
            if (XmlType == Sql.Filter)
            {
                strPath = Sql.xmlPath;
            }
            else if (XmlType == Sql.configurePath)
            {
                strPath = Sql.configurePath1;
            }

            XmlDocument xml = new XmlDocument();            
            string strValue = "";
            xml.Load(AppDomain.CurrentDomain.BaseDirectory + strPath);     //读取xml文件
            // Returns an empty string, not null, when nothing matches; load errors and an invalid
            // XPath propagate to the caller.
            XmlNode node = xml.SelectSingleNode(xName) ?? xml.DocumentElement[xName];
            if (node != null)
            {
                strValue = node.InnerText;
            }
            return strValue;       
        }

        public static bool UpdateXml(string xName, string Xvalues,string XmlType)
        {
            string strPath = Sql.xmlPath;
            if (XmlType == Sql.Filter)
            {
                strPath = Sql.xmlPath;
            }
            else if (XmlType == Sql.configurePath)
            {
                strPath = Sql.configurePath1;
            }
            // Every failure in loading, lookup or saving becomes false; a missing node still saves
            // the file and returns true.
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(AppDomain.CurrentDomain.BaseDirectory + strPath);     //读取xml文件
                XmlNode node = xml.SelectSingleNode(xName) ?? xml.DocumentElement[xName];
                if (node != null)
                {
                    node.InnerText = Xvalues;
                }
                xml.Save(AppDomain.CurrentDomain.BaseDirectory + strPath);
            }
            catch
            {
                return false;
            }
            return true;
        
        }
    }
}
