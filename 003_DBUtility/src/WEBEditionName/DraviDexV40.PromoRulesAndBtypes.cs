/*
 * Builds SQL text from resource-string templates, filled by string.Format or concatenation, and
 * runs it on the database named by DBName through a new DbHelperSQL for each call. The insert
 * methods write one promotion bill's warehouse or member rows, choosing a template by whether an
 * id was given. GetPromoBtype first calls CreatePromoBtype, then, when customer ids are passed,
 * copies matching rows through GetNoClient before it reads one page and a total count. The other
 * methods filter rule bills by date and type, delete one bill's rows in a single batch, and list
 * bill numbers from highest to lowest.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName {
    public partial class DraviDexV40 : BaseWEBEditionName {
        //插入促销仓库表
        public int InsertPromotionStock(string billNumberID, string ktypeid, string DBName) {
            string strSql = string.Empty;
            // An empty id, or one equal to resource 28256, selects the template that takes no
            // warehouse id. That template gets three arguments: bill number, a zero char and the
            // current time. Adding zero hours, minutes and seconds leaves the time unchanged.
            if (string.IsNullOrEmpty(ktypeid) || ktypeid == DataAccessHelpers.ResourceStrings.GetString(28256)) {
                string sql = DataAccessHelpers.ResourceStrings.GetString(238012);
                object[] objParamItem = { billNumberID, (char)0, DateTime.Now.AddHours(0).AddMinutes(0).AddSeconds(0) };
                strSql = string.Format(sql, objParamItem);

                return new DbHelperSQL(DBName).ExecuteSql(strSql);
            } else {

                string sql_CK = DataAccessHelpers.ResourceStrings.GetString(238348);

                // The warehouse id sits at {1}, which moves the zero char and the time to {2} and
                // {3}.
                object[] _parameterValue = { billNumberID, ktypeid, (char)0, DateTime.Now.AddHours(0).AddMinutes(0).AddSeconds(0) };
                strSql = string.Format(sql_CK, _parameterValue);//string格式化


                return new DbHelperSQL(DBName).ExecuteSql(strSql);
            }
        }
        //插入促销会员表
        public int InsertPromotionEtype(string billNumberID, string etypeid, string DBName) {
            string strSql = string.Empty;
            // Same branch rule as InsertPromotionStock, but with the member templates. The etype
            // id goes in at {1} only in the else branch.
            if (string.IsNullOrEmpty(etypeid) || etypeid == DataAccessHelpers.ResourceStrings.GetString(28256)) {
                string sql = DataAccessHelpers.ResourceStrings.GetString(238630);
                object[] objParamItem = { billNumberID, (char)0, DateTime.Now.AddHours(0).AddMinutes(0).AddSeconds(0) };
                strSql = string.Format(sql, objParamItem);

                return new DbHelperSQL(DBName).ExecuteSql(strSql);
            } else {

                string sql_CK = DataAccessHelpers.ResourceStrings.GetString(238972);

                object[] _parameterValue = { billNumberID, etypeid, (char)0, DateTime.Now.AddHours(0).AddMinutes(0).AddSeconds(0) };
                strSql = string.Format(sql_CK, _parameterValue);//string格式化


                return new DbHelperSQL(DBName).ExecuteSql(strSql);
            }
        }
        //添加部分赠送类型表
        public bool CreatePromoBtype(string DBName) {
            StringBuilder strSql = new StringBuilder();
            string sql_Bis = DataAccessHelpers.ResourceStrings.GetString(239254);

            // A scalar equal to the marker string ends the call with true, so the six-part
            // statement below runs only when the check fails.
            if (new DbHelperSQL(DBName).GetSingle(sql_Bis).ToString() == DataAccessHelpers.ResourceStrings.GetString(12982)) {
                return true;
            }
            strSql = new StringBuilder();

            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(239365));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(239420));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(239507));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(239602));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(239691));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(239778));

            // Returns true once this runs without throwing. The affected-row result is not
            // checked.
            new DbHelperSQL(DBName).ExecuteNonQuery(strSql.ToString());

            return true;
        }

        #region 打印明细报表
        //促销规则单据查询
        public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName) {
            // Each non-empty argument adds one " and ..." clause, with its value passed through
            // SqlText. The clauses build up in the order shown and fill {0} of both the page and
            // count templates.
            string Where_Sql = string.Empty;

            //领取日期
            if (!string.IsNullOrEmpty(strDateLD))//非空则生效
            {
                Where_Sql += string.Format(" and PromotionRuleView.LEDate >= '{0}' ", SqlText(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD)) {
                Where_Sql += string.Format(" and PromotionRuleView.LEDate <= '{0}' ", SqlText(endDateLD));
            }
            //促销日期
            if (!string.IsNullOrEmpty(strDateCX)) {
                Where_Sql += string.Format(" and PromotionRuleView.StartDateTime >= '{0}' ", SqlText(strDateCX));
            }
            if (!string.IsNullOrEmpty(endDateCX)) {
                Where_Sql += string.Format(" and PromotionRuleView.EndDateTime <= '{0}' ", SqlText(endDateCX));
            }
            //促销类型
            if (!string.IsNullOrEmpty(ptypeId)) {
                Where_Sql += string.Format(" and PromotionType.TypeID ='{0}'", SqlText(ptypeId));
            }
            // page is used as a row offset, not a page index. With page 20 and pageSize 10, rows
            // 21 to 30 are requested.
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(240184), Where_Sql, page + 1, page + pageSize);

            string sqlCount = string.Format(DataAccessHelpers.ResourceStrings.GetString(244116), Where_Sql);

            // The count uses the same filter without the row window, so it reports every matching
            // row and not only the page.
            counts = Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(sqlCount));

            return new DbHelperSQL(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 删除单据实体
        /// </summary>
        /// <param name="Id">单据编号</param>
        public override bool DelPrmnotionData(string Id, string DBName) {
            // Every statement in the batch ends with this terminator.
            string statementEnd = DataAccessHelpers.ResourceStrings.GetString(22679);
            // Id is escaped once here and reused in all six statements.
            Id = SqlText(Id);

            string[] strIndex = new string[5];
            strIndex[0] = DataAccessHelpers.ResourceStrings.GetString(247802);
            // The first statement embeds the current time, formatted with the resource format
            // string.
            strIndex[1] = DateTime.Now.ToString(DataAccessHelpers.ResourceStrings.GetString(21734));
            strIndex[2] = DataAccessHelpers.ResourceStrings.GetString(247915);
            strIndex[3] = Id;
            strIndex[4] = statementEnd;

            string strSqlAdd = string.Concat(strIndex);

            // Five more statements, each built as template, Id and terminator, go into the same
            // batch, so one ExecuteSql call covers all six.
            strSqlAdd += DataAccessHelpers.ResourceStrings.GetString(247962) + Id + statementEnd;
            strSqlAdd += DataAccessHelpers.ResourceStrings.GetString(248079) + Id + statementEnd;
            strSqlAdd += DataAccessHelpers.ResourceStrings.GetString(248186) + Id + statementEnd;
            strSqlAdd += DataAccessHelpers.ResourceStrings.GetString(248293) + Id + statementEnd;
            strSqlAdd += DataAccessHelpers.ResourceStrings.GetString(248402) + Id + statementEnd;

            // True when ExecuteSql returns a positive count for the whole batch.
            return new DbHelperSQL(DBName).ExecuteSql(strSqlAdd) > 0 ? true : false;

        }
        /// <summary>
        /// 得到最大的跟踪单号
        /// </summary>
        /// <param name="type">销售单类型</param>
        public override DataTable GetMaxBIllcode(string type, string DBName) {
            // Keeps only non-empty bill numbers of the given type that start with "PM" and whose
            // text after the first nine characters is numeric. Casting that tail to int sorts
            // numerically, so a tail of 10 comes before 9, and row 0 holds the highest number.
            string sql =
                string.Format(
                    "select BillNumberID from [QP_SaleRuleMainTable] where  isnull(BillNumberID,'')<>'' and BillType='{0}' and left(BillNumberID,2)='PM' and isnumeric(stuff(BillNumberID,1,9,''))=1  order by cast(stuff(BillNumberID,1,9,'')as int) desc",
                    SqlText(type));
            return new DbHelperSQL(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// Turns a comma-separated list of customer codes into one lookup query, then writes one
        /// statement per matching row, tagged with billNid. Any exception, including a list item
        /// with no '.', ends in false.
        /// </summary>
        public bool GetNoClient(string btypeid, string billNid, string DBName) {
            try {
                string Ids = btypeid;

                string[] arrId = Ids.Split(new[] { ',' });
                string strWhere = DataAccessHelpers.ResourceStrings.GetString(248738);

                int index = 0;
                while (index < arrId.Length) {
                    // Keeps the text before the last '.', so "A.B.C" gives "A.B".
                    string Code = arrId[index].Substring(0, arrId[index].LastIndexOf('.'));

                    // The placeholder code adds a clause built from an integer constant. Otherwise
                    // the first item and every later item use different templates.
                    if (Code == DataAccessHelpers.ResourceStrings.GetString(28256)) {
                        strWhere += string.Format(DataAccessHelpers.ResourceStrings.GetString(61341), DataAccessHelpers.IntConstants.GetIndex(125492));
                    } else if (index == 0) {
                        strWhere += string.Format(DataAccessHelpers.ResourceStrings.GetString(61372), SqlText(Code));
                    } else {
                        strWhere += string.Format(DataAccessHelpers.ResourceStrings.GetString(61451), SqlText(Code));
                    }
                    index++;
                }
                DataTable dt = new DbHelperSQL(DBName).Query(strWhere).Tables[0];

                string strBin = string.Empty;

                int j = 0;

                while (j < dt.Rows.Count) {
                    // Each looked-up row fills one template with the escaped bill number and three
                    // of its column values.
                    strBin += string.Format(DataAccessHelpers.ResourceStrings.GetString(248821), SqlText(billNid), dt.Rows[j][DataAccessHelpers.ResourceStrings.GetString(29112)], dt.Rows[j][DataAccessHelpers.ResourceStrings.GetString(29095)], dt.Rows[j][DataAccessHelpers.ResourceStrings.GetString(248932)]);

                    j += 1;
                }
                // True only when ExecuteSql returns a positive count for the built batch.
                return new DbHelperSQL(DBName).ExecuteSql(strBin) > 0 ? true : false;
            } catch {
                return false;
            }
        }
        //赠送客户类型查询
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName) {
            // Runs on every call, so the setup check happens before any insert or read.
            CreatePromoBtype(DBName);

            if (!string.IsNullOrEmpty(btypeid)) {
                // On failure this returns null rather than an empty table, so callers must handle
                // null.
                if (!GetNoClient(btypeid, billNid, DBName)) {
                    return null;
                }
            }
            // Same row-offset window as GetPromoRule: rows page+1 through page+pagesize for this
            // bill.
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(248945), page + 1, page + pagesize, billNid);

            string sqlCount = string.Format(DataAccessHelpers.ResourceStrings.GetString(250307), billNid);

            count = Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(sqlCount));

            return new DbHelperSQL(DBName).Query(sql).Tables[0];
        }
        //删除赠送客户类型
        public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName) {
            // Both ids are escaped. The result is true when ExecuteSql returns a positive count.
            string strSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(251057), SqlText(btypeid), SqlText(billnumberId));

            return new DbHelperSQL(DBName).ExecuteSql(strSql) > 0 ? true : false;
        }
        #endregion

    }
}
