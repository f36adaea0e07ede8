/*
 * Builds SQL text from format templates held in DataAccessHelpers.ResourceStrings and runs it
 * against the database named by DBName, using a new DbHelperSQL for each statement. The methods
 * copy rows into a bill, create and clear a helper table, turn a delimited list of type ids into a
 * SQL fragment, page results and update single fields. Some calls chain: GetHttpPtype may first
 * call CreateHttpPromoBtype, and SaveAddHttpBill and SaveUpdateHttpBill end by calling
 * SaveHttpPromoBtype. Several methods report success as whether their last statement affected at
 * least one row.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Turns btypeid into a filter fragment, queries the matching rows, then runs one formatted
        /// statement per row that ties billNid to that row. It returns true whatever the row count
        /// or the result of each statement.
        /// </summary>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            string sBtypes = btypeid;
            // Split treats every char in this array as a separator, so any slot not assigned on
            // the next line stays '\0' and also splits the input.
            char[] separators = new char[DataAccessHelpers.IntConstants.GetIndex(54984)];
            separators[DataAccessHelpers.IntConstants.GetIndex(54988)] = (char)DataAccessHelpers.IntConstants.GetIndex(54992);
            string[] BtypeIds = sBtypes.Split(separators);
            string inBtype = string.Empty;
            for (int i = 0; i < BtypeIds.Length; i++)
            {
                // Each token keeps the text from a constant start index, with the position of a
                // delimiter char passed as the length. If the delimiter is absent, IndexOf gives
                // -1 and Substring throws ArgumentOutOfRangeException.
                string btype = BtypeIds[i].Substring(DataAccessHelpers.IntConstants.GetIndex(55000), BtypeIds[i].IndexOf((char)DataAccessHelpers.IntConstants.GetIndex(55004)));
                // A token equal to this resource string adds a fixed fragment, formatted with a
                // constant, in place of its own text.
                if (btype == DataAccessHelpers.ResourceStrings.GetString(28256))
                {
                    inBtype = inBtype + string.Format(DataAccessHelpers.ResourceStrings.GetString(61341), DataAccessHelpers.IntConstants.GetIndex(55008));
                }
                else
                {
                    // Only index 0 uses the first template. If the special token sits at index 0,
                    // the next token still gets the later template, because its i is 1.
                    if (i == 0)
                    {
                        // Single quotes are doubled before the token goes into a SQL literal, so
                        // ab'c becomes ab''c.
                        inBtype = inBtype + string.Format(DataAccessHelpers.ResourceStrings.GetString(251571), btype.Replace("'", "''"));
                    }
                    else
                    {
                        inBtype = inBtype + string.Format(DataAccessHelpers.ResourceStrings.GetString(251648), btype.Replace("'", "''"));
                    }
                }
            }
            // The whole fragment fills one query template, and only the first table of the result
            // is read.
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(329259), inBtype);
            DataTable dtBill = new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(55016)];
            if (dtBill != null)
            {
                // With zero matching rows, nothing is inserted and the method still returns true.
                if (dtBill.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtBill.Rows)
                    {
                        string sqlCommBill = DataAccessHelpers.ResourceStrings.GetString(329328);
                        // The array order fixes the placeholders: {0} billNid, {1} the row's
                        // column, {2} the current time, {3} the value SharedSlot079 holds for this
                        // instance.
                        object[] HttpBillParams = new object[] { billNid, dr[DataAccessHelpers.ResourceStrings.GetString(248932)], DateTime.Now, Support.SharedSlot079.GetValue(this) };
                        string sBill = string.Format(sqlCommBill, HttpBillParams);
                        // The affected count is discarded, so a statement that changes nothing
                        // does not change the result unless it throws.
                        int iSuccess = new DbHelperSQL(DBName).ExecuteSql(sBill);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 创建配送窗口的附加表
        /// </summary>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            StringBuilder sbSQL = new StringBuilder();
            string TableName = DataAccessHelpers.ResourceStrings.GetString(330822);
            // If the single value from this lookup equals the resource string, nothing is created
            // and false is returned.
            if (new DbHelperSQL(DBName).GetSingle(TableName).ToString() == DataAccessHelpers.ResourceStrings.GetString(12982))
            {
                return false;
            }
            sbSQL = new StringBuilder();
            // Nine fragments are appended in this order to form one statement, so their order must
            // match the SQL they make together.
            sbSQL.Append(DataAccessHelpers.ResourceStrings.GetString(330941));
            sbSQL.Append(DataAccessHelpers.ResourceStrings.GetString(239420));
            sbSQL.Append(DataAccessHelpers.ResourceStrings.GetString(239507));
            sbSQL.Append(DataAccessHelpers.ResourceStrings.GetString(331006));
            sbSQL.Append(DataAccessHelpers.ResourceStrings.GetString(331093));
            sbSQL.Append(DataAccessHelpers.ResourceStrings.GetString(254172));
            sbSQL.Append(DataAccessHelpers.ResourceStrings.GetString(331174));
            sbSQL.Append(DataAccessHelpers.ResourceStrings.GetString(254004));
            sbSQL.Append(DataAccessHelpers.ResourceStrings.GetString(254249));
            // The affected count is ignored, so true means only that execution did not throw.
            int iSuccess = new DbHelperSQL(DBName).ExecuteSql(sbSQL.ToString());
            return true;
        }


        /// <summary>
        /// 配送拆分
        /// </summary>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            // Any exception, including a token without its delimiter, is turned into a false
            // return.
            try
            {
                string sPtypes = ptypeId;
                char[] separators = new char[DataAccessHelpers.IntConstants.GetIndex(55056)];
                separators[DataAccessHelpers.IntConstants.GetIndex(55060)] = (char)DataAccessHelpers.IntConstants.GetIndex(55064);
                string[] Ptypes = sPtypes.Split(separators);
                string inPtype = string.Empty;
                for (int i = 0; i < Ptypes.Length; i++)
                {
                    string ptypes = Ptypes[i].Substring(DataAccessHelpers.IntConstants.GetIndex(55072), Ptypes[i].IndexOf((char)DataAccessHelpers.IntConstants.GetIndex(55076)));
                    if (ptypes == DataAccessHelpers.ResourceStrings.GetString(28256))
                    {
                        inPtype = inPtype + string.Format(DataAccessHelpers.ResourceStrings.GetString(61341), DataAccessHelpers.IntConstants.GetIndex(55080));
                    }
                    else
                    {
                        if (i == 0)
                        {
                            inPtype = inPtype + string.Format(DataAccessHelpers.ResourceStrings.GetString(251571), ptypes.Replace("'", "''"));
                        }
                        else
                        {
                            inPtype = inPtype + string.Format(DataAccessHelpers.ResourceStrings.GetString(251648), ptypes.Replace("'", "''"));
                        }
                    }
                }
                // The fragment and billNid fill one template, and the result is embedded as {0} in
                // a second template, so a single statement runs.
                string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(331259), inPtype, billNid);
                string PHSBSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(331513), sql);
                int iSuccess = new DbHelperSQL(DBName).ExecuteSql(PHSBSql);
                // True is returned even when the statement affected no rows.
                return true;
            }
            catch
            {
                return false;
            }
        }

        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            bool isTableExt = this.IsTableExtHttpPromoPtype(DBName);
            // When btypeid is given, CreateHttpPromoBtype must succeed first. Otherwise the method
            // returns null and leaves count unchanged.
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!this.CreateHttpPromoBtype(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            bool isTableExts = this.IsTableExtHttpPromoPtype(DBName);
            // page is treated as a row offset, not a page number. With page=20 and pagesize=10,
            // the upper bound is 30 and the lower bound is 20 plus a constant.
            string getHttpPtypeSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(331691), page + DataAccessHelpers.IntConstants.GetIndex(55096), page + pagesize, billNid);
            string hphCount = string.Format(DataAccessHelpers.ResourceStrings.GetString(332611), billNid);
            // The cast unboxes, so GetSingle must return a boxed int. A long or decimal would
            // throw InvalidCastException.
            count = (int)new DbHelperSQL(DBName).GetSingle(hphCount);
            return new DbHelperSQL(DBName).Query(getHttpPtypeSql).Tables[DataAccessHelpers.IntConstants.GetIndex(55100)];
        }



        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            // qty goes to {0} and price to {1}, and each value is escaped before formatting.
            string sqlstr = string.Format(DataAccessHelpers.ResourceStrings.GetString(333187), EscapeSql(qty), EscapeSql(price), EscapeSql(billNid));
            return new DbHelperSQL(DBName).ExecuteSql(sqlstr) > 0;
        }

        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string DBName)
        {
            // field goes into the SQL unescaped as a column name, so it is accepted only if
            // IsColumnName approves it. Otherwise false is returned without touching the database.
            if (!IsColumnName(field))
            {
                return false;
            }
            string sqlstr = string.Format(DataAccessHelpers.ResourceStrings.GetString(333337), field, EscapeSql(value), EscapeSql(tyepid));
            return new DbHelperSQL(DBName).ExecuteSql(sqlstr) > 0;
        }

        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(333448), billnumberId);
            // Convert.ToInt32 accepts any numeric result type and turns a null result into 0,
            // which gives false.
            return Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(sql)) > 0;
        }

        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // The insert uses seven placeholders, {0} to {6}, and the last is the current time.
            string sql = DataAccessHelpers.ResourceStrings.GetString(334090);
            object[] HubParams = new object[] { billnumberId, httpBillName, btypeid, staDate, endDate, LoginID, DateTime.Now };
            string sbSQL = string.Format(sql, HubParams);
            if (new DbHelperSQL(DBName).ExecuteSql(sbSQL) > 0)
            {
                string bhSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(334464), DateTime.Now, billnumberId);
                // The follow-up statement runs only if the insert changed rows. If it then changes
                // none, the new row stays and false is returned.
                if (new DbHelperSQL(DBName).ExecuteSql(bhSql) > 0)
                {
                    return this.SaveHttpPromoBtype(DBName);
                }
            }
            return false;
        }

        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            string sql = DataAccessHelpers.ResourceStrings.GetString(335342);
            // Unlike the add path, no timestamp is passed, so this template uses placeholders {0}
            // to {5}.
            object[] HubParams = new object[] { billnumberId, httpBillName, btypeid, staDate, endDate, LoginID };
            string sbSQL = string.Format(sql, HubParams);
            if (new DbHelperSQL(DBName).ExecuteSql(sbSQL) > 0)
            {
                string bbhSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(335732), billnumberId);
                // The count from this delete is ignored, so a bill with no such rows still
                // continues.
                int delBbh = new DbHelperSQL(DBName).ExecuteSql(bbhSql);
                // The same template as SaveAddHttpBill runs here, so both paths end in the same
                // state before SaveHttpPromoBtype.
                string sSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(334464), DateTime.Now, billnumberId);
                if (new DbHelperSQL(DBName).ExecuteSql(sSql) > 0)
                {
                    return this.SaveHttpPromoBtype(DBName);
                }
            }
            return false;
        }

        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            bool isTableExtHP = this.IsTableExtHttpPromoPtype(DBName);
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(621357), billNid);
            return new DbHelperSQL(DBName).ExecuteSql(sql) > 0;
        }

        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            // billnid fills {0} and typeid fills {1}, so the argument order is the reverse of the
            // parameter order.
            string sqlstr = string.Format(DataAccessHelpers.ResourceStrings.GetString(336791), EscapeSql(billnid), EscapeSql(typeid));
            return new DbHelperSQL(DBName).ExecuteSql(sqlstr) > 0;
        }

        public override bool ClearHttpPromoPtype(string DBName)
        {
            // The template gets an object array of constant length whose entries are all null, and
            // string.Format renders each null as an empty string.
            string sqlstr = string.Format(DataAccessHelpers.ResourceStrings.GetString(336921), new object[DataAccessHelpers.IntConstants.GetIndex(55208)]);
            if (new DbHelperSQL(DBName).ExecuteSql(sqlstr) > 0)
            {
                return true;
            }
            return false;
        }
    }
}
