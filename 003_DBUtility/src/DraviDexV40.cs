/*
 * Builds SQL text by concatenating strings and runs it through a new DbHelperSQL for the named
 * database. It covers collection records, customer lists with sign-in images, call plans and
 * customer lookups. Each string argument placed inside a SQL literal first passes through
 * EscapeQuotes, while the integer paging values are formatted in directly. Methods keep no state
 * between calls, and each creates its own helper. Reading methods return the first table of the
 * result, or that table's row count.
 */
using System.Data;
using System.Text;
using System.Data.SQLite;
using System;

namespace DBUtility
{
    namespace WEBEditionName
    {
        public partial class DraviDexV40 : BaseWEBEditionName
        {
            /// <summary>
            /// Updates the state of the collection records.
            /// </summary>
            /// <param name="nub">value written into the state</param>
            ///<param name="DBName">database name</param>
            public override int DeleteCollectionInfo(string nub, string DBName)
            {
                // With no WHERE clause, the new state value is written to every row of
                // qp_t_CollectionInfo, whatever its customer.
                string sqlstr = string.Format("UPDATE qp_t_CollectionInfo SET state='{0}'", EscapeQuotes(nub));
                // The int that ExecuteSql reports for the UPDATE is passed straight back to the
                // caller.
                return new DbHelperSQL(DBName).ExecuteSql(sqlstr);
            }

            /// <summary>
            /// Lists customers together with their sign-in images.
            /// </summary>
            /// <param name="starttime">start of the period</param>
            /// <param name="endtime">end of the period</param>
            /// <param name="btypeid">customer id</param>
            /// <param name="ifs">query mode</param>
            /// <param name="chk1">first option flag</param>
            /// <param name="chk2">second option flag</param>
            ///<param name="DBName">database name</param>
            public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
            {
                StringBuilder sqlStr2 = new StringBuilder();
                // Three SQL fragments start empty and are filled by the branches below. The final
                // query splices them in even when they stay empty.
                string jointUnsinged = "";
                string jointSigned = "";
                string jointunsigned = "";

                // Mode "2" fills only the unsigned-customer fragment. It turns a missing customer
                // id into "0", which later becomes an empty id in btypestr.
                if (ifs == "2")
                {
                    if (String.IsNullOrEmpty(btypeid))
                    {
                        btypeid = "0";
                    }
                    jointUnsinged = "(select C1.id,C1.fullname,null signimage,C1.pyjm,C1.ckjuli,C1.status from qp_t_Customer C1 where C1.id='" + EscapeQuotes(btypeid) + "' and C1.id not in(select distinct(customerID) from qp_t_CollectionInfo where state=0)) union ";
                }
                else if (!String.IsNullOrEmpty(btypeid))
                {
                    // For other modes with a customer id, all three fragments are set. Without an
                    // id, all three stay empty, and only the date clauses below may be added to
                    // them.
                    jointUnsinged = "(select C1.id,C1.fullname,null signimage,C1.pyjm,C1.ckjuli,C1.status from qp_t_Customer C1 where C1.id='" + EscapeQuotes(btypeid) + "' and C1.id not in(select distinct(customerID) from qp_t_CollectionInfo where state=0)) union ";
                    // Opens the parenthesised sign-in join for one customer. Its closing
                    // parenthesis comes later from the fixed text appended after it.
                    jointSigned = "(select C2.id ,C2.fullname,SI1.signimage  ,C2.pyjm,C2.ckjuli,C2.status  from  qp_t_Customer  C2 inner join qp_t_CollectionInfo  SI1 on C2.id =SI1.customerID where C2.id='" + EscapeQuotes(btypeid) + "'";
                    jointunsigned = "union (select C1.id,C1.fullname,SI2.signimage ,C1.pyjm,C1.ckjuli,C1.status from qp_t_Customer C1 left join qp_t_CollectionInfo SI2 on C1.id=SI2.customerID and SI2.customerID is null  where C1.id='" + EscapeQuotes(btypeid) + "'";
                }

                // btypestr is the id used in the fixed parts of the query. "0" maps to empty here.
                // A null id also ends up empty, because EscapeQuotes turns null into an empty
                // string.
                string btypestr = "";

                if (btypeid == "0")
                {
                    btypestr = "";
                }
                else
                {
                    btypestr = EscapeQuotes(btypeid);
                }

                // Date bounds are appended to whatever the fragments already hold, so they land
                // after the customer condition when an id was given.
                if (!String.IsNullOrEmpty(starttime))
                {
                    jointSigned = jointSigned + " and SI1.signtime>='" + EscapeQuotes(starttime) + "'";
                    jointunsigned = jointunsigned + " where SI2.signtime>='" + EscapeQuotes(starttime) + "'";
                }

                if (!String.IsNullOrEmpty(endtime))
                {
                    jointSigned = jointSigned + " and SI1.signtime<='" + EscapeQuotes(endtime) + "'";
                    // Only the end-date branch appends a closing parenthesis to the left-join
                    // fragment.
                    jointunsigned = jointunsigned + " and SI2.signtime<='" + EscapeQuotes(endtime) + "')";
                }

                // Builds the query's trailing text from the two flags, which must equal "True"
                // exactly, case included. For example, chk1 "False" and chk2 "True" give ") union
                // all".
                string strUnionAll = string.Empty;
                if (chk1 == "True")
                {
                    strUnionAll = strUnionAll + " union all";
                }
                else
                {
                    strUnionAll = strUnionAll + ")";
                }
                if (chk2 == "True")
                {
                    strUnionAll = strUnionAll + " union all";
                }
                else
                {
                    strUnionAll = strUnionAll + ")";
                }

                // The outer select wraps several UNIONs. Plain UNION drops duplicate rows, so a
                // customer who matches more than one branch with the same columns appears once.
                sqlStr2.Append("select u0.id,u0.fullname,u0.signimage,u0.pyjm,u0.ckjuli,u0.status from (");
                sqlStr2.Append("select u1.id,u1.fullname,u1.signimage,u1.pyjm,u1.ckjuli,u1.status from (");
                sqlStr2.Append("select C1.id,C1.fullname,SI1.signimage,C1.pyjm,C1.ckjuli,C1.status from qp_t_Customer C1 ");
                sqlStr2.Append("left join qp_t_CollectionInfo SI1 on C1.id=SI1.customerID where SI1.state=0");
                // The final "where 1=0" branch returns no rows. It gives the "union" before it,
                // and any fragment ending in "union", a select to join to.
                sqlStr2.Append(" union " + jointUnsinged + "select C1.id,C1.fullname,null signimage,C1.pyjm,C1.ckjuli,C1.status from qp_t_Customer C1 where 1=0");
                sqlStr2.Append(") as u1");
                sqlStr2.Append(" union ");
                sqlStr2.Append("select C2.id,C2.fullname,SI2.signimage,C2.pyjm,C2.ckjuli,C2.status from qp_t_Customer C2 inner join qp_t_CollectionInfo SI2 on C2.id=SI2.customerID where C2.id='" + btypestr + "'");
                sqlStr2.Append(" union ");
                // Splices in the sign-in fragment, which may be empty, along with its date bounds.
                sqlStr2.Append("select * from " + jointSigned);
                sqlStr2.Append(") union select C1.id,C1.fullname,null signimage,C1.pyjm,C1.ckjuli,C1.status from qp_t_Customer C1 where C1.id='" + btypestr + "'");
                sqlStr2.Append(" and C1.id not in(select distinct(customerID) from qp_t_CollectionInfo where state=0)");
                sqlStr2.Append(" union select C3.id,C3.fullname,SI3.signimage,C3.pyjm,C3.ckjuli,C3.status from qp_t_Customer C3 inner join qp_t_CollectionInfo SI3 on C3.id=SI3.customerID where C3.id='" + btypestr + "'");
                sqlStr2.Append(" union ");
                sqlStr2.Append("select C4.id,C4.fullname,null signimage,C4.pyjm,C4.ckjuli,C4.status from qp_t_Customer C4 where C4.id='" + btypestr + "'");
                sqlStr2.Append(" " + jointunsigned);
                // An empty btypestr makes the "''=''" test true, so every customer row is added.
                // For example, btypeid "0" gives "C5.id='' or ''=''", which matches all customers.
                // btypeid "17" gives "C5.id='17' or '17'=''", which matches only customer 17.
                string[] strArray = new string[] { " union select C5.id,C5.fullname,null signimage,C5.pyjm,C5.ckjuli,C5.status from qp_t_Customer C5 where C5.id='", btypestr, "' or '", btypestr, "'='' group by C5.id", strUnionAll };
                sqlStr2.Append(string.Concat(strArray));

                // Only the first table of the result set is returned.
                return new DbHelperSQL(DBName).Query(sqlStr2.ToString()).Tables[0];
            }

            /// <summary>
            /// Adds a call plan.
            /// </summary>
            /// <param name="billid">bill id</param>
            /// <param name="etypeid">employee id</param>
            /// <param name="date">plan date</param>
            /// <param name="name">operator name</param>
            ///<param name="DBName">database name</param>
            public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
            {
                StringBuilder sqlStr = new StringBuilder();
                StringBuilder sqlapp = sqlStr;
                // The same plan date fills both createTimer and updateTime. operateTime is the
                // server's local time when the insert is built, in 24-hour form.
                string[] Strings = new string[] {
                    " insert into qp_t_SeniorCallPlanning(billId,businessemployeeID,operatorName,createTimer,updateTime,operateTime)values('", EscapeQuotes(billid), "', '", EscapeQuotes(etypeid), "','",
                        EscapeQuotes(name), "','", EscapeQuotes(date), "','", EscapeQuotes(date), "','", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "')"
                };
                sqlapp.Append(string.Concat(Strings));
                return new DbHelperSQL(DBName).ExecuteSql(sqlStr.ToString());
            }

            /// <summary>
            /// Updates a call plan.
            /// </summary>
            /// <param name="billid">bill id</param>
            /// <param name="etypeid">employee id</param>
            /// <param name="date">plan date</param>
            /// <param name="name">operator name</param>
            ///<param name="DBName">database name</param>
            public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
            {
                StringBuilder sqlStr = new StringBuilder();
                StringBuilder sqlapp = sqlStr;
                // Rewrites the employee, operator and both timestamp columns on every row whose
                // billId matches. createTimer is overwritten with the new date as well.
                string[] Strings = new string[] { "update qp_t_SeniorCallPlanning set businessemployeeID='", EscapeQuotes(etypeid), "',operatorName='", EscapeQuotes(name), "',createTimer='", EscapeQuotes(date), "',updateTime='", EscapeQuotes(date), "' where billId='", EscapeQuotes(billid), "'" };
                sqlapp.Append(string.Concat(Strings));
                return new DbHelperSQL(DBName).ExecuteSql(sqlStr.ToString());
            }

            /// <summary>
            /// Reads the call plan of one customer.
            /// </summary>
            /// <param name="billid">bill id</param>
            /// <param name="customerid">customer id</param>
            ///<param name="DBName">database name</param>
            public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
            {
                StringBuilder sqlStr = new StringBuilder();
                StringBuilder sqlapp = sqlStr;
                // Both bill id and customer id must match exactly. The result is the full set of
                // matching rows, not a single row.
                string[] Strings = new string[] { "select * from qp_t_SeniorCallPlanning where billId='", EscapeQuotes(billid), "'and customerID='", EscapeQuotes(customerid), "' " };
                sqlapp.Append(string.Concat(Strings));
                return new DbHelperSQL(DBName).Query(sqlStr.ToString()).Tables[0];
            }


            /// <summary>
            /// Reads one page of customers.
            /// </summary>
            /// <param name="page">page offset</param>
            /// <param name="pagesize">rows per page</param>
            /// <param name="count">total number of customers</param>
            ///<param name="DBName">database name</param>
            public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
            {
                // The total is counted over the whole Customer table by a separate query, so count
                // does not depend on page or pagesize.
                string getCount = "select count(*) from Customer";
                // count is set through the ref parameter before the page query runs. Callers can
                // read it even if they ignore the returned table.
                count = Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(getCount));

                StringBuilder sqlStr = new StringBuilder();
                // SQLite reads "limit a,b" as offset a, then at most b rows. For example, page 0
                // with pagesize 20 gives "limit 1,20", which skips one row and returns up to 20
                // rows. page 2 with pagesize 20 gives "limit 3,20".
                sqlStr.Append(string.Format("select * from Customer limit {0},{1}", page + 1, pagesize));
                return new DbHelperSQL(DBName).Query(sqlStr.ToString()).Tables[0];
            }

            /// <summary>
            /// Counts the customers with the given name.
            /// </summary>
            /// <param name="lodeName">customer name</param>
            /// <param name="type">comparison mode</param>
            /// <param name="etypeid">employee id</param>
            ///<param name="DBName">database name</param>
            public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
            {
                // A row counts only when both fullname and etypeid match exactly. The type
                // argument plays no part in the SQL.
                string[] sqlStr = new string[] { " select * from Customer where fullname ='", EscapeQuotes(lodeName), "' and etypeid='", EscapeQuotes(etypeid), "'" };
                string sqlStr1 = string.Concat(sqlStr);
                // The count comes from loading the matching rows and counting them in memory, not
                // from a SQL count.
                return new DbHelperSQL(DBName).Query(sqlStr1).Tables[0].Rows.Count;
            }

            private static string EscapeQuotes(string value)
            {
                // Null becomes an empty string, and each single quote is doubled so the value
                // stays inside its quoted literal. For example, O'Neil becomes O''Neil.
                return (value ?? string.Empty).Replace("'", "''");
            }

        }
    }
}
