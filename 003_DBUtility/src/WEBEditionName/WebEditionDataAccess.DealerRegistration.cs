/*
 * Reads and updates dealer registration data in SQLite databases chosen by name for each call, and
 * checks whether a bill has already been recorded. Every method opens its helper through
 * DBHelperSQLite.CreateDbHelperOfDynamicDBName(DbName) and builds its SQL by joining text, putting
 * each caller value through EscapeSql inside single quotes. Optional filters start from a "where
 * 1=1" base, so each filter can simply add an "and" clause. Reads return the DataTable from
 * DBHelperSQLite.Query, and writes report success as a row count above zero.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// V13版本
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        //判断报税单据上报的时候，是否符合规范
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            // Each non-empty argument adds one "and" clause, and empty ones add nothing. For
            // example, billNid "X" with only btypeid "B1" gives "where BillNid='X' and btypeid
            // ='B1' order by creationdate".
            string sqlstr = string.Empty;
            if (!string.IsNullOrEmpty(staDate))
            {
                sqlstr += string.Format("  and creationdate>='{0}'", EscapeSql(staDate));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sqlstr += string.Format(" and creationdate<='{0}'", EscapeSql(endDate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                sqlstr += string.Format(" and btypeid ='{0}'", EscapeSql(btypeid));
            }
            string varSql = string.Format(@" select Top 1 * from  ICBILLMainAll where BillNid='{0}'{1} order by creationdate", EscapeSql(billNid), sqlstr, staDate);
            // The result is inverted: true means selectExists found no matching bill row, and
            // false means one already exists.
            return DBHelperSQLite.selectExists(DBHelperSQLite.CreateDbHelperOfDynamicDBName(DBName), varSql) > 0 ? false : true;

        }
        //判断经销商数据是否存在
        public override bool IsHaveDealersData(string DbName)
        {
            // Looks in sqlite_master for a table named tabUcusers, so the answer depends on the
            // schema and not on any rows in it.
            string VarSql = "select count(*) from sqlite_master where type='table' and name = 'tabUcusers'";
            // Returns true only when selectExists reports no such table, and false when the table
            // is there.
            return DBHelperSQLite.selectExists(DBHelperSQLite.CreateDbHelperOfDynamicDBName(DbName), VarSql) > 0 ? false : true;
        }
        /// <summary>
        /// 获取经销商数据
        /// </summary>
        public override DataTable GetDealersData(string VirualName, string DbName)
        {
            // Only a non-empty name adds a Myname filter. Otherwise a single space is used, so the
            // query keeps every row.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format(" and Myname = '{0}' ", EscapeSql(VirualName));
            }
            else
            {
                VirualName = " ";
            }

            // Rows come back newest id first because of the descending order.
            string sql = string.Format(" select * from tabUcusers where 1=1 {0} order by id Desc", VirualName);
            return DBHelperSQLite.Query(DBHelperSQLite.CreateDbHelperOfDynamicDBName(DbName), sql);
        }
        /// <summary>
        /// 获取经销商客户端的基础信息
        /// </summary>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            // Same filter rule as GetDealersData, but this one reads tabCusers and applies no
            // ordering.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format(" and myname = '{0}' ", EscapeSql(VirualName));
            }
            else
            {
                VirualName = " ";
            }
            string sql = string.Format(@"select * from  tabCusers where 1=1 {0}", VirualName);
            return DBHelperSQLite.Query(DBHelperSQLite.CreateDbHelperOfDynamicDBName(DbName), sql);
        }
        /// <summary>
        /// 修改经销商基础信息
        /// </summary>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person,
            string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string mynames = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                mynames = string.Format(" and myname = '{0}' ", EscapeSql(virtualname));
            }
            else
            {
                mynames = " ";
            }
            // Only slots 0–24 are filled. string.Concat treats the unused null slots as empty
            // strings, so the spare size adds nothing to the SQL.
            string[] varsql = new string[50];
            // Uecusercode is set to the fixed text '8888' on every call, whatever the arguments
            // are.
            varsql[0] = "update tabCusers set Uecusercode='8888' ,cusercode='";
            varsql[1] = EscapeSql(Cusercode);
            varsql[2] = "',company ='";
            varsql[3] = EscapeSql(Company);
            varsql[4] = "' ,sheng='";
            varsql[5] = EscapeSql(Sheng);
            varsql[6] = "',shi='";
            varsql[7] = EscapeSql(Shi);
            varsql[8] = "',registertype='";
            varsql[9] = EscapeSql(RegisterType);
            varsql[10] = "',person='";
            varsql[11] = EscapeSql(Person);
            varsql[12] = "',tel='";
            varsql[13] = EscapeSql(Tel);
            varsql[14] = "',usercount='";
            varsql[15] = EscapeSql(Usercount);
            varsql[16] = "',payfor='";
            varsql[17] = EscapeSql(Payfor);
            varsql[18] = "',banben='";
            varsql[19] = EscapeSql(banben);
            // Nothing is placed between this fragment and the next one, so localusertme is always
            // written as an empty string.
            varsql[20] = "',localusertme='";
            varsql[21] = "' where uniqueid='";
            varsql[22] = EscapeSql(id);
            varsql[23] = "' ";
            // Rows are matched by uniqueid, and also by myname when a virtual name is given.
            varsql[24] = mynames;
            string sql = string.Concat(varsql);
            // Returns true when at least one row changed. A uniqueid that matches nothing gives
            // false.
            return DBHelperSQLite.ExecuteSql(DBHelperSQLite.CreateDbHelperOfDynamicDBName(DbName), sql) > 0 ? true : false;
        }
        /// <summary>
        /// 获取经销商申请试用信息
        /// </summary>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            string mynames = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                mynames = string.Format(" and myname = '{0}' ", EscapeSql(virtualname));
            }
            else
            {
                mynames = " ";
            }
            string sql = string.Format(@" select Company,sheng,shi,registertype,payfor,localusertme,regdays,regdaysc from tabCusers where  1=1 {0} ", mynames);
            return DBHelperSQLite.Query(DBHelperSQLite.CreateDbHelperOfDynamicDBName(DbName), sql);

        }
        /// <summary>
        /// 修改经销商配置信息
        /// </summary>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company,
             string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName)
        {
            StringBuilder varSql = new StringBuilder();
            bool flg = false;
            // Reads the current row first, because its LockStus value decides whether the update
            // may run.
            string selqf = string.Format(" select Top 1 * from tabCusers where uniqueid = '{0}'", EscapeSql(uniqueid));
            DataTable dttab = DBHelperSQLite.selectDataTable(DBHelperSQLite.CreateDbHelperOfDynamicDBName(DbName), selqf);
            // When no row has this uniqueid, nothing is written and flg stays false.
            if (Convert.ToInt32(dttab.Rows.Count.ToString()) > 0)
            {
                // Convert.ToInt32 throws a FormatException if the LockStus text is not numeric, so
                // the column is expected to hold an integer.
                if (Convert.ToInt32(ConvertExte.CStr(dttab.Rows[0]["LockStus"])) != 0)
                {
                    // A locked row (any non-zero LockStus) makes the method return true without
                    // writing anything. Callers therefore cannot tell this case from a successful
                    // update.
                    flg = true;
                }
                else
                {
                    // uniqueid appears both in the SET list and in the WHERE clause with the same
                    // value, so the row keeps its key.
                    string[] varsql = new string[50];
                    varsql[0] = "update tabCusers set type='";
                    varsql[1] = EscapeSql(type);
                    varsql[2] = "',uniqueid='";
                    varsql[3] = EscapeSql(uniqueid);
                    varsql[4] = "',pcid='";
                    varsql[5] = EscapeSql(pcid);
                    varsql[6] = "',cusercode='";
                    varsql[7] = EscapeSql(Cusercode);
                    varsql[8] = "',company='";
                    varsql[9] = EscapeSql(Company);
                    varsql[10] = "',sheng='";
                    varsql[11] = EscapeSql(Sheng);
                    varsql[12] = "',shi='";
                    varsql[13] = EscapeSql(Shi);
                    varsql[14] = "',person='";
                    varsql[15] = EscapeSql(Person);
                    varsql[16] = "',tel='";
                    varsql[17] = EscapeSql(Tel);
                    varsql[18] = "',usercount='";
                    varsql[19] = EscapeSql(Usercount);
                    varsql[20] = "',payfor='";
                    varsql[21] = EscapeSql(PayFor);
                    varsql[22] = "',banben='";
                    varsql[23] = EscapeSql(banben);
                    varsql[24] = "' where uniqueid='";
                    varsql[25] = EscapeSql(uniqueid);
                    varsql[26] = "'";
                    varSql.Append(string.Concat(varsql));
                    // Success means at least one row was affected by the update.
                    flg = DBHelperSQLite.ExecuteSql(DBHelperSQLite.CreateDbHelperOfDynamicDBName(DbName), varSql.ToString()) > 0 ? true : false;
                }
            }
            // false means no row was found or the update changed nothing; true means the row was
            // locked or was updated.
            return flg;
        }

        /// <summary>
        /// 获取经销商使用期限
        /// </summary>
        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {
            // Same filter rule as the other readers, using the MyName column of tabUcusers.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format(" and MyName = '{0}' ", EscapeSql(VirualName));
            }
            else
            {
                VirualName = "  ";
            }
            // Rows come back with the highest LockStep first.
            string sql = string.Format(@" select * from tabUcusers where  1=1  {0} order by LockStep desc ", VirualName);
            return DBHelperSQLite.Query(DBHelperSQLite.CreateDbHelperOfDynamicDBName(DbName), sql);
        }
    }
}
