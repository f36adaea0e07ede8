/*
 * Reads and updates dealer registration data using SQL text built by string formatting. Each
 * method turns its optional filter arguments into a WHERE fragment, escapes every caller value
 * through QuoteSafe, and sends the statement to DbHelperSQL.getDataBase(DbName). Queries return
 * the first table of the result, and writes report success from the count that ExecuteSql returns.
 * No fields are shared, so the methods can be called in any order. When a lookup key is empty, the
 * read methods fall back to "1=2", which returns an empty table that still has all its columns, or
 * to "acountid=1".
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support2 = global::Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' literal, e.g. O'Neil becomes
        /// O''Neil. A null value comes back as null and an empty value stays empty.
        /// </summary>
        private static string QuoteSafe(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 推送单据
        /// </summary>
        /// <param name="staDate"></param>
        /// <param name="endDate"></param>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <returns></returns>
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            // str collects the optional AND clauses, each with a leading and trailing space so
            // they join without gluing words together; e.g. btypeid "A1" alone yields " AND
            // ClientID='A1' ".
            string str = string.Empty;
            if (!string.IsNullOrEmpty(staDate))
            {
                str = str + " AND vdate" + ">='" + QuoteSafe(staDate) + "' ";
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                str = str + " AND vdate" + "<='" + QuoteSafe(endDate) + "' ";
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                str = str + " AND ClientID" + "='" + QuoteSafe(btypeid) + "' ";
            }
            else
            {
                // Without a client id no query runs at all, and the call counts as a success.
                return true;
            }
            // staDate is used twice, as the lower bound on vdate and as the upper bound on
            // billdate, while Grouptype=1 is fixed.
            string strSQL = string.Format(@"SELECT * FROM voucher
                                            WHERE BillNID ='{0}' {1} and billdate <='{2}' and Grouptype=1", QuoteSafe(billNid), str, QuoteSafe(staDate));
            // Success depends only on ExecuteSql returning a positive number.
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(strSQL) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查是否存在经销商数据库
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool IsHaveDealersData(string DbName)
        {
            string Sql = @"select obj.Name, sc.Name, typ.Name, sc.Length from sysobjects obj
			inner join syscolumns sc ON obj.Id = sc.Id inner join systypes typ ON typ.xtype = sc.xtype 
			where obj.Name = 'realclient'";
            // The join lists the columns of an object named realclient, so any row means the table
            // exists with at least one column; the column details themselves are not read.
            if (DbHelperSQL.getDataBase(DbName).Query(Sql).Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 初始化经销商数据
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        public override DataTable GetDealersData(string VirualName, string DbName)
        {
            string TabName;
            // Filters on the virtualname column. An empty name gives "1=2", so the caller gets the
            // column layout with zero rows.
            if (!string.IsNullOrEmpty(VirualName))
            {
                TabName = String.Format("virtualname='{0}'", QuoteSafe(VirualName));
            }
            else
            {
                TabName = "1=2";
            }
            // Text columns are turned from NULL into empty strings, while usercount, payfor and
            // banben come back unchanged and may be DBNull. Rows are sorted by uniqueid.
            string Sql = String.Format(@"select isnull(uniqueid,'') uniqueid, isnull(pcid,'') pcid, isnull(Company,'') Company, isnull(sheng,'') sheng, 
                                isnull(shi,'') shi, isnull(contact,'') contact, isnull(tel,'') tel, usercount, payfor, banben from realclient where {0} {1}", TabName, "order by uniqueid");
            return DbHelperSQL.getDataBase(DbName).Query(Sql).Tables[0];
        }
        /// <summary>
        /// 获取注册信息
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            string TabName;
            // Uses the same virtualname filter as GetDealersData, but this query also returns
            // ctype and RegisterType.
            if (!string.IsNullOrEmpty(VirualName))
            {
                TabName = String.Format("virtualname='{0}'", QuoteSafe(VirualName));
            }
            else
            {
                TabName = "1=2";
            }
            // Both format slots receive the same filter, so only {1} is used. "top 1" limits the
            // result to at most one row.
            string Sql = String.Format(@"select top 1 isnull(ctype,'') ctype, isnull(uniqueid,'') uniqueid, isnull(pcid,'') pcid, isnull(Company,'') Company, isnull(sheng,'') sheng,
                        isnull(shi,'') shi, isnull(RegisterType,'') RegisterType, isnull(contact,'') contact, isnull(tel,'') tel, usercount, payfor, banben  from realclient where {1}", TabName, TabName);
            return DbHelperSQL.getDataBase(DbName).Query(Sql).Tables[0];
        }
        /// <summary>
        /// 修改注册信息
        /// </summary>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="Payfor"></param>
        /// <param name="virtualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string virtualsql = "";
            // The key is matched against the id column, not virtualname. With no key, the update
            // targets the rows where acountid=1.
            if (!string.IsNullOrEmpty(virtualname))
            {
                virtualsql = string.Format(" id='{0}'", QuoteSafe(virtualname));
            }
            else
            {
                virtualsql = " acountid=1";
            }
            // The 25 pieces alternate between literal SQL and escaped values. A null argument
            // becomes an empty literal '' because string.Concat treats null elements as empty.
            string[] arrdata = new string[25];
            arrdata[0] = "UPDATE realclient set uniqueid='";
            arrdata[1] = QuoteSafe(Cusercode);
            arrdata[2] = "',Company='";
            arrdata[3] = QuoteSafe(Company);
            arrdata[4] = "',sheng='";
            arrdata[5] = QuoteSafe(Sheng);
            arrdata[6] = "',shi='";
            arrdata[7] = QuoteSafe(Shi);
            arrdata[8] = "',RegisterType='";
            arrdata[9] = QuoteSafe(RegisterType);
            arrdata[10] = "',contact='";
            arrdata[11] = QuoteSafe(Person);
            arrdata[12] = "',tel='";
            arrdata[13] = QuoteSafe(Tel);
            arrdata[14] = "',usercount='";
            arrdata[15] = QuoteSafe(Usercount);
            arrdata[16] = "',payfor='";
            arrdata[17] = QuoteSafe(Payfor);
            arrdata[18] = "',banben='";
            arrdata[19] = QuoteSafe(banben);
            arrdata[20] = "',pcid='";
            arrdata[21] = QuoteSafe(id);
            arrdata[22] = "' where ";
            arrdata[23] = virtualsql;
            arrdata[24] = " ";
            string Sql = string.Concat(arrdata);
            // Returns true when at least one row was changed; a key that matches no row gives
            // false.
            if (DbHelperSQL.getDataBase(DbName).ExecuteSql(Sql) < 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取注册信息
        /// </summary>
        /// <param name="virtualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            string virtualsql = "";
            // Applies the same id-or-acountid=1 filter as the update above, here to accountinfo,
            // to read the contact name and phone.
            if (!string.IsNullOrEmpty(virtualname))
            {
                virtualsql = string.Format(" id='{0}'", QuoteSafe(virtualname));
            }
            else
            {
                virtualsql = " acountid=1";
            }
            string Sql = String.Format(@"select isnull(lxr,'') lxr,isnull(lxrtel,'') lxrtel from accountinfo where {0}", virtualsql);
            return DbHelperSQL.getDataBase(DbName).Query(Sql).Tables[0];
        }

        /// <summary>
        /// 修改shebeiid
        /// </summary>
        /// <param name="type"></param>
        /// <param name="uniqueid"></param>
        /// <param name="pcid"></param>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="PayFor"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName)
        {
            StringBuilder sb = new StringBuilder();
            bool result = false;

            // Looks up the device row for this uniqueid. Only the first column, imeno, drives the
            // decision below.
            string Sql = string.Format(@"select imeno,marca,convert(datetime,createdata) createdata,createUser, isnull(convert(datetime,newimeno,100),'') newimeno, isnull(convert(datetime,newimeno,120),'') createnewimeno,getdate() getdateate from device where uniqueid='{0}'", QuoteSafe(uniqueid));
            DataTable dtH = DbHelperSQL.getDataBase(DbName).Query(Sql).Tables[0];

            // If no device row is found, result stays false and the procedure is not called.
            if (dtH.Rows.Count > 0)
            {
                // imeno must parse as an integer, since int.Parse throws otherwise. A value above
                // zero blocks the update, while zero or less lets the procedure run.
                if (int.Parse(dtH.Rows[0][0].ToString()) > 0)
                {
                    result = false;
                }
                else
                {
                    // Calls the stored procedure UpdateDealersImieInfo with twelve quoted
                    // arguments in the order type, uniqueid, pcid, Cusercode, Company, Sheng, Shi,
                    // Person, Tel, Usercount, PayFor, banben. Because exec binds them by position,
                    // this order must match the procedure's parameter list.
                    string[] arrdata = new string[25];
                    arrdata[0] = "exec UpdateDealersImieInfo '";
                    arrdata[1] = QuoteSafe(type);
                    arrdata[2] = "','";
                    arrdata[3] = QuoteSafe(uniqueid);
                    arrdata[4] = "','";
                    arrdata[5] = QuoteSafe(pcid);
                    arrdata[6] = "','";
                    arrdata[7] = QuoteSafe(Cusercode);
                    arrdata[8] = "','";
                    arrdata[9] = QuoteSafe(Company);
                    arrdata[10] = "','";
                    arrdata[11] = QuoteSafe(Sheng);
                    arrdata[12] = "','";
                    arrdata[13] = QuoteSafe(Shi);
                    arrdata[14] = "','";
                    arrdata[15] = QuoteSafe(Person);
                    arrdata[16] = "','";
                    arrdata[17] = QuoteSafe(Tel);
                    arrdata[18] = "','";
                    arrdata[19] = QuoteSafe(Usercount);
                    arrdata[20] = "','";
                    arrdata[21] = QuoteSafe(PayFor);
                    arrdata[22] = "','";
                    arrdata[23] = QuoteSafe(banben);
                    arrdata[24] = "'";
                    sb.Append(string.Concat(arrdata));
                    // Success means ExecuteSql reported a positive count for the procedure call.
                    result = (DbHelperSQL.getDataBase(DbName).ExecuteSql(sb.ToString()) > 0 ? true : false);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns uniqueid, contact and tel from realclient for the row whose id equals
        /// VirualName, plus a computed isvisible flag. An empty name gives an empty table.
        /// </summary>
        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {
            string TabName;
            if (!string.IsNullOrEmpty(VirualName))
            {
                TabName = String.Format(" id='{0}'", QuoteSafe(VirualName));
            }
            else
            {
                TabName = "1=2";
            }
            // isvisible compares the current year-month (style 120 cut to seven characters,
            // "yyyy-MM") with the year-month 90 days ahead. Because 90 days always reaches a later
            // month, e.g. a day in March set against one in June, the string comparison holds and
            // the flag comes out 0.
            string Sql = string.Format(@"select uniqueid,contact,tel,(case when convert(varchar(7),convert(datetime,getdate()),120)<convert(varchar(7),convert(datetime,dateadd(day,90,getdate())),120) then 0 else 1 end) isvisible  from realclient  where {0}", TabName);
            return DbHelperSQL.getDataBase(DbName).Query(Sql).Tables[0];
        }
    }
}
