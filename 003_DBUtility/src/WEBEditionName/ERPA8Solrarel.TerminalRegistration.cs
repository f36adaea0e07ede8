/*
 * Reads and updates terminal registration rows in the SQLite table top_erpsoftregister for one
 * product edition, with every query sent through DBHelperFactory's SQLite helper against the
 * database named by DbName. Several methods build the product-name filter the same way: the shared
 * root WEBRootVirualName, plus the escaped virtual name and a trailing slash when a name is given.
 * GetIfRegister, GetTijiao and GetRegister match the fixed product name 'ERPA8Solrarel' instead.
 * The two update methods share one column list, and SqlNumberOrNull turns the numeric inputs into
 * either a numeric literal or NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Data.SQLite;
using System.Net.NetworkInformation;
using System.Data.Common;
using System.Web;
using System.Globalization;
namespace DBUtility.WEBEditionName
{
   /// <summary>
   /// This class holds registration queries for the ERPA8Solrarel edition against the SQLite table
   /// top_erpsoftregister. Values are written into the SQL text as escaped literals rather than
   /// passed as parameters.
   /// </summary>
   public partial class ERPA8Solrarel:BaseWEBEditionName
    {
       /// <summary>
       /// 获取已登记终端
       /// </summary>
       /// <param name="VirualName"></param>
       /// <param name="DbName"></param>
       /// <returns></returns>
       public override DataTable GetRegisteList(string VirualName, string DbName)
       {
           // Only the virtual name goes through SqlText, while the root prefix is used as stored;
           // for example, the name "abc" gives the root followed by "abc/", and a null or empty
           // name gives the bare root.
           string WEBVirualName = "";
           if (!string.IsNullOrEmpty(VirualName))
           {
               WEBVirualName = DBUtility.WEBEditionName.BaseWEBEditionName.WEBRootVirualName + SqlText(VirualName) + "/";
           }
           else
           {
               WEBVirualName = DBUtility.WEBEditionName.BaseWEBEditionName.WEBRootVirualName;
           }
           // Only rows whose ctids is the text '0' are returned, and the product name must equal
           // the computed path exactly, trailing slash included.
           string LoadSql = string.Format("select CUSERCODE, CCOMPANY, CSHENG, CSHI, IREGISTERTYPE, CPERSON, CTEL, IUSERCOUNT, CPAYFOR, CBANBEN from DrasatroBizPlatform.top_erpsoftregister where cproductname = '{0}' and ctids = '0'", WEBVirualName);
            return DBHelperFactory.CreateFactory(DataBaseType.SQLite).ExecuteDataTable(DbName, LoadSql, 0);
       }
        /// <summary>
       /// 获取ERP是否已经登记
        /// </summary>
        /// <param name="DbName"></param>
       /// <returns></returns>
       public override string GetIfRegister(string DbName)
        {
            string msg = "";
            string CheckSql = "select CZHUCETERMINAL from DrasatroBizPlatform.top_erpsoftregister where CPRODUCTNAME = 'ERPA8Solrarel'";
            // ExecuteScalar reads the first column of the first matching row, and Convert.ToString
            // turns a null or DBNull result into an empty string, so a missing row fails this
            // check and the method returns an empty string.
            if (Convert.ToString(DBHelperFactory.CreateFactory(DataBaseType.SQLite).ExecuteScalar(DbName, CheckSql, 0)) == "安装终端")
            {
                string LoadSql = string.Format("select * from DrasatroBizPlatform.top_erpsoftregister where ctids = '0' and CPRODUCTNAME = 'ERPA8Solrarel'");
                DataTable dt=DBHelperFactory.CreateFactory(DataBaseType.SQLite).ExecuteDataTable(DbName, LoadSql, 0);
                if (dt.Rows.Count > 0)
                {
                    // CLIENTNUM is passed through DBUtility.SecretKey.ThreeDec before the
                    // emptiness test. A non-empty result picks the first marker string and an
                    // empty one picks the second. If no row has ctids '0', msg stays empty.
                    if (!string.IsNullOrEmpty(DBUtility.SecretKey.ThreeDec(dt.Rows[0]["CLIENTNUM"].ToString())))
                    {
                        msg = "安装终端";
                    }
                    else
                    {
                        msg = "服务终端";
                    }
                }
            }
             return msg;
        }
       /// <summary>
        /// 判断该机器是否已经登记过
       /// </summary>
       /// <param name="DbName"></param>
       /// <returns></returns>
       public override string GetTijiao(string DbName)
       {
           string msg = "";
           string LoadSql = string.Format("select * from DrasatroBizPlatform.top_erpsoftregister where CPRODUCTNAME = 'ERPA8Solrarel'");
           DataTable dt = DBHelperFactory.CreateFactory(DataBaseType.SQLite).ExecuteDataTable(DbName, LoadSql, 0);
           if (dt.Rows.Count > 0)
           {
               // Without ORDER BY, Rows[0] is whichever matching row SQLite returns first.
               // CLIENTNUM is compared here as stored, without the ThreeDec step GetIfRegister
               // applies, and any value other than the two marker strings yields an empty result.
               string terminal = dt.Rows[0]["CLIENTNUM"].ToString();
               if (terminal == "安装终端")
               {
                   msg = "安装终端";
               }
               else if (terminal == "服务终端")
               {
                   msg = "服务终端";
               }
               else
               {
                   msg = "";
               }
           }
           return msg;
       }
       /// <summary>
        /// 是否已经注册了
       /// </summary>
       /// <param name="DbName"></param>
       /// <returns></returns>
       public override bool GetRegister(string DbName)
       {
           string LoadSql = string.Format("select * from DrasatroBizPlatform.top_erpsoftregister where CPRODUCTNAME = 'ERPA8Solrarel'");
           // True as soon as any row carries the fixed product name, whatever its ctids or other
           // columns hold.
           if (DBHelperFactory.CreateFactory(DataBaseType.SQLite).ExecuteDataTable(DbName, LoadSql, 0).Rows.Count > 0)
           {
               return true;
           }
           else
           {
               return false;
           }
       }
       /// <summary>
        /// 获取已登记的主机
       /// </summary>
       /// <param name="virtualname"></param>
       /// <param name="DbName"></param>
       /// <returns></returns>
       public override DataTable GetAllRegisterInfo(string virtualname,string DbName)
       {
           string WEBVirualName = "";
           if (!string.IsNullOrEmpty(virtualname))
           {
               WEBVirualName = DBUtility.WEBEditionName.BaseWEBEditionName.WEBRootVirualName + SqlText(virtualname) + "/";
           }
           else
           {
               WEBVirualName = DBUtility.WEBEditionName.BaseWEBEditionName.WEBRootVirualName;
           }
           // Returns the same filter as GetRegisteList with a wider column set that includes
           // CREGISTERTYPE, the dates, CISTOP, CID and CRECORDUSER.
           string LoadSql = string.Format("select CUSERCODE, CCOMPANY, CSHENG, CSHI, CREGISTERTYPE, CREGDATE, CPERSON, CTEL, IUSERCOUNT, CPAYFOR, CBANBEN, CZHUCETERMINAL,CCHGDATE,CISTOP,CID,CRECORDUSER from DrasatroBizPlatform.top_erpsoftregister where ctids = '0' and CPRODUCTNAME = '{0}'", WEBVirualName);
           return DBHelperFactory.CreateFactory(DataBaseType.SQLite).ExecuteDataTable(DbName, LoadSql, 0);
       }
       /// <summary>
       /// 修改记录中的终端注册状态
       /// </summary>
       /// <param name="Cusercode"></param>
       /// <param name="Company"></param>
       /// <param name="Sheng"></param>
       /// <param name="Shi"></param>
       /// <param name="RegisterType"></param>
       /// <param name="Person"></param>
       /// <param name="Tel"></param>
       /// <param name="Usercount"></param>
       /// <param name="Payfor"></param>
       /// <param name="banben"></param>
       /// <param name="id"></param>
       /// <param name="virtualname"></param>
       /// <param name="DbName"></param>
       /// <returns></returns>
       public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id,string virtualname, string DbName)
       {
           string WEBVirualName = "";
           if (!string.IsNullOrEmpty(virtualname))
           {
               WEBVirualName = DBUtility.WEBEditionName.BaseWEBEditionName.WEBRootVirualName + SqlText(virtualname) + "/";
           }
           else
           {
               WEBVirualName = DBUtility.WEBEditionName.BaseWEBEditionName.WEBRootVirualName;
           }
           // Text values are quoted and escaped one by one. IREGISTERTYPE and IUSERCOUNT are left
           // unquoted because SqlNumberOrNull returns either a numeric literal or the keyword
           // NULL.
           string LoadSql = "update DrasatroBizPlatform.top_erpsoftregister set";
           LoadSql += " CUSERCODE='" + SqlText(Cusercode) + "'";
           LoadSql += ",CCOMPANY='" + SqlText(Company) + "'";
           LoadSql += ",CSHENG='" + SqlText(Sheng) + "'";
           LoadSql += ",CSHI='" + SqlText(Shi) + "'";
           LoadSql += ",IREGISTERTYPE=" + SqlNumberOrNull(RegisterType) + "";
           LoadSql += ",CPERSON='" + SqlText(Person) + "'";
           LoadSql += ",CTEL='" + SqlText(Tel) + "'";
           LoadSql += ",IUSERCOUNT=" + SqlNumberOrNull(Usercount) + "";
           LoadSql += ",CPAYFOR='" + SqlText(Payfor) + "'";
           LoadSql += ",CBANBEN='" + SqlText(banben) + "'";
           // The update touches only rows whose CID matches and whose CPRODUCTNAME equals the
           // computed path, so a wrong virtual name or id updates nothing.
           LoadSql += " where CID='" + SqlText(id) + "'";
           LoadSql += " and CPRODUCTNAME = '" + WEBVirualName + "'";
          // The result is true only when ExecuteNonQuery reports zero or fewer affected rows, and
          // false when at least one row was updated; callers read the result with that meaning.
          if(DBHelperFactory.CreateFactory(DataBaseType.SQLite).ExecuteNonQuery(DbName, LoadSql,0)<=0)
           {
               return true;
           }
           return false;
       }

       /// <summary>
       /// 修改记录中的终端注册状态
       /// </summary>
       /// <param name="Cusercode"></param>
       /// <param name="Company"></param>
       /// <param name="Sheng"></param>
       /// <param name="Shi"></param>
       /// <param name="RegisterType"></param>
       /// <param name="Person"></param>
       /// <param name="Tel"></param>
       /// <param name="Usercount"></param>
       /// <param name="Payfor"></param>
       /// <param name="banben"></param>
       /// <param name="id"></param>
       /// <param name="virtualname"></param>
       /// <param name="DbName"></param>
       /// <returns></returns>
       public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
       {
           string WEBVirualName = "";
           if (!string.IsNullOrEmpty(virtualname))
           {
               WEBVirualName = DBUtility.WEBEditionName.BaseWEBEditionName.WEBRootVirualName + SqlText(virtualname) + "/";
           }
           else
           {
               WEBVirualName = DBUtility.WEBEditionName.BaseWEBEditionName.WEBRootVirualName;
           }
           // This builds the same statement as UpdateGetRegisterID, column for column, so a change
           // to one column list needs the same change in the other to keep both methods in step.
           string LoadSql = "update DrasatroBizPlatform.top_erpsoftregister set";
           LoadSql += " CUSERCODE='" + SqlText(Cusercode) + "'";
           LoadSql += ",CCOMPANY='" + SqlText(Company) + "'";
           LoadSql += ",CSHENG='" + SqlText(Sheng) + "'";
           LoadSql += ",CSHI='" + SqlText(Shi) + "'";
           LoadSql += ",IREGISTERTYPE=" + SqlNumberOrNull(RegisterType) + "";
           LoadSql += ",CPERSON='" + SqlText(Person) + "'";
           LoadSql += ",CTEL='" + SqlText(Tel) + "'";
           LoadSql += ",IUSERCOUNT=" + SqlNumberOrNull(Usercount) + "";
           LoadSql += ",CPAYFOR='" + SqlText(Payfor) + "'";
           LoadSql += ",CBANBEN='" + SqlText(banben) + "'";
           LoadSql += " where CID='" + SqlText(id) + "'";
           LoadSql += " and CPRODUCTNAME = '" + WEBVirualName + "'";
           // As in UpdateGetRegisterID, true means no row was affected and false means one or more
           // rows were updated.
           if (DBHelperFactory.CreateFactory(DataBaseType.SQLite).ExecuteNonQuery(DbName, LoadSql,0) <= 0)
           {
               return true;
           }
           return false;
       }
       /// <summary>
       /// 根据ID查看该ID的登记状态
       /// </summary>
       /// <param name="virtualname"></param>
       /// <param name="DbName"></param>
       /// <returns></returns>
       public override DataTable GetRegisterIDIstop(string virtualname,string DbName)
       {
           // The computed path is built the same way as in the other methods, but here it is
           // compared with CID rather than CPRODUCTNAME.
           string WEBVirualName = "";
           if (!string.IsNullOrEmpty(virtualname))
           {
               WEBVirualName = DBUtility.WEBEditionName.BaseWEBEditionName.WEBRootVirualName + SqlText(virtualname) + "/";
           }
           else
           {
               WEBVirualName = DBUtility.WEBEditionName.BaseWEBEditionName.WEBRootVirualName;
           }

           // The filter uses CID together with the fixed product name ERPA8Solrarel. WEBVirualName is
           // placed into the CID comparison.
           string LoadSql = string.Format("select CUSERCODE, CCOMPANY, CSHENG, CSHI, IREGISTERTYPE, CPERSON, CTEL, IUSERCOUNT, CPAYFOR, CBANBEN from DrasatroBizPlatform.top_erpsoftregister where CID='{0}' and CPRODUCTNAME = 'ERPA8Solrarel'", WEBVirualName);
           return DBHelperFactory.CreateFactory(DataBaseType.SQLite).ExecuteDataTable(DbName, LoadSql, 0);
       }

       /// <summary>
       /// 校验SQL数值
       /// </summary>
       /// <param name="value"></param>
       /// <returns></returns>
       private static string SqlNumberOrNull(string value)
       {
           decimal number;
           // NumberStyles.Float allows surrounding whitespace, a leading sign, a decimal point and
           // an exponent, but not thousands separators. The invariant culture fixes '.' as the
           // decimal point whatever the server locale.
           if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
           {
               // The checked text itself is returned, trimmed, rather than the parsed decimal, so
               // " 12.5 " becomes 12.5 and "1e3" is written into the SQL as 1e3.
               return value.Trim();
           }
           // Null, empty, "1,000" and any other text that fails the parse all become the unquoted
           // SQL keyword NULL, so the column is cleared rather than the update failing.
           return "NULL";
       }
    }
}
