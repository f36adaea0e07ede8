/*
 * Builds and runs MySQL queries for bill lists, bill details, customer-card exports, the RuleNew
 * table settings, uploaded images and holiday dates, and returns each result as a DataTable or a
 * status value. Every method takes the database name and passes it to DbHelperMySQL along with the
 * SQL text. Caller values are put straight into the SQL text, so string values go through
 * EscapeSqlText and the database name goes through QuoteSqlIdentifier wherever it appears in the
 * text. GetBillListData is the only method that changes the schema: it may add a column and it
 * creates and drops its own work table.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Text;

    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {
            // Each filter that is given adds one " and ..." clause, in the order btypeid, loginid,
            // begin date, end date. Empty or null filters add nothing, so with no filters the
            // query runs with an empty str.
            string str = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                str = str + string.Format(" and a.btypeid = '{0}' ", EscapeSqlText(btypeid));
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                str = str + string.Format(" and z.loginid = '{0}' ", EscapeSqlText(loginid));
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                str = str + string.Format(" and The_Date >= '{0}' ", EscapeSqlText(begindate));
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                str = str + string.Format(" and The_Date <= '{0}' ", EscapeSqlText(enddate));
            }
            // The date bounds are compared as text and both are inclusive. Rows come back newest
            // first.
            string strQuery = string.Format("select distinct c.name as 顾客甲骨秦,a.Billnumber 单据编号,The_Date as 消费日期,RiZheng as 业务员, d.Statement as 摘要 from leaguer_ChangOrd a  {0}  order by The_Date desc", str);
            return DbHelperMySQL.Query(DBName, strQuery).Tables[0];
        }

        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {
            // The bill id is used twice: once in the join condition on leaguer_shInfo and once in
            // the WHERE clause. Every numeric column is cast to decimal(15,2), and pricetype and
            // isdelivery are cast to int.
            string strSql = string.Concat(new object[] { 
            "set @pageSize=", pageSize, 
            ";set @page=", page, 
            ";select p.ProdName as '产品名称', cast(a.DotQty as decimal(15,2)) as '数量', cast(a.DotPrice as decimal(15,2)) as '单价', cast(a.DotAmt as decimal(15,2)) as '金额',a.BatchNo as '批次号',cast(a.JiFenQty as decimal(15,2)) as '积分', cast(a.ZheKouAmt as decimal(15,2)) as '折扣金额',cast(a.FavourableAmt as decimal(15,2)) as '优惠金额',a.ZheKou as '折扣',cast(a.ZhenShouAmt as decimal(15,2)) as '实收金额', cast(a.ZheKouFront as decimal(15,2)) as '手工折扣' ,cast(FavourableFront as decimal(15,2)) as '手工优惠',cast(pricetype as int) as '价格方案','Remark' as '备注','决算时间' as '决算时间',cast(isdelivery as int) as '配送方式' from goodsSaleDetail  a LEFT JOIN leaguer_shInfo z  ON a.ID=z.BillNumberID and z.BillNumberID = '", EscapeSqlText(billnumberid), 
            "' left join Product p on a.TdProdCode like concat(p.ProdCode,'%')  WHERE a.ID = '", EscapeSqlText(billnumberid), 
            "'"
             });
            // count comes from this second query. It counts the goodsSaleDetail rows for the bill
            // and does not depend on pageSize or page.
            string str2 = "SELECT COUNT(*) as count FROM goodsSaleDetail a where a.ID = '" + EscapeSqlText(billnumberid) + "'";
            DataTable table = DbHelperMySQL.Query(DBName, strSql).Tables[0];
            DataTable table2 = DbHelperMySQL.Query(DBName, str2).Tables[0];
            // Rows[0][0] is always present, because COUNT(*) returns exactly one row even when the
            // bill has no details.
            count = Convert.ToInt32(table2.Rows[0][0].ToString());
            return table;
        }

        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            string str4 = "";
            // When both filters are given, the loginid clause replaces the btypeid clause instead
            // of being added to it.
            if (!string.IsNullOrEmpty(btypeid))
            {
                str4 = "and a.btypeid='" + EscapeSqlText(btypeid) + "'";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                str4 = "and a.userid='" + EscapeSqlText(loginid) + "'";
            }
            StringBuilder strQuery = new StringBuilder();
            // The bClass column is added to goodssale the first time it is found missing. This
            // step must run before the work table is created, so that the copy made with select *
            // includes the column.
            string str = "SHOW COLUMNS FROM goodssale LIKE 'bClass' ";
            if (DbHelperMySQL.Query(DBName, str).Tables[0].Rows.Count <= 0)
            {
                strQuery = new StringBuilder();
                strQuery.Append("alter table goodssale add bClass varchar(50) null ");
                DbHelperMySQL.ExecuteSql(DBName, strQuery.ToString());
            }
            strQuery = new StringBuilder();
            // The GUID in "N" format gives 32 hex digits with no dashes, so the table name is a
            // valid unquoted identifier. Concurrent calls therefore never share a work table.
            string tmpTable = "tmp_goodssale_" + Guid.NewGuid().ToString("N");
            // A work table with a name of its own is built on every call. "where 1=2" copies only the
            // columns of goodssale, with no rows, so the insert below can use select *.
            strQuery.Append("drop table if exists " + tmpTable + "; ");
            strQuery.Append("create table " + tmpTable + " ");
            strQuery.Append("select * from goodssale ");
            strQuery.Append("where 1=2; ");
            // The index on billNumberID supports both the ordering used for row numbering and the
            // later join to goodssaledetail.
            strQuery.Append("alter table " + tmpTable + " add index (billNumberID) ");
            DbHelperMySQL.ExecuteSql(DBName, strQuery.ToString());
            // All goodssale rows that match the filter are copied into the work table. With no
            // filter, the whole table is copied.
            string str2 = "insert into " + tmpTable + " select * from goodssale a where 1=1 " + str4;
            DbHelperMySQL.ExecuteSql(DBName, str2);
            strQuery = new StringBuilder();
            strQuery.Append("set @rownum=0; ");
            strQuery.Append("set @pageSize=" + pageSize + "; ");
            strQuery.Append("select a.ID,a.Billnumber,CONVERT(convert(a.ICCard USING GBK) USING utf8) as ICCard,a.BirthDate,a.SClass,a.btypeid,a.operateType,a.HandPerson,a.Linkman,case  when cast(a.operateType as Signed)<6 then '否' else '是' end SFDB,case when a.Tuizherenid=0 then '-' else (Select Name from operOrg where ID=a.Tuizherenid) end as Tuizhefangshi,ProMoney,cast(a.Amount as decimal(15,2)) as Amount,SMObliqueTax,SMoneyBefore,SMoneyLa,cast(a.Paid as decimal(15,2)) as Paid,cast(a.partialpayment as decimal(15,2)) as partialpayment,DATE_FORMAT(a.SDate,'%Y-%m-%d %H:%i') as SDate,a.Remark,a.Handid,Discount,a.Reservationid,a.DisRatio,isCheck,a.countertradeid,a.userid,a.ProMoneytype,a.RednotesWriter,a.Btypeofvipid,a.operateType as OldType,(case when FullTime IS null then '-' else FullTime end) as FullTime, DeliveryCode ,cast(a.FreightCost as decimal(15,2)) as FreightCost, cast(a.TransportCharge as decimal(15,2)) as TransportCharge, a.FreightDealUnit,a.Linkman,a.Handphone,a.CTaddress ,cast(a.TransportCharge as decimal(15,2)) as WithCharge,(case when isnull(installdate) then '-' else installdate end) as installdate ,if(isnull(installdate) or installdate <= '2010-01-01','一般','备货') as BH from (");
            // @rownum numbers the work-table rows 1, 2, 3 and so on, in descending billNumberID
            // order.
            strQuery.Append("select * from (select t.*,@rownum:=@rownum+1 as r ");
            strQuery.Append("from " + tmpTable + " t ");
            strQuery.Append("order by t.billNumberID desc) x ");
            // The page window is chosen by shifting r. For example, with pageSize 20 and pIndex 3,
            // r - 40 must lie between 1 and 20, so rows 41 to 60 are kept.
            strQuery.Append("where r - " + pageSize * (pIndex - 1) + " between 1 and @pageSize");
            // The joins come after paging. A bill with several detail rows can therefore appear
            // more than once, and the page can hold more than pageSize rows.
            strQuery.Append(") a left join goodssaledetail b on a.billNumberID= b.ID");
            strQuery.Append(" left join product c on c.ProdCode =b.TdProdCode");
            strQuery.Append(" left join leaguershinfo d on a.ID = d.BillNumberID ");
            strQuery.Append(" order by a.billNumberID ");
            string strQuery2 = "select BillNumberID from " + tmpTable;
            DataTable table = DbHelperMySQL.Query(DBName, strQuery2).Tables[0];
            // recordCount is the number of bills copied into the work table, not the number of
            // joined rows in the result.
            recordCount = table.Rows.Count;
            DataTable result = DbHelperMySQL.Query(DBName, strQuery.ToString()).Tables[0];
            // The work table is dropped only after both reads are done. If an earlier query
            // throws, this line is not reached.
            DbHelperMySQL.ExecuteSql(DBName, "drop table if exists " + tmpTable);
            return result;
        }

        public override DataTable GetTableSet(string DBName)
        {
            // Returns the RuleNew rows in display order. GetTableSetAll returns the same rows
            // ordered by operateTypeNumber.
            string strSql = "select * from RuleNew order by orderByIndex";
            return DbHelperMySQL.Query(DBName, strSql).Tables[0];
        }

        public override DataTable GetTableSetAll(string DbName)
        {
            string strSql = "select * from RuleNew order by operateTypeNumber";
            return DbHelperMySQL.Query(DbName, strSql).Tables[0];
        }

        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // All four values must be non-empty, otherwise false is returned and nothing runs.
            // Sort and Sorton must parse as integers, or Convert.ToInt32 throws.
            if (((!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort)) && !string.IsNullOrEmpty(Numon)) && !string.IsNullOrEmpty(Sorton))
            {
                // The first rule gets Sort - 1 and the second gets Sorton + 1. For example, Sort 5
                // and Sorton 4 give 4 and 5. Both updates are sent as one batch.
                string strSql = "use " + QuoteSqlIdentifier(DBName) + "; update RuleNew set orderByIndex ='" + (Convert.ToInt32(Sort) - 1) + "' where operateTypeNumber = '" + EscapeSqlText(Num) + "'; ";
                strSql = strSql + "use " + QuoteSqlIdentifier(DBName) + "; update RuleNew set orderByIndex ='" + (Convert.ToInt32(Sorton) + 1) + "' where operateTypeNumber = '" + EscapeSqlText(Numon) + "'";
                // The result is true whenever ExecuteSql reports a positive count for the batch.
                if (DbHelperMySQL.ExecuteSql(DBName, strSql) > 0)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            // Every RuleNew row whose Billname matches gets the same IsHiden value.
            string strSql = "use " + QuoteSqlIdentifier(DBName) + "; update RuleNew set IsHiden ='" + EscapeSqlText(isHide) + "' where Billname ='" + EscapeSqlText(BillName) + "'";
            if (DbHelperMySQL.ExecuteSql(DBName, strSql) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 图片查看
        /// </summary>
        /// <param name="Billid">订单号</param>
        /// <param name="typeName">类型</param>
        /// <param name="DBName">DB</param>
        /// <returns></returns>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string extr = string.Empty;
            // With no typeName, images of every DataType for the bill are returned. DataType codes
            // without a label get an empty typeName.
            if (!string.IsNullOrEmpty(typeName))
            {
                extr = string.Format(" and DataType='{0}' ", EscapeSqlText(typeName));
            }
            // Both ImageUrl and PathUrl are prefixed with the same fixed host. The newest DataSort
            // values come first.
            string strSql = string.Format(@"select BillNumberID,CONCAT('http://203.0.113.10:8080',ImageUrl)ImageUrl,DATE_FORMAT(DataDate,'%Y-%m-%d')DataDate,CONCAT('http://203.0.113.10:8080',PathUrl)PathUrl,
                                           case when DataType='01' then '快递图片' when DataType='02' then '单据JPG' when DataType='04' then '收付款凭证'
 else '' END typeName,FileId from uploadimage where BillNumberId='{0}' {1} order by DataSort desc ", EscapeSqlText(Billid), extr);
            return DbHelperMySQL.Query(DBName, strSql).Tables[0];
        }
        /// <summary>
        /// 设置节假日
        /// </summary>
        /// <param name="KaoqinDate">传入时间</param>
        /// <param name="type">类型</param>
        /// <returns></returns>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            string sql = string.Format(" select * from  holidayTabel where holidayDate='{0}' and type='{1}'  ", EscapeSqlText(KaoqinDate), EscapeSqlText(type));

            // When the same date and type are already stored, 0 is returned and nothing is
            // written, so repeated calls do not create duplicates.
            if (DbHelperMySQL.Query(DBName, sql).Tables[0].Rows.Count > 0)
            {
                return 0;
            }
            // The insert runs only when the holiday is not yet stored. The return value is whatever
            // ExecuteSql reports for it.
            string[] strList = new string[] { "insert into holidayTabel (holidayDate,type,createDate) values ('", EscapeSqlText(KaoqinDate), "','", EscapeSqlText(type), "','", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "') " };
            return DbHelperMySQL.ExecuteSql(DBName, string.Concat(strList));
        }

        /// <summary>
        /// 获取节日
        /// </summary>
        /// <param name="aType">类型</param>
        /// <returns></returns>
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // Returns every stored holiday date, whatever its type, under the column name
            // holidayDateName.
            string strSql = "select holidayDate as holidayDateName from holidayTabel";

            return DbHelperMySQL.Query(DBName, strSql).Tables[0];
        }

        private static string EscapeSqlText(string value)
        {
            // Null and empty values are returned unchanged.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Backslashes are doubled first, so the backslashes added by this method are never
            // escaped again. Then single quotes are doubled: for example, it's becomes it''s and
            // a\b becomes a\\b.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private static string QuoteSqlIdentifier(string value)
        {
            // Wraps the name in backticks and doubles any backtick inside it. A null name becomes
            // an empty quoted identifier.
            return "`" + (value ?? string.Empty).Replace("`", "``") + "`";
        }
    }
}
