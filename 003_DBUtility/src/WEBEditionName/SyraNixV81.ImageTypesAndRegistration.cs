/*
 * Reads and writes tables in a database chosen by name through DbHelperSQL, building each SQL
 * statement from StringTable text joined with caller values. Most reads go through QueryTable,
 * which keeps one table from the result set, and writes go through ExecuteSql, judged by the
 * returned row count. Every index, threshold and returned bool comes from an IntConstants lookup
 * rather than a literal, so each outcome depends on those lookups. UpdataTypeName calls IsImgType
 * first, and the methods share no state beyond the database itself.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.SQLite;
using System.Security.Policy;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Runs sql against the database named dbName and returns only the table at resultIndex
        /// from the result set; an index past the returned tables throws instead of yielding null.
        /// </summary>
        private static DataTable QueryTable(string dbName, string sql, int resultIndex)
        {
            return DbHelperSQL.getDataBase(dbName).Query(sql).Tables[resultIndex];
        }

        public override bool IsImgType(string typename, string DBName)
        {
            // typename goes through SqlText before it is formatted into the statement.
            string sql = SharedSlot088.FormatParam(StringTable.GetString(189254), SqlText(typename));
            DataTable dt = QueryTable(DBName, sql, IntConstants.GetIndex(65620));
            // The row is indexed without checking the row count, so an empty result throws here.
            var row = dt.Rows[IntConstants.GetIndex(65624)];
            // The cell is unboxed straight to int, so a null or non-int column value throws
            // instead of comparing.
            if (((int)row[IntConstants.GetIndex(65628)]) <= IntConstants.GetIndex(65632))
            {
                // Both return paths turn a lookup into a bool by testing it against zero, so which
                // branch means true depends on those lookups alone.
                return IntConstants.GetIndex(65636) != 0;
            }
            return IntConstants.GetIndex(65640) != 0;
        }
        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // When IsImgType returns true the update is skipped, so each call costs one extra
            // query and can exit without writing.
            if (this.IsImgType(typename, DBName))
            {
                return IntConstants.GetIndex(65644) != 0;
            }
            string sql = InstanceHolder012.FormatCommand(StringTable.GetString(189426), SqlText(typename), SqlText(num));
            // ExecuteSql returns the affected row count, and comparing it against the lookup
            // threshold decides the result.
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(sql) <= IntConstants.GetIndex(65648))
            {
               return IntConstants.GetIndex(65652) != 0;
            }
            return IntConstants.GetIndex(65656) != 0;
        }

        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // Both keys go through SqlText, and the result follows the same row-count test as
            // UpdataTypeName.
            string sql = InstanceHolder012.FormatCommand(StringTable.GetString(189547), SqlText(BillId), SqlText(typeid));
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(sql) <= IntConstants.GetIndex(65660))
            {
               return IntConstants.GetIndex(65664) != 0;
            }
            return IntConstants.GetIndex(65668) != 0;
        }
        public override DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            // BillId and typename are both passed through SqlText before formatting.
            string sql = InstanceHolder012.FormatCommand(StringTable.GetString(189768), SqlText(BillId), SqlText(typename));
            return QueryTable(DBName, sql, IntConstants.GetIndex(65672));
        }
        public override DataTable GetWLTUserRegisterInfo(string DbName)
        {
            // A fixed statement with no caller input, so every call returns the same query's
            // table.
            string sqlStr = StringTable.GetString(190808);
            return QueryTable(DbName, sqlStr, IntConstants.GetIndex(65676));
        }
        public override DataTable GetRegisteList(string VirualName, string DbName)
        {
            // IsNullOrEmpty sends both null and "" to the fixed fragment in the else branch.
            if (!string.IsNullOrEmpty(VirualName))
            {
                // A non-empty name is placed between two table strings, and that fragment is then
                // spliced into the middle of the query.
                VirualName = string.Concat(StringTable.GetString(191056), VirualName, StringTable.GetString(3626));
            }
            else
            {
                VirualName = StringTable.GetString(191077);
            }
            string sql = string.Concat(StringTable.GetString(191144), VirualName, StringTable.GetString(5350));
            return QueryTable(DbName, sql, IntConstants.GetIndex(65680));
        }
        public override string GetIfRegister(string DbName)
        {
            string returnStr = "";
            string sqlStr = StringTable.GetString(191400);
            // Convert.ToString maps a null or DBNull scalar to "", so a missing value fails this
            // match and the method returns "".
            if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(sqlStr, IntConstants.GetIndex(65684))) == StringTable.GetString(12982))
            {
                string ifsql = StringTable.GetString(191517);
                DataTable dt = QueryTable(DbName, ifsql, IntConstants.GetIndex(65688));
                // The second query runs only after the first scalar matches, and returnStr stays
                // "" if it returns too few rows.
                if (dt.Rows.Count > IntConstants.GetIndex(65692))
                {
                    var row = dt.Rows[IntConstants.GetIndex(65696)];
                    // ToString on DBNull gives "", and Trim makes a whitespace-only cell count as
                    // empty too.
                    var value = row[IntConstants.GetIndex(65700)].ToString().Trim();
                    if (value == "")
                    {
                        returnStr = StringTable.GetString(191683);
                    }
                    else
                    {
                        returnStr = StringTable.GetString(191690);
                    }
                }
            }
            return returnStr;

        }
        public override string GetTijiao(string DbName)
        { 
            string returnStr = "";
            string sqlStr = StringTable.GetString(191697);
            // The same sqlStr is executed afresh up to three times, once for the count and once
            // for each row read below.
            if (QueryTable(DbName, sqlStr, IntConstants.GetIndex(65704)).Rows.Count > IntConstants.GetIndex(65708))
            {
                var firstRow = QueryTable(DbName, sqlStr, IntConstants.GetIndex(65712)).Rows[IntConstants.GetIndex(65716)];
                // A match returns the compared table string itself, and the second comparison is
                // tried only when this one fails.
                if (firstRow[IntConstants.GetIndex(65720)].ToString() == StringTable.GetString(12982))
                {
                    returnStr = StringTable.GetString(12982);
                }
                else
                {
                    var secondRow = QueryTable(DbName, sqlStr, IntConstants.GetIndex(65724)).Rows[IntConstants.GetIndex(65728)];
                    if (secondRow[IntConstants.GetIndex(65732)].ToString() == StringTable.GetString(39499))
                    {
                        returnStr = StringTable.GetString(39499);
                    }
                    else
                    {
                        // Any other value, including a missing one, returns "".
                        returnStr = "";
                    }
                }
            }

            return returnStr;
        }

        public override bool GetRegister(string DbName)
        {
            string sql = StringTable.GetString(191901);
            // The result depends only on the row count, not on any column value.
            if (QueryTable(DbName, sql, IntConstants.GetIndex(65736)).Rows.Count > IntConstants.GetIndex(65740))
            {
                return IntConstants.GetIndex(65744) != 0;
            }
            return IntConstants.GetIndex(65748) != 0;
        }

        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string tempstr = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                // This follows the same pattern as GetRegisteList but closes the name with a
                // different table string.
                tempstr = string.Concat(StringTable.GetString(191056), virtualname, StringTable.GetString(75));
            }
            else
            {
                tempstr = StringTable.GetString(192010);
            }
            string sqlStr = string.Concat(StringTable.GetString(192073), tempstr, StringTable.GetString(192399));
            return QueryTable(DbName, sqlStr, IntConstants.GetIndex(65752));
        }
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string temstr = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                // The name fragment ends up after every assignment pair, because it fills the last
                // array slot.
                temstr = string.Concat(StringTable.GetString(192448), virtualname, StringTable.GetString(75));
            }
            else
            {
                temstr = StringTable.GetString(192477);
            }
            // The array size comes from a lookup and must cover every slot filled below, or the
            // writes throw; an unfilled slot stays null, and string.Concat treats null as "".
            string[] tempArr = new string[IntConstants.GetIndex(65756)];
            // Slots alternate a fixed table fragment with a caller value, so the order here is the
            // order of the text in the statement.
            tempArr[IntConstants.GetIndex(65760)] = StringTable.GetString(192548);
            tempArr[IntConstants.GetIndex(65764)] = Cusercode;
            tempArr[IntConstants.GetIndex(65768)] = StringTable.GetString(192631);
            tempArr[IntConstants.GetIndex(65772)] = Company;
            tempArr[IntConstants.GetIndex(65776)] = StringTable.GetString(192654);
            tempArr[IntConstants.GetIndex(65780)] = Sheng;
            tempArr[IntConstants.GetIndex(65784)] = StringTable.GetString(192673);
            tempArr[IntConstants.GetIndex(65788)] = Shi;
            tempArr[IntConstants.GetIndex(65792)] = StringTable.GetString(192688);
            tempArr[IntConstants.GetIndex(65796)] = RegisterType;
            tempArr[IntConstants.GetIndex(65800)] = StringTable.GetString(192721);
            tempArr[IntConstants.GetIndex(65804)] = Person;
            tempArr[IntConstants.GetIndex(65808)] = StringTable.GetString(192742);
            tempArr[IntConstants.GetIndex(65812)] = Tel;
            tempArr[IntConstants.GetIndex(65816)] = StringTable.GetString(192759);
            tempArr[IntConstants.GetIndex(65820)] = Usercount;
            tempArr[IntConstants.GetIndex(65824)] = StringTable.GetString(192786);
            tempArr[IntConstants.GetIndex(65828)] = Payfor;
            tempArr[IntConstants.GetIndex(65832)] = StringTable.GetString(192807);
            tempArr[IntConstants.GetIndex(65836)] = banben;
            tempArr[IntConstants.GetIndex(65840)] = StringTable.GetString(192828);
            tempArr[IntConstants.GetIndex(65844)] = id;
            tempArr[IntConstants.GetIndex(65848)] = StringTable.GetString(3626);
            tempArr[IntConstants.GetIndex(65852)] = temstr;
            // None of these values pass through SqlText, so they reach the statement exactly as
            // given.
            string sqlStr = string.Concat(tempArr);
            // This test uses strict less-than, unlike the less-or-equal tests on affected rows in
            // the methods above.
            if (DbHelperSQL.getDataBase(DbName).ExecuteSql(sqlStr) < IntConstants.GetIndex(65856))
            {
                 return IntConstants.GetIndex(65860) != 0;
            }
            return IntConstants.GetIndex(65864) != 0;
        }
    }
}
