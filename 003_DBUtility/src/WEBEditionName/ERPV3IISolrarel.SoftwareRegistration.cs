/*
 * Builds SQL statements for software registration records from text fragments and integer
 * positions looked up by numeric key, runs them against the database named by DbName, and returns
 * the resulting table, flag or string. Query methods pick a result table by a looked-up index.
 * Update and save methods splice escaped caller values between fixed fragments and report whether
 * the affected-row count reached a looked-up threshold. Several methods share one pattern: an
 * optional virtual name becomes an escaped filter fragment, and a fixed fragment takes its place
 * when the name is null or empty.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Helpers = DBUtility.WEBEditionName.DataAccessHelpers;
namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 获取注册列表
        /// </summary>
        public override DataTable GetRegisteList(string VirualName, string DbName)
        {
            // A supplied name is escaped and wrapped between two looked-up fragments; only this
            // combined fragment, never the raw name, is spliced into the query built below.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = Helpers.TextFormatter.Format(Text(191056), EscapeSql(VirualName), Text(3626));
            }
            else
            {
                VirualName = Text(191077);
            }
            string strDomain = Helpers.TextFormatter.Format(Text(191144), VirualName, Text(5350));
            // The third argument is a key, not a table position: QueryTable resolves it through
            // Index before selecting from the returned DataSet.
            DataTable detailtable = QueryTable(DbName, strDomain, 49096);
            return detailtable;
        }
        /// <summary>
        /// 注册表是否存在这个条码
        /// </summary>
        public override string GetIfRegister(string DbName)
        {
            // Stays empty unless the scalar query matches Text(12982) and the second query returns
            // more rows than the looked-up threshold, so callers must treat an empty result as a
            // distinct case.
            string IsExistBarcode = "";
            string sqlBarcode = Text(191400);
            string strcodeInfo = Convert.ToString(new DbHelperSQL(DbName).GetSingle(sqlBarcode, Index(49100)));
            if (string.Equals(strcodeInfo, Text(12982)))
            {
                string sqlselecetReg = Text(191517);
                DataTable dtReg = QueryTable(DbName, sqlselecetReg, 49104);
                if (dtReg.Rows.Count > Index(49108))
                {
                    // Trimming makes a whitespace-only cell count as empty, which selects the
                    // first result string.
                    string number = ReadCell(dtReg, 49112, 49116).Trim();
                    if (string.Equals(number, ""))
                    {
                        IsExistBarcode = Text(191683);
                    }
                    else
                    {
                        IsExistBarcode = Text(191690);
                    }
                }
            }
            return IsExistBarcode;
        }
        /// <summary>
        /// 提交注册码
        /// </summary>
        public override string GetTijiao(string DbName)
        {
            string strerr = "";
            string sqlselreg = Text(191697);
            // The same query runs up to three times, once for the row count and once per
            // comparison, each with its own table, row and column keys. Changing the query text
            // changes all three.
            if (QueryTable(DbName, sqlselreg, 49120).Rows.Count > Index(49124))
            {
                if (string.Equals(ReadCell(QueryTable(DbName, sqlselreg, 49128), 49132, 49136), Text(12982)))
                {
                    strerr = Text(12982);

                }
                else if (string.Equals(ReadCell(QueryTable(DbName, sqlselreg, 49140), 49144, 49148), Text(39499)))
                {
                    strerr = Text(39499);

                }
                else
                {
                    strerr = "";
                }

            }
            return strerr;
        }
        public override bool GetRegister(string DbName)
        {
            string strsql = Text(191901);
            DataTable anDataTable = QueryTable(DbName, strsql, 49152);
            if (anDataTable.Rows.Count > Index(49156))
            {
                // Both branches return whether a looked-up constant is nonzero, so the row count
                // matters only through which key is read.
                return Index(49160) != 0;
            }
            else
            {
                return Index(49164) != 0;
            }
        }
        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string virpath = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                // Uses the same opening fragment as GetRegisteList but a different closing
                // fragment, Text(75). UpdateGetRegisterID is the only one of these builders with
                // another opening fragment.
                virpath = Helpers.TextFormatter.Format(Text(191056), EscapeSql(virtualname), Text(75));
            }
            else
            {
                virpath = Text(192010);
            }
            string DBJURISDICTIONDOMAIN = Helpers.TextFormatter.Format(Text(192073), virpath, Text(192399));
            DataTable dtsoftid = QueryTable(DbName, DBJURISDICTIONDOMAIN, 49168);
            return dtsoftid;
        }
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string virpath = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                virpath = Helpers.TextFormatter.Format(Text(192448), EscapeSql(virtualname), Text(75));
            }
            else
            {
                virpath = Text(192477);
            }
            // JoinParts puts each of the 24 values at the slot resolved from key 49176 + i*4,
            // reading keys 49176 through 49268, in an array sized by Index(49172). Fixed fragments
            // alternate with escaped caller values, and virpath is placed last.
            string strsql = JoinParts(49172, 49176, new string[] { Text(192548), EscapeSql(Cusercode), Text(192631), EscapeSql(Company), Text(192654), EscapeSql(Sheng), Text(192673), EscapeSql(Shi), Text(192688), EscapeSql(RegisterType), Text(192721), EscapeSql(Person), Text(192742), EscapeSql(Tel), Text(192759), EscapeSql(Usercount), Text(192786), EscapeSql(Payfor), Text(192807), EscapeSql(banben), Text(192828), EscapeSql(id), Text(3626), virpath });
            // The result compares the affected-row count with a looked-up threshold; which
            // constant is returned decides the bool.
            if (new DbHelperSQL(DbName).ExecuteSql(strsql) < Index(49272))
            {
                return Index(49276) != 0;
            }
            return Index(49280) != 0;
        }
        public override bool SaveRegSoftware(string Cusercode,string Company,string Sheng,string Shi,string RegisterType,string Person,string Tel,string Usercount,string Payfor,string banben,string id, string virtualname,string DbName)
        {
            string virpath = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                virpath = Helpers.TextFormatter.Format(Text(191056), EscapeSql(virtualname), Text(75));
            }
            else
            {
                virpath = Text(192881);
            }
            // This call passes 25 values, so the slot keys run from 49288 to 49384. Unlike the
            // update, a trailing fragment follows virpath.
            string strsql = JoinParts(49284, 49288, new string[] { Text(192548), EscapeSql(Cusercode), Text(192631), EscapeSql(Company), Text(192654), EscapeSql(Sheng), Text(192673), EscapeSql(Shi), Text(192688), EscapeSql(RegisterType), Text(192721), EscapeSql(Person), Text(192742), EscapeSql(Tel), Text(192759), EscapeSql(Usercount), Text(192786), EscapeSql(Payfor), Text(192807), EscapeSql(banben), Text(192828), EscapeSql(id), Text(192942), virpath, Text(192957) });
            if (new DbHelperSQL(DbName).ExecuteSql(strsql) < Index(49388))
            {
                return Index(49392) != 0;
            }
            return Index(49396) != 0;
        }
        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string virpath = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                virpath = Helpers.TextFormatter.Format(Text(191056), EscapeSql(virtualname), Text(75));
            }
            else
            {
                virpath = Text(192881);
            }
            string strsql = Helpers.TextFormatter.Format(Text(192962), virpath, Text(193116));
            return QueryTable(DbName, strsql, 49400);
        }
        private static string Text(int key)
        {
            return Helpers.ResourceStrings.GetString(key);
        }
        private static int Index(int key)
        {
            return Helpers.IntConstants.GetIndex(key);
        }
        private static DataTable QueryTable(string DbName, string sql, int tableKey)
        {
            // Opens a new DbHelperSQL per call, so one public method can open several helpers for
            // the same database name.
            return new DbHelperSQL(DbName).Query(sql).Tables[Index(tableKey)];
        }
        private static string ReadCell(DataTable table, int rowKey, int columnKey)
        {
            return table.Rows[Index(rowKey)][Index(columnKey)].ToString();
        }
        private static string JoinParts(int sizeKey, int firstSlotKey, string[] values)
        {
            // Slots that no value fills stay null, and string.Concat treats null as empty, so the
            // array may be larger than the value count.
            string[] parts = new string[Index(sizeKey)];
            for (int i = 0; i < values.Length; i++)
            {
                // Keys step by 4. With firstSlotKey 49176, i=0 reads key 49176 and i=1 reads key
                // 49180. A resolved index at or beyond the array size throws
                // IndexOutOfRangeException.
                parts[Index(firstSlotKey + i * 4)] = values[i];
            }
            return string.Concat(parts);
        }
    }
}
