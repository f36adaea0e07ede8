/*
 * Creates and fills two working tables of promotion data in the database named by DBName: one
 * holds promotion rows per bill, the other holds promotion type names. Each table is created on
 * demand. It is then filled by an insert-select built from a semicolon list of "typeid,trantype"
 * pairs, which IsIdList checks before any SQL is composed. GetPromoStock chains the steps: it
 * creates the stock table, fills it for one bill, then reads one page of rows joined to order,
 * employee, department and supplier names. DelPromoStockByID removes the rows for one typeid and
 * bill pair.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel:BaseWEBEditionName
    {

        /// <summary>
        /// Creates tblBillOfPromotionStock with eleven data columns plus ID. It returns true either
        /// when creation is skipped or when the DDL command reports a nonzero count.
        /// </summary>
        public bool CreatPromoStock(string DBName)
        {

            StringBuilder strSql = new StringBuilder();

            string table = "tblBillOfPromotionStock";
            // When XTable.IsNullOrFail reports true for this connection and table name, no DDL is
            // sent and the method reports success at once.
            if (XTable.IsNullOrFail(DbHelperSQL.CreateOledbConnection(DBName), table))
            {
                return true;
            }

            strSql = new StringBuilder();
            strSql.Append("create table " + table + " (");//定义表名
            strSql.Append("ID AutoIncrement,");
            strSql.Append("typeid numeric,");
            strSql.Append("billNumberID numeric,");
            strSql.Append("fitemID numeric,");
            strSql.Append("fBarCode nvarchar(50),");
            strSql.Append("fQuantity numeric,");
            strSql.Append("fInQty numeric,");
            strSql.Append("fCompleteQty numeric,");
            strSql.Append("fRowNo numeric,");
            strSql.Append("proDecounts numeric,");
            strSql.Append("proFenQty numeric,");
            strSql.Append("proAmount numeric,");
            strSql.Append(")");

            // The method's result depends only on this count, so a DDL command that reports zero
            // makes the method return false even if the table now exists.
            int rowsAffected = DbHelperSQL.ExecuteCommandString(DBName, strSql.ToString());

            return rowsAffected == 0 ? false : true;
        }

        /// <summary>
        /// Builds one insert-select into tblBillOfPromotionStock for bill billNid, covering each
        /// "typeid,trantype" pair in btypeid, and runs it. It returns true only when at least one
        /// row is inserted. A bill that matches no promotion therefore returns false, just like a
        /// failure.
        /// </summary>
        public bool GetNotStock(string btypeid, string billNid, string DBName)
        {
            try
            {
                // Rejects any list holding characters other than digits, whitespace, commas,
                // semicolons and hyphens before its parts are spliced into the SQL text.
                if (!IsIdList(btypeid))
                {
                    return false;
                }
                // billNid goes inside a quoted SQL literal, so single quotes are doubled to keep
                // it there. A null bill id becomes an empty literal.
                var billId = (billNid ?? string.Empty).Replace("'", "''");

                // Example: "1001,21;1002,55" gives the entries "1001,21" and "1002,55". A trailing
                // ';' adds an empty entry, which has no comma and ends in the catch below.
                var typeids = btypeid.Split(';');
                var result = "";

                StringBuilder strSql = new StringBuilder();


                foreach (var typeid in typeids)
                {
                    // str1 is the text after the first comma, here the transaction type. With no
                    // comma, IndexOf gives -1 and str1 is the whole entry.
                    var str1 = typeid.Substring(typeid.IndexOf(",")+1);
                    // A transaction type of exactly "55" takes the CTE form built on tblrule. Any
                    // other value takes the plain distinct-typeid select.
                    if (str1 == "55" ) //采购入库单
                    {
             
                        strSql.Append("WITH tblrule AS ");
                        strSql.Append("(	SELECT DISTINCT tblBillOfPromotionParam_1.*, BBB.FDefMinQty, BBB.FDefMaxQty, BBB.FDefQtyUnitID ");
                        strSql.Append("FROM   tblBillOfPromotionParam AS tblBillOfPromotionParam_1 LEFT OUTER JOIN");
                        strSql.Append(" (SELECT * FROM tblBillOfPromotionParamFee AS tblBillOfPromotionParamFee_1 ");
                        strSql.Append(" WHERE        ((FParamType = 2) OR (FParamType = 3))) AS BBB ON tblBillOfPromotionParam_1.typeid = BBB.typeid AND tblBillOfPromotionParam_1.billNumberID = BBB.billNumberID INNER JOIN");



                        // The text before the comma is the typeid. Substring(0, -1) throws when
                        // the entry has no comma, and the catch turns that into false.
                        strSql.Append(" (SELECT * FROM tblBillOfPromotionWaitProcessCondition AS AAA WHERE typeid = " + typeid.Substring(0, typeid.IndexOf(",")) + " and FStockID is null ");
                        strSql.Append(" union all ");
                        strSql.Append(" SELECT * FROM tblBillOfPromotionWaitProcessCondition AS AAA WHERE " + typeid.Substring(0, typeid.IndexOf(",")) + " in (select FRecordID from len as t where typeid=" + typeid.Substring(0, typeid.IndexOf(",")) + " and t.FStockID=AAA.FStockID) and typeid=" + typeid.Substring(0, typeid.IndexOf(",")) + ")");

                        strSql.Append(" AS tblBillOfPromotionWaitProcessCondition_1 ON tblBillOfPromotionParam_1.id = tblBillOfPromotionWaitProcessCondition_1.FormID LEFT OUTER JOIN");
                        strSql.Append(" (SELECT * FROM tblBillOfPromotionWaitProcessProduct");
                        strSql.Append(" WHERE        (FFittingFlag = 0)) AS tblBillOfPromotionWaitProcessProduct_1 ON tblBillOfPromotionWaitProcessCondition_1.FormID = tblBillOfPromotionWaitProcessProduct_1.FormID AND ");
                        strSql.Append(" tblBillOfPromotionWaitProcessCondition_1.fLineID = tblBillOfPromotionWaitProcessProduct_1.fLineID INNER JOIN");
                        strSql.Append(" tStockBillEntry AS A INNER JOIN");
                        strSql.Append(" tStockBill ON A.KFPeriod = tStockBill.FYear AND ");
                        strSql.Append(" (A.KFPeriod + 12) = tStockBill.FPeriod AND A.FBrNo = tStockBill.FBrNo AND A.FTranType = tStockBill.FTranType AND ");
                        strSql.Append(" A.FInterID = tStockBill.FInterID ON tblBillOfPromotionWaitProcessCondition_1.typeid = A.FTranType AND ");
                        strSql.Append(" tblBillOfPromotionWaitProcessCondition_1.FStockID = A.FDCStockID AND (A.FInterID = '" + billId + "') AND (tblBillOfPromotionParam_1.P_FStatus = 1) ");
                        // dbo.fn_CheckBillOfProduct must return 1 for each stock line (A) paired
                        // with each promotion condition, with two of its arguments fixed at 0.
                        strSql.Append(" WHERE        (dbo.fn_CheckBillOfProduct(A.FInterID, A.fitemid, tblBillOfPromotionParam_1.id, tblBillOfPromotionParam_1.P_FType, tblBillOfPromotionParam_1.fcustid, ");
                        strSql.Append(" A.FQty, A.fUnitID, A.FAuxTaxPriceDiscount, A.FDiscount, " + 0 + ", tblBillOfPromotionWaitProcessCondition_1.FrecordID, ");
                        // btypeid.Substring(0, btypeid.IndexOf(";")) takes the text before the
                        // first ';' of the whole list, not of this entry. It throws if the list
                        // has no ';'.
                        strSql.Append(" tblBillOfPromotionWaitProcessCondition_1.FRelationTypeid, " + 0 + ") = 1) AND (A.FTranType IN (" + btypeid.Substring(0, btypeid.IndexOf(";")) + ")) AND ");
                        // CONVERT(..., 120) truncated to VARCHAR(10) gives today's date as
                        // yyyy-mm-dd text. Each promotion's effective and invalid date and time
                        // columns are compared against that text.
                        strSql.Append(" (tblBillOfPromotionParam_1.FEffectiveDate <= CONVERT(VARCHAR(10), GETDATE() ");
                        strSql.Append(" , 120)) AND (tblBillOfPromotionParam_1.FEffectiveTime <= CONVERT(VARCHAR(10), GETDATE(), 120)) AND ");
                        strSql.Append(" (tblBillOfPromotionParam_1.FInvalidDate >= CONVERT(VARCHAR(10), GETDATE(), 120)) AND ");
                        strSql.Append(" (tblBillOfPromotionParam_1.FInvalidTime >= CONVERT(VARCHAR(10), GETDATE(), 120)) ");

                        result = result + strSql;
                        // strSql is reused for every entry, so it must be cleared after its text
                        // is copied into result.
                        strSql.Clear();

                       
                    }
                    else
                    {
                        // The first plain select starts result with "select ". Each later one is
                        // joined by " union all select ", so each pair contributes its own
                        // distinct typeids.
                        if (result != "")
                        {
                            result = result +
                            " union all " + " select ";
                        }
                        else
                        {
                            result = "select ";
                        }
                        
                        strSql.Append("DISTINCT tblBillOfPromotionParam.typeid FROM tblBillOfPromotionParam INNER JOIN tblBillOfPromotionWaitProcessCondition ON tblBillOfPromotionParam.id = tblBillOfPromotionWaitProcessCondition.FormID INNER JOIN tblBillOfPromotionWaitProcessProduct ON tblBillOfPromotionWaitProcessCondition.FormID = tblBillOfPromotionWaitProcessProduct.FormID AND ");
                        strSql.Append(" tblBillOfPromotionWaitProcessCondition.fLineID = tblBillOfPromotionWaitProcessProduct.fLineID INNER JOIN tStockBillEntry A INNER JOIN tStockBill ON A.KFPeriod = tStockBill.FYear AND (A.KFPeriod + 12) = tStockBill.FPeriod AND A.FBrNo = tStockBill.FBrNo AND ");
                        // The stock lines are restricted to the single bill whose FInterID equals
                        // the escaped billNid. Conditions must also match the line's transaction
                        // type and its FDCStockID.
                        strSql.Append(" A.FTranType = tStockBill.FTranType AND A.FInterID = tStockBill.FInterID ON tblBillOfPromotionWaitProcessCondition.typeid = A.FTranType AND tblBillOfPromotionWaitProcessCondition.FStockID = A.FDCStockID AND (A.FInterID = ");
                        strSql.Append("'" + billId + "')" + " AND tblBillOfPromotionParam.P_FStatus = 1 WHERE ");
                        strSql.Append("(dbo.fn_CheckBillOfProduct(A.FInterID, A.fitemid, tblBillOfPromotionParam.id, tblBillOfPromotionParam.P_FType, tblBillOfPromotionParam.fcustid, ");
                        strSql.Append(" A.FQty, A.fUnitID, A.FAuxTaxPriceDiscount, A.FDiscount, " + 0 + ", tblBillOfPromotionWaitProcessCondition.FrecordID, tblBillOfPromotionWaitProcessCondition.FRelationTypeid, " + 0 + ") = 1) AND ");
                        // This pair's trantype filters A.FTranType and its typeid filters the
                        // promotion. Example: "1001,21" gives A.FTranType = 21 and typeid = 1001.
                        strSql.Append("(A.FTranType = " + typeid.Substring(typeid.IndexOf(",")+1) + ") and (tblBillOfPromotionParam.typeid = " + typeid.Substring(0, typeid.IndexOf(",")) + ") " +
                            " AND (dbo.tblBillOfPromotionParam.FEffectiveDate <= CONVERT(VARCHAR(10), GETDATE(), 120) AND dbo.tblBillOfPromotionParam.FEffectiveTime <= CONVERT(VARCHAR(10), GETDATE(), 120)) AND " +
                            " (dbo.tblBillOfPromotionParam.FInvalidDate >= CONVERT(VARCHAR(10), GETDATE(), 120) AND dbo.tblBillOfPromotionParam.FInvalidTime >= CONVERT(VARCHAR(10), GETDATE(), 120)) ");

                        result = result + strSql;
                        strSql.Clear();
                    }


                }
                // The insert header is prefixed once, after every pair has been appended. The
                // command succeeds only if it inserts at least one row.
                result = "insert into tblBillOfPromotionStock (typeid,billNumberID,fitemID,fBarCode,fQuantity,fInQty,fCompleteQty,fRowNo,proDecounts,proFenQty,proAmount) " +
                        result;
                //Excute SQL
               return DbHelperSQL.ExecuteCommandString(DBName,result.ToString()) > 0 ? true : false;

            }
            catch
            {
                // Any exception, including a malformed entry that makes Substring throw or a
                // database error, is reported as false.
                return false;
            }
            
        }

        /// <summary>
        /// Runs creation, population and a paged read in that order for bill billNid. It returns
        /// null when population reports false or billNid is not a whole number. Otherwise it
        /// returns the first table of the query result and sets count.
        /// </summary>
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count,string DBName)
        {
            bool isExistStocktable = this.CreatPromoStock(DBName);

            // An empty btypeid skips population, so the page shows only rows already stored for
            // the bill.
            if (!string.IsNullOrEmpty(btypeid))
            {
                // Because GetNotStock returns false when nothing is inserted, a bill with no new
                // promotion rows yields null here.
                if (this.GetNotStock(btypeid, billNid, DBName) == false)
                {
                    return null;
                }

            }

            long billNumber;
            // billNid is placed into the following SQL without quotes, so it must parse as a long
            // first. "12a" or an empty string returns null.
            if (!long.TryParse(billNid, out billNumber))
            {
                return null;
            }

            // Row numbers restart for each (typeid, billNumberID) group, so the window applies
            // within each group. page acts as a row offset: page 0 with pagesize 20 gives rows 1
            // to 20, and page 20 gives rows 21 to 40. proDecounts is read as 0 when null and
            // multiplied by 100. The second union branch repeats the first but keeps only typeid
            // 21473 and adds a join to t_stockplace.
            var sql = string.Format(" select * from ( SELECT  *, ROW_NUMBER() OVER (PARTITION BY [typeid],[billNumberID] ORDER BY [typeid],[billNumberID]) AS RowNumber from (select T1.[ID], [typeid],[tblBillOfPromotionStock].[billNumberID],[tblBillOfPromotionStock].[fitemID],[fBarCode],[fQuantity],[fInQty],[fCompleteQty],[fRowNo],isnull([tblBillOfPromotionStock].[proDecounts],'0')*100 as proDecounts,[proFenQty],[proAmount],isnull(T1.[fnumber],'') as 'fnumber',isnull(T2.[fchecker],'') as 'fchecker',isnull(T2.[fapprover],'') as 'fapprover',isnull(T2.[fprinter],'') as 'fprinter',isnull(T2.[fapprovedate],'') as 'fapprovedate',isnull(T2.[fprintdate],'') as 'fprintdate',T2.fdate,T3.FName as FCreator,T4.FName as FSaleDeptID,T5.FName as FSalesMan,T6.FName as FSupplyID from  tblBillOfPromotionStock left outer join t_organization as T1 on  T1.fitemid = tblBillOfPromotionStock.fitemID left outer join POOrder as T2 on tblBillOfPromotionStock.billNumberID=T2.FInterID and T2.fstatus>0 left outer join t_Emp as T3 on T3.FItemID=T2.FCreator left outer join t_Department as T4 on T4.FItemID=T2.FSaleDeptID left outer join t_Emp as T5 on T5.FItemID=T2.FSalesMan left outer join t_Supplier as T6 on T6.FItemID=T2.FSupplyID  union all select T1.[ID], [typeid],[tblBillOfPromotionStock].[billNumberID],[tblBillOfPromotionStock].[fitemID],[fBarCode],[fQuantity],[fInQty],[fCompleteQty],[fRowNo],isnull([tblBillOfPromotionStock].[proDecounts],'0')*100 as proDecounts,[proFenQty],[proAmount],isnull(T1.[fnumber],'') as 'fnumber',isnull(T2.[fchecker],'') as 'fchecker',isnull(T2.[fapprover],'') as 'fapprover',isnull(T2.[fprinter],'') as 'fprinter',isnull(T2.[fapprovedate],'') as 'fapprovedate',isnull(T2.[fprintdate],'') as 'fprintdate',T2.fdate,T3.FName as FCreator,T4.FName as FSaleDeptID,T5.FName as FSalesMan,T6.FName as FSupplyID from  tblBillOfPromotionStock left outer join t_organization as T1 on  T1.fitemid = tblBillOfPromotionStock.fitemID left outer join POOrder as T2 on tblBillOfPromotionStock.billNumberID=T2.FInterID and T2.fstatus>0 left outer join t_Emp as T3 on T3.FItemID=T2.FCreator left outer join t_Department as T4 on T4.FItemID=T2.FSaleDeptID left outer join t_Emp as T5 on T5.FItemID=T2.FSalesMan left outer join t_Supplier as T6 on T6.FItemID=T2.FSupplyID left outer join t_stockplace as T7 on T7.fspid=tblBillOfPromotionStock.fitemID where tblBillOfPromotionStock.[typeid]=21473 ) tblBillOfPromotionStock where  billNumberID = {0} ) t where RowNumber between {1} and {2}  ", billNid, (page + 1), (page + pagesize)
                 );
            // The count covers every stored row of the bill across all typeids, without paging.
            var sqlCount = string.Format("select count([billNumberID]) from tblBillOfPromotionStock where billNumberID = {0} ", billNid);
            count = Convert.ToInt32(DbHelperSQL.GetSingle(DBName, sqlCount));
            return DbHelperSQL.Query(DbHelperSQL.CreateOledbConnection(DBName), sql).Tables[0];

        }

        /// <summary>
        /// Deletes every tblBillOfPromotionStock row with this typeid and bill. It returns true
        /// only when at least one row was removed.
        /// </summary>
        public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
        {
            long parsedId;
            // parsedId is only used to check that both values are whole numbers, because both are
            // then inserted into the SQL unquoted.
            if (!long.TryParse(typeid, out parsedId) || !long.TryParse(billNumberID, out parsedId))
            {
                return false;
            }
            var strSql = string.Format("delete from tblBillOfPromotionStock where [typeid]= {0} and [billNumberID]={1}", typeid,billNumberID);
            return DbHelperSQL.ExecuteCommandString(DBName, strSql.ToString()) > 0 ? true : false;
        }

        /// <summary>
        /// Null returns false. An empty string returns true, because All over no characters is
        /// true. char.IsDigit also accepts Unicode decimal digits outside 0-9.
        /// </summary>
        private static bool IsIdList(string value)
        {
            return value != null && value.All(c => char.IsDigit(c) || char.IsWhiteSpace(c) || c == ',' || c == ';' || c == '-');
        }


    
        #region 促销方案
        /// <summary>
        /// Creates tblBillOfPromotionParamPtype with sixteen data columns plus ID, following the
        /// same skip-or-create rule as CreatPromoStock.
        /// </summary>
        public bool CreatePromoPtype(string DBName)
        {

            StringBuilder strSql = new StringBuilder();

            string table = "tblBillOfPromotionParamPtype";

            // A true result from XTable.IsNullOrFail skips creation and counts as success.
            if (XTable.IsNullOrFail(DbHelperSQL.CreateOledbConnection(DBName), table))
            {
                return true;
            }

            strSql = new StringBuilder();
            strSql.Append("create table " + table + " (");//定义表名
            strSql.Append("ID AutoIncrement,");
            strSql.Append("typeid numeric,");
            strSql.Append("ffeetype numeric,");
            strSql.Append("code nvarchar(50),");
            strSql.Append("fname nvarchar(50),");
            strSql.Append("fparent numeric,");
            strSql.Append("ufitemid numeric,");
            strSql.Append("fnumber nvarchar(50),");
            strSql.Append("fdetail numeric,");
            strSql.Append("forgname nvarchar(50),");
            strSql.Append("forgnumber nvarchar(50),");
            strSql.Append("forgsize nvarchar(50),");
            strSql.Append("forgselect numeric,");
            strSql.Append("fLevel numeric,");
            strSql.Append("fgrade numeric,");
            strSql.Append("fsoncount numeric");
            strSql.Append(")");

            int rowsAffected = DbHelperSQL.ExecuteCommandString(DBName, strSql.ToString());
            // As with the stock table, a zero count from the DDL command is reported as false.
            return rowsAffected == 0 ? false : true;
        }

        /// <summary>
        /// Collects the distinct promotion typeids that apply to each "typeid,trantype" pair. It
        /// names them from tClass and inserts typeid, fname and fnumber into
        /// tblBillOfPromotionParamPtype. It returns true only when at least one new row is added.
        /// </summary>
        public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
        {
            try
            {
                if (!IsIdList(btypeid))
                {
                    return false;
                }
                // Doubling single quotes keeps billNid inside its quoted literal. Null becomes an
                // empty string.
                var billId = (billNid ?? string.Empty).Replace("'", "''");

                StringBuilder strSql = new StringBuilder();

                string result = string.Empty;
                var typeids = btypeid.Split(';');
                foreach (var typeid in typeids)
                {
                    // The text after the first comma selects the branch. Only the exact value "55"
                    // takes the CTE query.
                    var str1 = typeid.Substring(typeid.IndexOf(",") + 1);
                    if (str1 == "55")
                    {
                        #region 采购入库促销案查询

                        strSql.Append("WITH tblrule AS ");
                        strSql.Append(" (SELECT DISTINCT tblBillOfPromotionParam_1.*, BBB.FDefMinQty, BBB.FDefMaxQty, BBB.FDefQtyUnitID ");
                        strSql.Append(" FROM          tblBillOfPromotionParam AS tblBillOfPromotionParam_1 LEFT OUTER JOIN ");
                        strSql.Append(" (SELECT        * FROM            tblBillOfPromotionParamFee AS tblBillOfPromotionParamFee_1 ");
                        strSql.Append(" WHERE           ((FParamType = 2) OR (FParamType = 3))) AS BBB ON tblBillOfPromotionParam_1.typeid = BBB.typeid AND ");
                        strSql.Append(" tblBillOfPromotionParam_1.billNumberID = BBB.billNumberID INNER JOIN ");

                        // Each use of typeid.Substring(0, typeid.IndexOf(",")) takes the typeid
                        // before the comma. An entry without a comma throws and ends in the catch.
                        strSql.Append(" (SELECT * FROM tblBillOfPromotionWaitProcessCondition AS AAA WHERE typeid = " + typeid.Substring(0, typeid.IndexOf(",")) + " and FStockID is null " +
                            " union all SELECT * FROM tblBillOfPromotionWaitProcessCondition AS AAA WHERE " + typeid.Substring(0, typeid.IndexOf(",")) + 
                            " in (select FRecordID from len as t where typeid=" + typeid.Substring(0, typeid.IndexOf(",")) + " and t.FStockID=AAA.FStockID) and typeid =" + typeid.Substring(0, typeid.IndexOf(",")) + ")) AS tblBillOfPromotionWaitProcessCondition_1 ON");

                        strSql.Append(" tblBillOfPromotionParam_1.id = tblBillOfPromotionWaitProcessCondition_1.FormID INNER JOIN ");
                        strSql.Append(" (SELECT  * FROM tblBillOfPromotionWaitProcessProduct WHERE         (FFittingFlag = 0)) ");
                        strSql.Append(" AS tblBillOfPromotionWaitProcessProduct_1 ON tblBillOfPromotionWaitProcessCondition_1.FormID = tblBillOfPromotionWaitProcessProduct_1.FormID AND ");
                        strSql.Append(" tblBillOfPromotionWaitProcessCondition_1.fLineID = tblBillOfPromotionWaitProcessProduct_1.fLineID ");
                        // Unlike the other branch, this query applies no bill filter. It keeps
                        // only the date window and the pair's typeid.
                        strSql.Append(" WHERE        (tblBillOfPromotionWaitProcessCondition_1.typeid IN (" + typeid.Substring(0, typeid.IndexOf(",")) + ")) and (tblBillOfPromotionParam_1.FEffectiveDate <= CONVERT(VARCHAR(10), GETDATE(), 120)) AND ");
                        strSql.Append(" (tblBillOfPromotionParam_1.FEffectiveTime <= CONVERT(VARCHAR(10), GETDATE(), 120)) AND (tblBillOfPromotionParam_1.FInvalidDate >= CONVERT(VARCHAR(10), GETDATE(), 120)) AND ");
                        strSql.Append(" (tblBillOfPromotionParam_1.FInvalidTime >= CONVERT(VARCHAR(10), GETDATE(), 120)");
                        #endregion

                        result = result + strSql ;
                        // Clearing strSql keeps the next entry from repeating this entry's text.
                        strSql.Clear();

                    }
                    else
                    {
                        // Plain selects are chained with " union all select " so the outer query
                        // sees one combined list of typeids.
                        if (result != "")
                        {
                            result = result +
                            " union all " + " select ";
                        }
                        else
                        {
                            result = "select ";
                        }
                        strSql.Append("distinct tblBillOfPromotionParam.typeid FROM tblBillOfPromotionParam INNER JOIN tblBillOfPromotionWaitProcessCondition ON tblBillOfPromotionParam.id = tblBillOfPromotionWaitProcessCondition.FormID INNER JOIN tblBillOfPromotionWaitProcessProduct ON tblBillOfPromotionWaitProcessCondition.FormID = tblBillOfPromotionWaitProcessProduct.FormID AND ");
                        strSql.Append(" tblBillOfPromotionWaitProcessCondition.fLineID = tblBillOfPromotionWaitProcessProduct.fLineID INNER JOIN tStockBillEntry A INNER JOIN tStockBill ON A.KFPeriod = tStockBill.FYear AND (A.KFPeriod + 12) = tStockBill.FPeriod AND A.FBrNo = tStockBill.FBrNo AND ");
                        strSql.Append(" A.FTranType = tStockBill.FTranType AND A.FInterID = tStockBill.FInterID ON tblBillOfPromotionWaitProcessCondition.typeid = A.FTranType AND tblBillOfPromotionWaitProcessCondition.FStockID = A.FDCStockID AND (A.FInterID = ");
                        // This branch limits stock lines to the bill whose FInterID equals the
                        // escaped billNid, and requires P_FStatus = 1.
                        strSql.Append("'" + billId + "')" + " AND tblBillOfPromotionParam.P_FStatus = 1 WHERE ");
                        strSql.Append("(dbo.fn_CheckBillOfProduct(A.FInterID, A.fitemid, tblBillOfPromotionParam.id, tblBillOfPromotionParam.P_FType, tblBillOfPromotionParam.fcustid, ");
                        strSql.Append(" A.FQty, A.fUnitID, A.FAuxTaxPriceDiscount, A.FDiscount, " + 0 + ", tblBillOfPromotionWaitProcessCondition.FrecordID, tblBillOfPromotionWaitProcessCondition.FRelationTypeid, " + 0 + ") = 1) AND ");
                        // Example: "1002,21" gives A.FTranType = 21 and
                        // tblBillOfPromotionParam.typeid = 1002.
                        strSql.Append("(A.FTranType = " + typeid.Substring(typeid.IndexOf(",") + 1) + ") and (tblBillOfPromotionParam.typeid = " + typeid.Substring(0, typeid.IndexOf(",")) + ") " +
                            " AND (dbo.tblBillOfPromotionParam.FEffectiveDate <= CONVERT(VARCHAR(10), GETDATE(), 120) AND dbo.tblBillOfPromotionParam.FEffectiveTime <= CONVERT(VARCHAR(10), GETDATE(), 120)) AND " +
                            " (dbo.tblBillOfPromotionParam.FInvalidDate >= CONVERT(VARCHAR(10), GETDATE(), 120) AND dbo.tblBillOfPromotionParam.FInvalidTime >= CONVERT(VARCHAR(10), GETDATE(), 120)) ");

                        result = result + strSql ;
                        strSql.Clear();
                    }


                }




                // The union becomes subquery T0. Its typeids are named by joining tClass on
                // FItemID, and typeids already in the table are skipped. A repeat call that finds
                // only known typeids therefore inserts nothing and returns false.
                result = "insert into tblBillOfPromotionParamPtype (typeid,fname,fnumber) " +
                     "select DISTINCT T0.typeid, T1.fname, T1.fnumber from (" + result+ ") T0 inner join tClass T1 on T0.typeid=T1.FItemID " +
                    " where T0.typeid not in (select typeid from tblBillOfPromotionParamPtype)";

                //Excute SQL
                return DbHelperSQL.ExecuteCommandString(DBName, result.ToString()) > 0 ? true : false;
    
            }
            catch
            {
                // Any exception, from malformed entries or from the database, is reported as
                // false.
                return false;
            }
         
        }
        #endregion
    }
}
