/*
 * Stores and reads visit plans, which have a header row in Log_CustomerPlanning and ordered
 * customer lines in Log_CustomerLine, and joins them to customer records in Elementex with Type
 * '3'. Each method builds one SQL batch as text and runs it through DbHelperSQL against the
 * connection that ImportTable(DBName) picks. Methods return either the first result table or the
 * count from ExecuteSql. Quoted values pass through EscapeSqlText, but strWhere in GetCusByLode
 * and the whole statement in SaveCustomerLine are sent as given. The class holds no state of its
 * own, so the database is what links these calls.
 */
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel: BaseWEBEditionName
    {
        #region 删除一条呼入计划表及下面明细记录
        /// <summary>
        /// 删除一条呼入计划表及下面明细记录
        /// </summary>
        /// <param name="billid">计划表ID</param>
        /// <param name="customerid">删除的客户ID</param>
        /// <param name="num">排序序号</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            #region 判断被删除的客户是否为呼入计划表明细记录中的最后一个客户
            StringBuilder strsql = new StringBuilder();
            // The line is matched on all three keys, so only the row at that Sort position for
            // that customer is removed.
            strsql.AppendFormat(@"Delete Log_Customerline where BillID ='{0}' and CustomerID='{1}' and Sort='{2}'", EscapeSqlText(billid), EscapeSqlText(customerid), EscapeSqlText(num));
            int rows = DbHelperSQL.ExecuteSql(DbHelperSQL.ImportTable(DBName), strsql.ToString());

            // When nothing was deleted, rows stays 0 and the plan header is left untouched.
            if (rows > 0)
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append("Select count(*) FROM Log_CustomerLine WHERE 1=1 and BillID ='" + EscapeSqlText(billid) + "' and CustomerID <> '" + EscapeSqlText(num) + "' ");

                // This second SELECT is appended to the same batch, so the query returns two
                // result sets.
                strSql.AppendFormat(@"Select IsNull(count(*),0) from Log_CustomerPlanning where BillID in ( 
                    select BillID from Log_CustomerPlanning where  Userloging =(
                    select Userloging from Log_CustomerPlanning where BillID = '{0}')) and BillID <> '{0}'", EscapeSqlText(billid));

                // The decision reads only the first cell of the first result table. A count of 0
                // or less removes the header as well.
                if (Convert.ToInt32(DbHelperSQL.Query(DbHelperSQL.ImportTable(DBName), strSql.ToString()).Tables[0].Rows[0][0]) <= 0)
                {
                    StringBuilder strCuISql = new StringBuilder();

                    strCuISql.AppendFormat(@" delete Log_CustomerPlanning where BillID = '{0}'", EscapeSqlText(billid));

                    // rows is replaced by the header delete's count, so on this path the caller
                    // sees the header result, not the line result.
                    rows = DbHelperSQL.ExecuteSql(DbHelperSQL.ImportTable(DBName), strCuISql.ToString());
                }
            }


            #endregion

            return rows;
        }
        #endregion

        #region 上下调整【缺少逻辑数组型的】【修改库存上】【多客户】
        /// <summary>
        /// 上下调整【缺少逻辑数组型的】【修改库存上】【多客户】
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="sort"></param>
        /// <param name="customerid"></param>
        /// <param name="newcustomerid"></param>
        /// <param name="operation"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            StringBuilder cmdT = new StringBuilder();
            // Swaps two neighbouring lines by rewriting both Sort values in one batch. For
            // example, with sort=3 and "up", customerid moves to 2 and newcustomerid, the line
            // that held 2, moves to 3. Any operation other than "up" or "down" builds no
            // statement.
            if (operation == "up")
            {
                cmdT.Append(string.Format(@"update Log_CustomerLine set Sort={1} where BillID='{2}' and CustomerID='{0}';", EscapeSqlText(customerid), sort - 1, EscapeSqlText(billid)));

                cmdT.Append(string.Format(@"update Log_CustomerLine set Sort={1} where BillID='{2}' and CustomerID='{0}';", EscapeSqlText(newcustomerid), sort, EscapeSqlText(billid)));
            }
            else if (operation == "down")
            {
                cmdT.Append(string.Format(@"update Log_CustomerLine set Sort={1} where BillID='{2}' and CustomerID='{0}';", EscapeSqlText(customerid), sort + 1, EscapeSqlText(billid)));

                cmdT.Append(string.Format(@"update Log_CustomerLine set Sort={1} where BillID='{2}' and CustomerID='{0}';", EscapeSqlText(newcustomerid), sort, EscapeSqlText(billid)));
            }
            return DbHelperSQL.ExecuteSql(DbHelperSQL.ImportTable(DBName), cmdT.ToString());
        }
        #endregion

        #region 获取呼入本人对象【排除掉已有的】
        /// <summary>
        /// 获取呼入本人对象【排除掉已有的】
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCusByLode(string strWhere, string DBName)
        {
            StringBuilder cmdT = new StringBuilder();

            // strWhere is placed into the SQL without escaping and must be a condition that
            // Log_CustomerLine columns can satisfy. The result lists Type '3' customers that have
            // no matching line, with a blank sort column.
            cmdT.AppendFormat(@"select E.ElementID as CustomerID,E.FName as CustomerName,'' as sort,E.ValidDate as Valdate,E.ModifyDate, E.Memo4 as count,
                                E.V2 as LogType,0 as sign from Elementex E  where E.Type ='3' and E.ElementID not in 
                               (select CustomerID from Log_CustomerLine where {0})", strWhere);

            DataTable dt = DbHelperSQL.Query(DbHelperSQL.ImportTable(DBName), cmdT.ToString()).Tables[0];

            // Renumbering happens only when that customer query returns rows.
            if (Convert.ToInt32(dt.Rows.Count) > 0)
            {
                StringBuilder cmdS = new StringBuilder();

                // sort is selected as the literal '', so for every returned row this check is
                // true.
                if (string.IsNullOrEmpty(dt.Rows[0]["sort"].ToString()))
                {
                    int sort = 0;
                    for (int r = 0; r < dt.Rows.Count; r++)
                    {
                        sort++;
                        // Each row gets the next number in row order, starting at 1, for lines
                        // that match both its CustomerID and strWhere. All updates go out in one
                        // batch.
                        cmdS.Append("update Log_CustomerLine set Sort=" + sort + " where CustomerID='" + EscapeSqlText(dt.Rows[r]["CustomerID"].ToString()) + "' and " + strWhere + ";");
                    }
                    DbHelperSQL.ExecuteSql(DbHelperSQL.ImportTable(DBName), cmdS.ToString());
                }
            }

            StringBuilder cmdK = new StringBuilder();

            // This result is what the method returns. It holds Type '3' customers whose FName does
            // not appear among the names of customers lacking a matching line, ordered with the
            // most recently modified first.
            cmdK.AppendFormat(@" select E.ElementID as CustomerID,E.FName as CustomerName,'' as sort,E.ValidDate as Valdate,E.ModifyDate, E.Memo4 as count,
                                                       E.V2 as LogType from Elementex E where Type='3' and E.FName not in
                                  (select D.CustomerName from ( select ElementID,FName  from Elementex where Type='3')E right join   
                                                 ( select ElementID as CustomerID,FName as CustomerName,'' as sort,ValidDate as Valdate,ModifyDate, Memo4 as count,
                                                 V2 as LogType,0 as sign from Elementex where Type='3' and ElementID not in
                                   (select CustomerID from Log_CustomerLine where {0}))D 
                                     on E.ElementID=D.CustomerID
                        ) order by ModifyDate Desc ", strWhere);

            return DbHelperSQL.Query(DbHelperSQL.ImportTable(DBName), cmdK.ToString()).Tables[0];
        }

        public override int SaveCustomerLine(string sql, string DBName)
        {
            // The caller supplies the full statement, and the method returns whatever ExecuteSql
            // reports for it.
            return DbHelperSQL.ExecuteSql(DbHelperSQL.ImportTable(DBName), sql);
        }

        /// <summary>
        /// 查询是否已存在拜访计划
        /// </summary>
        /// <param name="etypeid"></param>
        /// <param name="date"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            StringBuilder cmdT = new StringBuilder();

            // Style 23 formats DetailDate as yyyy-mm-dd, so date must be passed in that exact text
            // form. Top 1 returns at most one BillID, and the table is empty when no plan exists
            // for that employee on that day.
            cmdT.AppendFormat(@"select Top 1  BillID from Log_CustomerPlanning  where ETypeID = '{0}' and convert (varchar(20), DetailDate,23 ) = '{1}' ", EscapeSqlText(etypeid), EscapeSqlText(date));

            return DbHelperSQL.Query(DbHelperSQL.ImportTable(DBName), cmdT.ToString()).Tables[0];

        }

        /// <summary>
        /// 获取呼入拜访计划【编辑】
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="sort"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            StringBuilder cmdT = new StringBuilder();
            cmdT.Append(string.Format(@"select Log_CustomerLine.CustomerID,Elementex.FName as CustomerName,Log_CustomerLine.Sort,Elementex.ValidDate as Valdate,
                               Elementex.ModifyDate, Log_CustomerLine.CallNumber as count,Elementex.V2 as LogType,IsNull(Log_CustomerLine.flag,0) as sign from 
                               Log_CustomerLine left join Elementex on Elementex.ElementID=Log_CustomerLine.CustomerID where BillID ='{0}' ", EscapeSqlText(billid)));
            DataTable dt = DbHelperSQL.Query(DbHelperSQL.ImportTable(DBName), cmdT.ToString()).Tables[0];

            // The ref parameter gets the number of lines on the bill. For example, four lines set
            // sort to 4, and a caller can use that as the count of positions already taken.
            sort = Convert.ToInt32(dt.Rows.Count);

            StringBuilder strsql = new StringBuilder();
            strsql.Append("select Log_CustomerLine.CustomerID,Elementex.FName as CustomerName,Log_CustomerLine.Sort,Elementex.ValidDate as Valdate");
            strsql.Append(" ,Elementex.ModifyDate, Log_CustomerLine.CallNumber as count,Elementex.V2 as LogType,IsNull(Log_CustomerLine.flag,0) as sign");
            strsql.Append(" from  Log_CustomerLine left join Elementex on Elementex.ElementID=Log_CustomerLine.CustomerID ");
            strsql.Append(" where BillID='" + EscapeSqlText(billid) + "'");

            // The same lines are queried again and returned. The left join keeps lines with no
            // Elementex match, which then have null name fields, and a null flag becomes 0 in
            // sign.
            dt = DbHelperSQL.Query(DbHelperSQL.ImportTable(DBName), strsql.ToString()).Tables[0];
            return dt;
        }
        #endregion

        #region 获取满足所选业务员条件的客户
        /// <summary>
        /// 获取满足所选业务员条件的客户
        /// </summary>
        /// <param name="lode"></param>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        public override DataTable GetCustomersdByloginid(string lode, string billid, string DBName)
        {
            StringBuilder cmdT = new StringBuilder();

            // Because L.BillID is tested in WHERE, customers with no line on this bill drop out,
            // so the left join returns the same rows as an inner join. lode must match FieldName
            // on an ElementEx row whose ClassID or ClassiD1 is 3.
            cmdT.AppendFormat(@"SELECT E.ElementID as CustomerID,E.FName as CustomerName,L.Sort as Sort,E.ValidDate as Valdate,E.ModifyDate, Memo4 as count, V2 AS LogType,IsNull(L.flag,0) as sign 
                                FROM elementex AS E LEFT JOIN Log_CustomerLine AS L ON E.ElementID = L.CustomerID WHERE E.Type = '3' and E.ETypeID in
                                (select ElementID from ElementEx where (ClassID=3 or ClassiD1=3) and FieldName='{0}') and L.BillID='{1}'", EscapeSqlText(lode), EscapeSqlText(billid));

            return DbHelperSQL.Query(DbHelperSQL.ImportTable(DBName), cmdT.ToString()).Tables[0]; ;

        }

        #endregion

        #region 客户拜访天数【生成ID】
        /// <summary>
        /// 客户拜访天数【生成ID】
        /// </summary>
        /// <returns></returns>
        public override string GenerateId()
        {
            // Multiplies byte+1 for each of the 16 bytes of a new GUID. For example, bytes 1 and 2
            // contribute factors 2 and 3. The product quickly passes the range of long, so in C#'s
            // default unchecked context it wraps.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }
            // Subtracts the current tick count and returns the decimal text. Uniqueness rests on
            // the GUID bytes and the clock, and nothing in this method compares the result with
            // IDs already in use.
            return string.Format("{0}", i - DateTime.Now.Ticks);
        }
        #endregion

        #region 查询本人对象【用户添加】
        /// <summary>
        /// 查询本人对象【用户添加】
        /// </summary>
        /// <param name="lode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetLodeCusList(string lode, string DBName)
        {
            StringBuilder cmdT = new StringBuilder();

            // Lists every Type '3' customer that belongs to an employee element matched by lode.
            // Unlike GetCusByLode, it excludes no customers already planned, and it returns sort
            // as blank and sign as 0.
            cmdT.AppendFormat(@"select E.ElementID as CustomerID,E.FName as CustomerName,'' as sort,E.ValidDate as Valdate,E.ModifyDate, E.Memo4 as count,
                                E.V2 as LogType,0 as sign from Elementex E  where E.Type ='3' and ETypeID in 
                               (select ElementID from ElementEx where (ClassID=3 or ClassiD1=3) and FieldName='{0}')", EscapeSqlText(lode));

            return DbHelperSQL.Query(DbHelperSQL.ImportTable(DBName), cmdT.ToString()).Tables[0];

        }
        #endregion
    }
}
