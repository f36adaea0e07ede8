/*
 * Reads and updates accounting bills, their detail lines, the bill display settings, attached
 * images and holiday records in a per-tenant SQL Server database. Each method builds SQL text,
 * often from optional filters appended as " and ..." fragments after fixed conditions. It runs the
 * text through SQLHelper against a connection string that ConnectionStringFactory builds from the
 * DBName argument. No state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one row per bill detail line, joined to its bill header and commodity, for bills
        /// with IsDetail 0 that are not hidden. Each non-empty argument adds one AND condition. The
        /// dates bound BillDate inclusively on both ends. Price and Qty become non-negative through
        /// ABS, and a null becomes 0. TaxAmount is only made non-negative, so a null tax stays
        /// null.
        /// </summary>
        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {
            string strwhere = "";
            if (!Comm.Empty(btypeid))
            {
                strwhere = strwhere + " and ai.BTypeId='" + EscapeSqlText(btypeid) + "'";
            }
            if (!Comm.Empty(loginid))
            {
                strwhere = strwhere + " and ai.Operator='" + EscapeSqlText(loginid) + "'";
            }
            if (!Comm.Empty(begindate))
            {
                strwhere = strwhere + " and ai.BillDate>='" + EscapeSqlText(begindate) + "'";
            }
            if (!Comm.Empty(enddate))
            {
                strwhere = strwhere + " and ai.BillDate<='" + EscapeSqlText(enddate) + "'";
            }
            // The inner joins drop bills that have no detail line or whose commodity is missing.
            // The ORDER BY puts the newest bills first and keeps each bill's lines together in
            // BillDetailId order.
            string strQuery = string.Format(@"
                SELECT
	                AI.CloudBillDate,
	                AI.CloudBillId,
	                AI.NUM,
	                AI.BillName,
	                ISNULL(ABS(AD.Price), 0) AS Price,
	                ISNULL(ABS(AD.Qty), 0) AS Qty,
	                ABS(AD.TaxAmount) AS TaxAmount,
	                B.ItemManageType 
                FROM
	                Account_Item AS AI
	                INNER JOIN Account_Detail AS AD ON AI.CloudBillId = AD.CloudBillId
	                INNER JOIN BaseData_Commodity AS B ON B.CommodityId = AD.CommodityId 
                WHERE
	                AI.IsDetail = 0 
	                AND AI.IsHide<>1 {0}
                ORDER BY
	                AI.BillDate DESC,
	                AI.BillName,
	                AI.CloudBillId DESC,
	                AD.BillDetailId,
	                B.NUM,
	                B.Name", strwhere);

            return SQLHelper.ExecuteDataTable(ConnectionStringFactory.CreateConnectionString(DBName), strQuery, null);
        }

        /// <summary>
        /// The page argument is the number of rows to skip, not a page index. With pageSize 10 and
        /// page 20, the subquery takes the first 20 BillDetailIds of the bill by id, and the outer
        /// query returns up to 10 of the remaining lines.
        /// </summary>
        public override DataTable GetDetails(String billnumberid, int pageSize, int page, ref int count, string DBName)
        {

            string strSql = "select top " + pageSize + " * from Account_Detail where BillDetailId not in (select top " + page + " BillDetailId from Account_Detail where CloudBillId='" + EscapeSqlText(billnumberid) + "' order by BillDetailId) and CloudBillId='" + EscapeSqlText(billnumberid) + "'";

            DataTable table = SQLHelper.ExecuteDataTable(ConnectionStringFactory.CreateConnectionString(DBName), strSql, null);

            // Counts every detail line of the bill whatever the paging, so the caller receives the
            // total through the ref count.
            string strQuery = "select count(*) from Account_Detail where CloudBillId='" + EscapeSqlText(billnumberid) + "'";

            // Reads the single scalar from the first cell of the first row. int.Parse throws if
            // that text is not an integer.
            count = int.Parse(SQLHelper.ExecuteDataTable(ConnectionStringFactory.CreateConnectionString(DBName), strQuery, null).Rows[0][0].ToString());

            return table;
        }

        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            #region  查询条件

            // The btypeid and loginid conditions are appended only to the query held in
            // strTableName. The strWhere111 query below does not use them.
            string stroder = "";
            if (!Comm.Empty(btypeid))
            {
                stroder = stroder + " and BTypeId='" + EscapeSqlText(btypeid) + "'";
            }
            if (!Comm.Empty(loginid))
            {
                stroder = stroder + " and Operator='" + EscapeSqlText(loginid) + "'";
            }

            #endregion

            #region 数据查询

            StringBuilder strSql = new StringBuilder();
            string tableName = "Account_Item";

            if (Convert.ToInt32(SQLHelper.ExecuteDataTable(ConnectionStringFactory.CreateConnectionString(DBName), tableName).Rows[0][0]) == 0)
            {
                strSql = new StringBuilder();
                strSql.Append("");
                SQLHelper.ExecuteNonQuery(ConnectionStringFactory.CreateConnectionString(DBName), strSql.ToString());
            }
            strSql = new StringBuilder();
            strSql.Append("");
            strSql.Append("");
            strSql.Append("");
            strSql.Append("");
            strSql.Append("");

            SQLHelper.ExecuteNonQuery(ConnectionStringFactory.CreateConnectionString(DBName), strSql.ToString());

            // FirstDescription and FirstReference take the first non-null NUM or Name, checking
            // the BType, Customer, Operators and Supplier tables in that order, all matched on the
            // detail's BTypeId. This text is run with ExecuteNonQuery, so its rows are not
            // returned to the caller.
            string strTableName = @"
	SELECT
		AI.* ,B.ClosedDate,
    B.IsSettled,
	case when A.NUM is not null then A.NUM    
	when B.NUM is not null then B.NUM   
    when D.NUM is not null then D.NUM  
    when C.NUM is not null then C.NUM end as FirstDescription,
	case when A.Name is not null then A.Name    
	when B.Name is not null then B.Name   
    when D.Name is not null then D.Name  
    when C.Name is not null then C.Name end as FirstReference,
	TB.NUMBER AS TypeBillNumber ,TB.IsInput as IsMoveBillType
FROM
	Account_Item as ai  
	left join Account_BillType as TB
	on AI.BillType = TB.BillType
LEFT JOIN Account_Detail AS AD ON AD.CloudBillId = AI.CloudBillId
LEFT JOIN BaseData_BType AS A ON A.BTypeId = AD.BTypeId
LEFT JOIN BaseData_Customer AS B ON B.CustomerId = AD.BTypeId
LEFT JOIN BaseData_Supplier AS C ON C.SupplierId = AD.BTypeId
LEFT JOIN BaseData_Operators AS D ON D.UserId = AD.BTypeId
WHERE
	AI.IsDetail = 0 and AI.IsHide = 0 " + stroder;
            SQLHelper.ExecuteNonQuery(ConnectionStringFactory.CreateConnectionString(DBName), strTableName);

            // Labels BillType values 6 to 9 with fixed names and everything else with the fallback
            // label. Because of the left join to Account_Detail, a bill with three detail lines
            // yields three rows.
            string strWhere111 = string.Format(@"select  
	case when A.Name is not null then A.Name    
	when B.Name is not null then B.Name   
    when D.Name is not null then D.Name  
    when C.Name is not null then C.Name end as FirstReference,
	case when ai.BillType = 6 then '应收款' 
when ai.BillType = 7 then '预收款' 
when ai.BillType = 8 then '应付款' 
when ai.BillType = 9 then '预付款' 
else '其他' end as TypeBillName,
	AI.* ,C.NUM AS TypeBillNumber FROM Account_Item AS AI 
LEFT JOIN Account_Detail AS AD ON AD.CloudBillId = AI.CloudBillId 
 LEFT JOIN BaseData_BType AS A ON A.BTypeId = AD.BTypeId LEFT JOIN BaseData_Customer AS B ON B.CustomerId = AD.BTypeId LEFT JOIN BaseData_Supplier 
  AS C ON C.SupplierId = AD.BTypeId LEFT JOIN BaseData_Operators AS D 
  ON D.UserId = AD.BTypeId  WHERE AI.IsDetail = 0 ORDER BY AI.billdate DESC");
            strSql = new StringBuilder();
            strSql.Append("");
            strSql.Append("" + pageSize + "");
            strSql.Append("");
            strSql.Append("");
            strSql.Append("");
            strSql.Append("" + pageSize * (pIndex - 1) + "");
            strSql.Append("");
            strSql.Append("");
            strSql.Append("");
            strSql.Append("");
            #endregion

            DataTable table = SQLHelper.ExecuteDataTable(ConnectionStringFactory.CreateConnectionString(DBName), strWhere111);

            // The record count is the row count of the strWhere111 query. It therefore counts one
            // row per joined detail line rather than one per bill.
            recordCount = Convert.ToInt32(table.Rows.Count);

            return SQLHelper.ExecuteDataTable(ConnectionStringFactory.CreateConnectionString(DBName), strSql.ToString());
        }

        /// <summary>
        /// ROW_NUMBER uses the same Num ordering as the outer ORDER BY, so RowNumber runs 1, 2, 3
        /// down the returned rows.
        /// </summary>
        public override DataTable GetTableSet(string DBName)
        {
            string strQuery = @"SELECT ROW_NUMBER() OVER (ORDER BY Num ASC) AS RowNumber, B.* FROM Account_Bill_Show  AS B ORDER BY Num ASC  ";

            return SQLHelper.ExecuteDataTable(ConnectionStringFactory.CreateConnectionString(DBName), strQuery.ToString());
        }

        public override DataTable GetTableSetAll(string DbName)
        {
            string strQuery = @"select * from Account_Bill_Show ORDER BY Num";
            return SQLHelper.ExecuteDataTable(ConnectionStringFactory.CreateConnectionString(DbName), strQuery);
        }

        /// <summary>
        /// Swaps two adjacent entries: Num gets Sort-1 and Numon gets Sorton+1. For example, with
        /// Sort 5 and Sorton 4, Num moves to 4 and Numon to 5. If any argument is empty, it returns
        /// false without touching the database. Convert.ToInt32 throws on non-numeric Sort or
        /// Sorton.
        /// </summary>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            if (!Comm.Empty(Num) && !Comm.Empty(Sort) && !Comm.Empty(Numon) && !Comm.Empty(Sorton))
            {
                var strSql = string.Format("update Account_Bill_Show set Sort={0} where Num='{1}'", Convert.ToInt32(Sort) - 1, EscapeSqlText(Num));
                // Both UPDATE statements are concatenated and sent as one batch in a single
                // ExecuteNonQuery call.
                strSql += string.Format("update Account_Bill_Show set Sort={0} where Num='{1}'", Convert.ToInt32(Sorton) + 1, EscapeSqlText(Numon));

                // Any positive affected-row result counts as success.
                if (SQLHelper.ExecuteNonQuery(ConnectionStringFactory.CreateConnectionString(DBName), strSql.ToString()) <= 0)
                    return false;
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Sets IsHide on every Account_Bill_Show row with the given BillName. It returns true when
        /// at least one row reports as updated.
        /// </summary>
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            string strSql = string.Format("update Account_Bill_Show set IsHide='{0}' where BillName='{1}'", EscapeSqlText(isHide), EscapeSqlText(BillName));
            if (SQLHelper.ExecuteNonQuery(ConnectionStringFactory.CreateConnectionString(DBName), strSql.ToString()) <= 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns the image rows of one bill. A non-empty typeName narrows them to a single
        /// BillType.
        /// </summary>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string strWhere = string.Empty;
            if (!Comm.Empty(typeName))
            {
                strWhere = " and BillType='" + EscapeSqlText(typeName) + "'";
            }

            var str = "select * from Account_IMage where CloudBillId='" + EscapeSqlText(Billid) + "'" + strWhere;

            return SQLHelper.ExecuteDataTable(ConnectionStringFactory.CreateConnectionString(DBName), str);
        }

        /// <summary>
        /// The delete runs before the insert in the same batch, so each KaoqinDate and CardType
        /// pair ends up with exactly one row. Saving the same pair again replaces the earlier row
        /// instead of adding a duplicate.
        /// </summary>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            var strSql = "delete from Account_Holiday where KaoqinDate='" + EscapeSqlText(KaoqinDate) + "' and CardType='" + EscapeSqlText(type) + "' ";

            // DateTime.Now is the application server's local clock. It is written as text in the
            // sortable yyyy-MM-dd HH:mm:ss form.
            DateTime currentDate = DateTime.Now;
            strSql = strSql + "insert into Account_Holiday(KaoqinDate,CardType,Updatedate) values('" + EscapeSqlText(KaoqinDate) + "','" + EscapeSqlText(type) + "','" + currentDate.ToString("yyyy-MM-dd HH:mm:ss") + "')";
            return SQLHelper.ExecuteNonQuery(ConnectionStringFactory.CreateConnectionString(DBName), strSql);
        }

        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // Returns every Account_Holiday row with no filter or ordering.
            string strSql = "select * from Account_Holiday";
            return SQLHelper.ExecuteDataTable(ConnectionStringFactory.CreateConnectionString(DBName), strSql);
        }


    }
}
