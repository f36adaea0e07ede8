/*
 * Keeps per-customer ordering values in a Lodes table for customers grouped under an area key.
 * Each method builds a SQL string and runs it through a new DbHelperSQL bound to the database
 * named by DBName. No state is shared between calls. Two methods insert Lodes rows whose order
 * value starts from the count of existing Lodes rows for the key, falling back to 200 when there
 * are none. The other two shift stored values up or down around a given position.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 升序降序
        /// </summary>
        /// <param name="operation">升序或降序</param>
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The match is exact, so any other value, including null, takes the second branch,
            // which compares with >= and adds 1 instead of subtracting 1.
            if (operation == "Ascending")
            {
                strSql.Append("UPDATE Customers SET " + sort + "=" + lodeid + " WHERE " + lodeid + ">N'" + EscapeSql(num) + "';UPDATE Lodes SET " + sort + "=-1+" + sort + " WHERE id=N'" + EscapeSql(num) + "' AND csid=N'" + EscapeSql(lodeid) + "'");
            }
            else
            {
                strSql.Append("UPDATE Customers SET " + sort + "=" + lodeid + " WHERE " + lodeid + ">=N'" + EscapeSql(num) + "';UPDATE Lodes SET " + sort + "=1+" + sort + " WHERE id=N'" + EscapeSql(num) + "' AND csid=N'" + EscapeSql(lodeid) + "'");
            }
            // Both UPDATE statements go out as a single batch, and the method returns whatever
            // ExecuteSql reports for that batch.
            return new DbHelperSQL(DBName).ExecuteSql(strSql.ToString());
        }
        /// <summary>
        ///查询一个区域里面的客户的顺序值
        /// </summary>
        /// <param name="strWhere">csid</param>
        public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            ///该区域内的客户数量
            int int1 = 200;
            // Worked example: with no Lodes rows for BtypeLode the base stays 200 and the inserted
            // value is 1200, while with 5 rows it becomes 1005.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Lodes where csid=N'" + BtypeLode + "'");
            DataTable dt = new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];

            ///判断是否存在此数据
            if (dt.Rows.Count > 0)
            {
                ///取出序号值
                int1 = dt.Rows.Count;
            }

            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select * from Customers where Remarks4!='*' and csid=N'" + strWhere + "' and Remarks3=N'" + BtypeLode + "'");
            DataTable dt1 = new DbHelperSQL(DBName).Query(strSql1.ToString()).Tables[0];
            int va = 0;

            // A row is inserted only when no matching customer exists. Otherwise nothing is
            // written and 0 is returned.
            if (dt1.Rows.Count <= 0)
            {

                int1 = int1 + 1000;
                StringBuilder strSql2 = new StringBuilder();
                // The values are positional, so they must follow the column order of Lodes.
                // DateTime.Now.ToString() formats the timestamp with the current culture.
                strSql2.Append("INSERT INTO Lodes VALUES(N'" + strWhere + "',N'" + BtypeLode + "',N'" + loginid + "',N'" + DateTime.Now.ToString() + "',N'" + int1 + "')");
                va = new DbHelperSQL(DBName).ExecuteSql(strSql2.ToString());
            }
            return va;
        }
        /// <summary>
        /// 查询一个区域里面的客户的顺序值
        /// </summary>
        /// <param name="strWhere">条件</param>
        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string StrWhere = "";
            // Trim throws if strWhere is null. A blank string adds no filter, and any other text
            // is appended after "And" as a raw SQL fragment.
            if (string.IsNullOrEmpty(strWhere.Trim()))
            {
                StrWhere = "";
            }
            else
            {
                StrWhere = "And " + strWhere + "";
            }
            strSql.Append("select * from Customers where csid like '%99999999%' " + StrWhere + " ORDER BY " + BtypeLode + "");
            ///遍历顺序值
            DataTable dt = new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
            int result = 0;
            ///假如此表的数量大于0
            if (dt.Rows.Count > 0)
            {
                #region 取出此区域的客户数量
                // Each customer adds 100 to the running value, so with 3 existing Lodes rows and 2
                // customers the inserted values are 103 and 203.
                int int1 = 200;
                StringBuilder strSql1 = new StringBuilder();
                strSql1.Append("select * from Lodes where csid=N'" + BtypeLode + "'");
                ///遍历顺序值
                DataTable dt1 = new DbHelperSQL(DBName).Query(strSql1.ToString()).Tables[0];
                if (dt1.Rows.Count > 0)
                {
                    int1 = dt1.Rows.Count;
                }
                //开始循环序号
                int int3 = 0;
                ///循环此区域所需要更新的次数
                while (int3 < dt.Rows.Count)
                {
                    ///加100
                    int1 = int1 + 100;
                    StrWhere = "INSERT INTO Lodes VALUES(N'" + dt.Rows[int3][0].ToString() + "',N'" + BtypeLode + "',N'" + loginid + "',N'" + DateTime.Now.ToString() + "',N'" + int1 + "')";
                    // result is overwritten on every pass, so only the last insert's count is
                    // returned.
                    result = new DbHelperSQL(DBName).ExecuteSql(StrWhere);
                    int3 += 1;
                }
                #endregion
            }
            // Stays 0 when no customer matched the query.
            return result;
        }
        /// <summary>
        /// 删除分客户的数量
        /// </summary>
        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            int rint = 0;
            StringBuilder strSql = new StringBuilder();
            // Clears Lode on customers holding num, then decrements larger Lode values in the
            // lodeid group. For example, removing 3 from 1..5 turns 4 into 3 and 5 into 4.
            strSql.Append("UPDATE Customers SET Lode=NUll WHERE Lode=N'" + EscapeSql(num) + "';UPDATE Lodes SET Lode=Lode-1 WHERE csid=N'" + EscapeSql(lodeid) + "' AND Lode>N'" + EscapeSql(num) + "'");
            rint = new DbHelperSQL(DBName).ExecuteSql(strSql.ToString());
            return rint;
        }

    }
}
