/*
 * Stores and reads promotion bills in the database named by DBName by building SQL text and
 * running it through SQLHelper, with a call to SQLHelper.Conn(DBName) for each statement.
 * Comma-separated filters of the form operator:value become WHERE clauses over bill types or
 * products, and IsComparisonOperator limits which operators reach the SQL text. Saving a new or
 * edited bill header writes P_SalesPolicyBill, replaces its P_BillTypeNumber row and then calls
 * CreateHttpPromoPtype. GetHttpPtype pages the bill's products joined with price and promotion
 * tables. Statements run one after another with no transaction opened here, so earlier writes stay
 * applied when a later step returns false.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using Model;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Accepts =, &lt;&gt;, !=, &lt;=, &gt;=, &lt;, &gt;, LIKE and NOT LIKE in any letter case,
        /// with optional surrounding whitespace; null gives false. The operator is pasted into SQL
        /// unescaped, so only strings matching this pattern may pass.
        /// </summary>
        private static bool IsComparisonOperator(string op)
        {
            return op != null && System.Text.RegularExpressions.Regex.IsMatch(op,
                @"^\s*(=|<>|!=|<=|>=|<|>|(NOT\s+)?LIKE)\s*$",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 保存促销品类型表头
        /// </summary>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            #region 拼接表头
            // Each comma-separated entry must look like op:value; an entry with no colon makes
            // IndexOf return -1 and Substring throw, and this method does not catch it.
            string[] where = btypeid.Split(',');
            string strWhere = string.Empty;
            for (int loop = 0; loop < where.Length; loop++)
            {
                string str = where[loop].Substring(0, where[loop].IndexOf(":"));
                // Any entry whose operator is neither the 不等于全部 marker nor an accepted comparison
                // makes the whole call return false before any SQL runs.
                if (str != "不等于全部" && !IsComparisonOperator(str))
                {
                    return false;
                }
                if (str == "不等于全部")
                {
                    // The 不等于全部 marker becomes a <> test and is joined with AND, or starts the
                    // clause with WHERE when it is the first entry.
                    strWhere += string.Format("{0}{1}{2}{3}{2}", loop == 0 ? "WHERE btypeid" : "AND btypeid", "<>", "'", EscapeSqlValue(where[loop].Split(':')[1]));
                }
                else if (loop == 0)
                {
                    // Split(':')[1] keeps only the text between the first and second colon, so
                    // "=:A:B" yields A. Example: "=:A01" gives WHERE btypeid='A01'.
                    strWhere += string.Format("{0}{1}{2}{3}{2}", "WHERE btypeid", str, "'", EscapeSqlValue(where[loop].Split(':')[1]));

                }
                else
                {
                    // Later entries are appended straight after the closing quote with OR, so
                    // "=:A01,=:A02" gives WHERE btypeid='A01'OR btypeid='A02'.
                    strWhere += string.Format("{0}{1}{2}{3}{2}", "OR btypeid", str, "'", EscapeSqlValue(where[loop].Split(':')[1]));
                }
            }
            string cmdSql = string.Format(@"SELECT * FROM P_BillTypeNumber {0}", strWhere);
            #endregion
            #region 查询数据库
            DataTable dt = SQLHelper.GetTable(SQLHelper.Conn(DBName), cmdSql);
            if (dt != null)
            {
                if (Convert.ToInt32(dt.Rows.Count) > 0)
                {
                    // Adds one P_SalesPolicyBill row per matched bill type, valid from today to
                    // today plus 30 days, with creator "100"; the dates follow the current
                    // culture's date format.
                    foreach (DataRow row in dt.Rows)
                    {
                        string SQlSave = string.Empty;
                        SQlSave = string.Format("INSERT INTO P_SalesPolicyBill(BillNumberID,BTypeID," +
                            "UsefulPeriodSta,UsefulPeriodEnd,CreaterBy,CreatedTime) VALUES ('{0}'," +
                            "'{1}','{2}','{3}','{4}','{5}')",
                            EscapeSqlValue(billNid), EscapeSqlValue(row["btypeid"].ToString()), DateTime.Now.ToShortDateString(), DateTime.Now.AddDays(30).ToShortDateString(),
                            "100", DateTime.Now.ToString());
                        int i = SQLHelper.ExecuteNonQuery(SQLHelper.Conn(DBName), SQlSave);
                    }
                }
            }
            // Returns true when the query returns no table or no rows as well; only a rejected
            // operator gives false.
            return true;
            #endregion
        }
        /// <summary>
        ///保存促销品种条件
        /// </summary>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string strSql = "DELETE FROM P_PromoPtype WHERE BillNumberID=''";
            if (SQLHelper.Cmd(SQLHelper.Conn(DBName), strSql))
            {
                return true;
            }
            #region 拼接数据插入数据库
            sb = new StringBuilder();
            // StringBuilder.Append returns the same builder, so all the strBdr variables refer to
            // sb and the pieces end up as one INSERT … SELECT statement.
            StringBuilder strBdr1 = sb.Append("INSERT INTO P_PromoPtype (RemindID," +
                "BillNumberID," +
                "PTypeID," +
                "BTypeID," +
                "RetailPrice,Price2,PromotionPriceAdd," +
                "PromotionPriceReduce,PromotionDegressAdd,PromotionDegressReduce," +
                "ITypeID," +
                "SaleBill_Qty,SaleBill_Amount) ");
            // ProductID fills both RemindID and PTypeID; sale quantity and amount come from
            // XTotalSalesReport grouped by ITypeID as a row count and the sum of Money minus
            // itemdiscountmoney.
            StringBuilder strBdr3 = sb.Append(@"SELECT C.ProductID,P.BillNumberID,C.ProductID,O.btypeid,
                        P.RetailPrice,P.RetailPrice2,PG.PromotionPriceAdd,
                        PG.PromotionPriceReduce,PG.PromotionDegressAdd,PG.PromotionDegressReduce,
                        F.itypeid,
                        A.SaleBill_Qty,A.SaleBill_Amount");
            // Every join is a LEFT JOIN from F_Product, so products with no policy, promotion or
            // sales data are still inserted with null columns.
            StringBuilder strBdr4 = sb.Append(@" FROM F_Product AS C 
                        left JOIN P_Product AS O ON o.productid = C.productid 
                        LEFT JOIN P_SalesPolicyBillStore AS P ON P.PTypeID=C.ProductID
                        LEFT JOIN P_SalesPolicyBillPromoStore AS PG ON PG.PTypeID=C.ProductID
                        LEFT JOIN (SELECT ITypeID,COUNT(ITypeID) AS SaleBill_Qty,
                        SUM(Money-itemdiscountmoney) AS SaleBill_Amount FROM XTotalSalesReport GROUP BY ITypeID) AS A ON A.ITypeID=C.ItypeID");
            StringBuilder strBdr5 = sb.Append(@" LEFT JOIN F_ItemClass AS F ON F.ItypeID =C.ItypeID");
            if (SQLHelper.Cmd(SQLHelper.Conn(DBName), sb.ToString()))
            {
                return true;
            }
            return false;
            #endregion
        }
        /// <summary>
        /// 保存促销品种
        /// </summary>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            try
            {
                #region 拼接数据
                // Same op:value parsing as CopyHttpbill, here applied to a.productid; a malformed
                // entry throws inside the try and ends as false.
                string[] strOne = ptypeId.Split(',');
                string strOther = string.Empty;
                string strsql;
                for (int loop = 0; loop < strOne.Length; loop++)
                {
                    string str = strOne[loop].Substring(0, strOne[loop].IndexOf(":"));
                    if (str != "不等于全部" && !IsComparisonOperator(str))
                    {
                        return false;
                    }
                    if (str == "不等于全部")
                    {
                        strOther += string.Format("{0}{1}{2}{3}{2}", loop == 0 ? "WHERE a.productid" : "AND a.productid", "<>", "'", EscapeSqlValue(strOne[loop].Split(':')[1]));
                    }
                    else if (loop == 0)
                    {
                        strOther += string.Format("{0}{1}{2}{3}{2}", "WHERE a.productid", str, "'", EscapeSqlValue(strOne[loop].Split(':')[1]));

                    }
                    else
                    {
                        strOther += string.Format("{0}{1}{2}{3}{2}", "OR a.productid", str, "'", EscapeSqlValue(strOne[loop].Split(':')[1]));
                    }
                }
                // GROUP BY a.ProductId makes each matched product appear once in the insert for
                // this call.
                strsql = string.Format(@"INSERT INTO P_SalesPolicyPtype(PTypeID,BillNumberID) " +
                    "SELECT a.ProductId,'" + EscapeSqlValue(billNid) + "' AS BillNumberID FROM F_Product a LEFT JOIN P_Product b ON a.ProductID=b.ItypeID {0} " +
                    "GROUP BY a.ProductId", strOther);
                #endregion
                int counts = SQLHelper.ExecuteNonQuery(SQLHelper.Conn(DBName), strsql);
                // Returns true whatever the affected row count; only an exception gives false.
                return true;
            }
            catch
            {
                return false;
            }
        }
        #region 促销活动页面
        /// <summary>
        /// 加载品类
        /// </summary>
        public override DataTable GetHttpPtype(string btypeid, string billNid, Int32 pagesize, Int32 page, ref Int32 count, string DBName)
        {
            #region
            bool boolShow = StockShowCost(DBName);

            if (!string.IsNullOrEmpty(btypeid))
            {
                // When a bill type filter is given and the three-argument check fails, the method
                // returns null and neither query runs.
                if (BoolHttpBillBtype(btypeid, billNid, DBName) == false)
                {
                    return null;
                }
            }
            #endregion
            bool boolShow2 = StockShowCost(DBName);
            // page is a row offset: page = 20 with pagesize = 10 selects row numbers 21 to 30,
            // numbered in ProductID order.
            string strSql = string.Format(@"SELECT * FROM " +
                                    "(SELECT " +
                                    "p.RetailPrice,p.Price2,pg.PromotionPriceAdd,pg.PromotionPriceReduce,pg.PromotionDegressAdd" +
                                    ",pg.PromotionDegressReduce,c.ProductID,o.categorytype,o.barcode,o.refername, o.materialtype, o.weight, o.feichu, o.basicincidental," +
                                    "o.SalesTax,o.wlcostprice,o.incidentalratio,o.salestypeflag,[dbo].[f_Product](c.ProductID) AS BillTypeCount,"
                                    + "row_number() over (order by c.ProductID) rows  FROM F_Product AS C"
                                    + " INNER JOIN P_SalesPolicyPtype AS S ON S.BillNumberID='{2}' AND S.PTypeID=C.ProductID"
                                    + " LEFT JOIN P_SalesPolicyBillStore AS P ON P.PTypeID=C.ProductID"
                                    + " LEFT JOIN P_SalesPolicyBillPromoStore AS PG ON PG.PTypeID=C.ProductID"
                                    + " left join P_product o on o.ProductID=C.ProductID) M left join P_BillTypeNumber as b on b.BillNumberID='{2}'"
                                    + " left join P_SalesPolicyBill as pl on pl.BStatus=1 and pl.BillNumberID=b.BillNumberID where M.rows between {0} AND {1}",
                                    page + 1, page + pagesize, EscapeSqlValue(billNid));
            //second sql
            string count2 = string.Format(@"SELECT count(ProductID) from F_Product as b "
                                           + "Left Join P_SalesPolicyPtype as s on s.BillNumberID=@billnid AND s.PTypeID=b.ProductID where s.BillNumberID=@billnid");
            // The count query takes the bill number as a parameter, while the page query embeds it
            // through EscapeSqlValue.
            SqlParameter[] parameters = { new SqlParameter("@billnid", billNid)
            };
            // count receives the number of F_Product rows linked to the bill in
            // P_SalesPolicyPtype, independent of the page bounds.
            count = Convert.ToInt32(SQLHelper.GetSingle(SQLHelper.Conn(DBName), count2, parameters));
            return SQLHelper.GetTable(SQLHelper.Conn(DBName), strSql);
        }
        /// <summary>
        /// 改变促销品种里的Price价格
        /// </summary>
        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            string CountNum = string.Format(@"update P_SalesPolicyBillStore set Price2='{1}',SaleBill_Qty='{0}' Where PTypeID='{2}'", EscapeSqlValue(qty), EscapeSqlValue(price), EscapeSqlValue(billNid));
            return SQLHelper.ExecuteNonQuery(SQLHelper.Conn(DBName), CountNum) > 0;
        }
        /// <summary>
        /// 改变促销品种里的Qty，Comment价格
        /// </summary>
        /// <param name="value"></param>
        /// <param name="field"></param>
        /// <param name="tyepid"></param>
        /// <param name="DBName"></param>
        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string DBName)
        {
            // field is placed into SQL as a column name, so it must be non-empty and made only of
            // word characters; anything else returns false without touching the database.
            if (string.IsNullOrEmpty(field) || !System.Text.RegularExpressions.Regex.IsMatch(field, @"^\w+$"))
            {
                return false;
            }
            string CountNum = string.Format(@"Update P_SalesPolicyBillPtype set {0}='{1}' Where PTypeID='{2}'", field, EscapeSqlValue(value), EscapeSqlValue(tyepid));
            // True only when at least one P_SalesPolicyBillPtype row was updated.
            return SQLHelper.ExecuteNonQuery(SQLHelper.Conn(DBName), CountNum) > 0;
        }
        /// <summary>
        /// 请求促销活动布尔
        /// </summary>
        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            // True when P_BillTypeNumber holds at least one row for the bill number.
            string cmdSql = string.Format(@"SELECT count(BTypeID) as BTypeID FROM P_BillTypeNumber Where BillNumberID='{0}'", EscapeSqlValue(billnumberId));
            int count = Convert.ToInt32(SQLHelper.GetSingle(SQLHelper.Conn(DBName), cmdSql));
            if (count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 保存新增促销活动表头
        /// </summary>
        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // The three steps run in order and each stops the chain with false: header insert,
            // bill-type link insert, then rebuilding P_PromoPtype.
            string strOne = string.Format(@"INSERT INTO P_SalesPolicyBill (BillNumberID,BillName,BTypeID,UsefulPeriodSta,UsefulPeriodEnd,CreaterBy,CreatedTime)" +
                                "VALUES ('{0}','{1}','{2}','{3}','{4}','{5}','{6}')",
                                          EscapeSqlValue(billnumberId), EscapeSqlValue(httpBillName), EscapeSqlValue(btypeid), EscapeSqlValue(staDate), EscapeSqlValue(endDate), EscapeSqlValue(LoginID), DateTime.Now.ToString());
            if (SQLHelper.ExecuteNonQuery(SQLHelper.Conn(DBName), strOne) > 0)
            {
                // The first inserted value is a yyyyMMddHHmmss string built from local time plus
                // eight hours, so it has one-second resolution.
                string strsql = string.Format(@"INSERT P_BillTypeNumber  values('"+DateTime.Now.AddHours(8).ToString("yyyyMMddHHmmss")+@"','{0}','{1}')", EscapeSqlValue(billnumberId), EscapeSqlValue(btypeid));
                if (SQLHelper.ExecuteNonQuery(SQLHelper.Conn(DBName), strsql) > 0)
                {
                    return CreateHttpPromoPtype(DBName);
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 保存修改促销活动表头
        /// </summary>
        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            string strOne = string.Format(@"UPDATE P_SalesPolicyBill SET BillName='{1}',BTypeID='{2}',UsefulPeriodSta='{3}',UsefulPeriodEnd='{4}'" +
                                           ",CreaterBy='{5}',CreatedTime='{6}' WHERE BillNumberID='{0}'",
                                          EscapeSqlValue(billnumberId), EscapeSqlValue(httpBillName), EscapeSqlValue(btypeid), EscapeSqlValue(staDate), EscapeSqlValue(endDate), EscapeSqlValue(LoginID), DateTime.Now.ToString());
            if (SQLHelper.ExecuteNonQuery(SQLHelper.Conn(DBName), strOne) > 0)
            {
                string strtwo = string.Format(@"DELETE FROM P_BillTypeNumber WHERE BillNumberID='{0}'", EscapeSqlValue(billnumberId));
                // The delete's row count is ignored, so a bill with no existing link row still
                // continues to the insert.
                int count = SQLHelper.ExecuteNonQuery(SQLHelper.Conn(DBName), strtwo);
                // This timestamp adds milliseconds (yyyyMMddHHmmssfff), unlike the one written
                // when a bill is first added.
                string sqlthree = string.Format(@"INSERT P_BillTypeNumber  values('" + DateTime.Now.AddHours(8).ToString("yyyyMMddHHmmssfff") + @"','{0}','{1}')", EscapeSqlValue(billnumberId), EscapeSqlValue(btypeid));
                if (SQLHelper.ExecuteNonQuery(SQLHelper.Conn(DBName), sqlthree) > 0)
                {
                    return CreateHttpPromoPtype(DBName);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 保存促销品种
        /// </summary>
        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            bool boolshow=StockShowCost(DBName);
            // Removes all P_SalesPolicyBillPtype rows for the bill; a bill with no such rows gives
            // false.
            string strSql = string.Format(@"DELETE FROM P_SalesPolicyBillPtype  Where BillNumberID='{0}'", EscapeSqlValue(billNid));
            return SQLHelper.ExecuteNonQuery(SQLHelper.Conn(DBName), strSql) > 0;
        }
        #endregion
        /// <summary>
        /// 促销活动删除品类
        /// </summary>
        /// <param name="typeid"></param>
        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            // Unlinks a single product from the bill; true only when a matching row was removed.
            string CountSql = string.Format(@"Delete from P_SalesPolicyPtype Where BillNumberID='{0}' and PTypeID='{1}'", EscapeSqlValue(billnid), EscapeSqlValue(typeid));
            return SQLHelper.ExecuteNonQuery(SQLHelper.Conn(DBName), CountSql) > 0;
        }
        /// <summary>
        /// 清空促销品种
        /// </summary>
        /// <param name="DBName"></param>
        public override bool ClearHttpPromoPtype(string DBName)
        {
            string sql = string.Format(@"DELETE FROM {0}", "");
            if (SQLHelper.ExecuteNonQuery(SQLHelper.Conn(DBName), sql) <= 0)
            {
                return true;
            }
            return false;
        }
    }


}
