/*
 * Builds SQL text and runs it against the database picked by DBName, whose connection string comes
 * from DBHelperSQL.ConnectionStringLocalTransaction. Saving a user joins numbered resource-string
 * fragments with the escaped inputs into one multi-statement batch that is sent in a single call.
 * The auto check-in methods read ERP_AutoCheckIn either one page at a time, with a separate count
 * query, or in full joined to login tables. The time-span flag is read from and written to the
 * t_cfgitem row keyed by SysName.
 */
using System;
using System.Data;
using System.Text;
using Texts = DBUtility.WEBEditionName.DataAccessHelpers.ResourceStrings;

namespace DBUtility.WEBEditionName
{
	public partial class ERPA8Solrarel : BaseWEBEditionName
    {



        /// <summary>
        /// 插入修改用户信息
        /// </summary>
        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
        {

            // Every statement for either path is appended here and the whole batch is run in one
            // call at the end.
            StringBuilder CommandText = new StringBuilder();

            // Each text input goes through SqlText before being placed in the SQL; SysType is an
            // int and DBName only selects the connection.
            LoginID = SqlText(LoginID);
            LoginName = SqlText(LoginName);
            PassWord = SqlText(PassWord);
            loginset = SqlText(loginset);
            Comment = SqlText(Comment);

            // The escaped empore value must split on commas into at least four parts, because
            // indexes 0 to 3 are read below. With fewer parts an IndexOutOfRangeException is
            // thrown before any SQL is sent.
            var arrEmpore = SqlText(empore).Split(Convert.ToChar(","));

            // Any value other than "edit" comes here, but only "addnew" appends SQL. For other
            // values CommandText stays empty, and that empty text is still passed on at the end.
            if (OperationType == "" || OperationType != "edit")
            {
                if (OperationType == "addnew")
                {
                    // Fragments and values alternate in a fixed order. The password sits between
                    // empore parts 1 and 2, and the current local time is formatted as yyyy-MM-dd
                    // HH:mm:ss.
                    CommandText.Append(string.Concat(new object[] {
                        Texts.GetString(65156), SysType,
                        Texts.GetString(65462), LoginID,
                        Texts.GetString(13738), LoginName,
                        Texts.GetString(13738), arrEmpore[0],
                        Texts.GetString(13738), arrEmpore[1],
                        Texts.GetString(13738), PassWord,
                        Texts.GetString(13738), arrEmpore[2],
                        Texts.GetString(13738), arrEmpore[3],
                        Texts.GetString(13738), loginset,
                        Texts.GetString(13738), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        Texts.GetString(13738), Comment,
                        Texts.GetString(65467) }));
                    // Further statements keyed on LoginID follow the insert in the same batch.
                    CommandText.Append(Texts.GetString(65476) + LoginID + Texts.GetString(65571) + LoginID + Texts.GetString(29602));
                    CommandText.Append(string.Format(Texts.GetString(29770) + LoginID + Texts.GetString(13738) + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Texts.GetString(29924)));
                }
            }
            else
            {
                // The edit path appends several statements, each keyed on LoginID, and they run in
                // the order appended.
                CommandText.Append(Texts.GetString(65794) + LoginID + Texts.GetString(16124));
                // Here the password follows empore part 3, not part 1 as on the insert path, so
                // each value's place must match its own fragment.
                CommandText.Append(string.Concat(new string[] {
                    Texts.GetString(65901), LoginID,
                    Texts.GetString(65996), LoginName,
                    Texts.GetString(66023), arrEmpore[0],
                    Texts.GetString(28025), arrEmpore[1],
                    Texts.GetString(66046), arrEmpore[2],
                    Texts.GetString(28050), arrEmpore[3],
                    Texts.GetString(66071), PassWord,
                    Texts.GetString(26393), Comment,
                    Texts.GetString(66098), LoginID,
                    Texts.GetString(16124) }));
                CommandText.Append(Texts.GetString(66133) + LoginID + Texts.GetString(66214) + LoginID + Texts.GetString(16124));
                CommandText.Append(Texts.GetString(66249) + LoginID + Texts.GetString(66334) + LoginID + Texts.GetString(16124));
                CommandText.Append(Texts.GetString(66369) + LoginID + Texts.GetString(66334) + LoginID + Texts.GetString(16124));
                CommandText.Append(Texts.GetString(66454) + LoginID + Texts.GetString(66334) + LoginID + Texts.GetString(16124));
                CommandText.Append(Texts.GetString(66539) + LoginID + Texts.GetString(66630) + LoginID + Texts.GetString(22679));

            }

            // The method returns the integer that ExcuteNonquery gives for the whole batch.
            return MSSQLHelper.ExcuteNonquery(DBHelperSQL.ConnectionStringLocalTransaction(DBName), CommandText.ToString());
        }


        /// <summary>
        /// 获取是否自动签入签出信息
        /// </summary>
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            var strSqlCount = "Select Count(1) from ERP_AutoCheckIn";
            // The total row count is fetched by its own query before the page is read and is
            // handed back through the ref parameter.
            count = IntSat(MSSQLHelper.ExecuteScalar(DBHelperSQL.ConnectionStringLocalTransaction(DBName), strSqlCount));

            StringBuilder strSqlWhere = new StringBuilder();
            // Rows are numbered from 1 by LoginId, and the range is inclusive, so page acts as a
            // zero-based row offset. For example, page=20 and pagesize=10 return rows 21 to 30.
            strSqlWhere.Append(string.Format(@"With tmpTable as(Select ROW_NUMBER() OVER(ORDER BY LoginId) Rows ,LoginID,LoginName,EMPName,DeptName,DayOfWeek,CheckInTime,CheckOutTime FROM ERP_AutoCheckIn) Select * from tmpTable where Rows between {0} and {1} Order By LoginId
                  ", (page + 1), (page + pagesize)));


            // Only the first result set of the query is returned.
            return MSSQLHelper.Query(DBHelperSQL.ConnectionStringLocalTransaction(DBName), strSqlWhere.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取是否自动签入签出信息
        /// </summary>
        public override DataTable GetALLAutoCheckInList(string DBName)
        {
            StringBuilder strSqlWhere = new StringBuilder();
            // Left joins keep every ERP_AutoCheckIn row even when account_limit or t_login has no
            // match, and the joined columns are then null.
            strSqlWhere.Append("Select ERP_AutoCheckIn.LoginId,LoginName,EMPName,DeptName,DayOfWeek,CheckInTime,CheckOutTime,Password from ERP_AutoCheckIn   left join account_limit on ERP_AutoCheckIn.LoginID=account_limit.LoginId  left join t_login on ERP_AutoCheckIn.LoginID=t_login.login_id;");

            return MSSQLHelper.Query(DBHelperSQL.ConnectionStringLocalTransaction(DBName), strSqlWhere.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取自动签入时间跨度配置
        /// </summary>
        public override DataTable GetTimeSpanSign(string DBName)
        {

            StringBuilder strSqlWhere = new StringBuilder();
            // If no row has this SysName, the returned table is empty.
            strSqlWhere.Append("Select SysValue from t_cfgitem where SysName='ts_Web_SB_TimeSpanFlag';");

            return MSSQLHelper.Query(DBHelperSQL.ConnectionStringLocalTransaction(DBName), strSqlWhere.ToString()).Tables[0];
        }

        /// <summary>
        /// 更新自动签入时间跨度配置
        /// </summary>
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {

            StringBuilder CommandText = new StringBuilder();

            // UPDATE changes only an existing row, so a missing SysName key adds nothing.
            CommandText.Append(String.Format("Update t_cfgitem set SysValue='{0}' where SysName='ts_Web_SB_TimeSpanFlag';", SqlText(tine)));

            return MSSQLHelper.ExcuteNonquery(DBHelperSQL.ConnectionStringLocalTransaction(DBName), CommandText.ToString());
        }
    }
}
