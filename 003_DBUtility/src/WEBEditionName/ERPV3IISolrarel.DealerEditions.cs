/*
 * Runs dealer and edition queries against a database chosen by name. Each method gets a
 * DbHelperSQL for DBName through ReturnSqlExec and runs SQL text built from its arguments. Results
 * come back as the first DataTable, a single string, or an affected-row count. Values supplied by
 * callers are mostly passed through EscapeSqlValue and wrapped in single quotes, while edition
 * names and some query fragments come from out1.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        public DataTable GetMonthlyData(string TYPE, string month, string DBName)
        {
            DbHelperSQL dd = DbHelperSQL.ReturnSqlExec(DBName);
            // The five pieces are joined with no separators in this order: out1.WID, TYPE,
            // out1.DataFlag, month, out1.State, so any SQL text around TYPE and month comes from
            // the out1 values.
            string[] A1 = new string[5];
            A1[0] = out1.WID;
            A1[1] = TYPE;
            A1[2] = out1.DataFlag;
            A1[3] = month;
            A1[4] = out1.State;
            return dd.Query(string.Concat(A1)).Tables[0];
        }

        public override bool IsOrStopBranch(string EditionName)
        {
            bool IsOrowerryChr = false;

            // The result is true only when EditionName equals one of these 26 out1 values, using
            // ordinal, case-sensitive string equality; every other name gives false.
            if (EditionName == out1.VersPlatformSingleStore
                || EditionName == out1.CrmDistriShopPlatformEdition
                || EditionName == out1.CrmIntroductionEdition
                || EditionName == out1.CrmStorePlatformEdition
                || EditionName == out1.CrmEnterpriseEdition
                || EditionName == out1.CrmbusinessPlatformEdition
                || EditionName == out1.SoftPlatformEdden
                || EditionName == out1.CenterEdition
                || EditionName == out1.PlatformEdition
                || EditionName == out1.SECPlatformEdition
                || EditionName == out1.PlatformEdition1
                || EditionName == out1.PlatformEdition2
                || EditionName == out1.PlatformEdition3
                || EditionName == out1.PlatformEdition4
                || EditionName == out1.PlatformEdition5
                || EditionName == out1.PlatformEdition6
                || EditionName == out1.PlatformEdition7
                || EditionName == out1.PlatformEdition8
                || EditionName == out1.PlatformEdition9
                || EditionName == out1.PlatformEdition10
                || EditionName == out1.PlatformEdition11
                || EditionName == out1.PlatformEdition12
                || EditionName == out1.PlatformEdition13
                || EditionName == out1.PlatformEdition20
                || EditionName == out1.PlatformEdition40
                || EditionName == out1.PlatformEdition48)
            {
                IsOrowerryChr = true;
            }

            return IsOrowerryChr;
        }

        public override string IsDealerUserPower(string DBName)
        {
            // The query reads the SetValue of the setting row whose SetCode is 11, and
            // GetDataString returns it as a string.
            string sqlStr = @"Select SetValue from tb_DealerUserPower where SetCode=11";
            return DbHelperSQL.ReturnSqlExec(DBName).GetDataString(sqlStr);
        }

        public override DataTable GetDealerEditionTableList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner join keeps only edition rows that have a matching dealer, while the left
            // join leaves Remarks null when no tb_DealerElection row matches DealerTableId.
            strSql.Append("SELECT a.DealerId, a.DealerNum, b.Client_Id, b.agentname AS DealerName, a.ISOrEditionID, c.Remarks, a.AddState FROM dbo.tb_DealerEdition a INNER JOIN dbo.tb_Dealer b ON (a.DealerId = b.CustomerID) LEFT OUTER JOIN dbo.tb_DealerElection c ON (a.DealerTableId = c.ID)");
            // Only dealers whose agentstate is 2 or 4 are listed.
            strSql.Append(" WHERE a.DealerId IN (Select CustomerID from tb_Dealer where agentstate IN (2,4))");
            return DbHelperSQL.ReturnSqlExec(DBName).Query(strSql.ToString()).Tables[0];
        }

        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only "0" and "1" add a statement: "0" clears Islogin for the dealer's users, and "1"
            // sets it only on rows with IsStop = 0, so stopped users stay unable to log in.
            if (loginset == "0")
            {
                // Format argument {1} is a single quote, so an escaped id such as abc becomes
                // DealerId ='abc'.
                strSql.Append(string.Format(" Update tb_DealerUser Set Islogin=0 WHERE DealerId ={1}{0}{1} ", EscapeSqlValue(loginid), "'"));
            }
            else if (loginset == "1")
            {
                strSql.Append(string.Format(" Update tb_DealerUser Set Islogin=1 WHERE DealerId ={1}{0}{1} AND (IsStop = 0)", EscapeSqlValue(loginid), "'"));
            }
            return DbHelperSQL.ReturnSqlExec(DBName).ExecuteSql(strSql.ToString());
        }

        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Both branches also set Islogin to 0, so changing the stop flag logs the dealer's
            // users out.
            if (isstop == "0")
            {
                strSql.Append(string.Format(" Update tb_DealerUser Set Islogin=0,IsStop=0 WHERE DealerId ={1}{0}{1} ", EscapeSqlValue(loginid), "'"));
            }
            else if (isstop == "1")
            {
                strSql.Append(string.Format(" Update tb_DealerUser Set Islogin=0,IsStop=1 WHERE DealerId ={1}{0}{1} ", EscapeSqlValue(loginid), "'"));
            }
            return DbHelperSQL.ReturnSqlExec(DBName).ExecuteSql(strSql.ToString());
        }

        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // num holds values separated by the three characters ',' (for example A1','A2). Each
            // value is escaped and rejoined, giving DealerNum in ('A1','A2').
            string numList = num == null ? null : string.Join("','", num.Split(new string[] { "','" }, StringSplitOptions.None).Select(EscapeSqlValue));
            strSql.Append(string.Concat(new string[] { @"Delete from tb_DealerEdition Where DealerId='", EscapeSqlValue(loginid), @"' And DealerNum in ('", numList, "'" }));
            // This closes the IN list and repeats the DealerId condition with the same escaped
            // value.
            strSql.Append(string.Format(@") And DealerId={1}{0}{1}", EscapeSqlValue(loginid), "'"));
            return DbHelperSQL.ReturnSqlExec(DBName).ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 获取客户信息
        /// </summary>
        /// <param name="customerid">经销商ID</param>
        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            // customerid is a comma list of type|value items, and each item must contain '|'. Type
            // 0 matches dealers by PID, type 1 drops the value's last character before matching
            // CustomerID, and any other type matches CustomerID as given.
            StringBuilder strSql = new StringBuilder();
            string sqlID = string.Empty;
            string[] sArray = new string[0];
            if (!string.IsNullOrWhiteSpace(customerid))
            {
                sArray = customerid.Split(new Char[] { ',' });
            }
            else
            {
                // Empty input starts the union with every CustomerID, and no item subqueries
                // follow.
                sqlID = @"SELECT CustomerID FROM tb_Dealer Union ";
            }
            for (int i = 0; i < sArray.Length; i++)
            {
                string[] sItem = sArray[i].Split('|');
                if (sItem[0] == "0")
                {
                    sqlID = sqlID + @"Select CustomerID from tb_Dealer Where PID='" + EscapeSqlValue(sItem[1]) + "' Union ";
                }
                else if (sItem[0] == "1")
                {
                    // For example, item 1|C2x yields CustomerID='C2'.
                    sqlID = sqlID + @"Select CustomerID from tb_Dealer Where CustomerID='" + EscapeSqlValue(sItem[1].Substring(0, sItem[1].Length - 1)) + "' Union ";
                }
                else
                {
                    sqlID = sqlID + @"Select CustomerID from tb_Dealer Where CustomerID='" + EscapeSqlValue(sItem[1]) + "' Union ";
                }
            }
            // Every branch ends its subquery with " Union ", and this strips those 7 trailing
            // characters. For example, 0|P1 gives Select CustomerID from tb_Dealer Where PID='P1'.
            sqlID = sqlID.Substring(0, sqlID.Length - 7);
            // The outer query returns full dealer rows whose CustomerID appears in the combined
            // union.
            strSql.Append(string.Format(@" Select * from tb_Dealer Where CustomerID IN ({0})", sqlID));
            return DbHelperSQL.ReturnSqlExec(DBName).Query(strSql.ToString()).Tables[0];
        }
    }
}
