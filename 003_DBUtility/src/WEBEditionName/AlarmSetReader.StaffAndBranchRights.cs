/*
 * Builds the SQL and stored-procedure calls for menu permission data. It reads the menu rows a
 * user may see, updates department and branch menu rights through a stored procedure, lists the
 * sources that rights can be copied from, and resets a user's rights records. Each method turns
 * DBName into an integer with StrToIntDef (default 0) and passes it, with the SQL, to DBTableList
 * helpers. The read paths turn the returned data set into a DataTable through DataChange. No state
 * is shared between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// 获取工号下所有菜单权限
        /// </summary>
        public override DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
        {
            String strSql = "";
            String field1 = "";
            string field4 = "1 as QXJB";
            String tableName = "";
            string modelstr = string.Empty;
            // With a parent id, the filter keeps children of that parent whose MdWbbj is 'Y', or
            // whose MdWbbj is empty while all five flags Mzck, Mzhgl, Mxg, Mscmb and Mqt are 'Y'.
            // Without a parent id, it keeps rows that have a non-empty parent and an MdOrder below
            // 99.
            if (!string.IsNullOrEmpty(ParId))
            {
                modelstr = "(MdWbbj='Y' or (ISNULL(MdWbbj,'') ='' and ISNULL(Mzck,'') ='Y' and ISNULL(Mzhgl,'') ='Y' and ISNULL(Mxg,'') ='Y' and ISNULL(Mscmb,'') ='Y' and ISNULL(Mqt,'') ='Y')) and MdPar='" + SqlText(ParId) + "'";
            }
            else
                modelstr = "(MdPar!='' and MdOrder<99)";
            // Only the listing without a ParId is further limited to rows with MdSfxs='T'.
            if (string.IsNullOrEmpty(ParId))
            {
                modelstr += " and MdSfxs='T'";
            }
            // The five flag columns read as 'N' when null, and each row carries a constant QXJB of
            // 1. field4 is then set to MdNo, the key that is matched against the subquery.
            field1 = "MdNo,MdPar,MdPy,MdName,MdOrder,MdUrl,MdSfxs,MdLx,MdSsrk,MdOperation,MdWbbj,MdTips,isnull(Mzck,'N') Mzck,isnull(Mzhgl,'N') Mzhgl,isnull(Mxg,'N') Mxg,isnull(Mscmb,'N') Mscmb,isnull(Mqt,'N') Mqt,1 as QXJB,MdMemo";
            field4 = "MdNo";
            // Order_filed stays empty, so the select gets no extra column and no order by clause
            // is appended.
            String Order_filed = "";
            tableName = "model";
            // For "admin", and for users whose WtBz is neither 1 nor 2, the subquery left-joins
            // Model_qxb for this user but does not filter on it. The rows therefore come from
            // every model row with MdSfbz='0' that matches modelstr.
            if (UserId == "admin")
            {
                String[] temp = {"select ", field1, " ", Order_filed, " from ", tableName,
                                  " where ", field4, " in(select A.MdNo from ", tableName,
                                  " A left join Model_qxb B on A.MdNo=B.MdNo and B.Yhid='", SqlText(UserId), "' where MdSfbz='0' and ", modelstr,
                                  ")", Order_filed.Length > 0 ? " order by " + Order_filed : "" };
                strSql = string.Concat(temp);
            }
            else
            {
                // WtBz from yhjgb decides which table supplies the allowed MdNo values.
                string strWtbzSql = "select WtBz from yhjgb where yhid='" + SqlText(UserId) + "'";
                string strWtbz = Support.Holder0032.FindColumn(DataChange.StrToIntDef(DBName, 0), strWtbzSql, 0);
                // WtBz 1 takes MdNo from Model rows with MdSfbz='0'.
                if (strWtbz == "1")
                {
                    String[] temp = {"select ", field1, " ", Order_filed, " from ", tableName,
                                 " where ", field4, " in(select MdNo from Model where MdSfbz='0' and ", modelstr,
                                 ")", Order_filed.Length > 0 ? " order by " + Order_filed : "" };
                    strSql = string.Concat(temp);
                }
                else if (strWtbz == "2")
                {
                    // WtBz 2 takes MdNo from YHKznsb, with only modelstr as the condition.
                    String[] temp = {"select ", field1, " ", Order_filed, " from ", tableName,
                                 " where ", field4, " in(select MdNo from YHKznsb where ", modelstr,
                                 ")", Order_filed.Length > 0 ? " order by " + Order_filed : "" };
                    strSql = string.Concat(temp);
                }
                else
                {
                    String[] temp = {"select ", field1, " ", Order_filed, " from ", tableName,
                                 " where ", field4, " in(select A.MdNo from ", tableName,
                                 " A left join Model_qxb B on A.MdNo=B.MdNo and B.Yhid='", SqlText(UserId), "' where MdSfbz='0' and ", modelstr,
                                 ")", Order_filed.Length > 0 ? " order by " + Order_filed : "" };
                    strSql = string.Concat(temp);
                }
            }
            // The query runs on the database index parsed from DBName, which is 0 when DBName is
            // not a number.
            return DataChange.DataTableTranstion(DataChange.DataSetTranstion(DBTableList.OpenddoSqlText(DataChange.StrToIntDef(DBName, 0), strSql)));
        }
        /// <summary>
        /// 修改部门菜单权限
        /// </summary>
        public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // The procedure name is also sent in @Message. @FromID receives the department id
            // AtypeId and @PZT the new setting.
            string sql = "p_DepartmentMenuPowerM";
            IDataParameter[] param = {
                                     new SqlParameter("@Message", sql),
                                     new SqlParameter("@LoginID",UserId),
                                     new SqlParameter("@FromID", AtypeId),
                                     new SqlParameter("@PZT", PZT),
                                     new SqlParameter("@EditionName", EditionName)
                                     };
            // Returns 1 when ddoStoredProc reports success, and 0 otherwise.
            if (DBTableList.ddoStoredProc(DataChange.StrToIntDef(DBName, 0), "p_DepartmentMenuPowerM", param))
            {
                return 1;
            }
            else { return 0; }
        }

        /// <summary>
        /// Returns an empty table with no columns, whatever the arguments are.
        /// </summary>
        public override DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            return new DataTable();
        }
        /// <summary>
        /// 修改营业部菜单权限
        /// </summary>
        public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            string sql = "p_BranchMenuPowerM";
            // @FromID carries the branch code PCode. The result is turned into 1 or 0 in the same
            // way as in the department update.
            IDataParameter[] param = {
                                     new SqlParameter("@Message", sql),
                                     new SqlParameter("@LoginID",UserId),
                                     new SqlParameter("@FromID", PCode),
                                     new SqlParameter("@PZT", PZT),
                                     new SqlParameter("@EditionName", EditionName)
                                     };
            if (DBTableList.ddoStoredProc(DataChange.StrToIntDef(DBName, 0), "p_DepartmentMenuPowerM", param))
            {
                return 1;
            }
            else { return 0; }
        }

        /// <summary>
        /// 复制权限
        /// </summary>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Joins three sources: a fixed row with id 0 for the central company (read from Model
            // where MdNo=1), branches whose DEPARTMENTCODE appears as YYBZT for users whose YhBj
            // is not 'T', and the departments in Wlt_DepartmentMenu. Union drops duplicate pairs.
            // The caller's where text is appended after "1=1", so it must begin with "and".
            strSql.Append("select DepartmentId as [Type],DepartmentName as [Name] from (select 0 as DepartmentId,'中心公司权限' as DepartmentName from Model where MdNo=1 union select DepartmentId,DepartmentName from wlt_hwyybb where DEPARTMENTCODE in(select YYBZT from Yhjgb where YhBj not in('T')) union select DepartmentId,DepartmentName from Wlt_DepartmentMenu) C where 1=1 " + where + "");
            return DataChange.DataTableTranstion(DataChange.DataSetTranstion(DBTableList.OpenddoSqlText(DataChange.StrToIntDef(DBName, 0), strSql.ToString())));
        }
        /// <summary>
        /// 删除权限（用于删除或复制旧权限）
        /// </summary>
        public override int DeleteWLTRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Two statements are sent in one batch. First, Nbxt rows with BWblx '1' for this login
            // are set back to '0'. Then the yhjgb row that matches both the user and AType gets
            // YhBz '2' and an empty Meno.
            strSql.Append("Update Nbxt set BWblx='0' where BWblx='1' and BWZD1='" + SqlText(_LoginID) + "' ");
            strSql.Append(String.Concat(new string[] { "update yhjgb set YhBz='2',Meno='' where Yhid='", SqlText(_LoginID), "' and AType='", SqlText(FromID), "'" }));
            // Returns the int result of ddoSqlText for the whole batch.
            return DBTableList.ddoSqlText(DataChange.StrToIntDef(DBName, 0), strSql.ToString());
        }
    }
}
