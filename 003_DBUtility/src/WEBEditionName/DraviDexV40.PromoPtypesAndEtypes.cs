/*
 * Serves the promotion-gift screens of a bill: it reads, edits and deletes gift rows in
 * cyprpromogiftdetails and its category variant cyprpromogiftdetails_etype, clears every promotion
 * table for a bill, and saves a gift period header in cyprpromogift. Most methods build SQL text
 * with string.Format, pass values through SqlText and column names through SqlName, and run it on
 * the database named by DBName through OperDb. The readers and the period save first call the
 * Init/Create helpers so the tables and columns they touch exist. Paged readers fill count with
 * the bill's total rows and return one window of rows.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 签排专用类
    /// </summary>
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        #region 赠品类型
        /// <summary>
        /// 根据单号获取赠品数据表集合
        /// </summary>
        /// <param name="btypeid">商业分类</param>
        /// <param name="billNid">单号</param>
        /// <param name="pagesize">单页显示设置</param>
        /// <param name="page">页码</param>
        /// <param name="count">总记录数</param>
        /// <returns></returns>       
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // The table is initialised before any query on it. When btypeid is given and
            // GetBtypeid fails, null is returned and count is left unchanged.
            InitPromoPType(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetBtypeid(btypeid, billNid,DBName))
                { return null; }
            }
            // page is used as a row offset, not a page number: rows numbered page+1 to
            // page+pagesize by PromoRecordID are returned, so page=20 and pagesize=10 gives rows
            // 21 to 30. The bill filter is applied both inside the numbering and on the outer
            // select.
            string strSql = string.Format("Select * From cyprpromogiftdetails Where RecordID in ( select RecordID from  (Select ROW_NUMBER() OVER(ORDER BY PromoRecordID) as RowNumber,* From  cyprpromogiftdetails  where BillNumberid='{2}') " +
                        "as t1 where t1.RowNumber between {0} and {1}) And BillNumberid='{2}'", (page + 1), (page + pagesize), SqlText(billNid));
            // count covers all rows of the bill, independent of the window, so callers can work
            // out the number of pages.
            string sqlcount = string.Format("Select count(*) From  cyprpromogiftdetails  where BillNumberid='{0}'", SqlText(billNid));
            count = Convert.ToInt32(OperDb.ExecuteScalar(DBName, sqlcount));
            return OperDb.ExecuteDataSet(DBName, strSql).Tables[0];
        }
        /// <summary>
        /// 删除赠品类型记录
        /// </summary>
        /// <param name="typeid">记录ID</param>
        /// <param name="billNumberID">单据编号</param>
        /// <returns></returns>
        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            // Both RecordID and the bill number must match, so a record ID from another bill
            // deletes nothing and the method returns false.
            string strSql = string.Format("DELETE From cyprpromogiftdetails Where RecordID='{0}' And BillNumberId='{1}'", SqlText(typeid), SqlText(billNumberID));
            return OperDb.ExecuteNonQuery(DBName, strSql) > 0;
        }
        /// <summary>
        /// 设置要货价格折扣价
        /// </summary>
        /// <param name="price"></param>
        /// <param name="billNumberID"></param>
        /// <returns></returns>
        public override bool SetPrices(string price, string billNumberID,string DBName)
        {
            // Every gift row of the bill gets the same PurUnitPrice. The result is true when at
            // least one row was updated.
            string strSql = string.Format("UPDATE cyprpromogiftdetails Set PurUnitPrice='{0}' Where BillNumberId='{1}'", SqlText(price), SqlText(billNumberID));
            return OperDb.ExecuteNonQuery(DBName, strSql) > 0;
        }
        /// <summary>
        /// 编辑赠品信息
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID,string DBName)
        {
            // The column name goes through SqlName, which wraps it in brackets and doubles any
            // closing bracket, so "Price]x" becomes "[Price]]x]". The value goes through SqlText.
            string strSql = string.Format("UPDATE cyprpromogiftdetails SET {1}='{2}' WHERE RecordID='{0}' AND BillNumberId='{3}';", SqlText(typeid), SqlName(fieldName), SqlText(fieldValue), SqlText(billNumberID));
            // A second field is written only when fieldValue2 is non-empty. Both UPDATE statements
            // go in one batch, and the result reflects OperDb's count for the whole batch.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                strSql += string.Format("UPDATE cyprpromogiftdetails SET {1}='{2}' WHERE RecordID='{0}' AND BillNumberId='{3}';", SqlText(typeid), SqlName(fieldName2), SqlText(fieldValue2), SqlText(billNumberID));
            }
            return OperDb.ExecuteNonQuery(DBName, strSql) > 0;
        }
        /// <summary>
        /// 创建类促销进货表
        /// </summary>
        /// <returns></returns>
        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // The sysobjects lookup makes creation run once: if the table already exists the
            // method returns true without touching it.
            string strSql = "select name from sysobjects where name = 'cyprpromogiftdetails_etype'";
            DataSet isable = OperDb.ExecuteDataSet(DBName, strSql);
            if (OperDb.CountData(isable) > 0) return true;
            sb = new StringBuilder();
            sb.Append("CREATE TABLE [cyprpromogiftdetails_etype]( ");
            sb.Append("	[PromoRecordID] [int] IDENTITY(1,1) NOT NULL,  ");
            sb.Append("	[RecordID] [nvarchar](20) NOT NULL,  	");
            sb.Append("	[BillNumberID] [nvarchar](20) NULL,  	");
            sb.Append("	[GoodsName] [nvarchar](200) NULL,  	");
            sb.Append("	[Specification] [nvarchar](200) NULL,  	");
            sb.Append("	[Factory] [nvarchar](200) NULL,  	");
            sb.Append("	[BuUnit] [nvarchar](20) NULL,  	");
            sb.Append("	[PurUnitPrice] [decimal](18, 3) NULL,  	");
            sb.Append("	[PromoNumber] [int] NULL,  	");
            sb.Append("	[PromoMemo] [nvarchar](200) NULL, 	");
            sb.Append("	[CreateTime] [datetime] NULL,  	");
            sb.Append("	[CreateMan] [nvarchar](50) NULL, 	");
            sb.Append("	[pmStartDate] [datetime] NULL,  	");
            sb.Append("	[pmEndDate] [datetime] NULL, 	");
            sb.Append("	[StartDateName] [nvarchar](50) NULL,  	");
            sb.Append("	[EndDateName] [nvarchar](50) NULL,  	");
            sb.Append("	[InSupID] [int] NULL, ");
            sb.Append("	[MStartDateName] [nvarchar](50) NULL,  	");
            sb.Append("	[MEndDateName] [nvarchar](50) NULL,  	");
            sb.Append("	[Date01] [datetime] NULL,  	");
            sb.Append("	[Date02] [datetime] NULL,  	");
            sb.Append("	[Double01] [decimal](18, 4) NULL,  	");
            sb.Append("	[Double02] [decimal](18, 4) NULL,  	");
            sb.Append("	[Double03] [decimal](18, 4) NULL,  	");
            sb.Append("	[ESID] [int] NULL,  	");
            sb.Append("	[LastModifyTime] [datetime] NULL, 	");
            sb.Append("	[Blank07] [nvarchar](200) NULL  ");
            sb.Append(") ON [PRIMARY] ");
            // PromoRecordID is an IDENTITY column, so inserts need not supply it and GetPromoEtype
            // can order by it.
            int val = OperDb.ExecuteNonQuery(DBName,sb.ToString());
            return val != 0;
        }
        /// <summary>
        /// 更新进货历史价格
        /// </summary>
        /// <param name="btypeid">商业分类</param>
        /// <param name="billNid">单号</param>
        /// <returns></returns>
        public bool GetNoEmployee(string btypeid, string billNid, string DBName)
        {
            try
            {
                // Each comma-separated entry has the form "type#value". An entry without '#' makes
                // Substring throw, which the catch turns into false.
                string[] ListStr = btypeid.Split(',');
                string wtypeid = string.Empty;
                string ctypeid = string.Empty;
                for (int i = 0; i < ListStr.Length; i++)
                {
                    string type = ListStr[i].Substring(0, ListStr[i].IndexOf('#'));
                    // Type "2" adds an AND filter on SupperID using the text after '#'. Other
                    // types are collected as OR-ed BigClassID tests using the text before '#'. For
                    // "2#105,7#a,9#b" the filter becomes " AND SupperID in ('105') AND (
                    // isnull(BigClassID,'') in ('7') OR isnull(BigClassID,'') in ('9'))".
                    if (type.Equals("2"))
                    {
                        wtypeid += string.Format(" AND SupperID in ('{0}')", SqlText(ListStr[i].Substring(ListStr[i].IndexOf('#') + 1)));
                    }
                    else
                    {
                        if (ctypeid.Length == 0)
                        {
                            ctypeid += string.Format(" isnull(BigClassID,'') in ('{0}')", SqlText(type));
                        }
                        else
                        {
                            ctypeid += string.Format(" OR isnull(BigClassID,'') in ('{0}')", SqlText(type));
                        }
                    }
                }
                if (ctypeid.Length > 0)
                {
                    wtypeid += " AND (" + ctypeid + ")";
                }
                // Only lines with VouchType 0 and TrafficMode 0, or VouchType 2 and TrafficMode 2,
                // are selected. Their GoodsInIDs then pick which VouchType 18 lines of the same
                // bill are updated.
                string sqlIn = string.Format("Select GoodsInID from Sl_GoodsInSub where BillNumberID ='{0}'  And "
                    + " ((VouchType=0 And TrafficMode=0) OR (VouchType=2 And TrafficMode=2))", SqlText(billNid)) + "" + wtypeid;
                DataTable dtIn = OperDb.ExecuteDataSet(DBName, sqlIn).Tables[0];
                string strSql = string.Empty;
                // One UPDATE per selected GoodsInID is appended to a single batch. HisPrice is
                // recomputed by the database function dbo.BaseInnewPriceHis from that row's stock,
                // goods, quantity and unit columns.
                for (int i = 0; i < dtIn.Rows.Count; i++)
                {
                    strSql += string.Format(" Update Sl_GoodsInSub Set HisPrice=dbo.BaseInnewPriceHis( BuStockID,GoodsORGID,InQty,InUnitQty,UnitID)"
                        + " Where VouchType=18 And BillNumberID ='{0}' And GoodsInID ={1};", SqlText(billNid),
                        OperDb.GetInt(dtIn.Rows[i]["GoodsInID"])
                        );
                }
                return OperDb.ExecuteNonQuery(DBName, strSql) > 0;
            }
            catch
            {
                // Any exception, from parsing btypeid or from the database, yields false instead
                // of propagating.
                return false;
            }
        }
        /// <summary>
        /// 类促销赠品获取
        /// </summary>
        /// <param name="btypeid">商业分类</param>
        /// <param name="billNid">单号</param>
        /// <param name="pagesize">单页显示设置</param>
        /// <param name="page">页码</param>
        /// <param name="count">总记录数</param>
        /// <returns></returns>        
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // This mirrors GetPromoPType for the category table: initialise, optionally check the
            // category through GetBtypeidEtype, then count and page. page is again a row offset.
            InitPromoEType(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetBtypeidEtype(btypeid, billNid, DBName))
                { return null; }
            }
            // Here the bill filter sits only inside the numbering subquery. The outer select
            // matches on PromoRecordID, which is an identity value and unique across bills.
            string strSql = string.Format("Select * From cyprpromogiftdetails_etype Where PromoRecordID in ( select PromoRecordID from  (Select ROW_NUMBER() OVER(ORDER BY PromoRecordID) as RowNumber,* From cyprpromogiftdetails_etype where BillNumberid = '{2}' ) "
                    + "as t1 where t1.RowNumber between {0} and {1} )", (page + 1), (page + pagesize), SqlText(billNid));
            string sqlcount = string.Format("Select count(*) From cyprpromogiftdetails_etype Where BillNumberid='{0}'", SqlText(billNid));
            count = Convert.ToInt32(OperDb.ExecuteScalar(DBName, sqlcount));
            return OperDb.ExecuteDataSet(DBName, strSql).Tables[0];
        }
        /// <summary>
        /// 促销赠品类型的删除
        /// </summary>
        /// <param name="typeid">赠品记录ID</param>
        /// <param name="billNumberID">单据编号</param>
        /// <returns></returns>
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            // Placeholder {1} is the bill number and {0} the record ID, the reverse of the
            // argument order in the WHERE text.
            string strSql = string.Format("Delete from cyprpromogiftdetails_etype where BillNumberid='{1}' and RecordID='{0}'", SqlText(typeid), SqlText(billNumberID));
            return OperDb.ExecuteNonQuery(DBName, strSql) > 0;
        }
        /// <summary>
        /// 清除单据的促销赠品数据
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <returns></returns>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            // The column checks and table initialisers run before the deletes. Their return values
            // do not affect the result.
            bool b = GetColumnsIsExist(DBName);
            bool b1 = GetColumnsSIsExist(DBName);
            bool b2 = InitPromoPType(DBName);
            bool b3 = InitPromoEType(DBName);
            bool b4 = CreatePromoTemp(DBName);
            // All five promotion tables are cleared for the bill in one batch. The result is true
            // when OperDb reports more than zero affected rows, so a bill with no promotion data
            // returns false.
            string strSql = string.Format("Delete From  cyprpromogiftdetails WHERE BillNumberID='{0}';", SqlText(billNumberID));
            strSql += string.Format("DELETE from cyprpromogiftdetails_etype WHERE BillNumberID='{0}';", SqlText(billNumberID));
            strSql += string.Format("DELETE from cyprpromogift WHERE BillNumberID='{0}';", SqlText(billNumberID));
            strSql += string.Format("DELETE from cyprpromogiftkcz WHERE BillNumberID='{0}';", SqlText(billNumberID));
            strSql += string.Format("DELETE from cyprpromogiftspace WHERE BillNumberID='{0}';", SqlText(billNumberID));
            return OperDb.ExecuteNonQuery(DBName, strSql) > 0;
        }
        /// <summary>
        /// 是否需要添加赠品
        /// </summary>
        /// <param name="billNumberId"></param>
        /// <returns></returns>
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            // ExecuteScalar yields the PromoRecordID of the first matching row. The answer is true
            // when that value, converted by GetInt, is above zero.
            string sqlPromo = string.Format("SELECT PromoRecordID from cyprpromogiftdetails where BillNumberid='{0}'",
                    SqlText(billNumberId));
            return OperDb.GetInt(OperDb.ExecuteScalar(DBName, sqlPromo)) > 0;
        }
        /// <summary>
        /// 添加赠品申请时间
        /// </summary>
        /// <param name="check">传过来的日期</param>
        /// <param name="pmStartDate">日期型的开始时间</param>
        /// <param name="pmEndDate">日期型的结束时间</param>
        /// <param name="strdatename">申请类别主表ID</param>
        /// <param name="enddatename"></param>
        /// <param name="txtbfullname">商业名称</param>
        /// <param name="billnumberId">申请单号</param>
        /// <param name="loginid">登陆人账号</param>
        /// <returns></returns>        
        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            //初始化促销临时表
            bool b = GetColumnsIsExist(DBName);
            // As in InsertIntoPromo, the structure helpers run first. The gift space, KCZ and
            // category tables are then created for this bill before the header row is inserted.
            bool b1 = GetColumnsSIsExist(DBName);
            bool b2 = InitPromoPType(DBName);
            bool b3 = InitPromoEType(DBName);
            bool b4 = CreatePromoTemp(DBName);
            //创建则活动明细表
            bool b5 = CreateGiftSpace(billnumberId, DBName);
            bool b6 = CreateGiftKCZ(billnumberId, DBName);
            bool b7 = CreateGiftEtype(billnumberId, DBName);
            string[] theDates;
            // The placeholders are not in column order. {8}, the raw check text, goes to Notes.
            // {7}, the date count, and {11}, InSupID, are unquoted numbers. {4} is the current
            // time with '/' replaced by '-'. {13} is DateTime.Now in its default format.
            string sqlInsert = "INSERT INTO cyprpromogift(BillNumberID,TypeID,GoodsName,Notes,CreateTime,CreatMan,pmStartDate,pmEndDate,TongJiNum,StartDateName,EndDateName,Memo,InSupID,LastModifyTime) " +
                    "Values('{0}','{1}','{2}','{8}','{4}','{3}','{5}','{6}',{7},'{9}','{10}','{12}',{11},'{13}')";
            string sqlStar = string.Empty;
            // check holds the chosen dates separated by commas, and their count becomes TongJiNum.
            // "d1,d2,d3" gives 3, a single entry without a comma gives 1, and an empty string also
            // counts as 1.
            if (check.IndexOf(",") == -1)
            {
                theDates = new string[] { check };
            }
            else
            {
                theDates = check.Split(',');
            }
            int InSupID = GetInSupidByBillNumberid(billnumberId, DBName);
            // billNid is stored as TypeID and billnumberId as BillNumberID. InSupID comes from
            // GetInSupidByBillNumberid for the same bill number.
            sqlStar = string.Format(sqlInsert, SqlText(billnumberId), SqlText(billNid), SqlText(txtbfullname), SqlText(loginid), DateTime.Now.ToString().Replace("/", "-"), SqlText(pmStartDate), SqlText(pmEndDate), theDates.Length, SqlText(check), SqlText(strdatename), SqlText(enddatename), InSupID.ToString(), SqlText(rsRemark), DateTime.Now);
            return OperDb.ExecuteNonQuery(DBName, sqlStar) > 0;
        }
        #endregion

        /// <summary>
        /// Brackets the identifier and doubles any ']' inside it so it cannot end the bracket
        /// early. null becomes "[]".
        /// </summary>
        private static string SqlName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
