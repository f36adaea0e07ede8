/*
 * Builds T-SQL for the promotion stock and promotion item lists of a bill and runs it through
 * DbHelperSQLP, using the connection from MyConnectionStr(DBName). GetPromoStock calls IsBillClose
 * and, when a type list is given, GetNotStock, and returns null if that check gives false.
 * GetPromoPtype first calls CreatePromoPtype so the vw_CMBTSPOActGrade view exists, then calls
 * GetPeriodPromotion in the same way. Both list methods run a count query into the ref parameter
 * before the paged row query. The delete and price methods return whether GetCount reports more
 * than zero.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Text;

    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// Wraps a name in square brackets and doubles each ']' inside it, so the name stays one
        /// identifier; "a]b" becomes "[a]]b]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns true only when every comma-separated item is at least two characters long,
        /// starts with a single quote and has no other quote before its last character. "'A','B'"
        /// passes, while "A", "'A' " and "'a'b'" fail. An empty string splits into one empty item
        /// and so fails.
        /// </summary>
        private static bool IsQuotedList(string value)
        {
            foreach (string item in value.Split(','))
            {
                if (item.Length < 2 || item[0] != '\'' || item.IndexOf('\'', 1) != item.Length - 1)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the list is not in quoted form or when anything throws, so only a
        /// completed second query with no rows gives false.
        /// </summary>
        public bool GetNotStock(string btypeid, string billNid, string DBName)
        {
            try
            {
                if (!IsQuotedList(btypeid))
                {
                    return true;
                }
                string str = btypeid;
                char[] separator = new char[1];
                separator[0] = ',';
                string[] strArray = str.Split(separator);
                string strSql = "";
                for (int i = 0; i < strArray.Length; i++)
                {
                    // Strips the quotes. For "'ABC'" the closing quote is at index 4, so
                    // Substring(1, 3) gives "ABC". IsQuotedList guarantees that this quote is the
                    // last character.
                    string str3 = strArray[i].Substring(1, strArray[i].IndexOf('\'', 1) - 1);
                    // An "ALL" item always adds an inner join, the first other item adds a left
                    // join, and each later item is chained with " or ".
                    if (str3.Equals("ALL"))
                    {
                        strSql = strSql + " inner join ";
                    }
                    else if (i == 0)
                    {
                        strSql = strSql + " left join ";
                    }
                    else
                    {
                        strSql = strSql + " or ";
                    }
                    // Each item becomes a derived table named a0, a1 and so on. It holds TSGYSbg
                    // rows whose column "TSGYSbg" plus the item equals BillNumberID, tagged with
                    // the item as gysleixing.
                    strSql = strSql + "(select *,'" + EscapeSql(str3) + "' as gysleixing from TSGYSbg(nolock) where " + QuoteName("TSGYSbg" + str3) + " = BillNumberID) a" + i;
                }
                // Reads the TSPO entries of the given bill whose IsStock is null, '0' or '2', with
                // the joined tables, plus a company short name looked up by ffirmid.
                DataTable table = DbHelperSQLP.Query(base.MyConnectionStr(DBName), "select yhf,(select top 1 GongSiJiancheng from dbo.T_Company where CompanyID=ffirmid and RightString='ツ') as gjh,* from voucherentry" + strSql + ComFunction.SubBill(" where " + DbwhereSub.DbwhereSubAnd("VoucherBillType = 'TSPO' and isnull(IsStock,'0') in('0','2')", "BillNumberID='" + EscapeSql(billNid) + "'"))).Tables[0];
                string str4 = "";
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    string gys = Convert.ToString(table.Rows[j]["gysleixing"]);
                    // Each row adds one group of conditions, and all groups are joined with "and",
                    // so the second query has to satisfy every row at once. For gysleixing "X" the
                    // group tests [ifromXClose]=1, [ifromX], ITEMCODE and [fbXID].
                    str4 = str4 + " and " + QuoteName("ifrom" + gys + "Close") + " =1 and " + QuoteName("ifrom" + gys) + " = '" + EscapeSql(Convert.ToString(table.Rows[j]["BillNumberId"])) + "' and  ITEMCODE ='" + EscapeSql(Convert.ToString(table.Rows[j]["SKU"])) + "' and " + QuoteName("fb" + gys + "ID") + " ='" + EscapeSql(Convert.ToString(table.Rows[j]["yhf"])) + "' ";
                }
                // Returns true when a VI or MV row with fGetNeedPlanCount() above zero meets the
                // conditions. If the first query found no rows, only the count test is left.
                return (DbHelperSQLP.Query(base.MyConnectionStr(DBName), "select dbo.fGetNeedPlanCount() count " + ComFunction.SubBill(" where " + DbwhereSub.DbwhereSubAnd("VoucherBillType in('VI','MV')", "dbo.fGetNeedPlanCount()>0 " + str4))).Tables[0].Rows.Count > 0);
            }
            catch
            {
                // On any exception the method returns true, so GetPromoStock goes on to list rows.
                return true;
            }
        }

        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            base.IsBillClose(DBName);
            // A null or empty btypeid skips the stock check entirely.
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!this.GetNotStock(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // page works as a row offset, not a page number. With page 20 and pagesize 10 the
            // query returns rows 21 to 30, ordered by BillDateID descending and then Autoid.
            // Entries whose ItemCode appears among the SKUs of the same PR set are left out.
            string sqlStr = string.Format(@"
                select * from (
                    select row_number() over (order by BillDateID desc, Autoid) as RowNumber, *
                    from VoucherEntry
                    where bInvalid='0' and BillType = 'PR' and VoucherBillType='PR' and ThreeOrderType = 1
                        and ParentNumberID = (select top 1 BillNumberId from voucherentryparent(nolock) where billnumberid='{2}')
                        and ItemCode not in (
                            select SKU from VoucherEntry where bInvalid=0 and BillType = 'PR' and VoucherBillType='PR' and ThreeOrderType = 1
                                and ParentNumberID = (select top 1 BillNumberId from voucherentryparent where billnumberid='{2}')
                        )
                ) AS SVE where SVE.RowNumber between {0} and {1} order by SVE.RowNumber", page + 1, page + pagesize, EscapeSql(billNid));
            // Uses the same filter without paging, so count gives the total number of matching
            // rows.
            string str2 = string.Format(@"
                select count(1)
                from VoucherEntry
                where bInvalid='0' and BillType = 'PR' and VoucherBillType='PR' and ThreeOrderType = 1
                    and ParentNumberID = (select top 1 BillNumberId from voucherentryparent(nolock) where billnumberid='{0}')
                    and ItemCode not in (
                        select SKU from VoucherEntry where bInvalid=0 and BillType = 'PR' and VoucherBillType='PR' and ThreeOrderType = 1
                            and ParentNumberID = (select top 1 BillNumberId from voucherentryparent where billnumberid='{0}')
                    )", EscapeSql(billNid));
            // count is filled before the page query runs, so it holds the total even when the
            // requested range is empty.
            count = Convert.ToInt32(DbHelperSQLP.GetSingle(base.MyConnectionStr(DBName), str2));
            return DbHelperSQLP.Query(base.MyConnectionStr(DBName), sqlStr).Tables[0];
        }

        public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
        {
            // typeid is matched against SKU, an underscore and InterID; SKU "A100" with InterID 3
            // must be passed as "A100_3".
            string strsql = "delete VoucherEntry where BillNumberID = '" + EscapeSql(billNumberID) + "' and SKU +'_' +cast(InterID as nvarchar)='" + EscapeSql(typeid) + "'";
            return (DbHelperSQLP.GetCount(base.MyConnectionStr(DBName), strsql) > 0);
        }

        public bool CreatePromoPtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The view is created only when sys.views has no row with that name, so later calls do
            // nothing here.
            if (DbHelperSQLP.Query(base.MyConnectionStr(DBName), "select 1 from sys.views where name='vw_CMBTSPOActGrade'").Tables[0].Rows.Count == 0)
            {
                strSql = new StringBuilder();
                strSql.Append("CREATE VIEW [dbo].[vw_CMBTSPOActGrade] AS ");
                // Eight union all branches map different column groups of ActCustomerDefined onto
                // BillNumberID, CustomerID, ActGrade and ActType. Each group takes the customer
                // from CustomerID, SalesManID, TypeID or the literal 'ALLMEMBER'. Branches without
                // aliases take their column names from the first branch.
                strSql.Append("SELECT distinct BillNumberID,CustomerID,F_101 as ActGrade,F_102 as ActType  FROM ActCustomerDefined where F_103 is null and F_104 is null and F_105 is null and F_106 is null and F_107 is null ");
                strSql.Append("union all ");
                strSql.Append("SELECT distinct BillNumberID,SalesManID as CustomerID,F_100,F_101  FROM ActCustomerDefined where F_102 is null and F_103 is null and F_104 is null and F_105 is null and F_106 is null ");
                strSql.Append("union all ");
                strSql.Append("SELECT distinct BillNumberID,TypeID as CustomerID,F_100,F_101  FROM ActCustomerDefined where F_102 is null and F_103 is null and F_104 is null and F_105 is null and F_106 is null ");
                strSql.Append("union all ");
                strSql.Append("SELECT distinct BillNumberID,'ALLMEMBER' as CustomerID,F_100,F_101  FROM ActCustomerDefined where F_102 is null and F_103 is null and F_104 is null and F_105 is null and F_106 is null ");
                strSql.Append("union all ");
                strSql.Append("SELECT distinct BillNumberID,CustomerID,F_199 as ActGrade,F_200 as ActType  FROM ActCustomerDefined where F_201 is null and F_202 is null and F_203 is null and F_204 is null and F_205 is null and F_206 is null ");
                strSql.Append("union all ");
                strSql.Append("SELECT distinct BillNumberID,SalesManID as CustomerID,F_200,F_201  FROM ActCustomerDefined where F_202 is null and F_203 is null and F_204 is null and F_205 is null and F_206 is null ");
                strSql.Append("union all ");
                strSql.Append("SELECT distinct BillNumberID,TypeID as CustomerID,F_200,F_201  FROM ActCustomerDefined where F_202 is null and F_203 is null and F_204 is null and F_205 is null and F_206 is null ");
                strSql.Append("union all ");
                strSql.Append("SELECT distinct BillNumberID,'ALLMEMBER' as CustomerID,F_200,F_201  FROM ActCustomerDefined where F_202 is null and F_203 is null and F_204 is null and F_205 is null and F_206 is null ");
                int num2 = DbHelperSQLP.ExecuteSql(base.MyConnectionStr(DBName), strSql.ToString());
            }
            // Returns true whether or not the view was created.
            return true;
        }

        public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
        {
            try
            {
                if (!IsQuotedList(btypeid))
                {
                    return true;
                }
                string str = btypeid;
                char[] separator = new char[1];
                separator[0] = ',';
                string[] strArray = str.Split(separator);
                string strSql = "";
                for (int i = 0; i < strArray.Length; i++)
                {
                    // Strips the quotes and keeps at most six characters, so "'ABCDEFGH'" gives
                    // "ABCDEF".
                    string str3 = (strArray[i].Substring(1, strArray[i].IndexOf('\'', 1) - 1).Length > 6) ? strArray[i].Substring(1, 6) : strArray[i].Substring(1, strArray[i].IndexOf('\'', 1) - 1);
                    if (str3.Equals("ALL"))
                    {
                        strSql = strSql + " inner join ";
                    }
                    else if (i == 0)
                    {
                        strSql = strSql + " left join ";
                    }
                    else
                    {
                        strSql = strSql + " or ";
                    }
                    // Adds one copy of the view per item, named a0, a1 and so on.
                    strSql = strSql + " vw_CMBTSPOActGrade a" + i;
                }
                // Reads the open TSPO voucher of the bill and matches it with TSGYSbg rows whose
                // range from beginDateId to endDateId covers today and whose ejstatus is 0 or 1.
                // It then inner-joins entries whose InterID equals the last four characters of the
                // bill number and whose ThreeOrderTypeName equals gjh, ActType and ActGrade joined
                // with underscores.
                DataTable table = DbHelperSQLP.Query(base.MyConnectionStr(DBName), "select " + ComFunction.SubBill("gjh ,(select top 1 GongSiJiancheng from dbo.T_Company where CompanyID=ffirmid and RightString='ツ') as gjh_name ,  year(billdate)*100+month(billdate)  as billdate,* from( select A.*,did.fb" + btypeid + "ID as gjh from (select Billnumberid as actnumberid, an = right(BillNumberid, 4), * from voucher where " + DbwhereSub.DbwhereSubAnd("BillType = 'TSPO' and isnull(billclose,0)=0", "billNumberid = '" + EscapeSql(billNid) + "'") + ") A " + strSql + " left join (select gjh as fb" + btypeid + "ID, * from TSGYSbg DA where " + DbwhereSub.DbwhereSubAnd("ejstatus in (0,1)", "datediff(day,getdate(),DA.beginDateId)<=0 and datediff(day,getdate(),DA.endDateId)>=0") + " and companyid in (" + this.GetSubNumber("BuyerID") + ")) did on A.CustomerID = 'ALLMEMBER'      " + btypeid + " is not null and (did.fb" + btypeid + "ID is not null or A.CustomerID = 'ALLMEMBER') ) D inner join (select * from voucherentry " + DbwhereSub.DbwhereSubAnd("BillType = 'TSPO' and VoucherBillType='TSPO' and billdate>'2020-12-01' and bInvalid<>1 ", "isnull(a.F_110,'0')<>1 and a.BillNumberID = c.actnumberid and ThreeOrderTypeName <> 'MV'") + ") c on d.an = cast(c.InterID as varchar) and  d.gjh + '_'+ d.ActType + '_' + d.ActGrade = c.ThreeOrderTypeName").ToString()).Tables[0];
                string str4 = "";
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    // Each row adds "type name:packed grade;", built with GetThreeOrderTypeName
                    // and SPacking with '*'.
                    str4 = str4 + new ExplainStockLibrary().GetThreeOrderTypeName(table.Rows[j]["ActType"].ToString()) + ":" + GridStyle.StockPublic.SPacking(table.Rows[j]["ActGrade"].ToString(), '*') + ";";
                }
                // Stores the summary in F_276 of the voucher; with no rows F_276 is set to an
                // empty string.
                string strsql = "update voucher set F_276='" + EscapeSql(str4) + "' where BillNumberID = '" + EscapeSql(billNid) + "'";
                return (DbHelperSQLP.GetCount(base.MyConnectionStr(DBName), strsql) > 0);
            }
            catch
            {
                // On any exception the method returns true, so GetPromoPtype goes on to list rows.
                return true;
            }
        }

        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Has to run before GetPeriodPromotion, whose query reads vw_CMBTSPOActGrade.
            this.CreatePromoPtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!this.GetPeriodPromotion(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // Lists PR entries whose ParentNumberID equals the bill, joined to TSPO activity
            // vouchers and T_Item. Entries whose SKU has no T_Item row drop out. Paging follows
            // the same offset rule as GetPromoStock.
            string sqlStr = string.Format(@"
                        select * from(
                        	select row_number() over (order by VE.BillDateID desc, AV.autoid) as RowNumber, AV.autoid, VE.*
                        	from voucherentry AS VE
                        		inner join activity_voucher AS AV ON VE.BillNumberId = AV.ActNumberID 
                                                    AND AV.VchType='TSPO'
                        		INNER JOIN dbo.T_Item(nolock) AS TI ON TI.ItemCode=ve.SKU
                    	    where ve.BillType = 'PR' and isnull(ve.bInvalid,0) !=1   
                    		    AND ve.ParentNumberID = '{2}'
                 ) AS SVE where SVE.RowNumber between {0} and {1} ORDER BY SVE.RowNumber", page + 1, page + pagesize, EscapeSql(billNid));
            string str2 = string.Format(@"
	                select count(1)
	                from voucherentry AS VE
		                inner join activity_voucher AS AV ON VE.BillNumberId = AV.ActNumberID 
                                            AND AV.VchType='TSPO'
		                INNER JOIN dbo.T_Item(nolock) AS TI ON TI.ItemCode=ve.SKU
            	    where ve.BillType = 'PR' and isnull(ve.bInvalid,0) !=1   
            		    AND ve.ParentNumberID = '{0}'", EscapeSql(billNid));
            // The count query runs first and uses the same joins, so the total agrees with the
            // rows that can be paged.
            count = Convert.ToInt32(DbHelperSQLP.GetSingle(base.MyConnectionStr(DBName), str2));
            return DbHelperSQLP.Query(base.MyConnectionStr(DBName), sqlStr).Tables[0];
        }

        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            // Uses the same SKU_InterID key format as DelPromoStockByID.
            string strsql = "delete VoucherEntry where BillNumberID = '" + EscapeSql(billNumberID) + "' and SKU +'_' +cast(InterID as nvarchar)='" + EscapeSql(typeid) + "'";
            return (DbHelperSQLP.GetCount(base.MyConnectionStr(DBName), strsql) > 0);
        }

        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            // Sets Price on every entry of the bill and replaces Qty with MOQ when both are above
            // zero. Amount repeats the same case expression because in SQL Server every SET
            // expression reads the old row values. With MOQ 12, Qty 5 and price 2, Qty becomes 12
            // and Amount 24; a Qty of 0 stays 0.
            string strsql = "update voucherentry set Price='" + EscapeSql(price) + "', Qty=case when isnull(MOQ,0)>0 and Qty>0 then MOQ else Qty end, Amount=(case when isnull(MOQ,0)>0 and Qty>0 then MOQ else Qty end)*'" + EscapeSql(price) + "' where BillNumberID = '" + EscapeSql(billNumberID) + "'";
            return (DbHelperSQLP.GetCount(base.MyConnectionStr(DBName), strsql) > 0);
        }
    }
}
