/*
 * Saves and lists gift-promotion plans, edits plan quantities and removes plan entries by filling
 * SQL templates and running them on the connection named by DBName. Text values are escaped with
 * EscapeSqlLiteral before they are formatted in. Column names pass through CheckSqlIdentifier and
 * numbers pass through CheckSqlNumber. The list overload of SavePromoGive first runs the private
 * save, which inserts from a comma list and replays each returned row as a second batch. Add and
 * edit look up promotion data by billnumberId before writing the plan row, and edit deletes the
 * existing plan first.
 */
using System;
using System.Data;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region 进销存

        #region 保存赠品计划


        /// <summary>
        ///  保存赠品计划
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <returns></returns>
        public bool SavePromoGive(string btypeid, string billNid,string DBName)
        {
            try
            {
                // btypeid is a comma list of "id:text" entries, and only the part before each
                // colon is used; an entry with no colon makes Substring throw, and the catch below
                // turns that into false.
                string[] str = btypeid.Split(','.ToString().ToCharArray());
                string strSql = string.Empty;
                for (int i = 0; i < str.Length; i++)
                {
                    // For "A01:x,#:y,5:z" this yields "  , 'A01'  , 0  , 5": "#" becomes 0 at any
                    // position, the first id is quoted as text, and later ids must parse as
                    // numbers.
                    string tmpid = str[i].Substring(0, str[i].IndexOf(':'));
                    if (tmpid == "#")
                    {
                        strSql += string.Format("  , {0}", 0);
                    }
                    else if (i == 0)
                    {
                        strSql += "  , '" + EscapeSqlLiteral(tmpid) + "'";
                    }
                    else
                    {
                        strSql += "  , " + CheckSqlNumber(tmpid);
                    }
                }
                // Every fragment starts with a comma, so strSql is spliced into the template's {0}
                // as a continuation of its value list.
                string Sql = string.Format(NewSql.W_SavePromoGive_v81, strSql, EscapeSqlLiteral(billNid));
                // The rows returned by this insert query drive the follow-up batch below.
                DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.Conn(DBName), Sql);
                if (dt.Rows.Count > 0 && dt != null)
                {
                    string Sql2 = string.Empty;
                    //遍历刚插入的数据 开始
                    foreach (DataRow dr in dt.Rows)
                    {
                        // One statement is appended per returned row and the whole batch runs in a
                        // single call; a blank pmStartDate is sent as "1900-01-01".
                        Sql2 += string.Format(NewSql.W_recursion_promoGive,
                            EscapeSqlLiteral(billNid),
                           string.IsNullOrWhiteSpace(Convert.ToString(dr["pmStartDate"])) ? "1900-01-01" : EscapeSqlLiteral(Convert.ToString(dr["pmStartDate"])),
                           EscapeSqlLiteral(Convert.ToString(dr["pmEndDate"])),
                           EscapeSqlLiteral(Convert.ToString(dr["strdatename"])),
                           EscapeSqlLiteral(Convert.ToString(dr["enddatename"])),
                           EscapeSqlLiteral(Convert.ToString(dr["rsRemark"])),
                           EscapeSqlLiteral(Convert.ToString(dr["txtbfullname"])),
                           EscapeSqlLiteral(Convert.ToString(dr["ptypeid"])),
                           EscapeSqlLiteral(Convert.ToString(dr["qty"])));
                    }
                    //遍历刚插入的数据 结束
                    int i = SqlHelper.ExecuteSql(SqlHelper.Conn(DBName), Sql2);
                }
                // True is returned whether or not the query returned rows; only a thrown exception
                // gives false.
                return true;
            }
            catch
            {
                // Parse failures from CheckSqlNumber, bad entries and database errors all end here
                // as false.
                return false;
            }
        }

        #endregion

        #region 赠品计划的列表

        /// <summary>
        /// The save runs only when btypeid is non-blank; a failed save returns null instead of a
        /// table, and count is then left unchanged.
        /// </summary>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
        {
            //判断是否是8.1 如果不是就更新为8.1
            bool aa = this.getInventory(DBName);
            if (!string.IsNullOrWhiteSpace(btypeid))
            {
                if (!this.SavePromoGive(btypeid, billNid, DBName))
                {
                    return null;
                }
            }


            // pagesize and page are formatted into the page query unchanged, so any paging
            // arithmetic lives in the template.
            string Sql = string.Format(NewSql.REP_GetPromoGive_v81, pagesize, page);

            // The count runs as a separate query before the page query, and it takes no filter
            // arguments.
            count = Convert.ToInt32(SqlHelper.GetSingle(SqlHelper.Conn(DBName), NewSql.REP_GetPromoGiveCounts_v81));
            return SqlHelper.ExecuteDataTable(SqlHelper.Conn(DBName), Sql);
        }

        #endregion

        #region 编辑计划数量

        /// <summary>
        /// 编辑计划数量
        /// </summary>
        /// <param name="qty"></param>
        /// <returns></returns>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            // Both values are escaped as text, so pqty is not checked as a number here.
            string Sql = string.Format(NewSql.SetPtypeQty, EscapeSqlLiteral(pqty), EscapeSqlLiteral(billNumberID));

            // True only when ExecuteSql reports at least one affected row, so an unmatched
            // billNumberID gives false.
            return SqlHelper.ExecuteSql(SqlHelper.Conn(DBName), Sql) > 0;
        }

        #endregion

        #region 删除赠品股本

        /// <summary>
        /// 删除赠品股本
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
        {
            // Returns false when nothing matched typeid and billnumberid.
            string Sql = string.Format(NewSql.delPromoPtype_List, EscapeSqlLiteral(typeid), EscapeSqlLiteral(billnumberid));

            return SqlHelper.ExecuteSql(SqlHelper.Conn(DBName), Sql) > 0;
        }

        #endregion

        #region 查询已经下发的赠品计划
        /// <summary>
        /// 查询已经下发的赠品计划
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="strDateLD"></param>
        /// <param name="endDateLD"></param>
        /// <param name="strDateCX"></param>
        /// <param name="endDateCX"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="counts"></param>
        /// <returns></returns>
        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            string strsql = string.Empty;
            // Each non-blank filter appends its own fragment in a fixed order: type, then both LD
            // dates, then both CX dates; blank arguments add nothing.
            if (string.IsNullOrWhiteSpace(ptypeId) == false)
            {
                strsql += string.Format(NewSql.GetPromoGive_typeSql, EscapeSqlLiteral(ptypeId));
            }
            if (string.IsNullOrWhiteSpace(strDateLD) == false)
            {
                strsql += string.Format(NewSql.GetPromoGive_strdateld, EscapeSqlLiteral(strDateLD));
            }
            if (string.IsNullOrWhiteSpace(endDateLD) == false)
            {
                strsql += string.Format(NewSql.GetPromoGive_enddateld, EscapeSqlLiteral(endDateLD));
            }
            if (string.IsNullOrWhiteSpace(strDateCX) == false)
            {
                strsql += string.Format(NewSql.GetPromoGive_strdatecx, EscapeSqlLiteral(strDateCX));
            }
            if (string.IsNullOrWhiteSpace(endDateCX) == false)
            {
                strsql += string.Format(NewSql.GetPromoGive_enddatecx, EscapeSqlLiteral(endDateCX));
            }
            string Sql = string.Format(NewSql.GetPromoGive_v81, strsql, pageSize, page);

            // The count uses the same filter text as the page query, so counts matches the
            // filtered rows rather than the whole table.
            string sqlCounts = string.Format(NewSql.GetPromoGiveCounts, strsql);
            counts = Convert.ToInt32(SqlHelper.GetSingle(SqlHelper.Conn(DBName), sqlCounts));
            return SqlHelper.ExecuteDataTable(SqlHelper.Conn(DBName), Sql);
        }

        #endregion

        #region 添加赠品计划
        /// <summary>
        /// 编辑计划数量
        /// </summary>
        /// <param name="qty"></param>
        /// <returns></returns>
        public override bool SetQty(string qty, string DBName)
        {
            // Only qty is formatted in; the template alone decides which rows are updated.
            string Sql = string.Format(NewSql.SetQty, EscapeSqlLiteral(qty));

            return SqlHelper.ExecuteSql(SqlHelper.Conn(DBName), Sql) > 0;
        }
        #endregion

        /// <summary>
        /// Builds one update for fieldName and, when fieldValue2 is non-blank, a second update for
        /// fieldName2, and runs both in one batch.
        /// </summary>
        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            // CheckSqlIdentifier throws on a bad column name, and that exception is not caught
            // here.
            string Sql = string.Format(NewSql.SetPromoptype_List, EscapeSqlLiteral(typeid), CheckSqlIdentifier(fieldName), EscapeSqlLiteral(fieldValue));
            if (!string.IsNullOrWhiteSpace(fieldValue2))
            {
                Sql += string.Format(NewSql.SetPromoptype_List, EscapeSqlLiteral(typeid), CheckSqlIdentifier(fieldName2), EscapeSqlLiteral(fieldValue2));
            }
            return SqlHelper.ExecuteSql(SqlHelper.Conn(DBName), Sql) > 0;
        }

        /// <summary>
        /// The four promotion lookups by billnumberId run before the insert and before
        /// getPromoMustOrder is called.
        /// </summary>
        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            bool shop = this.Getpromotion_list(billnumberId, DBName);
            bool promotion_family = this.Getpromotion_family(billnumberId, DBName);
            bool promotion_category = this.Getpromotion_category(billnumberId, DBName);
            bool promotion_typelist = this.Getpromotion_typelist(billnumberId, DBName);
            // typeid.Length counts comma-separated entries: "a,b,c" gives 3, and an empty check
            // still gives 1.
            string[] typeid = check.Split(",".ToString().ToCharArray());
            // The first timestamp uses a fixed "yyyy-MM-dd HH:mm:ss" format, while the second
            // DateTime.Now is formatted by the current culture; DBName is also written as a value.
            string Sql = string.Format(NewSql.W_AddSavePromoGive_v81, EscapeSqlLiteral(billnumberId), EscapeSqlLiteral(billNid), EscapeSqlLiteral(txtbfullname), EscapeSqlLiteral(loginid),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                EscapeSqlLiteral(pmStartDate), EscapeSqlLiteral(pmEndDate), typeid.Length, EscapeSqlLiteral(check), EscapeSqlLiteral(strdatename), EscapeSqlLiteral(enddatename), this.getPromoMustOrder(billnumberId, DBName), EscapeSqlLiteral(rsRemark), DateTime.Now, EscapeSqlLiteral(DBName));
            return SqlHelper.ExecuteSql(SqlHelper.Conn(DBName), Sql) > 0;
        }

        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // The old plan rows for billnumberId are deleted before the update, and the delete's
            // row count is not checked.
            string dSql = string.Format(NewSql.DeleteSavePromoGive, EscapeSqlLiteral(billnumberId));
            int i = SqlHelper.ExecuteSql(SqlHelper.Conn(DBName), dSql);
            bool shop = this.Getpromotion_list(billnumberId, DBName);
            bool promotion_family = this.Getpromotion_family(billnumberId, DBName);
            bool promotion_category = this.Getpromotion_category(billnumberId, DBName);
            bool promotion_typelist = this.Getpromotion_typelist(billnumberId, DBName);
            //计算选中几个赠品
            string[] typeid = check.Split(",".ToString().ToCharArray());
            // Same inputs as the add path, but the template comes from Basesql and matches rows by
            // billnumberId.
            string Sql = string.Format(Basesql.REP_AddEditPromoGive, EscapeSqlLiteral(txtbfullname), EscapeSqlLiteral(check), typeid.Length, EscapeSqlLiteral(pmStartDate), EscapeSqlLiteral(pmEndDate), EscapeSqlLiteral(strdatename), EscapeSqlLiteral(enddatename), EscapeSqlLiteral(rsRemark), this.getPromoMustOrder(billnumberId, DBName), EscapeSqlLiteral(billnumberId));
            return SqlHelper.ExecuteSql(SqlHelper.Conn(DBName), Sql) > 0;
        }

        /// <summary>
        /// 校验列名只包含字母、数字和下划线
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string CheckSqlIdentifier(string name)
        {
            // Null or empty names are rejected, and so is any character outside letters, digits
            // and underscore.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("Invalid column name.", "name");
            }
            foreach (char c in name)
            {
                // char.IsLetterOrDigit accepts any Unicode letter, so non-Latin letters pass as
                // well.
                if (!char.IsLetterOrDigit(c) && c != '_')
                {
                    throw new ArgumentException("Invalid column name.", "name");
                }
            }
            return name;
        }

        /// <summary>
        /// 校验数值字面量
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string CheckSqlNumber(string value)
        {
            decimal d;
            // NumberStyles.Number with InvariantCulture accepts values such as "12.5" or "-3",
            // while "abc" throws FormatException.
            if (!decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
            {
                throw new FormatException("Invalid numeric value.");
            }
            // The original text is returned unchanged rather than the parsed decimal.
            return value;
        }
        #endregion
    }
}
