/*
 * Builds and runs a SQLite query over BusinessBillStatements for a balance report of business
 * partners, picking the query shape from string codes. GetBusinessBillListReport first escapes the
 * bill number and maps SortID to a column-name token. IsBusiness and BillTypeID then pick one of
 * several fixed SQL templates, into which the bill number and a name code are concatenated. The
 * finished text goes to DbHelperSQL.Query with the named database and an empty DataTable, and
 * whatever that returns is the result. No state is kept between calls, so calls need no order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using System.Data.SQLite;
using System.Web;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Derives from SyraNixV81 and overrides only the partner balance report; every other member
    /// comes from the base class.
    /// </summary>
    public class SyraNixV85:SyraNixV81
    {
        public SyraNixV85()
        {
        }



        #region 获取往来单位余额表

        /// <summary>
        /// Every parameter is a string code compared by exact, case-sensitive equality. Only SortID
        /// is trimmed first, so a BillTypeID of " 685" falls through to the default template.
        /// </summary>
        public override DataTable GetBusinessBillListReport(
           string DbName,
           string SortID,
           string UsedType,
           string IsBusiness,
           string BillTypeID,
           string BillNumberID//账单单号
            )
        {
            StringBuilder builder = new StringBuilder();
            DataTable newDataTable = new DataTable();
            string UniteCondition = "";
            // Doubling each single quote keeps the number inside its SQL literal, e.g. O'1 becomes
            // O''1. A null stays null and concatenates as nothing, giving UnionCode='' and
            // BillCode=''.
            string BillNumber = BillNumberID == null ? null : BillNumberID.Replace("'", "''");
            // When SortID is null or matches none of the six codes, UniteCondition stays empty and
            // nothing is appended after the closing parenthesis of the filter.
            if (SortID != null)
            {
                if (SortID.Trim().Equals(@"SortName"))
                {
                    UniteCondition = "NumberID";//条码
                }
                else if (SortID.Trim().Equals(@"UnionCodeTwo"))
                {
                    UniteCondition = "B5";//SKU
                }
                else if (SortID.Trim().Equals(@"MnemonicCode"))
                {
                    UniteCondition = "A3"; //助记符
                }
                else if (SortID.Trim().Equals(@"889"))
                {
                    UniteCondition = "A4"; //厂商编号
                }
                else if (SortID.Trim().Equals(@"BatchNumber"))
                {
                    UniteCondition = "A5"; //批号
                }
                else if (SortID.Trim().Equals(@"677"))
                {
                    UniteCondition = "B4"; //主厨区域
                }
            }

            // Branches "0" and "1" build the same templates, differing only by a space before "or
            // BillCode"; branch "2" ignores BillTypeID. Any other IsBusiness value leaves the
            // builder empty, and an empty string is sent to the query.
            if (IsBusiness == "0")
            {
                // Maps the bill type to the code compared against BillTypeIDName. 921 and
                // 889/985/2255 share one code, and any unlisted type, such as 753 or 685, leaves
                // it empty.
                string BillTypeName = "";
                if (BillTypeID == "601" || BillTypeID == "695")
                {
                    BillTypeName = "198859";
                }
                else if (BillTypeID == "665" || BillTypeID == "677")
                {
                    BillTypeName = "176165";
                }
                else if (BillTypeID == "921")
                {
                    BillTypeName = "198768";
                }
                else if (BillTypeID == "889" || BillTypeID == "985" || BillTypeID == "2255")
                {
                    BillTypeName = "198768";
                }

                // 753 and 685 filter only by bill number, so the BillTypeName set above is not
                // used by them.
                if (BillTypeID == "753")
                {
                    // The CASE labels SortID 1 and 2 as payment and receipt flows and anything
                    // else as reconciliation. With sum() and no GROUP BY, SQLite returns a single
                    // summary row, so SortID, StartDate and EndDate come from one of the matching
                    // rows rather than from all of them.
                    builder.Append(@"SELECT CASE when bbs.SortID = 1 THEN '付款流水' when bbs.SortID = 2 THEN '收款流水' ELSE '对账' END as SortID,");
                    builder.Append(@" sum(bbs.Amount) as Amount,");
                    // SUM(1) adds one per matching row, so MCount is the row count. With no
                    // matches, SQLite still returns the row, with NULL sums and count.
                    builder.Append(@" SUM(1) as MCount,");
                    builder.Append(@" bbs.StartDate as StartDate,");
                    builder.Append(@" bbs.EndDate as EndDate");
                    builder.Append(@" FROM BusinessBillStatements as bbs");
                    // The inner join drops statements whose TableAddress has no matching HID in
                    // TableBasicInformation.
                    builder.Append(@" inner join TableBasicInformation as tbi on bbs.TableAddress=tbi.HID");
                    builder.Append(@" where 1=1");
                    builder.Append(@" and Amount<>0 ");
                    builder.Append(" and (UnionCode='" + BillNumber + "'");
                    builder.Append(" or BillCode='" + BillNumber + "') " + UniteCondition);
                }
                else if (BillTypeID == "685")
                {
                    builder.Append(@"SELECT CASE when bbs.SortID = 1 THEN '付款流水' when bbs.SortID = 2 THEN '收款流水' ELSE '对账' END as SortID,");
                    builder.Append(@" sum(bbs.Amount) as Amount,");
                    builder.Append(@" SUM(1) as MCount,");
                    builder.Append(@" bbs.StartDate as StartDate,");
                    builder.Append(@" bbs.EndDate as EndDate");
                    builder.Append(@" FROM BusinessBillStatements as bbs");
                    // This template joins on TableLevel instead, so only statements whose
                    // TableLevel equals some TableLevel.ID are summed.
                    builder.Append(@" inner join TableLevel as fty on bbs.TableLevel=fty.ID");
                    builder.Append(@" where 1=1");
                    builder.Append(@" and Amount<>0 ");
                    builder.Append(" and (UnionCode='" + BillNumber + "'");
                    builder.Append(" or BillCode='" + BillNumber + "') " + UniteCondition);
                }
                else if (BillTypeID == "889" || BillTypeID == "921" || BillTypeID == "2255" || BillTypeID == "985")
                {
                    // Unlike the other templates, this one returns every column of each matching
                    // row, without aggregation or the Amount<>0 filter.
                    builder.Append(@"select bbs.* from BusinessBillStatements as bbs");
                    builder.Append(@" where 1=1 ");
                    builder.Append(@" and bbs.SortID in (1,2)");
                    // Because of the OR, rows of the mapped bill type are returned whatever their
                    // UnionCode; BillCode is not checked here.
                    builder.Append(" and (BillTypeIDName='" + BillTypeName + "' or UnionCode='" + BillNumber + "') " + UniteCondition);
                }
                else
                {
                    builder.Append(@"SELECT CASE when bbs.SortID = 1 THEN '付款流水' when bbs.SortID = 2 THEN '收款流水' ELSE '对账' END as SortID,");
                    builder.Append(@" sum(bbs.Amount) as Amount,");
                    builder.Append(@" SUM(1) as MCount,");
                    builder.Append(@" bbs.StartDate as StartDate,");
                    builder.Append(@" bbs.EndDate as EndDate");
                    builder.Append(@" FROM BusinessBillStatements as bbs");
                    builder.Append(@" inner join TableBasicInformation as tbi on bbs.TableAddress=tbi.HID");
                    builder.Append(@" where 1=1");
                    builder.Append(@" and Amount<>0 ");
                    // Default template: a row matches by bill type code, by UnionCode or by
                    // BillCode. For example, BillTypeID 700 leaves BillTypeName empty, so the
                    // first test becomes BillTypeIDName=''.
                    builder.Append(" and (BillTypeIDName='" + BillTypeName + "' or UnionCode='" + BillNumber + "'");
                    builder.Append(" or BillCode='" + BillNumber + "') " + UniteCondition);
                }
            }
            else if (IsBusiness == "1")
            {
                // Same mapping as in the "0" branch; changing only one of them would make the two
                // branches query differently for the same bill type.
                string BillTypeName = "";
                if (BillTypeID == "601" || BillTypeID == "695")
                {
                    BillTypeName = "198859";
                }
                else if (BillTypeID == "665" || BillTypeID == "677")
                {
                    BillTypeName = "176165";
                }
                else if (BillTypeID == "921")
                {
                    BillTypeName = "198768";
                }
                else if (BillTypeID == "889" || BillTypeID == "985" || BillTypeID == "2255")
                {
                    BillTypeName = "198768";
                }

                if (BillTypeID == "753")
                {
                    builder.Append(@"SELECT CASE when bbs.SortID = 1 THEN '付款流水' when bbs.SortID = 2 THEN '收款流水' ELSE '对账' END as SortID,");
                    builder.Append(@" sum(bbs.Amount) as Amount,");
                    builder.Append(@" SUM(1) as MCount,");
                    builder.Append(@" bbs.StartDate as StartDate,");
                    builder.Append(@" bbs.EndDate as EndDate");
                    builder.Append(@" FROM BusinessBillStatements as bbs");
                    builder.Append(@" inner join TableBasicInformation as tbi on bbs.TableAddress=tbi.HID");
                    builder.Append(@" where 1=1");
                    builder.Append(@" and Amount<>0 ");
                    builder.Append(" and (UnionCode='" + BillNumber + "' ");
                    builder.Append(" or BillCode='" + BillNumber + "') " + UniteCondition);
                }
                else if (BillTypeID == "685")
                {
                    builder.Append(@"SELECT CASE when bbs.SortID = 1 THEN '付款流水' when bbs.SortID = 2 THEN '收款流水' ELSE '对账' END as SortID,");
                    builder.Append(@" sum(bbs.Amount) as Amount,");
                    builder.Append(@" SUM(1) as MCount,");
                    builder.Append(@" bbs.StartDate as StartDate,");
                    builder.Append(@" bbs.EndDate as EndDate");
                    builder.Append(@" FROM BusinessBillStatements as bbs");
                    builder.Append(@" inner join TableLevel as fty on bbs.TableLevel=fty.ID");
                    builder.Append(@" where 1=1");
                    builder.Append(@" and Amount<>0 ");
                    builder.Append(" and (UnionCode='" + BillNumber + "' ");
                    builder.Append(" or BillCode='" + BillNumber + "') " + UniteCondition);
                }
                else if (BillTypeID == "889" || BillTypeID == "921" || BillTypeID == "2255" || BillTypeID == "985")
                {
                    // Mirrors the detail template of the "0" branch, returning raw rows of SortID
                    // 1 and 2.
                    builder.Append(@"select bbs.* from BusinessBillStatements as bbs");
                    builder.Append(@" where 1=1 ");
                    builder.Append(@" and bbs.SortID in (1,2)");
                    builder.Append(" and (BillTypeIDName='" + BillTypeName + "' or UnionCode='" + BillNumber + "') " + UniteCondition);
                }
                else
                {
                    builder.Append(@"SELECT CASE when bbs.SortID = 1 THEN '付款流水' when bbs.SortID = 2 THEN '收款流水' ELSE '对账' END as SortID,");
                    builder.Append(@" sum(bbs.Amount) as Amount,");
                    builder.Append(@" SUM(1) as MCount,");
                    builder.Append(@" bbs.StartDate as StartDate,");
                    builder.Append(@" bbs.EndDate as EndDate");
                    builder.Append(@" FROM BusinessBillStatements as bbs");
                    builder.Append(@" inner join TableBasicInformation as tbi on bbs.TableAddress=tbi.HID");
                    builder.Append(@" where 1=1");
                    builder.Append(@" and Amount<>0 ");
                    builder.Append(" and (BillTypeIDName='" + BillTypeName + "' or UnionCode='" + BillNumber + "'");
                    builder.Append(" or BillCode='" + BillNumber + "') " + UniteCondition);
                }
            }
            else if (IsBusiness == "2")
            {
                // Branch "2" uses one template for every bill type and has no BillTypeName, so
                // only the bill number and UniteCondition filter it.
                builder.Append(@"SELECT CASE when bbs.SortID = 1 THEN '付款流水' when bbs.SortID = 2 THEN '收款流水' ELSE '对账' END as SortID,");
                builder.Append(@" sum(bbs.Amount) as Amount,");
                builder.Append(@" SUM(1) as MCount,");
                builder.Append(@" bbs.StartDate as StartDate,");
                builder.Append(@" bbs.EndDate as EndDate");
                builder.Append(@" FROM BusinessBillStatements as bbs");
                builder.Append(@" inner join TableBasicInformation as tbi on bbs.TableAddress=tbi.HID");
                builder.Append(@" where 1=1");
                // Restricts to SortID 3, so the CASE here always yields the reconciliation label.
                // Rows with zero DiscountAmount or zero Amount are left out.
                builder.Append(@" and bbs.SortID=3");
                builder.Append(@" and DiscountAmount<>0");
                builder.Append(@" and Amount<>0 ");
                builder.Append(" and (UnionCode='" + BillNumber + "'");
                builder.Append(" or BillCode='" + BillNumber + "') " + UniteCondition);
            }

            // newDataTable is passed in empty, and the method returns whatever DbHelperSQL.Query
            // gives back for this database name and SQL text.
            return DbHelperSQL.Query(DbName, builder.ToString(), newDataTable);
        }

        #endregion


    }
}
