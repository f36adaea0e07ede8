/*
 * Builds T-SQL text by formatting caller values into strings, with single quotes doubled, and runs
 * each statement through SqlHelper on a connection opened from DBName for that call. The copy
 * methods give a target user a source user's right rows by deleting the target's rows and
 * reinserting copies, all in one batch. The paging readers number rows with ROW_NUMBER and return
 * rows page+1 through page+pagesize, with the unpaged total in the ref count. The remaining
 * methods update limit values and check, add or edit ptypegroup rows.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Model;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Doubling each single quote lets the value sit inside a T-SQL string literal; null stays
        /// null.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Example: O'Brien becomes 'O''Brien'. Null becomes an empty literal, because
        /// concatenating a null string adds nothing.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return "'" + EscapeQuotes(value) + "'";
        }

        /// <summary>
        /// Splits on commas, trims whitespace and then any surrounding single quotes from each
        /// item, and quotes it again, so "1, '2'" becomes '1','2'. Null or empty input gives a
        /// single empty literal.
        /// </summary>
        private static string QuoteList(string values)
        {
            return string.Join(",", (values ?? string.Empty).Split(',').Select(v => QuoteLiteral(v.Trim().Trim('\''))));
        }

        /// <summary>
        /// All nine deletes and five inserts go to the server as one batch in a single
        /// ExecuteNonQuery call. Vendor, SupplyChain, ccidStock and quote rows are deleted for the
        /// target but not copied back.
        /// </summary>
        public override int CopyWLTBasicRights(string _LoginID, string FromID, string DBName)
        {
            // Both ids are quoted once here, so the format placeholders below carry no quotes of
            // their own.
            _LoginID = QuoteLiteral(_LoginID);
            FromID = QuoteLiteral(FromID);
            StringBuilder strDel = new StringBuilder();
            strDel.Append(string.Format(@"delete wloolint_dataright where userid ={0} ", _LoginID));
            strDel.Append(string.Format(@"delete wloolint_seat where userid ={0} ", _LoginID));
            strDel.Append(string.Format(@"delete wloolint_customer where userid ={0} ", _LoginID));
            strDel.Append(string.Format(@"delete wloolint_vendor where userid ={0} ", _LoginID));
            strDel.Append(string.Format(@"delete wloolint_SupplyChain where userid ={0} ", _LoginID));
            strDel.Append(string.Format(@"delete wloolint_ccidStock where userid ={0} ", _LoginID));
            strDel.Append(string.Format(@"delete wloolint_cpidStock where userid ={0} ", _LoginID));
            strDel.Append(string.Format(@"delete wloolint_cpidPrice where userid ={0} ", _LoginID));
            strDel.Append(string.Format(@"delete wloolint_quote where userid ={0} ", _LoginID));
            // The inserts run after the deletes and keep the source rows' UserName while replacing
            // UserId. If FromID equals the login id, the source rows are already gone and nothing
            // is copied.
            strDel.Append(string.Format(@"insert wloolint_seat(
	UserId,UserName,FormTypeI,FormTypeII,Note,BillMake,Note1,BomCompare,OtherStockOut,OtherStockIn,StockNotePrice,AdjustDifference,SaleReturn,Day 
) select {0},UserName,FormTypeI,FormTypeII,Note,BillMake,Note1,BomCompare,OtherStockOut,OtherStockIn,StockNotePrice,AdjustDifference,SaleReturn,Day from wloolint_seat where userid ={1} ", _LoginID, FromID));
            strDel.Append(string.Format(@"insert wloolint_cpidPrice(UserId,UserName,PriceF,PriceT,CostF,CostT,QuotationPriceF,QuotationPriceT 
) select {0},UserName,PriceF,PriceT,CostF,CostT,QuotationPriceF,QuotationPriceT from wloolint_cpidPrice where userid ={1} ", _LoginID, FromID));
            strDel.Append(string.Format(@"insert wloolint_cpidStock(UserId,UserName,StockIncomeF,StockIncomeT,StockPriceF,StockPriceT,StockOusideF,StockOusideT 
) select {0},UserName,StockIncomeF,StockIncomeT,StockPriceF,StockPriceT,StockOusideF,StockOusideT from wloolint_cpidStock where userid ={1} ", _LoginID, FromID));
            strDel.Append(string.Format(@"insert wloolint_dataright(
	UserId,UserName,BoardRange,PtypeGroup,FParent,Project,DLEdutStatus,DLEdut,DLEParaValue 
) select {0},UserName,BoardRange,PtypeGroup,FParent,Project,DLEdutStatus,DLEdut,DLEParaValue from wloolint_dataright where userid ={1} ", _LoginID, FromID));
            strDel.Append(string.Format(@"insert wloolint_customer(
	UserId,UserName,CheckWork,BankAccount,Currency,Vip,Level,Arrears,CheckTime,CusCeil,Backsheet,Idiograph,Note,Other 
) select {0},UserName,CheckWork,BankAccount,Currency,Vip,Level,Arrears,CheckTime,CusCeil,Backsheet,Idiograph,Note,Other from wloolint_customer where userid ={1} ", _LoginID, FromID));
            string str = strDel.ToString();
            return SqlHelper.ExecuteNonQuery(SqlHelper.OpenConnection(DBName), str);
        }
        /// <summary>
        /// Same delete-then-copy batch as CopyWLTBasicRights, but limited to wloolint_price.
        /// </summary>
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            _LoginID = QuoteLiteral(_LoginID);
            FromID = QuoteLiteral(FromID);
            StringBuilder strDel = new StringBuilder();
            strDel.Append(string.Format(@" delete wloolint_price where userid ={0} ", _LoginID));
            strDel.Append(string.Format(@"insert wloolint_price(
		UserId,UserName,PriceF,PriceT,CostF,CostT,QuotationPriceF,QuotationPriceT 
	) select {0},UserName,PriceF,PriceT,CostF,CostT,QuotationPriceF,QuotationPriceT from wloolint_price where userid ={1} ", _LoginID, FromID));
            string str = strDel.ToString();
            return SqlHelper.ExecuteNonQuery(SqlHelper.OpenConnection(DBName), str);
        }
        /// <summary>
        /// count comes from a separate unpaged query. page is a row offset, so page=20 with
        /// pagesize=10 returns RowNumber 21 to 30, ordered by sort.
        /// </summary>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            LimitId = QuoteLiteral(LimitId);
            string sql = string.Format(@"select count(*) from USys_planlimitnew where LimitId={0} ", LimitId);
            count = Convert.ToInt32(SqlHelper.GetSingle(SqlHelper.OpenConnection(DBName), sql));
            sql = string.Format(@"SELECT * FROM (
                  SELECT ROW_NUMBER() OVER (order by sort) AS RowNumber, * 
                  FROM USys_planlimitnew where LimitId={0}) as A
                    WHERE RowNumber between {1} and {2}", LimitId, page + 1, page + pagesize);
            return SqlHelper.Query(SqlHelper.OpenConnection(DBName), sql).Tables[0];
        }

        /// <summary>
        /// Runs the supplied sql text exactly as given against DBName.
        /// </summary>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            return SqlHelper.Query(SqlHelper.OpenConnection(DBName), sql).Tables[0];
        }
        /// <summary>
        /// sort is a comma list of USys_plantype Ids. Rows are numbered before the join with
        /// Wloolint_UserLimittype on LimitId. count covers plantype rows only, so a page can return
        /// fewer rows than pagesize when the join drops some.
        /// </summary>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            sort = QuoteList(sort);
            LimitId = QuoteLiteral(LimitId);
            string sql = string.Format(@"select count(*) from USys_plantype where Id in({0}) ", sort);
            count = Convert.ToInt32(SqlHelper.GetSingle(SqlHelper.OpenConnection(DBName), sql));
            sql = string.Format(@"SELECT Type, Sort,GroupId,Note FROM (
                  SELECT ROW_NUMBER() OVER (order by sort) AS RowNumber, * 
                  FROM USys_plantype where Id in({0})) as A,Wloolint_UserLimittype B
                    WHERE RowNumber between {1} and {2} and LimitId={3} and A.Sort=B.LimitTypeId", sort, page + 1, page + pagesize, LimitId);
            return SqlHelper.Query(SqlHelper.OpenConnection(DBName), sql).Tables[0];

        }
        /// <summary>
        /// LimitValue gets its quotes from the format string, and the keys get theirs from
        /// QuoteLiteral. The method returns true when at least one row changed.
        /// </summary>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort,string LimitType, string DBName)
        {
            string sql = string.Format(@"update USys_planlimitnew set LimitValue='{0}' where LimitId={1} and Sort={2} and LimitType={3} ", EscapeQuotes(LimitValue), QuoteLiteral(LimitId), QuoteLiteral(Sort),QuoteLiteral(LimitType));
            return SqlHelper.ExecuteNonQuery(SqlHelper.OpenConnection(DBName), sql) > 0;
        }
        /// <summary>
        /// LimitType holds items separated by ',' and is matched against the Sort column. Every
        /// "10004-199" substring is removed first, so A','10004-199B becomes A','B and then
        /// 'A','B'. A null LimitType throws on Replace.
        /// </summary>
        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            string arr = LimitType.Replace("10004-199", "");
            // Items are split on the quote-comma-quote separator, escaped, and joined back inside
            // outer quotes to form the IN list.
            arr = "'" + string.Join("','", arr.Split(new[] { "','" }, StringSplitOptions.None).Select(v => EscapeQuotes(v))) + "'";
            string sql = string.Format(@"update USys_planlimitnew set LimitValue='{0}' where LimitId={1} and Sort in({2}) ", EscapeQuotes(LimitValue), QuoteLiteral(LimitId), arr);
            return SqlHelper.ExecuteNonQuery(SqlHelper.OpenConnection(DBName), sql) > 0;
        }
        /// <summary>
        /// Pages the whole ptypegroup table ordered by ptypeId, with the same offset rule as
        /// GetLimitGroupSet.
        /// </summary>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            string sql = string.Format(@"select count(*) from ptypegroup");
            count = Convert.ToInt32(SqlHelper.GetSingle(SqlHelper.OpenConnection(DBName), sql));
            sql = string.Format(@"SELECT * FROM (
                  SELECT ROW_NUMBER() OVER (order by ptypeId) AS RowNumber, * 
                  FROM ptypegroup ) as A
                    WHERE RowNumber between {0} and {1}", page + 1, page + pagesize);
            return SqlHelper.Query(SqlHelper.OpenConnection(DBName), sql).Tables[0];          
        }
        /// <summary>
        /// PtypeCode fills placeholder {2}, after the two row bounds.
        /// </summary>
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            PtypeCode = QuoteLiteral(PtypeCode);
            string sql = string.Format(@"select count(*) from ptypegroup where PtypeCode={0}", PtypeCode);
            count = Convert.ToInt32(SqlHelper.GetSingle(SqlHelper.OpenConnection(DBName), sql));
            sql = string.Format(@"SELECT * FROM (
                  SELECT ROW_NUMBER() OVER (order by ptypeId) AS RowNumber, * 
                  FROM ptypegroup where PtypeCode={2}) as A
                    WHERE RowNumber between {0} and {1}", page + 1, page + pagesize, PtypeCode);
            return SqlHelper.Query(SqlHelper.OpenConnection(DBName), sql).Tables[0];
        }
        /// <summary>
        /// Returns true if any row already has this code or this name, which serves as a duplicate
        /// test before AddPtypeGroup.
        /// </summary>
        public override bool InsertCheckPtypeCode(string ptypeCode,string ptypeName, string DBName)
        {
            string sql = string.Format(@"select count(*) from ptypegroup where (PtypeCode='{0}' or PtypeName='{1}')", EscapeQuotes(ptypeCode), EscapeQuotes(ptypeName));            
            return Convert.ToInt32(SqlHelper.GetSingle(SqlHelper.OpenConnection(DBName), sql)) > 0;
        }

        /// <summary>
        /// New groups get BaseData 0. Intime is DateTime.Now in server local time, written as text
        /// in the current culture's default format.
        /// </summary>
        public override bool AddPtypeGroup(string ptypeCode,string ptypeName,string comment, string DBName)
        {
            string sql = string.Format(@"insert into ptypegroup(PtypeCode,PtypeName,BaseData,comment,Intime)values('{0}','{1}',0,'{2}','{3}')",EscapeQuotes(ptypeCode),EscapeQuotes(ptypeName),EscapeQuotes(comment),DateTime.Now);
            return SqlHelper.ExecuteNonQuery(SqlHelper.OpenConnection(DBName), sql) > 0;
        }
        /// <summary>
        /// Same duplicate test as InsertCheckPtypeCode, but it excludes the row being edited so
        /// that row does not match itself.
        /// </summary>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            string sql = string.Format(@"select count(*) from ptypegroup where (PtypeCode='{0}' or PtypeName='{1}') and ptypeId != '{2}'", EscapeQuotes(ptypeCode), EscapeQuotes(ptypeName),EscapeQuotes(ptypeId));
            return Convert.ToInt32(SqlHelper.GetSingle(SqlHelper.OpenConnection(DBName), sql)) > 0;
        }
        /// <summary>
        /// Rewrites code, name and comment for the matching ptypeId, and returns true only when a
        /// row was updated.
        /// </summary>
        public override bool EditPtypeGroup(string ptypeId,string ptypeCode, string ptypeName, string comment, string DBName)
        {
            string sql = string.Format(@"update ptypegroup set PtypeCode='{0}',PtypeName='{1}',comment='{2}' where ptypeId={3}", EscapeQuotes(ptypeCode),EscapeQuotes(ptypeName),EscapeQuotes(comment),QuoteLiteral(ptypeId));
            return SqlHelper.ExecuteNonQuery(SqlHelper.OpenConnection(DBName), sql) > 0;
        }
    }
}
