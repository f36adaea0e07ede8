/*
 * Reads and writes staff rights data in the database named by DBName, taking all SQL text by
 * number from DataAccessHelpers.ResourceStrings and running it through DbDAO.
 * GetWLTStaffMemberRights builds one query by concatenating resource fragments with fixed column
 * names, the user id and a menu table expression. It picks one of four query shapes from the user
 * id and from a scalar lookup, then returns the result as a DataTable. UpdateWLTStaffMemberRights
 * runs one stored resource statement with five named parameters and turns its success flag into 1
 * or 0.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        #region 获取Wlt_StaffMemberRights表的信息
        /// <summary>
        /// 获取Wlt_StaffMemberRights表的信息
        /// </summary>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
        {
            string sqlRights = "";
            string IsConsult = "";
            string OperationMenu = "";
            string appDateField = "";
            string showDateField = "";

            string tableQPMenu = string.Empty;
            if (!string.IsNullOrEmpty(ParId))
            {
                // With a ParId, the menu source is resource format 51129, filled with ParId after
                // it passes through SqlText, plus resource 75.
                tableQPMenu = string.Format(DataAccessHelpers.ResourceStrings.GetString(51129), SqlText(ParId), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            else
            {
                tableQPMenu = "QPMenu";
            }
            // This repeats the else condition, so " DefaultFlag" is added only when ParId is null
            // or empty, which gives "QPMenu DefaultFlag".
            if (string.IsNullOrEmpty(ParId))
            {
                tableQPMenu += " DefaultFlag";
            }

            // These fixed column names are the same in every branch below; only the resource
            // fragments between them change.
            appDateField = "AppOK1";
            showDateField = "ShowOK1";
            IsConsult = "QBit";
            OperationMenu = "OperationMenu";

            // This is an exact, case-sensitive match against resource 38804. On a match, no lookup
            // query runs and UserId is written into the SQL text.
            if (string.Equals(UserId, DataAccessHelpers.ResourceStrings.GetString(38804)))
            {
                // The array alternates resource fragments with names or values. string.Concat adds
                // no separators, so any spaces or commas must come from the fragments.
                String[] strArr = new String[] { DataAccessHelpers.ResourceStrings.GetString(51238), showDateField,
                    DataAccessHelpers.ResourceStrings.GetString(38866), OperationMenu,
                    DataAccessHelpers.ResourceStrings.GetString(38885), appDateField,
                    DataAccessHelpers.ResourceStrings.GetString(38908), IsConsult,
                    DataAccessHelpers.ResourceStrings.GetString(51253), appDateField,
                    DataAccessHelpers.ResourceStrings.GetString(39094), UserId,
                    DataAccessHelpers.ResourceStrings.GetString(39129), tableQPMenu,
                    DataAccessHelpers.ResourceStrings.GetString(39176), OperationMenu };
                sqlRights = string.Concat(strArr);
            }
            else
            {
                // The lookup returns its value as a string. Only the exact texts "0" and "1" pick
                // the next two shapes, and any other result falls through to the last one.
                string ssql = DbDAO.Select(DBName, string.Format(DataAccessHelpers.ResourceStrings.GetString(51469), UserId, DataAccessHelpers.ResourceStrings.GetString(39298)));
                if (string.Equals(ssql, "0"))
                {
                    // For "0", the query has no UserId and no second appDateField, and joins only
                    // tableQPMenu through fragment 51570.
                    String[] strArr = new String[] { DataAccessHelpers.ResourceStrings.GetString(51238), showDateField,
                        DataAccessHelpers.ResourceStrings.GetString(38866), OperationMenu,
                        DataAccessHelpers.ResourceStrings.GetString(38885), appDateField,
                        DataAccessHelpers.ResourceStrings.GetString(38908), IsConsult,
                        DataAccessHelpers.ResourceStrings.GetString(51570), tableQPMenu,
                        DataAccessHelpers.ResourceStrings.GetString(39176), OperationMenu };
                    sqlRights = string.Concat(strArr);
                }
                else if (string.Equals(ssql, "1"))
                {
                    // For "1", the shape matches the "0" case except that fragment 51744 takes the
                    // place of 51570.
                    String[] strArr = new String[] { DataAccessHelpers.ResourceStrings.GetString(51238), showDateField,
                        DataAccessHelpers.ResourceStrings.GetString(38866), OperationMenu,
                        DataAccessHelpers.ResourceStrings.GetString(38885), appDateField,
                        DataAccessHelpers.ResourceStrings.GetString(38908), IsConsult,
                        DataAccessHelpers.ResourceStrings.GetString(51744), tableQPMenu,
                        DataAccessHelpers.ResourceStrings.GetString(39176), OperationMenu };
                    sqlRights = string.Concat(strArr);
                }
                else
                {
                    // For any other lookup result, the query matches the first branch, with UserId
                    // and appDateField, except that fragment 51916 takes the place of 51253.
                    String[] strArr = new String[] { DataAccessHelpers.ResourceStrings.GetString(51238), showDateField,
                        DataAccessHelpers.ResourceStrings.GetString(38866), OperationMenu,
                        DataAccessHelpers.ResourceStrings.GetString(38885), appDateField,
                        DataAccessHelpers.ResourceStrings.GetString(38908), IsConsult,
                        DataAccessHelpers.ResourceStrings.GetString(51916), appDateField,
                        DataAccessHelpers.ResourceStrings.GetString(39094), UserId,
                        DataAccessHelpers.ResourceStrings.GetString(39129), tableQPMenu,
                        DataAccessHelpers.ResourceStrings.GetString(39176), OperationMenu };
                    sqlRights = string.Concat(strArr);
                }
            }
            // The built text goes through ParseSqlString for DBName before it runs, so the same
            // text can be adjusted per database.
            return DbDAO.ExecuteDataTable(DbDAO.ParseSqlString(DBName, sqlRights));
        }
        #endregion

        #region 添加Wlt_StaffMemberRights表
        /// <summary>
        /// 添加Wlt_StaffMemberRights表
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="AtypeId"></param>
        /// <param name="PZT"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // The menu id comes from resource 8495, so every call writes the same MenuId whatever
            // the arguments.
            string menuId = DataAccessHelpers.ResourceStrings.GetString(8495);
            IDataParameter[] parameter = new IDataParameter[5];

            //需要sql注入的字段需要使用参数化查询，因为插入的信息中可能存在单引号
            parameter[0] = DbDAO.CreateParameter("@MenuId", menuId);
            // These names must match the placeholders in statement 40068. EditionName is bound to
            // @OperationMenu.
            parameter[1] = DbDAO.CreateParameter("@UserID", UserId);
            parameter[2] = DbDAO.CreateParameter("@AtypeId", AtypeId);
            parameter[3] = DbDAO.CreateParameter("@PZTid", PZT);
            parameter[4] = DbDAO.CreateParameter("@OperationMenu", EditionName);
            // ExecuteNonQuery reports success as a bool, and it becomes 1 for success and 0
            // otherwise to fit the int return.
            if (DbDAO.ExecuteNonQuery(DBName, DataAccessHelpers.ResourceStrings.GetString(40068), parameter))
            {
                return 1;
            }
            return 0;
        }
        #endregion
    }
}
