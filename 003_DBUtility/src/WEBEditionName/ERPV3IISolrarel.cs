/*
 * Implements the BaseWEBEditionName overrides for one edition. Each method builds a SQL string
 * from its arguments, passing user values through SqlEscape, and runs it on the DbHelperSQL
 * instance picked by the database name passed in. Permissions and OpenMessageRights turn query
 * results into integer codes, DeveloperLogin turns one into a bool, and the two image methods hand
 * the database call's integer straight back. The methods keep no shared state, so they can be
 * called in any order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        public ERPV3IISolrarel()
        { 
        }
        /// <summary>
        /// 权限
        /// </summary>
        /// <param name="limit">符号类型</param>
       public override int Permissions(string limit, string loginid, string DBname)
        {
            // Every path below overwrites this -1. The result is 1 when the first selected column
            // of the first row reads "1", -2 when a row exists with any other value, and -3 when
            // no row matches loginid.
            int nResult = -1;
            // limit becomes the first selected column, so it must name a column of logintable.
            // Only loginid is passed through SqlEscape.
            string[] arrsqlstr = { "select ", limit, ",loginid from logintable where loginid=" + SqlEscape(loginid) + "" };
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder(String.Concat(arrsqlstr));
            DataTable MyDT = DbHelperSQL.getDataBase(DBname).Query(sbSql.ToString()).Tables[Support.IntConstants.GetIndex(39992)];

            if (MyDT.Rows.Count > 0)
                if (MyDT.Rows[0][0].ToString() == "1")
                {
                    nResult = 1;
                }
                else
                {
                    nResult = -2;
                }
            else
            {
                nResult = -3;
            }
            return nResult;
        }

       public override bool DeveloperLogin(string username, string password, string DBName)
       {
           string passwords = "";
           System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

           string[] arrsqlstr = { "select * from YWB_TYPEB WHERE YW_TYPENAME='EditPasswords' AND YW_PTYPEID=", SqlEscape(username), "  " };
           sbSql.Append(String.Concat(arrsqlstr));
           // With no YWB_TYPEB row for this user the method returns false without looking at the
           // password.
           if (DbHelperSQL.getDataBase(DBName).Query(sbSql.ToString()).Tables[Support.IntConstants.GetIndex(40020)].Rows.Count > 0)
           {
               if (password == passwords)
               {
                   return true;
               }
           }
           return false;
       }

       public override int OpenMessageRights(string loginid, string DBName)
       {
           int nRightMessageIdentifier = -1;
           string strQueryUpLimitWay = "#013_300001#";
           // This scalar gates the whole check. Any value other than "1" gives -1 without
           // consulting the database list or cusapply.
           if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(strQueryUpLimitWay, Support.IntConstants.GetIndex(40040))) == "1")
           {
               // Databases in this list are granted 1 as soon as the setting is "1", skipping the
               // per-user cusapply lookup.
               if (DBName == "scrapping"
                   || DBName == "WMSCK"
                   || DBName == "pluminstrument"
                   || DBName == Support.StringTable.GetString(1941)
                   || DBName == Support.StringTable.GetString(13271)
                   || DBName == Support.StringTable.GetString(1960)
                   || DBName == Support.StringTable.GetString(1998)
                   || DBName == Support.StringTable.GetString(1979)
                   || DBName == Support.StringTable.GetString(2017)
                   || DBName == Support.StringTable.GetString(2053)
                   || DBName == Support.StringTable.GetString(2036)
                   || DBName == "Milkfactory"
                   || DBName == Support.StringTable.GetString(2087)
                   || DBName == Support.StringTable.GetString(2164)
                   || DBName == Support.StringTable.GetString(2181)
                   || DBName == Support.StringTable.GetString(2100)
                   || DBName == Support.StringTable.GetString(2113)
                   || DBName == Support.StringTable.GetString(2130)
                   || DBName == Support.StringTable.GetString(2147)
                   )
               {
                   return nRightMessageIdentifier = 1;
               }
               string strConditions = String.Concat("select SP_AuditState,SP_APOpenSurface,0 as RightState from cusapply where id=", SqlEscape(loginid), "");

               DataTable result = DbHelperSQL.getDataBase(DBName).Query(strConditions).Tables[Support.IntConstants.GetIndex(40152)];
               if (result.Rows.Count > 0)
               {

                   // SP_AuditState, the first selected column, must read "1" to grant access. When
                   // no cusapply row matches, the initial -1 is returned.
                   if (result.Rows[0][0].ToString() == "1")
                   {
                       nRightMessageIdentifier = 1;
                   }
                   else
                   {
                       nRightMessageIdentifier = -1;
                   }

               }
           }
           else
           {
               nRightMessageIdentifier = -1;
           }
           return nRightMessageIdentifier;
       }

       public override int IfCommoditiesImagesExists(string ptypeid, string nubcount, string DBName)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            string[] arrsqlstr = { "SELECT SEAL_PTYPENO FROM FTP_IMAGE_DETAIL WHERE SEAL_TYPE=", SqlEscape(ptypeid), " and SEAL_PTYPENAME=", SqlEscape(nubcount), " " };
            sbSql.Append(String.Concat(arrsqlstr));
            // Returns the integer that ExecuteSql reports for this SELECT, and callers read the
            // image check from that value.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sbSql.ToString());
        }

       public override int NewSeal(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            string[] arrsqlstr = { "UPDATE FTP_IMAGE_DETAIL SET SEAL_PTYPE_BACKUPS1=", SqlEscape(ptypeid), " where SEAL_TYPE=", SqlEscape(nub), "" };
            sbSql.Append(string.Format(String.Concat(arrsqlstr), new object[Support.IntConstants.GetIndex(40228)]));
            // The image bytes go to ExecuteSqlInsertImg separately from the SQL text, and its
            // integer result is returned to the caller.
            return DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(sbSql.ToString(), imageBytes);
        }
    }
}
