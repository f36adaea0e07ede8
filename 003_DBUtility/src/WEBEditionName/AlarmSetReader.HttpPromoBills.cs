/*
 * Manages the return-promotion product lines that the Boms table keeps for a bill. It works from
 * promotion headers in PromotionBills, promotion lines in PromoBoms and product names in
 * PromoPtypes. GetHttpPtype can first call CopyHttpbill, which finds the earliest-starting
 * undeleted promotion that covers today and matches the branch filter, and copies its lines into
 * Boms under the bill id. GetHttpPtype then returns one page of the bill's Boms rows with prices
 * and product attributes, and writes the bill's total row count to its ref parameter. The other
 * methods edit or delete Boms rows, create or rewrite PromotionBills headers, and seed or empty
 * PromoPtypes. Most statements run on the connection that UseDB(DBName) selects, and
 * ExecuteNonQuery opens a fresh connection for each parameterized statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// 复制活动价格类型到当前单据下
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            // Returns true whenever it reaches the end; a failure while parsing or in the database
            // shows up only as an exception.
            string btid = btypeid;
            char[] split = { ',' };
            // Empty tokens from leading, trailing or doubled commas are dropped, so "a(1),,b(2),"
            // yields two tokens. An empty btypeid yields none and leaves strwhere empty.
            string[] splitStr = btid.Split(split, StringSplitOptions.RemoveEmptyEntries);
            string strwhere = string.Empty;
            for (int i = 0; i < splitStr.Length; i++)
            {
                // The prefix is everything before the first '('. A token with no '(' makes IndexOf
                // return -1, and Substring then throws ArgumentOutOfRangeException.
                string btypeId = splitStr[i].Substring(0, splitStr[i].IndexOf("("));
                if (btypeId.Equals("btype"))
                {
                    // A "btype" token adds only the single character right after '(': "btype(5)"
                    // adds contains(@branchno,',5,'). If it is the first token, no later token
                    // opens the " and (" group, because that branch runs only for i == 0.
                    strwhere = strwhere + " or contains(@branchno,'," + splitStr[i][splitStr[i].IndexOf("(") + 1] + ",')";
                    continue;
                }
                else if (i == 0)
                {
                    // substring(...,1,len-1) drops the prefix's last character, so the token
                    // "0123(x)" matches a branch number of 012. The commas wrapped around both
                    // sides make charindex match a whole entry, not part of one.
                    strwhere = strwhere + " and (charindex(','+@branchno+',', ',' + substring('" + SqlText(btypeId) + "',1," + (btypeId.Length - 1) + ") + ',')>0 ";
                }
                else
                {
                    strwhere = strwhere + " or charindex(','+@branchno+',', ',' + substring('" + SqlText(btypeId) + "',1," + (btypeId.Length - 1) + ") + ',')>0 ";
                }
            }
            // The closing parenthesis is appended only when strwhere opened " and (". The subquery
            // picks one undeleted promotion covering @date, the one with the earliest beginDate.
            // Its PromoBoms lines go into Boms under @billNid, and the product name is NULL when
            // PromoPtypes has no matching ptypeid.
            string strSql = @"insert Boms(parentId,moveTypeId,branchNo,typeName,ptypeid,ptypename,price,qty) 
            select @billNid,moveTypeId,branchNo,typeName,b.ptypeid,b.ptypename,price,qty from PromoBoms as a(nolock) left join PromoPtypes as b(nolock) on a.ptypeId=b.ptypeid 
            where Parentid=(select top 1 promotionId from PromotionBills(nolock) where (@date>=beginDate and @date<=endDate)" + strwhere + (strwhere.StartsWith(" and (") ? ")" : "") + "  and isnull(Deleted,0)=0 order by beginDate asc)";
            DataTable dt = new DataTable();
            // @date is today as a yyyy-MM-dd string, and @branchno comes from the selected
            // database's GetBranchno. This SqlHelper overload receives no connection string.
            dt = SqlHelper.ExecuteDataTable(strSql, SQLString.CreateSqlParameter("@date", DateTime.Now.ToString("yyyy-MM-dd")), SQLString.CreateSqlParameter("@branchno", UseDB(DBName).GetBranchno()), SQLString.CreateSqlParameter("@billNid", billNid));
            // Each row the statement returns is inserted again as a 退货促销 line for the current
            // branch, with price and qty left NULL.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow tmpDr in dt.Rows)
                    {
                        string sql = "insert Boms(parentId,moveTypeId,branchNo,typeName,ptypeid,ptypename,price,qty) values(@parentId,@moveTypeId,@branchNo,@typeName,@ptypeid,@ptypename,@price,@qty)";
                        object[] os = { billNid, tmpDr["moveTypeId"], UseDB(DBName).GetBranchno(), "退货促销", tmpDr["ptypeid"], tmpDr["ptypename"], DBNull.Value, DBNull.Value };
                        // The SQL text has no {n} placeholders, so string.Format returns it
                        // unchanged, and the values reach the database only through the
                        // parameters.
                        string strsql = string.Format(sql, os);
                        int ret = ExecuteNonQuery(UseDB(DBName).ConnectionString(), strsql,
                            new SqlParameter("@parentId", os[0] ?? DBNull.Value),
                            new SqlParameter("@moveTypeId", os[1] ?? DBNull.Value),
                            new SqlParameter("@branchNo", os[2] ?? DBNull.Value),
                            new SqlParameter("@typeName", os[3] ?? DBNull.Value),
                            new SqlParameter("@ptypeid", os[4] ?? DBNull.Value),
                            new SqlParameter("@ptypename", os[5] ?? DBNull.Value),
                            new SqlParameter("@price", os[6] ?? DBNull.Value),
                            new SqlParameter("@qty", os[7] ?? DBNull.Value));
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 插入活动价格类型
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            StringBuilder sbStr = new StringBuilder();
            const string PromoPtypes = "PromoPtypes";
            // If PromoPtypes does not exist, the method reports success and does nothing.
            if (!UseDB(DBName).tabbleIsExist(PromoPtypes))
            {
                return true;
            }
            // The if-not-exists guard means repeated calls add the ptypeid '0' product only once.
            sbStr = sbStr.Append("if not exists(select * from PromoPtypes where ptypeid='0')");
            sbStr = sbStr.Append(" begin ");
            sbStr = sbStr.Append("insert PromoPtypes(ptypeid,ptypename,pqty,PqtyUnit,pqcode,pType,pUnit,pClass,ptmName,plever,StockQty,shortname,Refcode,noDiscount,ptypescore) ");
            sbStr = sbStr.Append("select '0','退货促销',0,'盒','0','不限','','0','','A','0','退货','小分盒','1','0'");
            sbStr = sbStr.Append("end");
            // Returns true whenever ExecuteSql returns, whatever the row count.
            int ret = SqlHelper.ExecuteSql(UseDB(DBName).ConnectionString(), sbStr.ToString());
            return true;
        }
        /// <summary>
        /// 保存活动价格类型
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="billNid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            try
            {
                // Parses ptypeId by the same rules as CopyHttpbill, except that the
                // single-character keyword is "branchno" instead of "btype".
                string pId = ptypeId;
                char[] split = { ',' };
                string[] splitStr = pId.Split(split, StringSplitOptions.RemoveEmptyEntries);
                string strwhere = string.Empty;
                for (int i = 0; i < splitStr.Length; i++)
                {
                    string btypeId = splitStr[i].Substring(0, splitStr[i].IndexOf("("));
                    if (btypeId.Equals("branchno"))
                    {
                        strwhere = strwhere + " or contains(@branchno,'," + splitStr[i][splitStr[i].IndexOf("(") + 1] + ",')";
                        continue;
                    }
                    else if (i == 0)
                    {
                        strwhere = strwhere + " and ( charindex(','+@branchno+',', ',' + substring('" + SqlText(btypeId) + "',1," + (btypeId.Length - 1) + ") + ',')>0 ";
                    }
                    else
                    {
                        strwhere = strwhere + " or charindex(','+@branchno+',', ',' + substring('" + SqlText(btypeId) + "',1," + (btypeId.Length - 1) + ") + ',')>0 ";
                    }
                }
                // The same strwhere is spliced in twice: once inside the PromotionBills lookup and
                // once after that subquery, followed by the ')' that closes in(.
                string strSql = @"delete from boms where parentid=@billNid
                and ptypeid in(select top 99.99999 percent ptypeid from PromoBoms a (nolock) where Parentid=(select top 1 promotionId from PromotionBills(nolock) where 
                (@date>=beginDate and @date<=endDate)" + strwhere + @" and isnull(Deleted,0)=0 order by beginDate asc) " + strwhere + ") ";
                string strinsertsql = "insert boms(parentid,moveTypeId,branchNo,typeName,ptypeid,ptypename,price,qty) " + strSql;
                int ret = SqlHelper.ExecuteSql(UseDB(DBName).ConnectionString(), strinsertsql);
                return true;
            }
            catch
            {
                // Any exception, including a token without '(', ends here as false.
                return false;
            }
        }
        /// <summary>
        /// 获取活动价格类型
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            bool isTableExist = UseDB(DBName).IsTableExist("PromoBoms", PublicFile.ReadLocalConfig().UpLinkSite);
            if (!string.IsNullOrEmpty(btypeid))//根据btypeid是否为空重绑活动数据
            {
                // A non-empty btypeid first re-copies the active promotion's lines into this bill.
                // If the copy reports false, the method returns null without querying.
                if (!CopyHttpbill(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            bool isFieldExists = UseDB(DBName).IsFieldExists("branchno", "Boms");
            // {0} is page + 1 and {1} is page + pagesize, so page acts as a row offset. With page
            // 0 and pagesize 20, rows 2 through 20 in typeName order are kept; with page 20, rows
            // 22 through 40. Price1 and Price both take the highest billtype 8 price in
            // wh_checkstockdetail for the product, and fall back to globalinfo.val4 cast to int
            // when that maximum is null or zero. Grouping sums qty over rows that share every
            // grouped column.
            string strSql = string.Format(@"select a.typename,a.ptypeid,a.ptypename,isnull(b.pbarcode2,'') pbarcode,isnull(b.pprice2,0) price,isnull(b.psptprice,0) psptprice,isnull(b.pointqty,0) pointqty,
            (case when isnull((select max(price) from wh_checkstockdetail where ptypeid=c.ptypeid and billtype=8 ),0)=0 then isnull(cast((select val4 from globalinfo(nolock)) as int),0) else (select max(price) from wh_checkstockdetail where ptypeid=c.ptypeid and billtype=8 ) end) Price1,
            (case when isnull((select max(price) from wh_checkstockdetail where ptypeid=c.ptypeid and billtype=8 ),0)=0 then isnull(cast((select val4 from globalinfo(nolock)) as int),0) else (select max(price) from wh_checkstockdetail where ptypeid=c.ptypeid and billtype=8 ) end) Price,
            isnull(sum(qty),0) qty,b.pqty,isnull(psptprice,0) psptprice,isnull(MaxPointQty,0) MaxPointQty,isnull(ComputerType,0) ComputerType,
            isnull(pointqty,0) pointqty,isNull(ppoint,0) ppoint, 
            isnull(PBarcode3,'') PBarcode3,isnull(UnitQty3,0) UnitQty3,ispcs, isnull(PackagingQty,0) PackagingQty,piece,branchno,a.remark,
            isnull(ats.PriceLimit,0) as PriceLimit,isnull(ats.AllowLoss,0) as AllowLoss,pdt.ptname from (
			select row_number() over(order by typeName asc)as #code,*  from Boms (nolock) where parentId='{2}') as a
			left join ptype (nolock) as b on a.ptypeid=b.ptypeid
			left join promoptypes(nolock) as c on a.ptypeid=c.ptypeid
			left join ptypedetail  as pdt on pdt.ptypeid=a.ptypeid
			left join ATypeAttributeDetail as ats on a.typeName=ats.ATypeID
			where #code>{0} and #code<={1}
			group by a.typeName,a.ptypeid,a.ptypename,pbarcode2,b.pprice2,b.pqty,b.psptprice,b.MaxPointQty,b.ComputerType, b.pointqty,b.ppoint, PBarcode3,UnitQty3,ispcs,PackagingQty,piece,branchno,c.ptypeid,a.remark,ats.PriceLimit,ats.AllowLoss,pdt.ptname ", page + 1, page + pagesize, SqlText(billNid));
            // The count covers all of the bill's Boms rows, not only the page, and is written to
            // the ref parameter before the page query runs.
            string strSql1 = string.Format("select count(0) cou from Boms where parentId='{0}'", SqlText(billNid));
            count = Common.NumControlHelper.ConvertToInt(UseDB(DBName).GetSingle(strSql1));
            return SqlHelper.ExecuteDataTable(UseDB(DBName).ConnectionString(), strSql);
        }
        /// <summary>
        /// 设置数量或者价格
        /// </summary>
        /// <param name="price"></param>
        /// <param name="qty"></param>
        /// <param name="billNid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            // Sets the same qty and price on every Boms row of the bill, passing NULL when a value
            // is null. The result is true when at least one row changed.
            string strSql = "update boms set qty=@qty,price=@price where parentId=@parentId";
            return ExecuteNonQuery(UseDB(DBName).ConnectionString(), strSql,
                new SqlParameter("@price", (object)price ?? DBNull.Value),
                new SqlParameter("@qty", (object)qty ?? DBNull.Value),
                new SqlParameter("@parentId", (object)billNid ?? DBNull.Value)) > 0;
        }
        /// <summary>
        /// 设置数量或价格
        /// </summary>
        /// <param name="value"></param>
        /// <param name="field"></param>
        /// <param name="tyepid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string DBName)
        {
            // field chooses the column and is bracket-quoted by QuoteName. Rows are matched on
            // typeName alone, so matching rows of every bill change. The result is true when at
            // least one row is updated.
            string strSql = string.Format("update boms set {0}=@value where typeName=@typeName", QuoteName(field));
            return ExecuteNonQuery(UseDB(DBName).ConnectionString(), strSql,
                new SqlParameter("@value", (object)value ?? DBNull.Value),
                new SqlParameter("@typeName", (object)tyepid ?? DBNull.Value)) > 0;
        }
        /// <summary>
        /// 是否是b单据
        /// </summary>
        /// <param name="billnumberId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            // True when at least one PromotionBills row has this promotion id.
            string strSql = string.Format("select count(*)  from PromotionBills (nolock) where promotionid='{0}'", SqlText(billnumberId));
            return Common.NumControlHelper.ConvertToInt(UseDB(DBName).GetSingle(strSql)) > 0;
        }
        /// <summary>
        /// 新增活动促销单
        /// </summary>
        /// <param name="billnumberId"></param>
        /// <param name="httpBillName"></param>
        /// <param name="btypeid"></param>
        /// <param name="staDate"></param>
        /// <param name="endDate"></param>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // Inserts the header as unconfirmed (confirm 0, confirmTime NULL), stores LoginID as
            // Confirmer and keeps the dates as passed.
            string strSql = string.Format("insert PromotionBills(promotionId,billName,btypeid,beginDate,endDate,confirm,confirmTime,Confirmer) values('{0}','{1}','{2}','{3}','{4}',0,null,'{5}')", SqlText(billnumberId), SqlText(httpBillName), SqlText(btypeid), SqlText(staDate), SqlText(endDate), SqlText(LoginID));
            int ret = SqlHelper.ExecuteSql(UseDB(DBName).ConnectionString(), strSql);
            if (ret > 0)
            {
                // Runs only after the insert affected rows. DateTime.Now is formatted by the
                // current culture's default ToString.
                string strSql1 = string.Format("update promotionbills set LastUpdateDate='{0}' where promotionId='{1}'", DateTime.Now, SqlText(billnumberId));
                int println = SqlHelper.ExecuteSql(UseDB(DBName).ConnectionString(), strSql1);
                // Only when both statements changed rows does the result come from
                // AddHttpSupplier. Every other path returns true, including an insert that
                // affected no rows.
                if (println > 0)
                {
                    //判断活动供应商是否存在
                    return AddHttpSupplier(DBName);
                }
            }
            return true;
        }
        /// <summary>
        /// 更新活动促销单
        /// </summary>
        /// <param name="billnumberId"></param>
        /// <param name="httpBillName"></param>
        /// <param name="btypeid"></param>
        /// <param name="staDate"></param>
        /// <param name="endDate"></param>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // Rewrites the header and resets it to unconfirmed, clearing confirmTime; LoginID
            // replaces Confirmer.
            string strSql = string.Format("update PromotionBills set billName='{1}',btypeid='{2}',beginDate='{3}',endDate='{4}',confirm=0,confirmTime=null,Confirmer='{5}' where promotionId='{0}'", SqlText(billnumberId), SqlText(httpBillName), SqlText(btypeid), SqlText(staDate), SqlText(endDate), SqlText(LoginID));

            int ret = SqlHelper.ExecuteSql(UseDB(DBName).ConnectionString(), strSql);
            // Follows up as SaveAddHttpBill does. If no header has this promotionId, the method
            // skips LastUpdateDate and AddHttpSupplier and returns true.
            if (ret > 0)
            {
                string strSql1 = string.Format("update promotionbills set LastUpdateDate='{0}' where promotionId='{1}'", DateTime.Now, SqlText(billnumberId));
                int println = SqlHelper.ExecuteSql(UseDB(DBName).ConnectionString(), strSql1);
                if (println > 0)
                {
                    //判断活动供应商是否存在
                    return AddHttpSupplier(DBName);
                }
            }
            return true;
        }
        /// <summary>
        /// 保存活动商品
        /// </summary>
        /// <param name="billNid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            bool isTableExist = UseDB(DBName).IsTableExist("PromoListV1", PublicFile.ReadLocalConfig().UpLinkSite);
            // Removes every Boms line of the bill.
            string strSql = string.Format("delete Boms where parentId='{0}' ", SqlText(billNid));

            int ret = SqlHelper.ExecuteSql(UseDB(DBName).ConnectionString(), strSql);

            // False when the bill had no lines, so false alone does not mean an error.
            return ret > 0;
        }
        /// <summary>
        /// 删除活动商品
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="billnid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            // Removes only this product's lines from the bill; true when at least one row was
            // deleted.
            string strSql = string.Format("delete boms where parentid='{0}' and ptypeid='{1}'", SqlText(billnid), SqlText(typeid));
            return SqlHelper.ExecuteSql(UseDB(DBName).ConnectionString(), strSql) > 0;
        }
        /// <summary>
        /// 清空退货促销
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ClearHttpPromoPtype(string DBName)
        {
            // Empties PromoPtypes, including the '0' row that CreateHttpPromoPtype seeds, and
            // reports true whatever the row count.
            string strSql = string.Format("delete {0}", "PromoPtypes");
            int ret = SqlHelper.ExecuteSql(UseDB(DBName).ConnectionString(), strSql);
            return true;
        }
        /// <summary>
        /// Trims the name, doubles each ']' and wraps the result in square brackets: "qty" becomes
        /// [qty], "a]b" becomes [a]]b], and null becomes [].
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Trim().Replace("]", "]]") + "]";
        }
        /// <summary>
        /// Opens a new connection for each call, and the using blocks dispose the command and
        /// connection even when an exception is thrown. Returns the affected-row count, which some
        /// callers compare with zero.
        /// </summary>
        private static int ExecuteNonQuery(string connectionString, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
