/*
 * Runs two database jobs for the phone client. The first runs a fixed series of statements from
 * the string table against the database named by DbName. It writes the current date into two of
 * them, checks that a table exists and, for one typeid value, copies a list of query results into
 * local tables through DbTable.ISunTable, stopping at the first step that fails. The second builds
 * a totals query whose sort clause, type filter and user filter depend on SortID, ANum and UserID,
 * and returns the rows as a DataTable. Both reach the database only through
 * DbHelperSQL.getDataBase(DbName).
 */
using System;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机客户端接口的数据同步类
    /// </summary>
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        #region 基础数据同步

        /// <summary>
        /// 同步基础数据及会员数据到本地Sqlite库
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="connectstr"></param>
        /// <param name="typeid"></param>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // Every early exit up to the member sync returns this one flag, so each failure before
            // that point gives the same result.
            bool IsTrue = IntConstants.GetIndex(225612) != 0;

            StringBuilder SBSql = new StringBuilder();
            SBSql.Append(StringTable.GetString(1259847));
            SBSql.Append(StringTable.GetString(2351800));
            SBSql.Append(StringTable.GetString(2031095));
            SBSql.Append(StringTable.GetString(2351950));
            SBSql.Append(StringTable.GetString(2352045));
            // Each statement's affected-row count is compared with its own threshold. A count
            // below it ends the method at once, and the later statements never run.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(SBSql)) < IntConstants.GetIndex(225616))
            {
                return IsTrue;
            }

            // The same builder is reused: it is cut back to a table-given length before the next
            // statement is appended, so leftover text from the previous statement is dropped.
            SBSql.Length = IntConstants.GetIndex(225620);
            SBSql.Append(StringTable.GetString(1260810));
            SBSql.Append(StringTable.GetString(2031716));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(SBSql)) < IntConstants.GetIndex(225624))
            {
                return IsTrue;
            }

            SBSql.Length = IntConstants.GetIndex(225628);
            SBSql.Append(StringTable.GetString(2031880));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(SBSql)) < IntConstants.GetIndex(225632))
            {
                return IsTrue;
            }

            SBSql.Length = IntConstants.GetIndex(225636);
            SBSql.Append(StringTable.GetString(2032463));
            SBSql.Append(StringTable.GetString(2032655));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(SBSql)) < IntConstants.GetIndex(225640))
            {
                return IsTrue;
            }

            SBSql.Length = IntConstants.GetIndex(225644);
            SBSql.Append(StringTable.GetString(2033743));
            SBSql.Append(StringTable.GetString(2034101));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(SBSql)) < IntConstants.GetIndex(225648))
            {
                return IsTrue;
            }

            // The result of this statement is not checked, so its failure does not stop the sync.
            SBSql = new StringBuilder();
            SBSql.Append(StringTable.GetString(2032160));
            SBSql.Append(StringTable.GetString(1261288));
            SBSql.Append(StringTable.GetString(2032283));
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(SBSql));

            //写入当前日期
            SBSql = new StringBuilder();
            SBSql.Append(StringTable.GetString(2034761));
            string dateSql = StringTable.GetString(2034895);
            // The local time is formatted with a table-given format and spliced straight into the
            // SQL text, not passed as a parameter.
            DateTime now = DateTime.Now;
            SBSql.Append(string.Concat(dateSql, ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734)), StringTable.GetString(1586538)));
            SBSql.Append(StringTable.GetString(1586563));
            SBSql.Append(StringTable.GetString(1586674));
            SBSql.Append(StringTable.GetString(1586769));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(SBSql)) < IntConstants.GetIndex(225652))
            {
                return IsTrue;
            }

            SBSql.Length = IntConstants.GetIndex(225656);
            SBSql.Append(StringTable.GetString(2034761));
            dateSql = StringTable.GetString(2035047);
            // The time is read again, so the second statement gets its own timestamp, which can
            // differ slightly from the first.
            now = DateTime.Now;
            SBSql.Append(string.Concat(dateSql, ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734)), StringTable.GetString(1586538)));
            SBSql.Append(StringTable.GetString(1586988));
            SBSql.Append(StringTable.GetString(1586674));
            SBSql.Append(StringTable.GetString(1587099));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(SBSql)) < IntConstants.GetIndex(225660))
            {
                return IsTrue;
            }

            // The sync goes on only if this object exists with type code "U". Otherwise the method
            // returns the shared failure flag.
            if (!DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U"))
            {
                return IsTrue;
            }

            // The member steps run only when typeid equals this table string. For any other typeid
            // the method goes straight to the final return.
            if (typeid == StringTable.GetString(14008))
            {
                //会员相关数据同步：查询语句、本地表名、失败时的返回值
                int[,] syncSteps = new int[,]
                {
                    { 2035331, 1264526, 225664 },
                    { 2036283, 1263465, 225668 },
                    { 2352901, 1270053, 225672 },
                    { 2106271, 2039381, 225676 },
                    { 2106487, 2039554, 225680 },
                    { 2039573, 2039682, 225684 },
                    { 2106647, 2039937, 225688 },
                    { 2039948, 1274282, 225692 },
                    { 2106867, 2041838, 225696 },
                    { 2107039, 1279363, 225700 },
                    { 2108715, 1280682, 225704 },
                    { 2109297, 1281475, 225708 },
                    { 2109745, 1282286, 225712 },
                    { 2354343, 1283966, 225716 },
                    { 2110817, 1271557, 225720 },
                    { 2046179, 1268852, 225724 }
                };

                // Rows run in order, and the loop stops at the first step ISunTable reports as
                // false. That row's own flag is returned, so the caller can tell which step
                // failed. Nothing here undoes the steps that have already run.
                for (int k = 0; k < syncSteps.GetLength(0); k++)
                {
                    string sql = StringTable.GetString(syncSteps[k, 0]);
                    if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sql, StringTable.GetString(syncSteps[k, 1]), connectstr, EditionName))
                    {
                        return IntConstants.GetIndex(syncSteps[k, 2]) != 0;
                    }
                }
            }

            // Reached when every required statement has passed and, where it applies, every member
            // step has succeeded.
            return IntConstants.GetIndex(225728) != 0;
        }

        #endregion

        #region 小票明细上载

        /// <summary>
        /// 获取A类统计总计
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID">明细/统计</param>
        /// <param name="STypeID_">单据类型</param>
        /// <param name="ATypeID_">性质大类</param>
        /// <param name="ANum">性质编码</param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // ANum is passed by ref along with the instance fields, so the value tested below may
            // have been replaced by this call.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder strSql = new StringBuilder();

            string SortSql = "";
            // A null SortID, or one that matches neither value, leaves SortSql empty, so no sort
            // clause is added.
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    SortSql = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    SortSql = StringTable.GetString(1256894);
                }
            }

            string strPSAType = "";
            string WhereDepartSql = "";
            // When UserID equals this table string, both the type filter and the department filter
            // stay empty and the query is not narrowed.
            if (!(UserID == StringTable.GetString(28256)))
            {
                if (ANum == StringTable.GetString(12982))
                {
                    strPSAType = StringTable.GetString(6021);
                }
                else
                {
                    strPSAType = StringTable.GetString(2070825);
                    // Single quotes are doubled because the user ID is placed inside a quoted SQL
                    // literal.
                    string safeUserID = UserID == null ? null : UserID.Replace("'", "''");
                    WhereDepartSql = string.Concat(StringTable.GetString(1595062), safeUserID, StringTable.GetString(4546));
                }
            }

            strSql.Append(StringTable.GetString(2071081));
            strSql.Append(StringTable.GetString(2071249));
            strSql.Append(StringTable.GetString(2071423));
            strSql.Append(StringTable.GetString(2071585));
            // The type text and the department filter are spliced in directly, so empty strings
            // simply drop those parts of the condition.
            strSql.Append(string.Concat(StringTable.GetString(2071747), strPSAType, StringTable.GetString(2071802), WhereDepartSql));
            strSql.Append(StringConcatenator3.Concat(StringTable.GetString(2071978), SortSql));

            DataTable dt = new DataTable();
            // A new DataTable is handed in to be filled, and the query's result is returned
            // unchanged.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
        }

        #endregion
    }
}
