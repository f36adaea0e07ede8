/*
 * Builds SQL text for the AElf dealer tables in the database that BaseCommon.GetAccDb resolves
 * from DBName, and runs it through common. Every caller-supplied value passes through SqlText
 * before it is placed between quotes in the statement. Write methods return the result of
 * common.ExecuteSql, and the rights lookup returns the DataTable from common.GetDataTableInfo.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Builds one script holding an insert and an update for each row, then runs the whole
        /// batch in a single call; an empty table produces an empty script.
        /// </summary>
        public override int InsertDealerUsers(DataTable dt, string DBName)
        {
            StringBuilder ssql = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ssql.Append(" Insert Into AElf.Dealer_Users(Id,LoginName,SubID,UserType,Email,Mobile,SysGuid,FullName,Password,IsUsed,Comment) Values('" + SqlText(dt.Rows[i]["Id"].ToString()) + "','"
                        + SqlText(dt.Rows[i]["LoginName"].ToString()) + "','0000','85','','','"
                        + DateTime.Now.ToString("yyyyMMddhhmmss") + "','"
                        + SqlText(dt.Rows[i]["FullName"].ToString()) + "','"
                        + SqlText(dt.Rows[i]["Password"].ToString()) + "','1','');");
                    // Sets each new user's ParID to its own Id, so a row with Id "A1" ends with
                    // ParID "A1".
                    ssql.Append(" Update AElf.Dealer_Users Set ParID='" + SqlText(dt.Rows[i]["Id"].ToString()) + "' Where Id='" + SqlText(dt.Rows[i]["Id"].ToString()) + "';");
                }
            }

            return common.ExecuteSql(BaseCommon.GetAccDb(DBName), ssql.ToString());
        }

        /// <summary>
        /// Inserts one user whose Id and EmpID both come from id and whose LoginName and FullName
        /// both come from name; Password is written as the unquoted number 0.
        /// </summary>
        public override int SetNextDealerUsers(string id, string name, string DBName)
        {
            StringBuilder ssql = new StringBuilder();
            ssql.Append("insert into AElf.Dealer_Users(Id,LoginName,ParID,SubID,EmpID,FullName,UserType,Password,Email,IsUsed)");
            ssql.Append("Values ('" + SqlText(id) + "','" + SqlText(name) + "','0000','0000','" + SqlText(id) + "','" + SqlText(name) + "','85',0,'','1')");
            return common.ExecuteSql(BaseCommon.GetAccDb(DBName), ssql.ToString());
        }

        //修改业务员的信息到 品牌表中
        public override int SetDealerProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder ssql = new StringBuilder();
            ssql.Append(" update AElf.dealer_producer set contact1='" + SqlText(btypeid));
            ssql.Append("',tel='" + SqlText(fullname) + "' where typeid='');");
            return common.ExecuteSql(BaseCommon.GetAccDb(DBName), ssql.ToString());
        }

        public override int UpdateDealerUserRights(string LoginName, string empid, string empname,
            string salid, string salname, string clientid, string clientname, string password, string comment, string DBName)
        {
            StringBuilder ssql = new StringBuilder();
            // Each placeholder index is an argument position, so {0} fills D with clientname and
            // {8} matches LoginName against aM.
            ssql.Append(" UPDATE AElf.dealer_users SET G = '{4}',H = '{3}',c = '{1}',E = '{2}',I = '{5}',k = '{7}',l = '{6}',D = '{0}' WHERE  ( aM = '{8}');".FormatWith(SqlText(clientname), SqlText(clientid), SqlText(empname), SqlText(empid), SqlText(salname), SqlText(salid), SqlText(password), SqlText(comment), SqlText(LoginName)));
            return common.ExecuteSql(BaseCommon.GetAccDb(DBName), ssql.ToString());
        }

        /// <summary>
        /// Both string arguments must be non-null because Trim is called on them. A blank value
        /// after trimming adds no filter, and both branches build the same query over the rows
        /// whose Parentid is not '0031'.
        /// </summary>
        public override DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {
            StringBuilder ssql = new StringBuilder();
            StringBuilder sWhere = new StringBuilder();
            StringBuilder sWhere2 = new StringBuilder();
            sWhere2.Append(" where ( ParentId = '0031')");
            if (parid.Trim() != "")
            {
                sWhere.Append(" and ( ParentId = '" + SqlText(parid) + "')");
            }
            if (SetUserTypeID.Trim() != "")
            {
                sWhere.Append(" and ( UserTypeId = '" + SqlText(SetUserTypeID) + "' )");
                ssql.Append("select * from AElf.Dealer_UserRights where Parentid<>'0031' " + sWhere + "  ");
            }
            else
            {
                ssql.Append("select * from AElf.Dealer_UserRights where Parentid<>'0031' " + sWhere + " ");
            }
            return common.GetDataTableInfo(BaseCommon.GetAccDb(DBName), ssql.ToString());
        }
    }
}
