/*
 * Reads and updates per-login and per-branch right settings in a SQL Server database chosen by
 * DBName, as overrides for this edition. GetWLTStaffMemberRights builds one query against
 * GXLogin_RightList, choosing its filter from the user ID and from a count run against GXLogin
 * first. Both update methods pass their arguments to the one stored procedure WLT_Update_Rights
 * and differ only in the @UpdateName value. The copy-list and delete methods build SQL text
 * directly against GXLogin_Right.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility.WEBEditionName;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        //获取人员配置权限
        public override DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
        {
            string sqlWhere = "";
            string tDNanMe = "";
            string logID = "";
            string isVerPerson = "";
            string Verperson = "";
            string parTxtPCode = string.Empty;
            // A non-empty ParId selects the children of that parent, e.g. ParId "12" gives
            // ParId='12'. An empty or null ParId selects top-level rows with PType=0.
            if (!string.IsNullOrEmpty(ParId))
            {
                parTxtPCode = string.Format("ParId='{0}'", EscapeSql(ParId));
            }
            else
            {
                parTxtPCode = "PType=0";
            }
            // The top-level case also adds Reso >0, so "" ends as "PType=0 and Reso >0 ".
            if (string.IsNullOrEmpty(ParId))//顶级
            {
                parTxtPCode = parTxtPCode + " and Reso >0 ";
            }
            //单据名称
            tDNanMe = "GXLogin_RightList";
            //单据号
            logID = "LogID";
            //业务审核状态
            isVerPerson = "isVerPerson";
            //业务审核人
            Verperson = "Verperson";
            // Only the exact, case-sensitive ID "admin" takes this branch, and it skips the
            // GXLogin lookup. EXISTS keeps only rows whose PCode also appears in GXLogin_RightList
            // with LoginID 'admin'.
            if (UserId == "admin")
            {
                // In all four variants the inner query drops rows whose isVerPerson is '是'. isnull
                // maps NULL to '否', so rows with NULL are kept. The parent filter and the ordering
                // by Verperson are applied to the outer alias A.
                string[] sqlREV4 = new[] 
                                {
                                    "select * from (SELECT [TRN] ,[", logID,
                                    "] ,[", Verperson,
                                    "] ,[Note] ,[Tlwhere] ,[PCode] ,[ParId] ,[PType] ,[Reso] ,[pid] ,[EditionName] ,[VerPID] ,[ChkPID] ,[IsCreateBill] ,[PrintBillCount] FROM ", tDNanMe,
                                    " where isnull([", isVerPerson,
                                    "],'否')<>'是') as A where exists(select 1 from ", tDNanMe,
                                    " c where c.PCode=A.PCode and c.LoginID='", EscapeSql(UserId),
                                    "') and ", parTxtPCode,
                                    " order by ", Verperson
                                };
                sqlWhere = string.Concat(sqlREV4);
            }
            else
            {
                // The count covers GXLogin rows for this login whose TRN is the literal '管理员'.
                string loginExit = "select count(LoginID) from GXLogin where LoginID='" + EscapeSql(UserId) + "' and TRN='" + "管理员" + "'  ";
                string result = PubClass.isExistTable(PubClass.GetDB(DBName), loginExit, 0);
                // The lookup's result is compared as a string. "1" and "0" have their own
                // branches; anything else, such as "2" for duplicate rows, falls to the final NOT
                // EXISTS branch.
                if (result == "1")
                {
                    // With result "1" there is no per-user filter, so every row under the parent
                    // that passes the isVerPerson filter is returned.
                    string[] sqlREV4 = new[] 
                                {
                                    "select * from (SELECT [TRN] ,[", logID,
                                    "] ,[", Verperson,
                                    "] ,[Note] ,[Tlwhere] ,[PCode] ,[ParId] ,[PType] ,[Reso] ,[pid] ,[EditionName] ,[VerPID] ,[ChkPID] ,[IsCreateBill] ,[PrintBillCount] FROM ", tDNanMe,
                                    " where isnull([", isVerPerson,
                                    "],'否')<>'是') as A where ", parTxtPCode,
                                    " order by ", Verperson
                                };
                    sqlWhere = string.Concat(sqlREV4);
                }
                else if (result == "0")
                {
                    // With result "0" the inner query also requires EditionName='WEBEdition'.
                    string[] sqlREV4 = new[] 
                                {
                                    "select * from (SELECT [TRN] ,[", logID,
                                    "] ,[", Verperson,
                                    "] ,[Note] ,[Tlwhere] ,[PCode] ,[ParId] ,[PType] ,[Reso] ,[pid] ,[EditionName] ,[VerPID] ,[ChkPID] ,[IsCreateBill] ,[PrintBillCount] FROM ", tDNanMe,
                                    " where isnull([", isVerPerson,
                                    "],'否')<>'是' and EditionName='WEBEdition') as A where ", parTxtPCode,
                                    " order by ", Verperson
                                };
                    sqlWhere = string.Concat(sqlREV4);
                }
                else
                {
                    // This branch is the reverse of the admin one. It returns only rows whose
                    // PCode has no GXLogin_RightList entry for this login.
                    string[] sqlREV4 = new[] 
                                {
                                    "select * from (SELECT [TRN] ,[", logID,
                                    "] ,[", Verperson,
                                    "] ,[Note] ,[Tlwhere] ,[PCode] ,[ParId] ,[PType] ,[Reso] ,[pid] ,[EditionName] ,[VerPID] ,[ChkPID] ,[IsCreateBill] ,[PrintBillCount] FROM ", tDNanMe,
                                    " where isnull([", isVerPerson,
                                    "],'否')<>'是') as A where not exists(select 1 from ", tDNanMe,
                                    " c where c.PCode=A.PCode and c.LoginID='", EscapeSql(UserId),
                                    "') and ", parTxtPCode,
                                    " order by ", Verperson
                                };
                    sqlWhere = string.Concat(sqlREV4);
                }
            }
            // Only the first table of the returned DataSet is used.
            return PubClass.GetDB(DBName).ExecuteDataSet(sqlWhere).Tables[0];
        }

        //设置人员权限
        public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // This value tells the shared procedure to apply the change to GXLogin_Right.
            string sqlUpdate = "GXLogin_Right";
            IDataParameter[] parameters = new[] 
                                {
                                    DBOpration.GetParamet("@UpdateName", sqlUpdate), 
                                    DBOpration.GetParamet("@LoginID", UserId), 
                                    DBOpration.GetParamet("@AtypeId", AtypeId), 
                                    DBOpration.GetParamet("@PZT", PZT), 
                                    DBOpration.GetParamet("@EditionName", EditionName)
                                };
            // The boolean from RunProcedure is turned into 1 for true and 0 for false. The
            // procedure's own effect is not examined here.
            bool isBool = PubClass.GetDB(DBName).RunProcedure("WLT_Update_Rights", parameters);
            if (isBool)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 机构列表
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="order"></param>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            // Returns a new DataTable with no columns and no rows, and makes no database call.
            return new DataTable();
        }

        /// <summary>
        /// 设置机构权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="PCode"></param>
        /// <param name="PZT"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // Same call as the staff version, but @UpdateName is GXBranch_Right and PCode is sent
            // in the @AtypeId slot.
            string sqlUpdate = "GXBranch_Right";
            IDataParameter[] parameters = new[] 
                                {
                                    DBOpration.GetParamet("@UpdateName", sqlUpdate), 
                                    DBOpration.GetParamet("@LoginID", UserId), 
                                    DBOpration.GetParamet("@AtypeId", PCode), 
                                    DBOpration.GetParamet("@PZT", PZT), 
                                    DBOpration.GetParamet("@EditionName", EditionName)
                                };
            bool isBool = PubClass.GetDB(DBName).RunProcedure("WLT_Update_Rights", parameters);
            if (isBool)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        //获取复制权限人员
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder sqlstr = new StringBuilder();
            // The where text is appended as given after "1=1", so it must start with a connector
            // such as " and LoginID<>'x'". An empty string lists every distinct LoginID in
            // GXLogin_Right, sorted ascending.
            sqlstr.Append("select distinct LoginID from GXLogin_Right where 1=1 " + where + " order By LoginID ");
            return PubClass.GetDB(DBName).ExecuteDataSet(sqlstr.ToString()).Tables[0];
        }

        //删除人员权限数据
        public override int DeleteWLTRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder sqlstr = new StringBuilder();
            // Both the login ID and FromID pass through EscapeSql before being quoted.
            sqlstr.Append("delete from GXLogin_Right where 1=1 " + "and   LoginID='" + EscapeSql(_LoginID) + "'");
            // The LIKE pattern has no wildcard of its own, so FromID "7" matches only a ctype1 of
            // exactly "(7", unless FromID itself contains wildcard characters.
            sqlstr.Append(" and LoginID='" + EscapeSql(_LoginID) + "' and ctype1 like '(" + EscapeSql(FromID) + "'");
            // Returns whatever ExecuteNonQuery reports for the DELETE.
            return PubClass.GetDB(DBName).ExecuteNonQuery(sqlstr.ToString());
        }
    }
}
