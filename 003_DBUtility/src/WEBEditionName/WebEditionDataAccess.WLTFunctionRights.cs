/*
 * Builds and runs SQL against the WLT_ENT_FUNCRIGHT rights table for one database chosen by
 * DBName. It lists rights rows with a check flag, updates a right through a named stored
 * procedure, selects rows with a caller-supplied filter, and deletes a user's rights for a set of
 * codes. Each method resolves its connection with Tools.StringHelper.ReturnDBOper(DBName) and
 * shares no state with the others.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 统一底层
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        #region 获取本账户的WLT权限
        /// <summary>
        /// 获取本账户的WLT权限
        /// </summary>
        public override DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string sql_where = "";
            string parlist = "";
            string PCode = "PCode";
            string PZT = "PZT";
            string PName = "PName";
            string TreeDesc = "TreeDesc";
            // The two tests below cover empty and non-empty ParId, so parlist always ends up set.
            // It is appended last to every query, so it forms the query's tail.
            if (!"".Equals(ParId))
            {
                parlist = " WHERE PCode IN (" + SqlTextList(ParId) + ") ";
            }
            if ("".Equals(ParId))
            {
                parlist = "PCode";
            }
            PCode = "PCode";
            PZT = "PZT";
            PName = "PName";
            TreeDesc = "TreeDesc";
            // This branch is taken only when the argument is the literal text "UserId". That text
            // is appended unquoted, so the subquery condition reads UserId=UserId.
            if ("UserId".Equals(UserId))
            {
                string[] Ary1 = new string[16];
                Ary1[0] = "select ";
                Ary1[1] = PName;
                Ary1[2] = ",";
                Ary1[3] = PZT;
                Ary1[4] = ",";
                Ary1[5] = PCode;
                Ary1[6] = ",";
                Ary1[7] = PCode;
                Ary1[8] = "||' '||";
                Ary1[9] = TreeDesc;
                Ary1[10] = ",CASE WHEN EXISTS (SELECT ";
                Ary1[11] = PCode;
                Ary1[12] = " FROM WLT_ENT_FUNCRIGHT WHERE UserId=";
                Ary1[13] = UserId;
                Ary1[14] = " ) THEN '1' ELSE '0' END AS code_check ";
                Ary1[15] = parlist;
                // string.Format is called with no arguments, so it only turns doubled braces into
                // single ones. A lone brace in any piece, such as one inside parlist, raises
                // FormatException.
                sql_where = string.Format(string.Concat(Ary1));
            }
            else
            {
                // The VALUE stored for this user picks the query shape below. It is compared
                // against "User_Super" and "User_Group".
                string sql = "SELECT VALUE FROM WLT_ENT_FUNCRIGHT WHERE UserId=" + SqlTextQuoted(UserId) + " ";
                string ents = Tools.DBHelper.GetResultString(Tools.StringHelper.ReturnDBOper(DBName), sql, 0);
                if ("User_Super".Equals(ents))
                {
                    // The super and group shapes build identical text. Each returns the constants
                    // '0','0' where the default branch computes code_check. The column order also
                    // differs from the "UserId" branch, which puts PName first and joins PCode
                    // with TreeDesc.
                    string[] Ary2 = new string[12];
                    Ary2[0] = "select ";
                    Ary2[1] = PCode;
                    Ary2[2] = "||' '||";
                    Ary2[3] = PName;
                    Ary2[4] = ",";
                    Ary2[5] = PZT;
                    Ary2[6] = ",";
                    Ary2[7] = PCode;
                    Ary2[8] = ",";
                    Ary2[9] = TreeDesc;
                    Ary2[10] = ",'0','0' ";
                    Ary2[11] = parlist;
                    sql_where = string.Format(string.Concat(Ary2));
                }
                else if ("User_Group".Equals(ents))
                {
                    string[] Ary3 = new string[12];
                    Ary3[0] = "select ";
                    Ary3[1] = PCode;
                    Ary3[2] = "||' '||";
                    Ary3[3] = PName;
                    Ary3[4] = ",";
                    Ary3[5] = PZT;
                    Ary3[6] = ",";
                    Ary3[7] = PCode;
                    Ary3[8] = ",";
                    Ary3[9] = TreeDesc;
                    Ary3[10] = ",'0','0' ";
                    Ary3[11] = parlist;
                    sql_where = string.Format(string.Concat(Ary3));
                }
                else
                {
                    string[] Ary4 = new string[16];
                    Ary4[0] = "select ";
                    Ary4[1] = PCode;
                    Ary4[2] = "||' '||";
                    Ary4[3] = PName;
                    Ary4[4] = ",";
                    Ary4[5] = PZT;
                    Ary4[6] = ",";
                    Ary4[7] = PCode;
                    Ary4[8] = ",";
                    Ary4[9] = TreeDesc;
                    // code_check is '1' when any WLT_ENT_FUNCRIGHT row exists for the quoted
                    // UserId, otherwise '0'.
                    Ary4[10] = ",CASE WHEN EXISTS (SELECT ";
                    Ary4[11] = PCode;
                    Ary4[12] = " FROM WLT_ENT_FUNCRIGHT WHERE UserId=";
                    Ary4[13] = SqlTextQuoted(UserId);
                    Ary4[14] = " ) THEN '1' ELSE '0' END AS code_check ";
                    Ary4[15] = parlist;
                    sql_where = string.Format(string.Concat(Ary4));
                }
            }
            // Only the first table of the returned DataSet is used.
            return Tools.DBHelper.GetDataSet(Tools.StringHelper.ReturnDBOper(DBName), sql_where).Tables[0];
        }
        #endregion

        #region 修改WLT权限
        /// <summary>
        /// 修改WLT权限
        /// </summary>
        public override int UpdateWLTBranchRights(string EditionName,string PCode,string PZT,string UserId,string DBName)
        {
            // db stays empty and is passed as the PSTR parameter. The other four arguments are
            // passed as the procedure's USERID, PCODE, PZT and PENAME inputs.
            string db = "";
            System.Data.IDataParameter[] prams ={ES.ESBasic.DBUtility.DBHelper.CreateInDBParameter("PSTR", db), ES.ESBasic.DBUtility.DBHelper.CreateInDBParameter("USERID", UserId), ES.ESBasic.DBUtility.DBHelper.CreateInDBParameter("PCODE", PCode), ES.ESBasic.DBUtility.DBHelper.CreateInDBParameter("PZT", PZT), ES.ESBasic.DBUtility.DBHelper.CreateInDBParameter("PENAME", EditionName)};
            // A true result from ExcuteByParameters maps to 1 and anything else to 0, so callers
            // get a success flag rather than a row count.
            if (Tools.DBHelper.ExcuteByParameters(Tools.StringHelper.ReturnDBOper(DBName), "hz562982337b224ef28db88f644deec137", prams))
            {
                return 1;
            }
            return 0;
        }
        #endregion

        #region 获取复制后新的权限信息
        /// <summary>
        /// 获取复制后新的权限信息
        /// </summary>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder sbSql;
            sbSql = new StringBuilder();
            // where is inserted verbatim, so the caller must include the WHERE keyword. An empty
            // string selects the whole table.
            sbSql.Append("SELECT * FROM WLT_ENT_FUNCRIGHT " + where + " ");
            return Tools.DBHelper.GetDataSet(Tools.StringHelper.ReturnDBOper(DBName), sbSql.ToString()).Tables[0];
        }
        #endregion

        #region 取消WLT权限
        /// <summary>
        /// 取消WLT权限
        /// </summary>
        public override int DeleteWLTRights(string _LoginID,string FromID, string DBName)
        {
            StringBuilder sbSql;
            sbSql = new StringBuilder();
            // The SELECT and the DELETE are sent together as one batch string. FromID is expanded
            // by SqlTextList into the IN list. For example, a FromID holding two codes limits the
            // delete to those two PCode values for this user.
            sbSql.Append("SELECT * FROM WLT_ENT_FUNCRIGHT WHERE UserId=" + SqlTextQuoted(_LoginID) + " ");
            sbSql.Append(" DELETE  FROM WLT_ENT_FUNCRIGHT WHERE UserId=" + SqlTextQuoted(_LoginID) + " AND PCode IN (" + SqlTextList(FromID) + ") ");
            // The value from ExecuteSqlTran1 is returned unchanged.
            return Tools.DBHelper.ExecuteSqlTran1(Tools.StringHelper.ReturnDBOper(DBName), sbSql.ToString());
        }

        #endregion
    }
}
