/*
 * Reads and updates rights data in a SQL Server database chosen by DBName, opening a new
 * DbHelperSQL for every call so that no state is shared between methods. Both update methods send
 * the user, account type, PZT and edition name, together with a fixed procedure name, to a stored
 * procedure whose name comes from the resource strings, and return 1 or 0. The staff query method
 * builds SQL text from resource fragments, the escaped user id and a ParId clause. It picks one of
 * four text shapes: one for ADMIN, three chosen by a flag read from the database for other users.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        public override int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            #region [ 变量定义 ]

            // This name is sent as the value of a parameter, not as the command text; the command
            // that runs is the procedure named by resource 40068.
            string CustomSql = "p_UpdateWLTBankRights";

            #endregion [ 变量定义结束 ]

            #region [ 参数列表 ]
            IDataParameter[] parameters = {
					Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), CustomSql),
					Support.ParameterFactory.Create("@User_Id", UserId),
					Support.ParameterFactory.Create("@Atype_Id", AtypeId),
					Support.ParameterFactory.Create("@PZT", PZT),
					Support.ParameterFactory.Create("@Edition_Name", EditionName)};

            #endregion [ 参数列表结束 ]

            // Any nonzero result, negative ones included, maps to 1; for example, 3 affected rows
            // returns 1 and 0 returns 0.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(40068), parameters) != 0)
            {
                return 1;
            }

            return 0;
        }

        public override DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
        {
            #region [ 内部变量定义 ]
            string strWhere = string.Empty;
            string S_Code = "";
            string S_Name = "";
            string G_Code = "";
            string G_Name = "";
            string ParIdJudge = string.Empty;
            // A null UserId becomes empty and each apostrophe is doubled, so O'Brien becomes
            // O''Brien and the quote stays literal inside a quoted SQL value; the ADMIN check
            // below still uses the raw UserId.
            string safeUserId = (UserId ?? string.Empty).Replace("'", "''");

            #endregion [ 内部变量定义结束 ]

            if (!string.IsNullOrEmpty(ParId))
            {
                // ParId is escaped the same way and placed into a resource template, with resource
                // 75 as the second argument.
                ParIdJudge = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(51129), ParId.Replace("'", "''"), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            else
            {
                ParIdJudge = "StaffGrantRights@Par_Id varchar(2000)=null ";
            }

            // This tests the same condition as the else branch above, so the IsHR default is
            // appended only when ParId is null or empty, giving "StaffGrantRights@Par_Id
            // varchar(2000)=null  ,  @IsHR char(1)='Y' ".
            if (string.IsNullOrEmpty(ParId))
            {
                ParIdJudge = string.Concat(ParIdJudge, " ,  @IsHR char(1)='Y' ");
            }
            // All four prefixes are the same "m." alias, placed in front of the column fragments
            // that follow them.
            S_Code = "m.";
            S_Name = "m.";
            G_Code = "m.";
            G_Name = "m.";
            // The comparison is ordinal and case-sensitive, so "admin" skips this branch and
            // triggers the flag lookup below.
            if (string.Equals(UserId, "ADMIN"))
            {
                strWhere = string.Concat(new string[] {
                    DataAccessHelpers.ResourceStrings.GetString(51238), S_Name,
                    DataAccessHelpers.ResourceStrings.GetString(38866), G_Name,
                    DataAccessHelpers.ResourceStrings.GetString(38885), S_Code,
                    DataAccessHelpers.ResourceStrings.GetString(38908), G_Code,
                    DataAccessHelpers.ResourceStrings.GetString(51253), S_Code,
                    DataAccessHelpers.ResourceStrings.GetString(39094), safeUserId,
                    DataAccessHelpers.ResourceStrings.GetString(39129), ParIdJudge,
                    DataAccessHelpers.ResourceStrings.GetString(39176), G_Name });
            }
            else
            {
                string ssql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(51469), safeUserId, DataAccessHelpers.ResourceStrings.GetString(39298));
                // The single value is turned into a string, and any value that matches neither
                // flag falls through to the final branch.
                string flg = Convert.ToString(new DbHelperSQL(DBName).GetSingle(ssql, 0));
                if (string.Equals(flg, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    // This branch and the next leave out the user id and differ only in their
                    // middle fragment, 51570 or 51744.
                    strWhere = string.Concat(new string[] {
                        DataAccessHelpers.ResourceStrings.GetString(51238), S_Name,
                        DataAccessHelpers.ResourceStrings.GetString(38866), G_Name,
                        DataAccessHelpers.ResourceStrings.GetString(38885), S_Code,
                        DataAccessHelpers.ResourceStrings.GetString(38908), G_Code,
                        DataAccessHelpers.ResourceStrings.GetString(51570), ParIdJudge,
                        DataAccessHelpers.ResourceStrings.GetString(39176), G_Name });
                }
                else if (string.Equals(flg, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    strWhere = string.Concat(new string[] {
                        DataAccessHelpers.ResourceStrings.GetString(51238), S_Name,
                        DataAccessHelpers.ResourceStrings.GetString(38866), G_Name,
                        DataAccessHelpers.ResourceStrings.GetString(38885), S_Code,
                        DataAccessHelpers.ResourceStrings.GetString(38908), G_Code,
                        DataAccessHelpers.ResourceStrings.GetString(51744), ParIdJudge,
                        DataAccessHelpers.ResourceStrings.GetString(39176), G_Name });
                }
                else
                {
                    // Same layout as the ADMIN branch, including the user id, but with fragment
                    // 51916 in place of 51253.
                    strWhere = string.Concat(new string[] {
                        DataAccessHelpers.ResourceStrings.GetString(51238), S_Name,
                        DataAccessHelpers.ResourceStrings.GetString(38866), G_Name,
                        DataAccessHelpers.ResourceStrings.GetString(38885), S_Code,
                        DataAccessHelpers.ResourceStrings.GetString(38908), G_Code,
                        DataAccessHelpers.ResourceStrings.GetString(51916), S_Code,
                        DataAccessHelpers.ResourceStrings.GetString(39094), safeUserId,
                        DataAccessHelpers.ResourceStrings.GetString(39129), ParIdJudge,
                        DataAccessHelpers.ResourceStrings.GetString(39176), G_Name });
                }
            }

            // Only the first table of the returned set is passed back.
            return new DbHelperSQL(DBName).Query(strWhere).Tables[0];
        }

        public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            #region [ 变量定义 ]

            // Apart from this procedure name, the call and the 1/0 result follow
            // UpdateWLTBankRights exactly.
            string CustomSql = "p_UpdateStaffMemberRights";

            #endregion [ 变量定义结束 ]

            #region [ 参数列表 ]
            IDataParameter[] parameters = {
					Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), CustomSql),
					Support.ParameterFactory.Create("@User_Id", UserId),
					Support.ParameterFactory.Create("@Atype_Id", AtypeId),
					Support.ParameterFactory.Create("@PZT", PZT),
					Support.ParameterFactory.Create("@Edition_Name", EditionName)};

            #endregion [ 参数列表结束 ]

            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(40068), parameters) != 0)
            {
                return 1;
            }
            return 0;

        }
    }
}
