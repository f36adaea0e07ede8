/*
 * Reads and writes price-alarm settings and administrator records. Each method builds command text
 * by joining StringTable fragments with caller values, most of them passed through EscapeSqlValue,
 * and runs it on the database that DBName selects through DbHelperSQL.getDataBase. Reads go
 * through Query and return one table from the resulting DataSet; writes go through ExecuteSql and
 * return or test its integer result. The longest path is GetCusPtypeAlarmSet, which resolves a
 * per-merchant value, stamps it onto the matching alarm rows in one batched command and then
 * re-reads the list. The class keeps no state of its own between calls.
 */
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 获取客户报警价设置
        /// </summary>
        /// <param name="btypeid">商户内码</param>
        /// <param name="ptypeid">商品内码（为空时是商品预警设置列表）</param>
        /// <returns></returns>
        public override System.Data.DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            // btypeid is escaped once here and reused in every later query of this method, so the
            // later concatenations do not escape it again.
            btypeid = EscapeSqlValue(btypeid);
            string strWhere = string.Concat(StringTable.GetString(225849), btypeid, StringTable.GetString(64635));
            // Looks up the merchant's stored value; the row count of this table decides which
            // branch below supplies tempSAPID.
            System.Data.DataTable dt = DbHelperSQL.getDataBase(DBName).Query(strWhere).Tables[IntConstants.GetIndex(93088)];

            string tempSAPID = string.Empty;
            // When rows exist, tempSAPID comes from a named column of the first matched row;
            // otherwise it comes from SharedSlot100.GetTypeName(this) and is written out with
            // btypeid before the method goes on.
            if (dt.Rows.Count > IntConstants.GetIndex(93092))
            { tempSAPID = dt.Rows[IntConstants.GetIndex(93096)][StringTable.GetString(225968)].ToString(); }
            else
            {
                tempSAPID = SharedSlot100.GetTypeName(this);
                string[] paras = new string[IntConstants.GetIndex(93100)];
                paras[IntConstants.GetIndex(93104)] = StringTable.GetString(225993);
                paras[IntConstants.GetIndex(93108)] = tempSAPID;
                paras[IntConstants.GetIndex(93112)] = StringTable.GetString(13738);
                paras[IntConstants.GetIndex(93116)] = btypeid;
                paras[IntConstants.GetIndex(93120)] = StringTable.GetString(226171);
                // The fragments are joined in array-slot order, so reordering the paras
                // assignments changes the command text.
                strWhere = string.Concat(paras);
                DbHelperSQL.getDataBase(DBName).ExecuteSql(strWhere);
            }
            string strWhereBType = "";
            // The merchant filter is only added when btypeid is non-empty; with an empty id the
            // list queries below run with an empty filter string.
            if (!string.IsNullOrEmpty(btypeid)) { strWhereBType = string.Concat(StringTable.GetString(226194), btypeid, StringTable.GetString(4546)); }

            //预警内容
            string strValue = string.Empty;
            string strValue2 = string.Empty;
            // An empty ptypeid skips the tagging steps entirely and returns the list query at
            // once, so no rows are updated on that path.
            if (string.IsNullOrEmpty(ptypeid))
            {
                strValue2 = SharedSlot088.FormatParam(StringTable.GetString(1007543), strWhereBType);
                return DbHelperSQL.getDataBase(DBName).Query(strValue2).Tables[IntConstants.GetIndex(93124)];
            }

            string strWhereString = ptypeid;
            char[] strChar = new char[IntConstants.GetIndex(93128)];
            strChar[IntConstants.GetIndex(93132)] = (char)IntConstants.GetIndex(93136);
            // ptypeid is a delimited list; each element is split off here and then cut down to its
            // leading part before the separator character used below.
            string[] data = strWhereString.Split(strChar);
            for (int i = IntConstants.GetIndex(93140); i < (int)data.Length; i += IntConstants.GetIndex(93156))
            {
                // Keeps the text before the first occurrence of the separator character; if an
                // element lacks that character, IndexOf returns -1 and Substring throws
                // ArgumentOutOfRangeException.
                string tempPtype = data[i].Substring(IntConstants.GetIndex(93144), data[i].IndexOf((char)IntConstants.GetIndex(93148)));
                // One reserved element value is not used as a product id; it adds a fixed
                // formatted fragment instead, so it never goes through EscapeSqlValue.
                if (tempPtype == StringTable.GetString(28256))
                {
                    strValue = StringConcatenator3.Concat(strValue, string.Format(StringTable.GetString(227301), (object)IntConstants.GetIndex(93152)));
                }
                else
                {
                    // The element at index zero uses a different template from the later ones, so
                    // the first condition and the following ones can be joined differently; for
                    // input with ids A and B, A takes the first template and B the second,
                    // concatenated in that order.
                    if (i == 0) strValue = StringConcatenator3.Concat(strValue, SharedSlot088.FormatParam(StringTable.GetString(1008603), EscapeSqlValue(tempPtype)));
                    else strValue = StringConcatenator3.Concat(strValue, SharedSlot088.FormatParam(StringTable.GetString(1008690), EscapeSqlValue(tempPtype)));
                }
            }
            // The accumulated conditions and btypeid are combined into one query that selects the
            // rows to be stamped with tempSAPID.
            strValue2 = InstanceHolder012.FormatCommand(StringTable.GetString(1008785), strValue, btypeid);
            System.Data.DataTable dt3 = DbHelperSQL.getDataBase(DBName).Query(strValue2).Tables[IntConstants.GetIndex(93160)];

            if (dt3.Rows.Count > IntConstants.GetIndex(93164))
            {
                string strWhereUpdate = string.Empty;
                // Each pass prepends the text built so far, so all rows end up as one command
                // string that is executed once after the loop instead of once per row.
                for (int i = IntConstants.GetIndex(93168); i < dt3.Rows.Count; i += IntConstants.GetIndex(93200))
                {
                    string[] paras = new string[IntConstants.GetIndex(93172)];
                    paras[IntConstants.GetIndex(93176)] = strWhereUpdate;
                    paras[IntConstants.GetIndex(93180)] = StringTable.GetString(228504);
                    paras[IntConstants.GetIndex(93184)] = tempSAPID;
                    paras[IntConstants.GetIndex(93188)] = StringTable.GetString(13738);
                    // The per-row key is read from a named column of dt3, so that column must be
                    // present in the query's result.
                    paras[IntConstants.GetIndex(93192)] = dt3.Rows[i][StringTable.GetString(228740)].ToString();
                    paras[IntConstants.GetIndex(93196)] = StringTable.GetString(228753);
                    strWhereUpdate = string.Concat(paras);
                }
                DbHelperSQL.getDataBase(DBName).ExecuteSql(strWhereUpdate);
            }

            // The list is re-read after the update, so the returned table reflects the values just
            // written.
            strValue2 = SharedSlot088.FormatParam(StringTable.GetString(1009775), strWhereBType);
            return DbHelperSQL.getDataBase(DBName).Query(strValue2).Tables[IntConstants.GetIndex(93204)];
        }
        /// <summary>
        /// 报表报警价查看
        /// </summary>
        /// <param name="StartTime">日期起</param>
        /// <param name="EndTime">日期止</param>
        /// <param name="cusid">供应商内码（商户）</param>
        /// <param name="empid">经办人</param>
        /// <returns></returns>
        public override System.Data.DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
        {
            // Ignores all arguments and returns a new DataTable with no columns or rows.
            return new System.Data.DataTable();
        }
        /// <summary>
        /// 更新报警价
        /// </summary>
        /// <param name="btypeid">商户内码</param>
        /// <param name="fieldValue">要更新的报警价值1</param>
        /// <param name="fieldValue2">要更新的报警价值2</param>
        /// <param name="type">数据类型</param>
        /// <param name="billnumberid">内码</param>
        /// <returns></returns>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2,string type,string billnumberid, string DBName)
        {
            btypeid = EscapeSqlValue(btypeid);
            fieldValue = EscapeSqlValue(fieldValue);
            fieldValue2 = EscapeSqlValue(fieldValue2);
            billnumberid = EscapeSqlValue(billnumberid);
            string strWhere = "";
            // type picks one of three command shapes: the first writes both fieldValue and
            // fieldValue2, the other two write only fieldValue. All three target the row
            // identified by btypeid and billnumberid.
            if (type == StringTable.GetString(12982))
            {
                string[] paras = new string[IntConstants.GetIndex(93208)];
                paras[IntConstants.GetIndex(93212)] = StringTable.GetString(229937);
                paras[IntConstants.GetIndex(93216)] = fieldValue;
                paras[IntConstants.GetIndex(93220)] = StringTable.GetString(230048);
                paras[IntConstants.GetIndex(93224)] = fieldValue2;
                paras[IntConstants.GetIndex(93228)] = StringTable.GetString(230073);
                paras[IntConstants.GetIndex(93232)] = btypeid;
                paras[IntConstants.GetIndex(93236)] = StringTable.GetString(230108);
                paras[IntConstants.GetIndex(93240)] = billnumberid;
                paras[IntConstants.GetIndex(93244)] = StringTable.GetString(75);
                strWhere = string.Concat(paras);
            }
            else if (type == StringTable.GetString(14008))
            {
                string[] paras = new string[IntConstants.GetIndex(93248)];
                paras[IntConstants.GetIndex(93252)] = StringTable.GetString(230149);
                paras[IntConstants.GetIndex(93256)] = fieldValue;
                paras[IntConstants.GetIndex(93260)] = StringTable.GetString(230073);
                paras[IntConstants.GetIndex(93264)] = btypeid;
                paras[IntConstants.GetIndex(93268)] = StringTable.GetString(230108);
                paras[IntConstants.GetIndex(93272)] = billnumberid;
                paras[IntConstants.GetIndex(93276)] = StringTable.GetString(75);
                strWhere = string.Concat(paras);
            }
            else if (type == StringTable.GetString(14197))
            {
                string[] paras = new string[IntConstants.GetIndex(93280)];
                paras[IntConstants.GetIndex(93284)] = StringTable.GetString(230254);
                paras[IntConstants.GetIndex(93288)] = fieldValue;
                paras[IntConstants.GetIndex(93292)] = StringTable.GetString(230073);
                paras[IntConstants.GetIndex(93296)] = btypeid;
                paras[IntConstants.GetIndex(93300)] = StringTable.GetString(230108);
                paras[IntConstants.GetIndex(93304)] = billnumberid;
                paras[IntConstants.GetIndex(93308)] = StringTable.GetString(75);
                strWhere = string.Concat(paras);
            }

            // Returns ExecuteSql's result as is, so the caller sees the integer the database
            // helper reports.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strWhere);
        }
        /// <summary>
        /// 删除价格异常
        /// </summary>
        /// <param name="btypeid">商户内码</param>
        /// <param name="billnumberid">内码</param>
        /// <returns></returns>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            string[] paras = new string[IntConstants.GetIndex(93312)];
            paras[IntConstants.GetIndex(93316)] = StringTable.GetString(230359);
            paras[IntConstants.GetIndex(93320)] = EscapeSqlValue(billnumberid);
            paras[IntConstants.GetIndex(93324)] = StringTable.GetString(230497);
            paras[IntConstants.GetIndex(93328)] = EscapeSqlValue(btypeid);
            paras[IntConstants.GetIndex(93332)] = StringTable.GetString(75);
            // The row is addressed by billnumberid and btypeid together; both are escaped when
            // placed into the array.
            string strWhere = string.Concat(paras);
            // The boolean is chosen by comparing the affected-row count with a constant, and each
            // branch returns a constant tested against zero; which counts map to true depends on
            // those constants.
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(strWhere) <= IntConstants.GetIndex(93336))
            { return IntConstants.GetIndex(93340) != 0; }
            return IntConstants.GetIndex(93344) != 0;
        }
        /// <summary>
        /// 检查价格预警设置
        /// </summary>
        /// <param name="btypeid">商家内码</param>
        /// <returns></returns>
        public override System.Data.DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // The escaped btypeid is substituted into a formatted template, not concatenated as
            // the other methods do.
            string strWhere = SharedSlot088.FormatParam(StringTable.GetString(1010833), EscapeSqlValue(btypeid));
            return DbHelperSQL.getDataBase(DBName).Query(strWhere).Tables[IntConstants.GetIndex(93348)];
        }

        /// <summary>
        /// 获取所有管理员数据
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetPersonList(string DBName)
        {
            // Uses a fixed command with no parameters; DBName alone selects where it runs.
            string strWhere = StringTable.GetString(231364);
            return DbHelperSQL.getDataBase(DBName).Query(strWhere).Tables[IntConstants.GetIndex(93352)];
        }

        /// <summary>
        /// 检查是否有管理员
        /// </summary>
        /// <param name="LoginID">管理员登陆名</param>
        /// <returns></returns>
        public override int IsHavePerson(string LoginID, string DBName)
        {
            string strWhere = string.Concat(StringTable.GetString(231668), EscapeSqlValue(LoginID), StringTable.GetString(75));
            // Returns the number of matching rows rather than a boolean, so callers test the count
            // themselves; duplicates of LoginID show up as a count above one.
            return DbHelperSQL.getDataBase(DBName).Query(strWhere).Tables[IntConstants.GetIndex(93356)].Rows.Count;
        }

        /// <summary>
        /// 添加管理员，将管理员逐条添加
        /// </summary>
        /// <param name="LoginID">管理员登陆账号数组</param>
        /// <param name="LoginName">管理员名单数组</param>
        /// <returns></returns>
        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // LoginName is read at the same index as LoginID, so it must have at least as many
            // elements or indexing throws IndexOutOfRangeException.
            for (int i = IntConstants.GetIndex(93360); i < (int)LoginID.Length; i += IntConstants.GetIndex(93396))
            {
                // Each login contributes two pieces in order: first a statement built from the
                // login id alone, then one built from the id, name and timestamp.
                strSql.Append(string.Concat(StringTable.GetString(231804), EscapeSqlValue(LoginID[i]), StringTable.GetString(75)));
                string[] values = new string[IntConstants.GetIndex(93364)];
                values[IntConstants.GetIndex(93368)] = StringTable.GetString(231921);
                values[IntConstants.GetIndex(93372)] = EscapeSqlValue(LoginID[i]);
                values[IntConstants.GetIndex(93376)] = StringTable.GetString(13738);
                values[IntConstants.GetIndex(93380)] = EscapeSqlValue(LoginName[i]);
                values[IntConstants.GetIndex(93384)] = StringTable.GetString(13738);
                int dateIndex = IntConstants.GetIndex(93388);
                // DateTime.Now is read once per login, so logins in the same batch can carry
                // slightly different times; it is passed by ref to ScopedHolder101.FormatDate
                // together with a format string from StringTable.
                System.DateTime dt = System.DateTime.Now;
                values[dateIndex] = ScopedHolder101.FormatDate(ref dt, StringTable.GetString(21734));
                values[IntConstants.GetIndex(93392)] = StringTable.GetString(15975);
                strSql.Append(string.Concat(values));
            }
            // All logins go out in one ExecuteSql call, and its single integer result is returned.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(strSql));
        }
        /// <summary>
        /// 删除管理员
        /// </summary>
        /// <param name="LoginID">管理员账号</param>
        /// <returns></returns>
        public override int DelPersonData(string LoginID, string DBName)
        {
            // Removes by login id only; the escaped id sits between two fixed fragments.
            string strWhere = string.Concat(StringTable.GetString(232087), EscapeSqlValue(LoginID), StringTable.GetString(3626));
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strWhere);
        }
    }
}
