/*
 * Supplies ERPV3IISolrarel overrides that read a page of product stock, look up one product by id
 * and run a single clearing statement. Each works on the database that DBName selects through
 * DbHelperSQL.getDataBase. GetPtypeStock runs a fixed sequence: it builds a filter from the
 * optional arguments and assembles a select from stored fragments. It then runs a check query that
 * may trigger one extra statement, runs a second statement and inserts the select's output.
 * Finally it reads a count and fetches one page. Caller text that enters SQL passes through
 * EscapeSqlLiteral first.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Text;
    using DBUtility;

    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Fragment ids joined in this order to form the start of the select. Reordering them
        /// changes the statement.
        /// </summary>
        private static readonly int[] SelectPartIds =
        {
            217602, 218464, 218596, 218796, 218946, 219098, 219464, 219620, 219828, 220042,
            220390, 220590, 220788, 220986, 221190, 221372, 221558, 221768, 221972
        };

        /// <summary>
        /// Fragments appended after the filter, so they close the select that the insert later
        /// consumes.
        /// </summary>
        private static readonly int[] FromPartIds =
        {
            222267, 222405, 222607, 222817, 223011, 475854
        };

        private static readonly int[] TempTablePartIds =
        {
            223551, 183101, 223598, 223645, 223702, 223755, 223808, 223865, 223922, 223977,
            224036, 224093, 224152, 129397, 224209, 224268, 224327, 224386, 224443, 224500
        };

        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {
            StringBuilder asbSql = new StringBuilder();
            // Starts empty, so with no filter arguments the select gets no extra clause. Each
            // non-empty argument adds its own clause in the fixed order StartTime, EndTime, cusid,
            // empid.
            string sWhere = "";
            if (!string.IsNullOrEmpty(StartTime))
            {
                // Each clause is a prefix fragment, then the escaped value, then closing fragment
                // 3626. For example, setting only StartTime and empid yields two clauses and skips
                // the other two.
                sWhere = string.Concat(sWhere, Support.StringTable.GetString(217440), EscapeSqlLiteral(StartTime), Support.StringTable.GetString(3626));
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                sWhere = string.Concat(sWhere, Support.StringTable.GetString(217483), EscapeSqlLiteral(EndTime), Support.StringTable.GetString(3626));
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                sWhere = string.Concat(sWhere, Support.StringTable.GetString(217528), EscapeSqlLiteral(cusid), Support.StringTable.GetString(3626));
            }
            if (!string.IsNullOrEmpty(empid))
            {
                sWhere = string.Concat(sWhere, Support.StringTable.GetString(217565), EscapeSqlLiteral(empid), Support.StringTable.GetString(3626));
            }

            foreach (int partId in SelectPartIds)
            {
                asbSql.Append(Support.StringTable.GetString(partId));
            }
            // The filter sits between fragment 222162 and the FromPartIds fragments. An empty
            // sWhere leaves only that fragment.
            asbSql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(222162), sWhere));
            foreach (int partId in FromPartIds)
            {
                asbSql.Append(Support.StringTable.GetString(partId));
            }

            StringBuilder tempSql = new StringBuilder();
            string checkSql = Support.StringTable.GetString(223405);
            // The scalar result is compared as text, and Convert.ToString turns a null result into
            // an empty string. The extra statement runs only on a match, and always before the
            // TempTablePartIds statement.
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(checkSql, Support.IntConstants.GetIndex(50260))) == Support.StringTable.GetString(12982))
            {
                tempSql = new StringBuilder();
                tempSql.Append(Support.StringTable.GetString(223510));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(Support.SingletonHolder116.ToText(tempSql));
            }

            tempSql = new StringBuilder();
            foreach (int partId in TempTablePartIds)
            {
                tempSql.Append(Support.StringTable.GetString(partId));
            }
            // This statement must finish before the insert below, which depends on what it
            // prepares.
            DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(Support.SingletonHolder116.ToText(tempSql));

            // Fragment 224557 prefixes the whole select text, so the insert writes exactly the
            // filtered rows.
            string insertSql = Support.StringConcatenator3.Concat(Support.StringTable.GetString(224557), Support.SingletonHolder116.ToText(asbSql));
            // Query is used only for its side effect here; its returned DataSet is discarded.
            DbHelperSQL.getDataBase(DBName).Query(insertSql);

            string sql = Support.StringTable.GetString(224979);
            DataTable result = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[Support.IntConstants.GetIndex(50268)];
            // int.Parse throws if the chosen cell is not an integer. Row indexing throws if no row
            // comes back.
            count = int.Parse(result.Rows[Support.IntConstants.GetIndex(50272)][Support.IntConstants.GetIndex(50276)].ToString());

            // Fixed fragments alternate with pageSize and page. These are ints, so they need no
            // escaping, and string.Concat turns them into text.
            object[] pageParts = new object[Support.IntConstants.GetIndex(50280)];
            pageParts[Support.IntConstants.GetIndex(50284)] = Support.StringTable.GetString(183997);
            pageParts[Support.IntConstants.GetIndex(50288)] = pageSize;
            pageParts[Support.IntConstants.GetIndex(50292)] = Support.StringTable.GetString(225040);
            pageParts[Support.IntConstants.GetIndex(50296)] = page;
            pageParts[Support.IntConstants.GetIndex(50300)] = Support.StringTable.GetString(225450);
            sql = string.Concat(pageParts);

            result = DbHelperSQL.getDataBase(DBName).Query(Support.SingletonHolder116.ToText(sql)).Tables[Support.IntConstants.GetIndex(50304)];
            return result;
        }

        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // typeId is escaped and closed by the same fragment 3626 that ends the filter clauses.
            string sql = string.Concat(Support.StringTable.GetString(609587), EscapeSqlLiteral(typeId), Support.StringTable.GetString(3626));

            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[Support.IntConstants.GetIndex(50308)];
        }

        /// <summary>
        /// 清除所有预警设置
        /// </summary>
        /// <returns></returns>
        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            string sql = Support.StringTable.GetString(225679);

            // Returns true only when the affected-row count from ExecuteSql exceeds the constant.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql) > Support.IntConstants.GetIndex(50312);
        }
    }
}
