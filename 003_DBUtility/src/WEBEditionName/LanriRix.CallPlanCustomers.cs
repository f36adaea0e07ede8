/*
 * Reads and edits a bill's call-plan rows in the SQLite database named by DBName, and every
 * statement opens its own connection through SQLiteHelper. The plan lives in
 * Bills_BRABillRelation_finance, with one row per customer and a Num position. Listings join that
 * table or CountryAreaSchedu_finance to the retailer table, and region rows from
 * CountryAreaData_finance are shaped into the same column set. Deleting clears IsMaintenance flags
 * rather than removing rows, and reordering swaps Num values between two customers. Most string
 * arguments pass through SqlText before they go into the SQL text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Returns the bill's rows from CountryAreaSchedu_finance, matched to retailers by
        /// CountryAreaID and sorted by ProvinceCityArea. etypeid and date are filled from the
        /// bill's first relation row, and they keep their incoming values when the bill has no such
        /// row.
        /// </summary>
        public override DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {            
            StringBuilder strSql = new StringBuilder();            
            // This first query reads the bill's customer rows from the relation table. It only
            // decides whether extra branches get appended below, and its result is not what the
            // method returns.
            strSql.AppendFormat(@"SELECT BRAID,EmployeeTypeID,Date,b.BILLID,b.CustomerID,Num,c.ClientName,c.ClientID,c.NickName,
c.ContactTel,c.ProvinceCityArea,c.ReceiverAddress,c.ProvinceName,c.CityName,c.CityArea,c.ESAID,Period,BigType,SmallType,Remark From Bills_BRABillRelation_finance b
Left Join DSERetailerUnion_finance c On b.CustomerID=c.ClientID where BILLID='{0}'", SqlText(Billid));
            DataTable ds = SQLiteHelper.Query(SQLiteHelper.CreateConnection(DBName), strSql.ToString()).Tables[0];
            if (ds.Rows.Count>0)
            {
                if (string.IsNullOrEmpty(ds.Rows[0]["CustomerID"].ToString()))
                {
                    // i starts at 2 and grows by 2 before each use, so the branch for row 1 gets 4
                    // and the branch for row 2 gets 6. Row 0 gets no branch because j starts at 1.
                    int i = 2;
                    int j = 1;
                    while (j < ds.Rows.Count)
                    {
                        i += 2;
                        strSql.AppendFormat("union SELECT '{0}' as ProvinceCityArea,'{1}' as BRAID,'{2}' as EmployeeTypeID,'{3}' as Describe", i, SqlText(Billid), SqlText(ds.Rows[j]["EmployeeTypeID"].ToString()), "本月");
                        j++;
                    }
                }
            }
            int num = SQLiteHelper.ExecuteSql(SQLiteHelper.CreateConnection(DBName), strSql.ToString());
            StringBuilder strSql1 = new StringBuilder();
            // Describe comes from the schedule side, and Remark is always returned as an empty
            // column here.
            strSql1.AppendFormat(@"SELECT BRAID,EmployeeTypeID,Date,b.BILLID,b.CustomerID,Num,c.ClientName,c.ClientID,c.NickName,
c.ContactTel,c.ProvinceCityArea,c.ReceiverAddress,c.ProvinceName,c.CityName,c.CityArea,c.ESAID,Period,Describe,'' as Remark From CountryAreaSchedu_finance b
Left Join DSERetailerUnion_finance c On b.CountryAreaID=c.CountryAreaID where b.BILLID='{0}' ", SqlText(Billid));            strSql1.AppendFormat("ORDER BY ProvinceCityArea asc");
            StringBuilder strSql2 = new StringBuilder();
            // This is read on its own, so etypeid and date come from the relation table even when
            // the schedule query returns nothing.
            strSql2.AppendFormat("SELECT EmployeeTypeID,Date From Bills_BRABillRelation_finance where BILLID='{0}'", SqlText(Billid));
            DataTable dt = SQLiteHelper.Query(SQLiteHelper.CreateConnection(DBName), strSql2.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                etypeid = dt.Rows[0]["EmployeeTypeID"].ToString();
                date = dt.Rows[0]["Date"].ToString();
            }
            return SQLiteHelper.Query(SQLiteHelper.CreateConnection(DBName), strSql1.ToString()).Tables[0];
        }
        /// <summary>
        /// Marks the customer at position num as not maintained by setting IsMaintenance to '0'.
        /// num is inserted unquoted, so it must be numeric text. Returns the count of rows changed
        /// by the first update, or by the bill-wide reset when that runs.
        /// </summary>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("update Bills_BRABillRelation_finance set IsMaintenance='{0}' where BILLID='{1}' and CustomerID='{2}' and Num={3}", "0", SqlText(billid), SqlText(customerid), num);
            int result = SQLiteHelper.ExecuteSql(SQLiteHelper.CreateConnection(DBName), strSql.ToString());
            if (result > 0)
            {
                StringBuilder strSqltwo = new StringBuilder();
                // The batch also clears every row positioned before num (for example, num 5 clears
                // Num 1 to 4) and then selects the bill's rows. The check reads the first table
                // the batch returns.
                strSqltwo.AppendFormat("update Bills_BRABillRelation_finance set IsMaintenance='{0}' where BILLID='{1}' and Num<{2}", "0", SqlText(billid), num);
                strSqltwo.AppendFormat(";SELECT * From Bills_BRABillRelation_finance where BILLID='{0}'", SqlText(billid));
                if (SQLiteHelper.Query(SQLiteHelper.CreateConnection(DBName), strSqltwo.ToString()).Tables[0].Rows.Count <= 0)
                {
                    StringBuilder strSqlthree = new StringBuilder();
                    // Reached only when that table is empty. It resets IsMaintenance on every row
                    // of the bill and replaces result with that count.
                    strSqlthree.AppendFormat("update Bills_BRABillRelation_finance set IsMaintenance='{0}' where BILLID='{1}'", "0", SqlText(billid));
                    result = SQLiteHelper.ExecuteSql(SQLiteHelper.CreateConnection(DBName), strSqlthree.ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// Swaps the positions of two neighbouring customers. With sort 3 and 上移, customerid gets
        /// Num 2 and newcustomerid takes 3. With 下移, customerid gets 4 and newcustomerid takes 3.
        /// Both updates go in one batch, and any other operation builds no update.
        /// </summary>
        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            if (operation.Equals("上移"))
            {
                strSql.Append(string.Format("Update Bills_BRABillRelation_finance set Num={0} where CustomerID='{1}' and BILLID='{2}';", sort - 1, SqlText(customerid), SqlText(billid)));
                strSql.Append(string.Format("Update Bills_BRABillRelation_finance set Num={0} where CustomerID='{1}' and BILLID='{2}';", sort, SqlText(newcustomerid), SqlText(billid)));
            }
            else if (operation.Equals("下移"))
            {
                strSql.Append(string.Format("Update Bills_BRABillRelation_finance set Num={0} where CustomerID='{1}' and BILLID='{2}';", sort + 1, SqlText(customerid), SqlText(billid)));
                strSql.Append(string.Format("Update Bills_BRABillRelation_finance set Num={0} where CustomerID='{1}' and BILLID='{2}';", sort, SqlText(newcustomerid), SqlText(billid)));
            }
            return SQLiteHelper.ExecuteSql(SQLiteHelper.CreateConnection(DBName), strSql.ToString());
        }
        /// <summary>
        /// Returns the CountryAreaData_finance regions whose IDs are in strWhere, shaped as plan
        /// rows: the name serves as BIllID and ClientName, the ID as CustomerID, the name plus 'ID'
        /// as Num, and BigType and SmallType hold fixed labels.
        /// </summary>
        public override DataTable GetCusByLode(string strWhere, string DBName)
        {            
            StringBuilder strSql = new StringBuilder();
            // strWhere goes inside a single pair of quotes without SqlText, so a list of several
            // IDs must arrive as a','b. The four leading placeholders are filled with empty
            // strings, which leaves EmployeeTypeID and Date empty and makes the prefixes add
            // nothing.
            strSql.AppendFormat(@"SELECT '{0}' as 'EmployeeTypeID','{1}' as 'Date','{2}'||CountryAreaName as BIllID,'{3}'||CountryAreaID as 'CustomerID',
c.CountryAreaName||'ID' as 'Num', c.CountryAreaName as ClientName,c.CountryAreaID AS ClientID,
c.CountryAreaName AS NickName,'' AS ContactTel,c.CountryAreaName AS ProvinceCityArea,'' AS ReceiverAddress,
c.CountryAreaName AS ProvinceName,c.CountryAreaName AS CityName,c.CountryAreaName AS CityArea,
c.CountryAreaName AS ESAID,0 AS Period,'行政区域' AS BigType,'省市区' AS SmallType From 
CountryAreaData_finance  c 
where CountryAreaID in ('{4}') order by CountryAreaID asc", "", "", "", "", strWhere);            DataTable ds = SQLiteHelper.Query(SQLiteHelper.CreateConnection(DBName), strSql.ToString()).Tables[0];
            StringBuilder strSql1;
            if (ds.Rows.Count > 0)
            {
                strSql1 = new StringBuilder();
                // CustomerID is the empty prefix joined to CountryAreaID, so this branch is taken
                // only when the first region's ID is empty.
                if (string.IsNullOrEmpty(ds.Rows[0]["CustomerID"].ToString()))
                {
                    int i = 2;
                    int j = 1;
                    while (j < ds.Rows.Count)
                    {
                        i = i+2;
                        strSql1.AppendFormat(@"union SELECT '{0}' as 'EmployeeTypeID','{1}' as 'Date',CountryAreaName as BIllID,CountryAreaID as 'CustomerID',
CountryAreaName+'ID' as 'Num', CountryAreaName as ClientName,CountryAreaID AS ClientID,
CountryAreaName AS NickName,'' AS ContactTel,CountryAreaName AS ProvinceCityArea,'' AS ReceiverAddress,
CountryAreaName AS ProvinceName,CountryAreaName AS CityName,CountryAreaName AS CityArea,
CountryAreaName AS ESAID,0 AS Period,'行政区域' AS BigType,'省市区' AS SmallType From CountryAreaData_finance 
where CountryAreaID in ('{2}')", i, SqlText(ds.Rows[j]["EmployeeTypeID"].ToString()), strWhere);
                        j++;
                    }
                    SQLiteHelper.ExecuteSql(SQLiteHelper.CreateConnection(DBName), strSql1.ToString());
                }
            }
            // The returned table comes from running the first query again, not from anything built
            // in strSql1.
            return SQLiteHelper.Query(SQLiteHelper.CreateConnection(DBName), strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Runs the caller-built SQL unchanged and passes back SQLiteHelper's result.
        /// </summary>
        public override int SaveCustomerLine(string sql, string DBName)
        {
            return SQLiteHelper.ExecuteSql(SQLiteHelper.CreateConnection(DBName), sql);
        }
        /// <summary>
        /// Returns the Date rows for the employee type on that date, and an empty table means no
        /// plan exists for it. The date must match the stored text exactly.
        /// </summary>
        public override DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@"SELECT Date From Bills_BRABillRelation_finance where EmployeeTypeID='{0}'AND Date='{1}'", SqlText(etypeid), SqlText(date));
            return SQLiteHelper.Query(SQLiteHelper.CreateConnection(DBName), strSql.ToString()).Tables[0];
        }
    }
}
