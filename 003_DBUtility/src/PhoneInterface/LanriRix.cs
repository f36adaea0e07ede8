/*
 * Builds and runs a stock detail report for the phone interface against the SQL Server database
 * chosen by DbName. GetStockDetailReport puts together one UNION ALL query over posted phone
 * bills, barcode-entry bills and draft bills. All three are limited to the same date window and
 * product and brand ID ranges, and the result is loaded into a DataTable. The same StringBuilder
 * is then cleared and reused for a second query that totals earnMoney over the window one year
 * earlier. That single total is written into a Remark3 column on every row. SqlText escapes the
 * date strings placed in both queries.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// Returns one row per bill line joined to its header, product, client and staff names.
        /// SortID picks the ordering. PTypeID_ to BTypeID_ bound the product ID and ETypeID_ to
        /// KTypeID_ bound BrandID; each range includes both ends because SQL BETWEEN is inclusive.
        /// </summary>
        public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Stays empty when SortID is null or is not "0" to "3" after trimming, so the query
            // then has no ORDER BY and the server decides the row order.
            string orderby = "";

            if (SortID != null)
            {
                if (SortID.ToString().Trim().Equals("0"))
                {
                    // The bare 16 is an ordinal ORDER BY item meaning the 16th select column,
                    // which is k.FullName, or the empty FullName in the draft branch. Choices 0
                    // and 2 keep VipCardID as a key, 1 and 3 drop it, and 2 and 3 also drop the
                    // ordinal name key.
                    orderby = "ORDER BY VChType,Company_Qty DESC,TranType0 DESC,TranType,VipCardID,16,PTypeName";
                }
                else if (SortID.ToString().Trim().Equals("1"))
                {
                    orderby = "ORDER BY VChType,Company_Qty DESC,TranType0 DESC,TranType,16,PTypeName";
                }
                else if (SortID.ToString().Trim().Equals("2"))
                {
                    orderby = "ORDER BY VChType,Company_Qty DESC,TranType0 DESC,TranType,VipCardID,PTypeName";
                }
                else if (SortID.ToString().Trim().Equals("3"))
                {
                    orderby = "ORDER BY VChType,Company_Qty DESC,TranType0 DESC,TranType,PTypeName";
                }
            }

            // First branch: posted bills from HHPhoneData with their lines in HHPhone, matched on
            // both VChType and BillID. All three branches must keep the same number, order and
            // types of columns, because UNION ALL pairs columns by position.
            strSql.Append("SELECT m.VChType,m.ID,B.Company, m.Remark, m.VchCode,m.Billid,m.VchDate,CONVERT(varchar(10),m.VchDate,120) AS BDate ");
            strSql.Append(",CONVERT(VARCHAR(20),m.VchDate,108) AS BTime,F.FullName AS BTypeName,h.FullName AS ETypeName ");
            strSql.Append(",i.FullName AS KTypeName,jj.FullName AS STypeName0 ");
            strSql.Append(",jj.FullName+isnull('-'+j.FullName,'') AS STypeName1,ISNULL(j.FullName,jj.FullName) AS STypeName,k.FullName ");
            strSql.Append(",k.VipCardID,k.VipCardID+'-'+k.FullName AS AccNumber,ISNULL(e.EmpName,'') AS EmpName,u.UserName,isnull(m.Remark,'') Remark0, k.VipCardID VipCardID0, l.FullName, '整单' as VchTypeName0 ");
            strSql.Append("		,n.PTypeID,n.PTypeNumber,n.PTypeName,d.TBarCode,f.FullName AS SmallType,tt.BarCode ");
            strSql.Append("		,u.EmpID, z.FullName RelEmployee, jj.OPower ");
            strSql.Append("		,u.UserName as TUser, m.TDate, jj.CostCalType, jj.UseBillDate, jj.UseSaveQty ");
            strSql.Append("from HHPhoneData m ");
            strSql.Append("inner join HHPhone as d on m.VChType =d.VChType and m.BillID=d.BillID ");
            strSql.Append("left outer join B_Company as B on m.ID=B.ID ");
            strSql.Append("left outer join T_HOSWaiterInfo as e on m.EmpID=e.ID  ");
            strSql.Append("left outer join S_EmpRealtion z on m.EmpID=z.EmpIDPH  ");
            strSql.Append("left outer join B_UserInfo u on m.TUser=u.ID  ");
            strSql.Append("left outer join B_BarCode tt on d.PTypeID=tt.PTypeID  ");

            strSql.Append("left outer join T_BillType as l on m.VchType=l.BillType  ");
            strSql.Append("left outer join T_STType as f on m.BTypeId=f.ID  ");
            strSql.Append("left outer join T_STType as h on m.ETypeID=h.ID  ");
            strSql.Append("left outer join T_Store as i on m.KTypeId=i.ID  ");
            strSql.Append("left outer join  T_Client as k on m.STypeId=k.ID  ");
            strSql.Append("left outer join  B_ClientType as j on k.CTypeID=j.ID  ");
            strSql.Append("left outer join B_XClientype as jj on k.XCTypeID=jj.ID ");
            strSql.Append("left outer join T_Product as n on d.PTypeID=n.PTypeID ");
            // AND binds tighter than OR, so this keeps every type-16 bill but only those type-2
            // bills whose product kind is 2, 3 or 4.
            strSql.Append("where (m.VChType =16 OR m.VChType =2 and n.PKindNum in(2,3,4)) ");
            // Appending 23:59:59 to EndDate makes the whole end day count. SqlText doubles any
            // quote so each date stays inside its literal.
            strSql.Append("and m.VchDate Between '" + SqlText(BeginDate) + "' And '" + SqlText(EndDate) + " 23:59:59' ");
            // The IN subquery keeps lines whose product ID lies between PTypeID_ and BTypeID_ and
            // whose BrandID lies between ETypeID_ and KTypeID_. ISNULL maps a missing ID or brand
            // to 0, so such products pass only when 0 is inside the range.
            strSql.Append(" and n.PTypeID in (select PTypeID from T_Product where isnull(PTypeID,0) between " + SqlNumber(PTypeID_) + " And " + SqlNumber(BTypeID_) + " and isnull(BrandID,0) between " + SqlNumber(ETypeID_) + " And " + SqlNumber(KTypeID_) + ") ");

            // 条码录入
            strSql.Append("union all ");
            strSql.Append("SELECT m.VChType,m.ID,B.Company, m.Remark, m.VchCode,m.Billid,m.VchDate,CONVERT(varchar(10),m.VchDate,120) AS BDate ");
            strSql.Append(",CONVERT(VARCHAR(20),m.VchDate,108) AS BTime,F.FullName AS BTypeName,h.FullName AS ETypeName ");
            strSql.Append(",i.FullName AS KTypeName,jj.FullName AS STypeName0 ");
            strSql.Append(",jj.FullName+isnull('-'+j.FullName,'') AS STypeName1,ISNULL(j.FullName,jj.FullName) AS STypeName,k.FullName ");
            strSql.Append(",k.VipCardID,k.VipCardID+'-'+k.FullName AS AccNumber,ISNULL(e.EmpName,'') AS EmpName,u.UserName,isnull(m.Remark,'') Remark0, k.VipCardID VipCardID0, l.FullName, '整单' as VchTypeName0 ");
            strSql.Append("		,n.PTypeID,n.PTypeNumber,n.PTypeName,d.TBarCode,f.FullName AS SmallType,tt.BarCode ");
            strSql.Append("		,u.EmpID, z.FullName RelEmployee, jj.OPower ");
            strSql.Append("		,u.UserName as TUser, m.TDate, jj.CostCalType, jj.UseBillDate, jj.UseSaveQty ");
            strSql.Append("from HHPhoneData m ");
            // Second branch: type-6 headers whose lines carry type 16 or 2. They are joined on
            // BillID alone because the header and line types differ.
            strSql.Append("inner join HHPhone as d on m.VChType =6 and d.VChType in (16, 2) and m.BillID=d.BillID ");
            strSql.Append("left outer join B_Company as B on m.ID=B.ID ");
            strSql.Append("left outer join T_HOSWaiterInfo as e on m.EmpID=e.ID  ");
            strSql.Append("left outer join S_EmpRealtion z on m.EmpID=z.EmpIDPH  ");
            strSql.Append("left outer join B_UserInfo u on m.TUser=u.ID  ");
            strSql.Append("left outer join B_BarCode tt on d.PTypeID=tt.PTypeID  ");

            strSql.Append("left outer join T_BillType as l on m.VchType=l.BillType  ");
            strSql.Append("left outer join T_STType as f on m.BTypeId=f.ID  ");
            strSql.Append("left outer join T_STType as h on m.ETypeID=h.ID  ");
            strSql.Append("left outer join T_Store as i on m.KTypeId=i.ID  ");
            strSql.Append("left outer join  T_Client as k on m.STypeId=k.ID  ");
            strSql.Append("left outer join  B_ClientType as j on k.CTypeID=j.ID  ");
            strSql.Append("left outer join B_XClientype as jj on k.XCTypeID=jj.ID ");
            strSql.Append("left outer join T_Product as n on d.PTypeID=n.PTypeID ");
            strSql.Append("where (m.VChType =6 and d.VChType in (16, 2) and n.PKindNum in(2,3,4)) ");
            strSql.Append("and m.VchDate Between '" + SqlText(BeginDate) + "' And '" + SqlText(EndDate) + " 23:59:59' ");
            strSql.Append(" and n.PTypeID in (select PTypeID from T_Product where isnull(PTypeID,0) between " + SqlNumber(PTypeID_) + " And " + SqlNumber(BTypeID_) + " and isnull(BrandID,0) between " + SqlNumber(ETypeID_) + " And " + SqlNumber(KTypeID_) + ") ");

            //草稿
            strSql.Append("union all ");
            // Third branch reads draft headers from HHPhoneDataTemp and has no client or company
            // joins. The client columns are therefore filled with empty strings and the cost
            // settings with 0, which keeps the column layout of the branches above.
            strSql.Append("SELECT m.VChType,m.ID,'' AS Company,m.Remark, m.VchCode,m.Billid,m.VchDate,CONVERT(varchar(10),m.VchDate,120) AS BDate,CONVERT(VARCHAR(20),m.VchDate,108) AS BTime ");
            strSql.Append(",F.FullName AS BTypeName,h.FullName AS ETypeName,i.FullName AS KTypeName,'' AS STypeName0,'' AS STypeName1,'' AS STypeName,'' AS FullName ");
            strSql.Append(",'' AS VipCardID,'' AS AccNumber,ISNULL(e.EmpName,'') AS EmpName,u.UserName,isnull(m.Remark,'') Remark0,'' VipCardID0,l.FullName, '整单' as VchTypeName0 ");
            strSql.Append("		,n.PTypeID,n.PTypeNumber,n.PTypeName,d.TBarCode,f.FullName AS SmallType,tt.BarCode ");
            strSql.Append("		,u.EmpID, z.FullName RelEmployee, '' OPower ");
            strSql.Append("		,u.UserName as TUser, m.TDate, 0 CostCalType, 0 UseBillDate, 0 UseSaveQty ");
            strSql.Append("from HHPhoneDataTemp as m inner join HHPhone as d on m.VChType =d.VChType and m.BillID=d.BillID ");
            strSql.Append("left outer join T_HOSWaiterInfo as e on m.EmpID=e.ID  ");
            strSql.Append("left outer join S_EmpRealtion z on m.EmpID=z.EmpIDPH  ");
            strSql.Append("left outer join B_UserInfo u on m.TUser=u.ID  ");
            strSql.Append("left outer join B_BarCode tt on d.PTypeID=tt.PTypeID  ");

            strSql.Append("left outer join T_BillType as l on m.VchType=l.BillType  ");
            strSql.Append("left outer join T_STType as f on m.BTypeId=f.ID  ");
            strSql.Append("left outer join T_STType as h on m.ETypeID=h.ID  ");
            strSql.Append("left outer join T_Store as i on m.KTypeId=i.ID  ");
            strSql.Append("left outer join T_Product as n on d.PTypeID=n.PTypeID ");
            strSql.Append("where m.VChType =16 and n.PKindNum in (2, 3, 4) ");
            strSql.Append("and m.VchDate Between '" + SqlText(BeginDate) + "' And '" + SqlText(EndDate) + " 23:59:59' ");
            strSql.Append(" and n.PTypeID in (select PTypeID from T_Product where isnull(PTypeID,0) between " + SqlNumber(PTypeID_) + " And " + SqlNumber(BTypeID_) + " and isnull(BrandID,0) between " + SqlNumber(ETypeID_) + " And " + SqlNumber(KTypeID_) + ") ");

            // These two conditions belong to the draft branch's WHERE clause only and do not
            // filter the earlier branches.
            strSql.Append(" and m.VChType in (6, 16) ");
            strSql.Append(" and ((m.VChType in (6) and (m.OrderID is null or m.OrderID='' or m.OrderID= '00000000-0000-0000-0000-000000000000')) or (m.VChType in (16))) ");
            // Appended after the last branch, so the ORDER BY sorts the combined result of all
            // three.
            strSql.Append(" " + orderby);
            DataSet ds = MSSqlServer.DBUtility.MSSqlHelper.Query(DbHelperSQL.GetConnectionString(DbName), strSql.ToString());

            // dt is replaced by the query's first table, so the empty DataTable created above is
            // discarded.
            dt = ds.Tables[0];

            // Remark3 is added as a decimal column when the query did not return one, so the loop
            // below has a column to write into.
            if (!dt.Columns.Contains("Remark3"))
            {
                DataColumn dc = new DataColumn("Remark3", Type.GetType("System.Decimal"));

                dt.Columns.Add(dc);
            }

            // Clears the builder so the previous-year query starts empty instead of being appended
            // to the report query.
            strSql.Length = 0;

            // 以下是同期对数。
            strSql.Append("select isnull(sum(earnMoney),0) earnMoney from ( ");
            // DISTINCT collapses the one row per line that the join produces back to one per bill.
            // A bill with three lines therefore adds its earnMoney once, not three times.
            strSql.Append("SELECT DISTINCT m.VChType, m.BillID, m.earnMoney ");
            strSql.Append("from HHPhoneData m ");
            strSql.Append("inner join HHPhone as d on m.VChType =d.VChType and m.BillID=d.BillID ");
            strSql.Append("left outer join T_Product as n on d.PTypeID=n.PTypeID ");
            strSql.Append("where (m.VChType =16 OR m.VChType =2 and n.PKindNum in(2,3,4)) ");
            // The lower bound is BeginDate moved back one year. The upper bound is the end of
            // EndDate moved back one year.
            strSql.Append(" and m.VchDate between DATEADD(YEAR, -1, '" + SqlText(BeginDate) + "') and DATEADD(YEAR, -1, '" + SqlText(EndDate) + " 23:59:59') ");
            // Uses the same product and brand ranges as the report query, so the previous-year
            // total covers the same products.
            strSql.Append(" and n.PTypeID in (select PTypeID from T_Product where isnull(PTypeID,0) between " + SqlNumber(PTypeID_) + " And " + SqlNumber(BTypeID_) + " and isnull(BrandID,0) between " + SqlNumber(ETypeID_) + " And " + SqlNumber(KTypeID_) + ") ");

            // 条码录入
            strSql.Append("union all ");
            strSql.Append("SELECT DISTINCT m.VChType, m.BillID, m.earnMoney ");
            strSql.Append("from HHPhoneData m ");
            strSql.Append("inner join HHPhone as d on m.VChType =6 and d.VChType in (16, 2) and m.BillID=d.BillID ");
            strSql.Append("left outer join T_Product as n on d.PTypeID=n.PTypeID ");
            strSql.Append("where (m.VChType =6 and d.VChType in (16, 2) and n.PKindNum in(2,3,4)) ");
            // Applies the same one-year shift to the barcode-entry bills.
            strSql.Append(" and m.VchDate between DATEADD(YEAR, -1, '" + SqlText(BeginDate) + "') and DATEADD(YEAR, -1, '" + SqlText(EndDate) + " 23:59:59') ");
            strSql.Append(" and n.PTypeID in (select PTypeID from T_Product where isnull(PTypeID,0) between " + SqlNumber(PTypeID_) + " And " + SqlNumber(BTypeID_) + " and isnull(BrandID,0) between " + SqlNumber(ETypeID_) + " And " + SqlNumber(KTypeID_) + ") ");

            //草稿
            strSql.Append("union all ");
            // Drafts contribute a fixed 0 and so never change the total. This branch has neither
            // DISTINCT nor the product range filter.
            strSql.Append("SELECT m.VChType, m.BillID, 0 earnMoney ");
            strSql.Append("from HHPhoneDataTemp as m inner join HHPhone as d on m.VChType =d.VChType and m.BillID=d.BillID ");
            strSql.Append("left outer join T_Product as n on d.PTypeID=n.PTypeID ");
            strSql.Append("where m.VChType =16 and n.PKindNum in (2, 3, 4) ");
            strSql.Append(" and m.VchDate between DATEADD(YEAR, -1, '" + SqlText(BeginDate) + "') and DATEADD(YEAR, -1, '" + SqlText(EndDate) + " 23:59:59') ");
            // Closes the derived table t that the outer SUM reads.
            strSql.Append(") t ");

            // Stays 0 when the query returns no row or the first value prints as empty text.
            decimal earnMoney = 0;
            DataTable tb = MSSqlServer.DBUtility.MSSqlHelper.Query(DbHelperSQL.GetConnectionString(DbName), strSql.ToString()).Tables[0];
            if (tb.Rows.Count > 0)
            {
                if (tb.Rows[0][0].ToString() != "")
                {
                    earnMoney = Convert.ToDecimal(tb.Rows[0][0].ToString());
                }
            }

            // Every row gets the same previous-year total, because it is one figure for the whole
            // report. When dt has no rows, the total is not returned anywhere.
            foreach (DataRow row in dt.Rows)
            {
                row["Remark3"] = earnMoney;
            }

            return dt;
        }

        /// <summary>
        /// Doubles each single quote so the value cannot end the SQL literal it is placed in;
        /// O'Neil becomes O''Neil. A null comes back as null, and C# string concatenation treats it
        /// as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
