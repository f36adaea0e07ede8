/*
 * Runs paged reads, reorder updates and a conditional insert against the database chosen by
 * DBName, assembling each SQL statement from fragments looked up in Support.StringTable and joined
 * with the caller's values. Getlodecus first counts matching rows, then fetches one page using the
 * same filter. UpOrDownCustomersByLode builds one of two statements, picked by the operation
 * string, and executes it. GetOneAreaSelectByLode reads existing rows to derive a sequence value,
 * then inserts a new row only when the filtered query finds none. The methods share no state
 * between calls; each one resolves its database handle again through DbHelperSQL.getDataBase.
 */
namespace DBUtility.WEBEditionName
{

    public partial class LanriRix : BaseWEBEditionName
    {

        #region 获取企业位置标记

        /// <summary>
        /// 获取企业位置标记
        /// </summary>
        public override System.Data.DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // Builds the count query by formatting the caller's filter into a stored template, so
            // the total and the page below filter on the same condition.
            string _strWhere = Support.SharedSlot088.FormatParam(Support.StringTable.GetString(943682), strWhere);
            // The ref parameter count receives the total row count before the page is fetched, so
            // a caller can work out how many pages there are; the scalar is cast straight to int.
            count = (int)DbHelperSQL.getDataBase(DBName).GetSingle(_strWhere);
            System.Text.StringBuilder strsql = new System.Text.StringBuilder();
            // The page query is joined from fixed fragments around pagesize, the filter (used
            // twice) and page, in that order; page and pagesize are inserted as given, with no
            // range check here.
            object[] parts = new object[Support.IntConstants.GetIndex(88464)];
            parts[Support.IntConstants.GetIndex(88468)] = Support.StringTable.GetString(696991);
            parts[Support.IntConstants.GetIndex(88472)] = pagesize;
            parts[Support.IntConstants.GetIndex(88476)] = Support.StringTable.GetString(944240);
            parts[Support.IntConstants.GetIndex(88480)] = strWhere;
            parts[Support.IntConstants.GetIndex(88484)] = Support.StringTable.GetString(700654);
            parts[Support.IntConstants.GetIndex(88488)] = page;
            parts[Support.IntConstants.GetIndex(88492)] = Support.StringTable.GetString(945212);
            parts[Support.IntConstants.GetIndex(88496)] = strWhere;
            parts[Support.IntConstants.GetIndex(88500)] = Support.StringTable.GetString(701177);
            // The joined text goes through string.Format with an array whose elements are all
            // null, so any placeholder in the joined text resolves to an empty string.
            strsql.Append(string.Format(string.Concat(parts), new object[Support.IntConstants.GetIndex(88504)]));

            // Only the first table of the result set is returned; the total has already been
            // written to count.
            return DbHelperSQL.getDataBase(DBName).Query(Support.SingletonHolder116.ToText(strsql)).Tables[Support.IntConstants.GetIndex(88508)];
        }

        #endregion

        #region 升降序本地存储的版本企业

        /// <summary>
        /// 升降序本地存储的版本企业
        /// </summary>
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
            System.Text.StringBuilder strsql = new System.Text.StringBuilder();
            // The operation string is compared with one stored value; any other value, including
            // null, takes the else branch.
            if (operation == Support.StringTable.GetString(114915))
            {
                string[] parts = new string[Support.IntConstants.GetIndex(88512)];
                parts[Support.IntConstants.GetIndex(88516)] = Support.StringTable.GetString(114920);
                // Every caller value in both branches goes through EscapeSqlText before being
                // joined. The values are used in the order sort, lodeid, lodeid, num, sort, sort,
                // num, lodeid.
                parts[Support.IntConstants.GetIndex(88520)] = EscapeSqlText(sort);
                parts[Support.IntConstants.GetIndex(88524)] = Support.StringTable.GetString(115110);
                parts[Support.IntConstants.GetIndex(88528)] = EscapeSqlText(lodeid);
                parts[Support.IntConstants.GetIndex(88532)] = Support.StringTable.GetString(115137);
                parts[Support.IntConstants.GetIndex(88536)] = EscapeSqlText(lodeid);
                parts[Support.IntConstants.GetIndex(88540)] = Support.StringTable.GetString(115172);
                parts[Support.IntConstants.GetIndex(88544)] = EscapeSqlText(num);
                parts[Support.IntConstants.GetIndex(88548)] = Support.StringTable.GetString(115193);
                parts[Support.IntConstants.GetIndex(88552)] = EscapeSqlText(sort);
                parts[Support.IntConstants.GetIndex(88556)] = Support.StringTable.GetString(115276);
                parts[Support.IntConstants.GetIndex(88560)] = EscapeSqlText(sort);
                parts[Support.IntConstants.GetIndex(88564)] = Support.StringTable.GetString(115422);
                parts[Support.IntConstants.GetIndex(88568)] = EscapeSqlText(num);
                parts[Support.IntConstants.GetIndex(88572)] = Support.StringTable.GetString(115449);
                parts[Support.IntConstants.GetIndex(88576)] = EscapeSqlText(lodeid);
                parts[Support.IntConstants.GetIndex(88580)] = Support.StringTable.GetString(75);
                strsql.Append(string.Concat(parts));
            }
            else
            {
                // This branch uses the same argument order as the first, but a few of the fixed
                // fragments between the arguments are different.
                string[] parts = new string[Support.IntConstants.GetIndex(88584)];
                parts[Support.IntConstants.GetIndex(88588)] = Support.StringTable.GetString(115480);
                parts[Support.IntConstants.GetIndex(88592)] = EscapeSqlText(sort);
                parts[Support.IntConstants.GetIndex(88596)] = Support.StringTable.GetString(115110);
                parts[Support.IntConstants.GetIndex(88600)] = EscapeSqlText(lodeid);
                parts[Support.IntConstants.GetIndex(88604)] = Support.StringTable.GetString(115137);
                parts[Support.IntConstants.GetIndex(88608)] = EscapeSqlText(lodeid);
                parts[Support.IntConstants.GetIndex(88612)] = Support.StringTable.GetString(115670);
                parts[Support.IntConstants.GetIndex(88616)] = EscapeSqlText(num);
                parts[Support.IntConstants.GetIndex(88620)] = Support.StringTable.GetString(115193);
                parts[Support.IntConstants.GetIndex(88624)] = EscapeSqlText(sort);
                parts[Support.IntConstants.GetIndex(88628)] = Support.StringTable.GetString(115695);
                parts[Support.IntConstants.GetIndex(88632)] = EscapeSqlText(sort);
                parts[Support.IntConstants.GetIndex(88636)] = Support.StringTable.GetString(115422);
                parts[Support.IntConstants.GetIndex(88640)] = EscapeSqlText(num);
                parts[Support.IntConstants.GetIndex(88644)] = Support.StringTable.GetString(115449);
                parts[Support.IntConstants.GetIndex(88648)] = EscapeSqlText(lodeid);
                parts[Support.IntConstants.GetIndex(88652)] = Support.StringTable.GetString(75);
                strsql.Append(string.Concat(parts));
            }
            // Returns whatever ExecuteSql yields for the single combined statement, so both
            // reorder steps run as one batch.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(Support.SingletonHolder116.ToText(strsql));
        }

        #endregion

        #region 获取该企业所在位置的最大显示顺序号

        /// <summary>
        /// 获取该企业所在位置的最大显示顺序号
        /// </summary>
        public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            // _type starts at a constant and is replaced by the row count of the first query when
            // that count exceeds the threshold checked below.
            int _type = Support.IntConstants.GetIndex(88656);
            System.Text.StringBuilder strsql = new System.Text.StringBuilder();
            // The first query uses BtypeLode alone. Only the number of rows it returns is used,
            // not their contents.
            strsql.Append(string.Concat(Support.StringTable.GetString(115841), BtypeLode, Support.StringTable.GetString(75)));
            System.Data.DataTable dt = DbHelperSQL.getDataBase(DBName).Query(Support.SingletonHolder116.ToText(strsql)).Tables[Support.IntConstants.GetIndex(88660)];
            // If the first query returns no more rows than the threshold, _type keeps its initial
            // constant.
            if (dt.Rows.Count > Support.IntConstants.GetIndex(88664))
            {
                _type = dt.Rows.Count;
            }

            // The second query checks for an existing row matching both the caller's filter and
            // BtypeLode; its result decides whether anything is inserted.
            System.Text.StringBuilder strsql2 = new System.Text.StringBuilder();
            string[] parts = new string[Support.IntConstants.GetIndex(88668)];
            parts[Support.IntConstants.GetIndex(88672)] = Support.StringTable.GetString(115944);
            parts[Support.IntConstants.GetIndex(88676)] = strWhere;
            parts[Support.IntConstants.GetIndex(88680)] = Support.StringTable.GetString(116047);
            parts[Support.IntConstants.GetIndex(88684)] = BtypeLode;
            parts[Support.IntConstants.GetIndex(88688)] = Support.StringTable.GetString(75);
            strsql2.Append(string.Concat(parts));
            System.Data.DataTable dt2 = DbHelperSQL.getDataBase(DBName).Query(Support.SingletonHolder116.ToText(strsql2)).Tables[Support.IntConstants.GetIndex(88692)];
            // Num is what the method returns. If no insert runs, it stays at this constant, so the
            // caller receives no sequence number from this path.
            int Num = Support.IntConstants.GetIndex(88696);
            // The insert runs only when the existence check returns at most the threshold count of
            // rows, which keeps repeated calls from adding a second row for the same filter and
            // BtypeLode.
            if (dt2.Rows.Count <= Support.IntConstants.GetIndex(88700))
            {
                // The new row's order value is one step past _type. For example, if the first
                // query returned 3 rows and that count exceeded the threshold, _type becomes 3 and
                // is then advanced by the stored step.
                _type += Support.IntConstants.GetIndex(88704);
                System.Text.StringBuilder strsql3 = new System.Text.StringBuilder();
                object[] values = new object[Support.IntConstants.GetIndex(88708)];
                values[Support.IntConstants.GetIndex(88712)] = Support.StringTable.GetString(116076);
                values[Support.IntConstants.GetIndex(88716)] = strWhere;
                values[Support.IntConstants.GetIndex(88720)] = Support.StringTable.GetString(13738);
                values[Support.IntConstants.GetIndex(88724)] = BtypeLode;
                values[Support.IntConstants.GetIndex(88728)] = Support.StringTable.GetString(13738);
                values[Support.IntConstants.GetIndex(88732)] = loginid;
                values[Support.IntConstants.GetIndex(88736)] = Support.StringTable.GetString(13738);
                // The values are strWhere, BtypeLode, loginid, the current local time and _type,
                // with the same separator fragment between each. The time goes into the slot given
                // by timeIndex and is formatted through DateFormatter, which takes it by ref.
                int timeIndex = Support.IntConstants.GetIndex(88740);
                System.DateTime now = System.DateTime.Now;
                values[timeIndex] = Support.DateFormatter.Format(ref now);
                values[Support.IntConstants.GetIndex(88744)] = Support.StringTable.GetString(13738);
                values[Support.IntConstants.GetIndex(88748)] = _type;
                values[Support.IntConstants.GetIndex(88752)] = Support.StringTable.GetString(116246);
                strsql3.Append(string.Concat(values));
                // Num becomes the result of ExecuteSql for the insert. The order value itself is
                // not returned.
                Num = DbHelperSQL.getDataBase(DBName).ExecuteSql(Support.SingletonHolder116.ToText(strsql3));
            }
            // The return value comes either from the insert's ExecuteSql call or from the initial
            // constant, not from either query's rows.
            return Num;
        }
        #endregion
    }
}
