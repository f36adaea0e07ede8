/*
 * Reads and writes software-registration records in a named database. Each SQL statement is built
 * by concatenating StringTable fragments with caller values. Reads go through QueryTable, which
 * takes one table from the result set at an index looked up in IntConstants, and ReadCellText,
 * which turns one cell into text. Writes call ExecuteSql and compare the affected-row count with a
 * looked-up threshold. The database is resolved through DbHelperSQL.getDataBase on every call, and
 * the methods shown keep nothing between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Security.Cryptography;
using Model;
using ICSharpCode.SharpZipLib.Zip;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 供外部调用的接口集合
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        public override DataTable GetRegisteList(string VirualName, string DbName)
        {
            // A non-empty name is wrapped between two fragments to form a filter. A null or empty
            // name falls back to one fixed fragment, so the statement is still complete.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Concat(StringTable.GetString(191056), VirualName, StringTable.GetString(3626));
            }
            else
            {
                VirualName = StringTable.GetString(191077);
            }
            string sql = string.Concat(StringTable.GetString(191144), VirualName, StringTable.GetString(5350));
            // The table index comes from IntConstants. If the result set holds fewer tables than
            // that index, the indexer throws.
            return QueryTable(DbName, sql, IntConstants.GetIndex(32788));
        }

        /// <summary>
        /// 获取版本状态软件是否退出
        /// </summary>
        public override string GetIfRegister(string DbName)
        {
            // An empty result means either that the scalar check failed or that the second query
            // returned too few rows.
            string istop = "";
            string sql = StringTable.GetString(191400);
            // Convert.ToString turns a null scalar into an empty string, so a missing value fails
            // the comparison instead of throwing.
            if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(sql, IntConstants.GetIndex(32792))) == StringTable.GetString(12982))
            {
                string sql1 = StringTable.GetString(191517);
                DataTable s2 = QueryTable(DbName, sql1, IntConstants.GetIndex(32796));
                if (s2.Rows.Count > IntConstants.GetIndex(32800))
                {
                    // Trim makes a cell that holds only whitespace count as empty, so it takes the
                    // first branch.
                    if (ReadCellText(s2, IntConstants.GetIndex(32804), IntConstants.GetIndex(32808)).Trim() == "")
                    {
                        istop = StringTable.GetString(191683);
                    }
                    else
                    {
                        istop = StringTable.GetString(191690);
                    }
                }
            }
            return istop;
        }

        /// <summary>
        /// 提交数据是否可以提交平台方判断更改状态使用
        /// </summary>
        public override string GetTijiao(string DbName)
        {
            // The result stays empty unless the row-count check passes and one of the two
            // comparisons matches.
            string istop = "";
            string sql = StringTable.GetString(191697);
            if (QueryTable(DbName, sql, IntConstants.GetIndex(32812)).Rows.Count > IntConstants.GetIndex(32816))
            {
                // Each comparison runs the same SQL again and reads a cell at looked-up row and
                // column indices. On a match the method returns the compared string itself, so
                // callers get one of two StringTable values or an empty string.
                if (ReadCellText(QueryTable(DbName, sql, IntConstants.GetIndex(32820)), IntConstants.GetIndex(32824), IntConstants.GetIndex(32828)) == StringTable.GetString(12982))
                {
                    istop = StringTable.GetString(12982);
                }
                else if (ReadCellText(QueryTable(DbName, sql, IntConstants.GetIndex(32832)), IntConstants.GetIndex(32836), IntConstants.GetIndex(32840)) == StringTable.GetString(39499))
                {
                    istop = StringTable.GetString(39499);
                }
                else
                {
                    istop = "";
                }
            }
            return istop;
        }

        /// <summary>
        /// 获取是否已经进行过注册
        /// </summary>
        public override bool GetRegister(string DbName)
        {
            string sql = StringTable.GetString(191901);
            // The answer depends only on whether the row count exceeds the looked-up threshold.
            // Both return values come from IntConstants, and a nonzero value means true.
            if (QueryTable(DbName, sql, IntConstants.GetIndex(32844)).Rows.Count > IntConstants.GetIndex(32848))
            {
                return IntConstants.GetIndex(32852) != 0;
            }
            else
            {
                return IntConstants.GetIndex(32856) != 0;
            }
        }
        /// <summary>
        /// 获取所有注册人信息
        /// </summary>
        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string filevirtua = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
               // The closing fragment here differs from the one used in GetRegisteList, so the two
               // filters are not interchangeable.
               filevirtua = string.Concat(StringTable.GetString(191056), virtualname, StringTable.GetString(75));
            }
            else
            {
                filevirtua = StringTable.GetString(192010);
            }
            string sql = string.Concat(StringTable.GetString(192073), filevirtua, StringTable.GetString(192399));
            return QueryTable(DbName, sql, IntConstants.GetIndex(32860));
        }

        /// <summary>
        /// 更新ID号的注册信息
        /// </summary>
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount,string Payfor,string banben,string id, string virtualname, string DbName)
        {
            string filevirtua = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                // This method uses its own opening fragment and its own default, unlike the other
                // filter builders.
                filevirtua = string.Concat(StringTable.GetString(192448), virtualname, StringTable.GetString(75));
            }
            else
            {
                filevirtua = StringTable.GetString(192477);
            }
            // Value i goes to slot GetIndex(32868 + 4*i), so the looked-up indices set the order
            // of the pieces in the final SQL. The 24 values use keys 32868 through 32960. A slot
            // that is never written stays null, and string.Concat treats it as empty.
            string[] param = new string[IntConstants.GetIndex(32864)];
            // Each caller value passes through EscapeSql before it goes into the statement. The
            // filter fragment is inserted as built above.
            string[] values =
            {
                StringTable.GetString(192548), EscapeSql(Cusercode),
                StringTable.GetString(192631), EscapeSql(Company),
                StringTable.GetString(192654), EscapeSql(Sheng),
                StringTable.GetString(192673), EscapeSql(Shi),
                StringTable.GetString(192688), EscapeSql(RegisterType),
                StringTable.GetString(192721), EscapeSql(Person),
                StringTable.GetString(192742), EscapeSql(Tel),
                StringTable.GetString(192759), EscapeSql(Usercount),
                StringTable.GetString(192786), EscapeSql(Payfor),
                StringTable.GetString(192807), EscapeSql(banben),
                StringTable.GetString(192828), EscapeSql(id),
                StringTable.GetString(3626), filevirtua
            };
            for (int i = 0; i < values.Length; i++)
            {
                param[IntConstants.GetIndex(32868 + i * 4)] = values[i];
            }
            string sql = string.Concat(param);
            // Success means the affected-row count is not below the threshold. Both outcomes are
            // IntConstants values turned into bool.
            if (DbHelperSQL.getDataBase(DbName).ExecuteSql(sql) < IntConstants.GetIndex(32964))
            {
                return IntConstants.GetIndex(32968) != 0;
            }
            else
            {
                return IntConstants.GetIndex(32972) != 0;
            }
        }
        /// <summary>
        /// 注册软件
        /// </summary>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount,string Payfor,string banben,string id,string virtualname,string DbName)
        {
            string filevirtua = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                filevirtua = string.Concat(StringTable.GetString(191056), virtualname, StringTable.GetString(75));
            }
            else
            {
                filevirtua = StringTable.GetString(192881);
            }
            // The layout matches UpdateGetRegisterID except for one extra trailing fragment. The
            // 25 values use keys 32980 through 33076.
            string[] param = new string[IntConstants.GetIndex(32976)];
            string[] values =
            {
                StringTable.GetString(192548), EscapeSql(Cusercode),
                StringTable.GetString(192631), EscapeSql(Company),
                StringTable.GetString(192654), EscapeSql(Sheng),
                StringTable.GetString(192673), EscapeSql(Shi),
                StringTable.GetString(192688), EscapeSql(RegisterType),
                StringTable.GetString(192721), EscapeSql(Person),
                StringTable.GetString(192742), EscapeSql(Tel),
                StringTable.GetString(192759), EscapeSql(Usercount),
                StringTable.GetString(192786), EscapeSql(Payfor),
                StringTable.GetString(192807), EscapeSql(banben),
                StringTable.GetString(192828), EscapeSql(id),
                StringTable.GetString(192942), filevirtua,
                StringTable.GetString(192957)
            };
            for (int i = 0; i < values.Length; i++)
            {
                param[IntConstants.GetIndex(32980 + i * 4)] = values[i];
            }
            string sql = string.Concat(param);
            // The threshold and both outcomes are looked up the same way as in the update method,
            // under keys of their own.
            if (DbHelperSQL.getDataBase(DbName).ExecuteSql(sql) < IntConstants.GetIndex(33080))
            {
                return IntConstants.GetIndex(33084) != 0;
            }
            else
            {
                return IntConstants.GetIndex(33088) != 0;
            }
        }
        /// <summary>
        /// 获取注册过的ID是否为停用状态
        /// </summary>
        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string filevirtua = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                // The empty-name default here is the same fragment SaveRegSoftware uses, so both
                // methods address the same default scope.
                filevirtua = string.Concat(StringTable.GetString(191056), virtualname, StringTable.GetString(75));
            }
            else
            {
                filevirtua = StringTable.GetString(192881);
            }
            string sql = string.Concat(StringTable.GetString(192962), filevirtua, StringTable.GetString(193116));
            return QueryTable(DbName, sql, IntConstants.GetIndex(33092));
        }

        /// <summary>
        /// Runs the SQL on the named database and returns the table at tableKind from the result
        /// set.
        /// </summary>
        private static DataTable QueryTable(string dbName, string sql, int tableKind)
        {
            return DbHelperSQL.getDataBase(dbName).Query(sql).Tables[tableKind];
        }

        /// <summary>
        /// ToString on a DBNull cell gives an empty string. A row or column index out of range
        /// throws.
        /// </summary>
        private static string ReadCellText(DataTable table, int rowIndex, int columnIndex)
        {
            return table.Rows[rowIndex][columnIndex].ToString();
        }
    }
}
