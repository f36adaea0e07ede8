/*
 * Builds SQL text for dealer settings, dealer user rights, rights-table lists and a dealer
 * commodity selector, then runs it through DBHelperSQLite. The update and query methods all
 * decrypt DBName with CryptoUtil.DeEDES_ASP and pass the result to the helper as its database
 * argument, so callers hand in the encrypted form. Text values go through SqlText before being
 * placed inside quoted literals. Updates return ExecuteSql's result and queries return
 * GetDataTable's DataTable.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel: BaseWEBEditionName
    {

        /// <summary>
        /// Writes btypeid into F_YN and fullname into the PARTABLENAME_TYPE_ID column of the
        /// PARTABLENAME rows whose type name is DEALERPRODUCER, and returns what ExecuteSql reports
        /// for that update.
        /// </summary>
        public override int SetDealerProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder stb = new StringBuilder();
            String[] ss = new String[5] {
                " update " + ERPA8TopModel.PARTABLENAME + " set F_YN ='",
                SqlText(btypeid),
                "'," + ERPA8TopModel.PARTABLENAME + "_TYPE_ID='",
                SqlText(fullname),
                "' where " + ERPA8TopModel.PARTABLENAME + "_TYPE_NAME='DEALERPRODUCER'"
            };
            stb.Append(String.Concat(ss));
        
            return DBHelperSQLite.ExecuteSql(CryptoUtil.DeEDES_ASP(DBName), stb.ToString());
        }

        public override int UpdateDealerUserRights(string LoginName, string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName)
        {
            StringBuilder stb = new StringBuilder();
            // The nine placeholders must stay in step with pars below: {0} client name, {1} client
            // id, {2} employee name, {3} employee id, {4} salesperson name, {5} salesperson id,
            // {6} password, {7} comment and {8} LoginName. LoginName selects the BTYPE row by
            // BTYPE_NAME, and the database's GETDATE() supplies BTYPE_LOGINTIME.
            String ss = "update BTYPE set BTYPE_CLIENTNAME = '{0}',BTYPE_CLIENTID = '{1}',  BTYPE_EMPNAME = '{2}',BTYPE_EMPID = '{3}', BTYPE_SALNAME = '{4}',BTYPE_SALID = '{5}', BTYPE_DEALERPRODUCERLOGPWD = '{6}', BTYPE_LASTMEMO = '{7}',BTYPE_LOGINTIME = GETDATE() WHERE BTYPE_NAME='{8}'";
            Object[] pars = new Object[9] { SqlText(clientname), SqlText(clientid), SqlText(empname), SqlText(empid), SqlText(salname), SqlText(salid), SqlText(password), SqlText(comment), SqlText(LoginName) };
            stb.Append(String.Format(ss, pars));

            return DBHelperSQLite.ExecuteSql(CryptoUtil.DeEDES_ASP(DBName), stb.ToString());
        }

        public override DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {
            StringBuilder stb = new StringBuilder();
            StringBuilder strwhere1 = new StringBuilder();
            StringBuilder strwhere2 = new StringBuilder();
            // strwhere2 holds the ordering text for SelectOrderByStarSQL. strwhere1 collects the
            // filter and stays empty when both inputs are blank.
            strwhere2.Append( WEBEditionName.Sql.CreateSql(ERPA8TopModel.BROWTABLENAME, ".*"));
            // UnSafeSQLValue only tests for blankness here; the value placed in the query is
            // SqlText(parid).
            if (SQLService.UnSafeSQLValue(parid) != "")
            {
                strwhere1.Append(ERPA8TopModel.BROW_FIELD_TABLENAME + " = '" + SqlText(parid) + "'");
            }

            if (SQLService.UnSafeSQLValue(SetUserTypeID) != "")
            {
                // AND is added only when the parid filter is already present.
                if (strwhere1.Length > 0)
                {
                    strwhere1.Append(" AND ");
                }
                strwhere1.Append(ERPA8TopModel.BROW_FIELD_BROWTableTYPE + " = '" + SqlText(SetUserTypeID) + "'");
                // When a user type is given, the query reads VIEW_BROWTABLENAME with both filters.
                stb.Append(WEBEditionName.Sql.SelectOrderByStarSQL("*", ERPA8TopModel.VIEW_BROWTABLENAME, strwhere1, strwhere2));
            }
            else
            {
                // With no user type, the query reads VIEW_BROWLOOKTYPE filtered by parid alone.
                // For example, parid "A" with an empty type gives BROW_FIELD_TABLENAME = 'A' on
                // that view.
                stb.Append(WEBEditionName.Sql.SelectOrderByStarSQL("*", ERPA8TopModel.VIEW_BROWLOOKTYPE, strwhere1, strwhere2));
            }

            return DBHelperSQLite.GetDataTable(CryptoUtil.DeEDES_ASP(DBName), stb.ToString());
        }

        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            String where = "";
            String parwhere = "";
            // Read this check together with the next one. A non-empty parid gives an equality
            // filter on PARTABLENAME.BPART_PARID. A null or empty parid ends as "BPART_PARID is
            // null", because the second check overwrites whatever the first one set.
            if (parid != "" || parid == null)
            {
                parwhere = ERPA8TopModel.PARTABLENAME + "." + ERPA8TopModel.BPART_PARID + "='" + SqlText(parid) + "'";
            }

            if (parid == "" || parid == null)
            {
                parwhere = ERPA8TopModel.BPART_PARID + " is null ";
            }

            String PARIDandCODE = ERPA8TopModel.BPART_PARID + "," + ERPA8TopModel.BPART_ID;
            String PARNAMEandCHINESENAME = ERPA8TopModel.BPART_NAME + "," + ERPA8TopModel.BPART_CHINESENAME;
            String WHOUSEBALANCEQTY = ERPA8TopModel.WHOUSE_I_BALANCEQTY;
            String QTY = ERPA8TopModel.BPART_QTY;
            // The literal user "admin" skips the per-user table check, and the raw userid is used
            // as the subquery alias.
            if (userid == "admin")
            {
                String[] ss = new String[18] {
                    "SELECT dbo.",
                    PARNAMEandCHINESENAME,
                    ".* FROM (SELECT dbo.",
                    QTY,
                    ".* ,dbo.",
                    PARIDandCODE,
                    ".",
                    PARIDandCODE,
                    " AS ",
                    WHOUSEBALANCEQTY,
                    " FROM ",
                    PARIDandCODE,
                    ") AS ",
                    userid,
                    " LEFT JOIN ",
                    parwhere,
                    ".",
                    QTY
                };
                where = String.Format(String.Concat(ss));
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                // Asks DetCustTable with an IS_TABLE_EXIT_USERPAR(userid)>0 condition, and its
                // string answer chooses the query shape.
                sb.Append(ERPA8TopModel.IS_TABLE_EXIT_USERPAR + "(" + SqlText(userid) + ")>0");
                String tablemount = DetCustTable(DBName, sb);
                // The answers "0" and "1" produce identical text.
                if (tablemount == "0")
                {
                    String[] ss = new String[14] {
                        "SELECT dbo.",
                        PARIDandCODE,
                        " AS ",
                        PARNAMEandCHINESENAME,
                        ".* FROM (SELECT dbo.",
                        QTY,
                        ".* ,dbo.",
                        PARIDandCODE,
                        ".",
                        WHOUSEBALANCEQTY,
                        " LEFT JOIN ",
                        parwhere,
                        ".",
                        QTY
                    };
                    where = String.Format(String.Concat(ss));
                }
                else if (tablemount == "1")
                {
                    String[] ss = new String[14] {
                        "SELECT dbo.",
                        PARIDandCODE,
                        " AS ",
                        PARNAMEandCHINESENAME,
                        ".* FROM (SELECT dbo.",
                        QTY,
                        ".* ,dbo.",
                        PARIDandCODE,
                        ".",
                        WHOUSEBALANCEQTY,
                        " LEFT JOIN ",
                        parwhere,
                        ".",
                        QTY
                    };
                    where = String.Format(String.Concat(ss));
                }
                else
                {
                    // Any other answer adds a WHERE and aliases the subquery with the bracketed
                    // userid.
                    String[] ss = new String[18] {
                        "SELECT dbo.",
                        PARIDandCODE,
                        " AS ",
                        PARNAMEandCHINESENAME,
                        ".* FROM (SELECT dbo.",
                        QTY,
                        ".* ,dbo.",
                        PARIDandCODE,
                        ".",
                        WHOUSEBALANCEQTY,
                        " WHERE dbo.",
                        PARIDandCODE,
                        ") AS ",
                        SqlIdentifier(userid),
                        " LEFT JOIN ",
                        parwhere,
                        ".",
                        QTY
                    };
                    where = String.Format(String.Concat(ss));
                }

            }

            // Runs the assembled text against the decrypted database and returns the resulting
            // table.
            return DBHelperSQLite.GetDataTable(CryptoUtil.DeEDES_ASP(DBName), where);
        }

        /// <summary>
        /// Quotes a name in square brackets and doubles each closing bracket so it stays part of
        /// the name. For example, "a]b" becomes "[a]]b]", and null stays null.
        /// </summary>
        private static string SqlIdentifier(string value)
        {
            return value == null ? null : "[" + value.Replace("]", "]]") + "]";
        }
    }
}
