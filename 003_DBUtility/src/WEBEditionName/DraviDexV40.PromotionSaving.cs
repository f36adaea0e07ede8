/*
 * Builds SQL text from string-table templates plus escaped caller values and runs it against the
 * database that DbHelperSQL.getDataBase returns for the given name. Each method looks up that
 * database itself, so no connection or other state is kept between calls. EditSavePeriod runs a
 * series of per-database and per-bill checks and then issues a single update whose arguments are
 * packed into an object array. The other methods each run one or more statements in a fixed order
 * and return a count, a DataTable or a flag.
 */
using System;
using System.Data;
using System.Text;
using Newtonsoft.Json.Linq;
using Model;
using System.Data.SQLite;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 全品顶级4.0版本
    /// </summary>
    public partial class DraviDexV40: BaseWEBEditionName
    {
        /// <summary>
        /// 促销单-保存单据
        /// </summary>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            // These checks run before any statement for the bill is built, so they see the data as
            // it was before this save.
            var strtime = Holder059.Check(this, DBName);
            var endtime = ConnectionInitializer.Check(this, DBName);
            var Customercatagory = PromoStockChecker.Check(this, DBName);
            var Positionprice = Holder1253.Check(this, DBName);
            var Customer = SentinelHolder046.Check(this, DBName);
            // Text values placed into this method's SQL go through EscapeSql first, except DBName
            // at the end of the argument array.
            var strsql = SharedSlot088.FormatParam(StringTable.GetString(264618), EscapeSql(billnumberId));
            var ndis = DbHelperSQL.getDataBase(DBName).ExecuteSql(strsql);
            bool billpmDate = Holder121.Check(this, billnumberId, DBName);
            bool Str = Holder0343.Check(this, billnumberId, DBName);
            bool End = Nasturtium.Check(this, billnumberId, DBName);
            string checks = check;
            // A one-element separator array means Split cuts only on that single character. A
            // check with two separators gives three pieces, and an empty check gives one empty
            // piece, so the count stored below is never zero. A null check throws at Split.
            char[] separators = new char[IntConstants.GetIndex(126004)];
            separators[IntConstants.GetIndex(126008)] = (char)IntConstants.GetIndex(126012);
            string[] boxs = checks.Split(separators);
            string sql = StringTable.GetString(265296);
            // Each slot index comes from an IntConstants lookup, so the placeholders in the
            // template must use the same positions. A template that refers to an index past the
            // array's length makes string.Format throw a FormatException.
            object[] aaa = new object[IntConstants.GetIndex(126016)];
            aaa[IntConstants.GetIndex(126020)] = EscapeSql(txtbfullname);
            aaa[IntConstants.GetIndex(126024)] = EscapeSql(check);
            aaa[IntConstants.GetIndex(126028)] = (int)boxs.Length;
            aaa[IntConstants.GetIndex(126032)] = EscapeSql(pmStartDate);
            aaa[IntConstants.GetIndex(126036)] = EscapeSql(pmEndDate);
            aaa[IntConstants.GetIndex(126040)] = EscapeSql(strdatename);
            aaa[IntConstants.GetIndex(126044)] = EscapeSql(enddatename);
            aaa[IntConstants.GetIndex(126048)] = EscapeSql(rsRemark);
            // The employee count for the bill is boxed into its slot. It is computed after the
            // earlier statement for the same bill has already run.
            int employeeCount = EmployeeCounter.Count(this, billnumberId, DBName);
            aaa[IntConstants.GetIndex(126052)] = SingletonHolder100.Box(ref employeeCount);
            aaa[IntConstants.GetIndex(126056)] = EscapeSql(billnumberId);
            aaa[IntConstants.GetIndex(126060)] = DBName;
            var name = string.Format(sql, aaa);
            // Returns true only when the affected-row count is greater than the threshold
            // constant.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(name) > IntConstants.GetIndex(126064);
        }
        #region

        /// <summary>
        /// 保存通用促销类别
        /// </summary>
        public int SavePromoPtype(string billNumberId, string DBName)
        {
            // The bill number and the current time fill the template in that order.
            string Sqlite = InstanceHolder012.FormatCommand(StringTable.GetString(266066), EscapeSql(billNumberId), (object)DateTime.Now);
            int XCount = DbHelperSQL.getDataBase(DBName).ExecuteSql(Sqlite);
            string str = SharedSlot088.FormatParam(StringTable.GetString(267018), EscapeSql(billNumberId));
            // The single value from the follow-up query is unboxed straight to int. A null or
            // non-int result throws instead of returning a count.
            return (int)DbHelperSQL.getDataBase(DBName).GetSingle(str);
        }

        /// <summary>
        /// Runs one statement built from the bill number and the current time. The returned flag
        /// comes from a constant lookup and does not depend on the affected-row count.
        /// </summary>
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            string Sqlite = InstanceHolder012.FormatCommand(StringTable.GetString(267498), EscapeSql(billNumberId), (object)DateTime.Now);
            int XCount = DbHelperSQL.getDataBase(DBName).ExecuteSql(Sqlite);
            return IntConstants.GetIndex(126068) != 0;
        }
        /// <summary>
        /// 保存商品类别
        /// </summary>
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            // Uses the same pattern as SavePromoStock but with its own template. The result
            // ignores how many rows changed.
            string Sqlite = InstanceHolder012.FormatCommand(StringTable.GetString(268236), EscapeSql(billNumberID), (object)DateTime.Now);
            int XCount = DbHelperSQL.getDataBase(DBName).ExecuteSql(Sqlite);
            return IntConstants.GetIndex(126072) != 0;
        }

        /// <summary>
        /// Uses the same pattern again with another template. The flag is again taken from a
        /// constant, not from XCount.
        /// </summary>
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            string Sqlite = InstanceHolder012.FormatCommand(StringTable.GetString(268974), EscapeSql(billNumberID), (object)DateTime.Now);
            int XCount = DbHelperSQL.getDataBase(DBName).ExecuteSql(Sqlite);
            return IntConstants.GetIndex(126076) != 0;
        }

        /// <summary>
        /// 保存产品规则
        /// </summary>
        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            // The argument order here is time first, then the bill number, which is the reverse of
            // the insert below. The template has to match this order.
            string Dels = InstanceHolder012.FormatCommand(StringTable.GetString(269712), (object)DateTime.Now, EscapeSql(billNumberID));
            // The second statement runs only when the first one affects no more than the threshold
            // number of rows.
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(Dels) <= IntConstants.GetIndex(126080))
            {
                string insert = InstanceHolder012.FormatCommand(StringTable.GetString(270442), EscapeSql(billNumberID), (object)DateTime.Now);
                int XCount = DbHelperSQL.getDataBase(DBName).ExecuteSql(insert);
            }
            return IntConstants.GetIndex(126084) != 0;
        }
        #endregion
        /// <summary>
        /// 清空促销资料
        /// </summary>
        public override bool ClearPromo(string DBName)
        {
            // The object array is left at its default nulls, and string.Format renders null
            // arguments as empty text. The five statements run in sequence, and their counts are
            // not checked.
            string sql = string.Format(StringTable.GetString(270608), new object[IntConstants.GetIndex(126088)]);
            int first = DbHelperSQL.getDataBase(DBName).ExecuteSql(sql);
            sql = string.Format(StringTable.GetString(270944), new object[IntConstants.GetIndex(126092)]);
            int second = DbHelperSQL.getDataBase(DBName).ExecuteSql(sql);
            sql = string.Format(StringTable.GetString(271280), new object[IntConstants.GetIndex(126096)]);
            int third = DbHelperSQL.getDataBase(DBName).ExecuteSql(sql);
            sql = string.Format(StringTable.GetString(271616), new object[IntConstants.GetIndex(126100)]);
            int fourth = DbHelperSQL.getDataBase(DBName).ExecuteSql(sql);
            sql = string.Format(StringTable.GetString(271952), new object[IntConstants.GetIndex(126104)]);
            int fifth = DbHelperSQL.getDataBase(DBName).ExecuteSql(sql);
            return IntConstants.GetIndex(126108) != 0;
        }

        /// <summary>
        /// Each non-empty filter appends a prefix fragment, the trimmed value and a closing
        /// fragment to the where clause. The order is name, type, tel, then imie. A null or empty
        /// filter adds nothing, so with no filters the where text stays empty.
        /// </summary>
        public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {
            string where = "";
            string select = "";
            if (!string.IsNullOrEmpty(name))
            {
                where = string.Concat(where, StringTable.GetString(272308), name.Trim(), StringTable.GetString(166666));
            }
            if (!string.IsNullOrEmpty(type))
            {
                where = string.Concat(where, StringTable.GetString(272353), type.Trim(), StringTable.GetString(166666));
            }
            if (!string.IsNullOrEmpty(tel))
            {
                where = string.Concat(where, StringTable.GetString(272400), tel.Trim(), StringTable.GetString(166666));
            }
            if (!string.IsNullOrEmpty(imie))
            {
                where = string.Concat(where, StringTable.GetString(272445), imie.Trim(), StringTable.GetString(166666));
            }
            select = StringTable.GetString(272482);
            string[] parts = new string[IntConstants.GetIndex(126112)];
            parts[IntConstants.GetIndex(126116)] = StringTable.GetString(272493);
            parts[IntConstants.GetIndex(126120)] = select;
            parts[IntConstants.GetIndex(126124)] = StringTable.GetString(192957);
            parts[IntConstants.GetIndex(126128)] = where;
            parts[IntConstants.GetIndex(126132)] = StringTable.GetString(272861);
            // The query text is put together from five fragments, with the assembled where clause
            // in the fourth position.
            string sql = string.Concat(parts);
            // Only the table at the constant index of the returned DataSet is handed back.
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(126136)];
        }

        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // Builds the update from five fragments, escaping both the new up-id and the Guid.
            string[] parts = new string[IntConstants.GetIndex(126140)];
            parts[IntConstants.GetIndex(126144)] = StringTable.GetString(272890);
            parts[IntConstants.GetIndex(126148)] = EscapeSql(upid);
            parts[IntConstants.GetIndex(126152)] = StringTable.GetString(195397);
            parts[IntConstants.GetIndex(126156)] = EscapeSql(Guid);
            parts[IntConstants.GetIndex(126160)] = StringTable.GetString(4546);
            string sql = string.Concat(parts);
            // The returned flag is chosen by whether the affected-row count falls below the
            // threshold constant.
            if (DbHelperSQL.getDataBase(DbName).ExecuteSql(sql) < IntConstants.GetIndex(126164))
            {
                return IntConstants.GetIndex(126168) != 0;
            }
            return IntConstants.GetIndex(126172) != 0;
        }

        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            // The value is escaped once and used in both concatenated fragments. Both parts go to
            // the database in one ExecuteSql call.
            string safeImie = EscapeSql(imie);
            string sql = string.Concat(StringTable.GetString(273056), safeImie, StringTable.GetString(1163768));
            sql = string.Concat(sql, StringTable.GetString(273151), safeImie, StringTable.GetString(75));
            // As in UpdateUserUpID, the flag depends only on whether the affected rows fall below
            // the threshold.
            if (DbHelperSQL.getDataBase(DbName).ExecuteSql(sql) < IntConstants.GetIndex(126176))
            {
                return IntConstants.GetIndex(126180) != 0;
            }
            return IntConstants.GetIndex(126184) != 0;
        }
    }
}
