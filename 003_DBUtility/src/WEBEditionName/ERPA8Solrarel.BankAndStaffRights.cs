/*
 * Reads and resets per-user rights rows in the database named by DBName, with every connection
 * obtained by passing DBName to CommonFun.hjodbcserver. The two Update methods send the same five
 * parameters, with the rights value fixed to "0", to DAL.DbHelperSQL.ExecuteSql under the name
 * "WLTUserPZ", and turn its boolean result into 1 or 0. GetWLTStaffMemberRights builds a SELECT
 * over WLTUserPZ left-joined to the staff view, taking a department filter from UserId and a
 * leader filter from ParId. Every caller-supplied value placed inside that SQL text goes through
 * SqlText first.
 */
using System;
using System.Linq;
using System.Data;
using DBUtility;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using DBUtility.WEBEditionName.DataAccessHelpers;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        public override int UpdateWLTBankRights (string EditionName ,string AtypeId, string PZT, string UserId,string DBName)
        {
            // The rights value is always sent as "0"; only the other four parameters come from the
            // caller.
            string BankRights = "0";
            IDataParameter[] parameters = new SqlParameter[]{  
                    new SqlParameter("@BankRights",BankRights),//置0
                    new SqlParameter("@STAFFMEMLEADERID",UserId),
                    new SqlParameter("@ATYPEID",AtypeId),
                    new SqlParameter("@PZT",PZT),
                    new SqlParameter("@EditionName",EditionName)
            };
            // Returns 1 when ExecuteSql reports true and 0 otherwise, so the caller sees nothing
            // beyond that flag.
            if (DAL.DbHelperSQL.ExecuteSql(CommonFun.hjodbcserver(DBName), "WLTUserPZ", parameters))
            {
                return 1;
            }
            return 0;
        }
        public override DataTable GetWLTStaffMemberRights(  string ParId,string UserId,string DBName)
        {
            string strSQL = "";
            string CurDepartId = "";
            string CurMemberId = "";
            string CurUserId = "ManageId";
            string Condition = "";
            string Condition2 = string.Empty;
            // Condition2 is a chain of clauses appended after "WHERE 1=1", so each piece must
            // begin with " AND". When ParId is set, rows whose leader matches ParId or has no
            // leader are kept.
            if (!string.IsNullOrEmpty(ParId))
            {
                Condition2 += string.Format(" AND (b.STAFFMEMLEADERID ='{0}' OR b.STAFFMEMLEADERID IS NULL)", SqlText(ParId));
            }
            else
            {
                // INSTR returning more than 1 keeps only keys where the marker starts after the
                // first character, so a key that begins with the marker is excluded.
                Condition2 += " AND INSTR(c.BASSKEY,'1sZhengWu1')>1";
            }
            // This runs in exactly the case of the else branch above, so an empty or null ParId
            // adds both the INSTR clause and the IS NULL clause.
            if (string.IsNullOrEmpty(ParId))
            {
                Condition2 += " AND b.STAFFMEMLEADERID IS NULL ";
            }
            // These values overwrite the initial ones, so CurUserId's "ManageId" never reaches the
            // column list. Condition is used both as a selected column and as the ORDER BY column.
            CurDepartId = "departid";
            CurMemberId = "memberid";
            CurUserId = "userid";
            Condition = "Condition";
            // This is a plain comparison against the literal "userid", and a null UserId throws
            // here. When it matches, the inner select keeps only rows whose departid equals
            // UserId.
            if (UserId.Equals(CurUserId))
            {
                string[] paramsArray = new string[16];
                paramsArray[0] = "SELECT * FROM ( SELECT  ";
                paramsArray[1] = CurMemberId;
                paramsArray[2] = " ,";
                paramsArray[3] = Condition;
                paramsArray[4] = " ,";
                paramsArray[5] = CurDepartId;
                paramsArray[6] = " ,";
                paramsArray[7] = CurUserId;
                paramsArray[8] = " ,MenuId,Reserve2  FROM WLTUserPZ WHERE ";
                paramsArray[9] = CurDepartId;
                paramsArray[10] = " = '";
                paramsArray[11] = SqlText(UserId);
                paramsArray[12] = "'  ) A LEFT JOIN (SELECT * FROM VIEWWLTORGANIZATIONSTAFFREMCARD WHERE STAFFMEMLEADERID IS NULL) B ON userid = B.STAFFMEMLEADERID AND departid = B.DEPARTID AND memberid = B.MEMBERID WHERE 1=1 ";
                paramsArray[13] = Condition2;
                paramsArray[14] = " ORDER BY ";
                paramsArray[15] = Condition;
                strSQL = string.Concat(paramsArray);
            }
            else
            {
                // Looks up the staff name whose ManageId equals UserId, cut to 20 characters by
                // the varchar conversion. {1} receives the column name and {0} receives the
                // escaped value.
                string sqlempname = string.Format("SELECT Convert(varchar(20),STAFFMEMNAME)  FROM VIEWWLTORGANIZATIONSTAFFREMCARD WHERE  1=1 AND {1} = '{0}' ", SqlText(UserId), "ManageId");
                string empname = SQLHelper.ExecuteScalar(CommonFun.hjodbcserver(DBName), sqlempname, CommandType.Text);
                // A missing or empty name selects the unfiltered inner query, which reads every
                // WLTUserPZ row.
                if (string.IsNullOrEmpty(empname))
                {
                    string[] paramsArray = new string[12];
                    paramsArray[0] = "SELECT * FROM ( SELECT  ";
                    paramsArray[1] = CurMemberId;
                    paramsArray[2] = " ,";
                    paramsArray[3] = Condition;
                    paramsArray[4] = " ,";
                    paramsArray[5] = CurDepartId;
                    paramsArray[6] = " ,";
                    paramsArray[7] = CurUserId;
                    paramsArray[8] = " ,MenuId,Reserve2  FROM WLTUserPZ ) A LEFT JOIN (SELECT * FROM VIEWWLTORGANIZATIONSTAFFREMCARD WHERE STAFFMEMLEADERID IS NULL) B ON userid = B.STAFFMEMLEADERID AND departid = B.DEPARTID AND memberid = B.MEMBERID WHERE 1=1 ";
                    paramsArray[9] = Condition2;
                    paramsArray[10] = " ORDER BY ";
                    paramsArray[11] = Condition;
                    strSQL = string.Concat(paramsArray);
                }
                else if (empname.Equals("未填写姓名"))
                {
                    // The placeholder-name case builds the same text as the empty-name case, so it
                    // also returns all WLTUserPZ rows subject only to Condition2.
                    string[] paramsArray = new string[12];
                    paramsArray[0] = "SELECT * FROM ( SELECT  ";
                    paramsArray[1] = CurMemberId;
                    paramsArray[2] = " ,";
                    paramsArray[3] = Condition;
                    paramsArray[4] = " ,";
                    paramsArray[5] = CurDepartId;
                    paramsArray[6] = " ,";
                    paramsArray[7] = CurUserId;
                    paramsArray[8] = " ,MenuId,Reserve2  FROM WLTUserPZ ) A LEFT JOIN (SELECT * FROM VIEWWLTORGANIZATIONSTAFFREMCARD WHERE  STAFFMEMLEADERID IS NULL) B ON userid = B.STAFFMEMLEADERID AND departid = B.DEPARTID AND memberid = B.MEMBERID WHERE 1=1 ";
                    paramsArray[9] = Condition2;
                    paramsArray[10] = " ORDER BY ";
                    paramsArray[11] = Condition;
                    strSQL = string.Concat(paramsArray);
                }
                else
                {
                    // A real name gives the same departid = UserId filter as the literal "userid"
                    // branch.
                    string[] paramsArray = new string[16];
                    paramsArray[0] = "SELECT * FROM ( SELECT  ";
                    paramsArray[1] = CurMemberId;
                    paramsArray[2] = " ,";
                    paramsArray[3] = Condition;
                    paramsArray[4] = " ,";
                    paramsArray[5] = CurDepartId;
                    paramsArray[6] = " ,";
                    paramsArray[7] = CurUserId;
                    paramsArray[8] = " ,MenuId,Reserve2  FROM WLTUserPZ WHERE ";
                    paramsArray[9] = CurDepartId;
                    paramsArray[10] = " = '";
                    paramsArray[11] = SqlText(UserId);
                    paramsArray[12] = "'  ) A LEFT JOIN (SELECT * FROM VIEWWLTORGANIZATIONSTAFFREMCARD WHERE STAFFMEMLEADERID IS NULL) B ON userid = B.STAFFMEMLEADERID AND departid = B.DEPARTID AND memberid = B.MEMBERID WHERE 1=1 ";
                    paramsArray[13] = Condition2;
                    paramsArray[14] = " ORDER BY ";
                    paramsArray[15] = Condition;
                    strSQL = string.Concat(paramsArray);
                }
            }
            // Runs the assembled text on the DBName connection and passes the tables of the result
            // to DataTableQuery.Wrap.
            return DataTableQuery.Wrap(CommonFun.hjodbcserver(DBName).Query(strSQL).Tables, CommandType.Text);
        }
        public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // This matches UpdateWLTBankRights: the parameter names, the "0" value and the
            // "WLTUserPZ" target are the same, and only the local variable name differs.
            string Rights = "0";
            IDataParameter[] parameters = new SqlParameter[]{  
                    new SqlParameter("@BankRights",Rights),//置0
                    new SqlParameter("@STAFFMEMLEADERID",UserId),
                    new SqlParameter("@ATYPEID",AtypeId),
                    new SqlParameter("@PZT",PZT),
                    new SqlParameter("@EditionName",EditionName)
            };
            // Returns 1 on a true result from ExecuteSql and 0 otherwise.
            if (DAL.DbHelperSQL.ExecuteSql(CommonFun.hjodbcserver(DBName), "WLTUserPZ", parameters))
            {
                return 1 ;
            }
            return 0;
        }
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal. For example,
            // O'Brien becomes O''Brien. A null value stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
