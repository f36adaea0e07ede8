/*
 * Returns one page of a business-in report as a list. It picks a version-specific interface from
 * EditionName and maps the requested bill type to an id. It runs the report query through that
 * interface and passes the resulting table through GetBillTypeName. It then adds any of a fixed
 * set of columns the table lacks, works out a row window from the page number in CountNub, and
 * copies each row in that window into a BusinessInReport, with every field as trimmed text. The
 * table is disposed before the list is returned on the normal path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DBUtility;
using DBUtility.PhoneInterface;
using System.Data.SqlClient;

namespace BLL.Interface
{
    public partial class GetBusinessInReport
    {
        /// <summary>
        /// 查询服务器端最新的票据列表
        /// </summary>
        public List<BusinessInReport> GetList(string EditionName, string SortID, string STypeID_, string IsBusiness, string BTypeID_
            , string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType
            , string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ
            , string CountNub, string UserID, string PTypeID_, string DbName)
        {
            // The object chosen here by EditionName decides how the report query below is run, so
            // two editions given the same filters can return different tables.
            BasePhoneInterface g = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<BusinessInReport> reVal = new List<BusinessInReport>();

            DataTable DBcommandText = new DataTable();
            DBcommandText = BLLCom.SelOtherTableColumnName();
            // BillType arrives as the caller's text and is translated per edition into the id that
            // the query expects.
            string BillT = Billtype.GetBillTypeid(BillType, EditionName);
            // If the translation comes back empty or as spaces only, the raw BillType text is
            // passed on unchanged, so the query still gets a value rather than a blank.
            if (BillT.Trim() == "")
            {
                BillT = BillType;
            }
            // The result of this call replaces the table loaded above, so only this query's
            // columns and rows reach the paging below. The filter arguments go through in the
            // order GetBusinessInReport declares them, with the mapped bill type in place of the
            // raw one.
            DBcommandText = GetBillTypeName(EditionName, g.GetBusinessInReport(DbName, SortID, STypeID_, IsBusiness, BTypeID_
             , ETypeID_, ETypeID2_, KTypeID_, DTypeID_, BillCode, BillT, Comment, BeginDate, EndDate, JHBeginDate, JHEndDate, ZT, DJTQ, UserID, PTypeID_));

            // These checks cover fields that not every query result includes. A column added here
            // holds no values, so each row reads DBNull there, and DBNull.ToString() gives an
            // empty string. Those fields therefore come back as "" instead of the read by name
            // throwing.
            if (!(DBcommandText.Columns.Contains("TaxPrice")))
            {
                DataColumn column = new DataColumn("TaxPrice", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("ReceiPlanDate")))
            {
                DataColumn column = new DataColumn("ReceiPlanDate", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("DeliveryPlanDate")))
            {
                DataColumn column = new DataColumn("DeliveryPlanDate", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("DemandNum")))
            {
                DataColumn column = new DataColumn("DemandNum", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("SalesPrice")))
            {
                DataColumn column = new DataColumn("SalesPrice", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("SalesUnitPrice")))
            {
                DataColumn column = new DataColumn("SalesUnitPrice", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("RelatedBill")))
            {
                DataColumn column = new DataColumn("RelatedBill", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("OtherTax2")))
            {
                DataColumn column = new DataColumn("OtherTax2", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("OtherTax2Amount")))
            {
                DataColumn column = new DataColumn("OtherTax2Amount", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("ActualPrice")))
            {
                DataColumn column = new DataColumn("ActualPrice", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("DeliveryZero")))
            {
                DataColumn column = new DataColumn("DeliveryZero", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("ReceiptAmount")))
            {
                DataColumn column = new DataColumn("ReceiptAmount", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("ReceiptExemption")))
            {
                DataColumn column = new DataColumn("ReceiptExemption", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("CarrFee")))
            {
                DataColumn column = new DataColumn("CarrFee", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("CarrierName")))
            {
                DataColumn column = new DataColumn("CarrierName", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("CommissionForm")))
            {
                DataColumn column = new DataColumn("CommissionForm", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            if (!(DBcommandText.Columns.Contains("Arrivaltime")))
            {
                DataColumn column = new DataColumn("Arrivaltime", System.Type.GetType("System.Decimal"));
                DBcommandText.Columns.Add(column);
            }

            // The row count is taken after the extra columns are added; adding columns does not
            // change it.
            int xx = DBcommandText.Rows.Count;
            // CountNub is the page number. A value of 1 selects the first window, and any other
            // value goes through the formula below.
            int num = BLLCom.ConvertIntNullToZero(CountNub);
            int StartNum;
            int EndNum;
            // The first page is narrower than later ones, covering only rows 0 to 3.
            if (num == 1)
            {
                StartNum = 0;
                EndNum = 4;
            }
            else
            {
                // For pages after the first, the window is 8 rows wide and starts 4 rows earlier
                // than 8 × (page − 1). For example, page 2 gives StartNum 4 and EndNum 12, so rows
                // 4 to 11 are read. Page 3 gives 12 and 20, so rows 12 to 19 are read.
                StartNum = 8 * (num - 1) - 4;
                // The formula is applied to every value other than 1, including 0 and negatives.
                // For example, page 0 gives StartNum −12 and EndNum −4, which the range check
                // below turns into an empty list.
                EndNum = 8 * num - 4;
            }
            // A start beyond the row count, or before the first row, returns an empty list. A start
            // equal to the row count also yields nothing, because the loop condition fails at once.
            if (StartNum > xx || StartNum < 0)
            {
                // The empty list is returned before any row is read, so no entry is built from a
                // window that does not exist.
                return reVal;
            }
            // The end is clamped to the row count so the loop never indexes past the last row. For
            // example, with 10 rows, page 2 gives EndNum 12, which is clamped to 10, so rows 4 to
            // 9 are read and six entries are returned.
            if (EndNum > xx)
            {
                // After clamping, a window that starts inside the table but runs past its end
                // returns only the rows that exist.
                EndNum = xx;
            }
            // Every row in the window becomes an entry. Page 1 therefore yields at most four
            // entries, and later pages at most eight.
            for (int i = StartNum; i < EndNum; i++)
            {
                // Every field is read by column name and turned into trimmed text, so numbers and
                // dates reach the caller as strings in the table's own formatting. Columns not
                // covered by the checks above, such as BillTypeName, BillDate or Amount, must
                // already be present in the table returned by GetBillTypeName.
                reVal.Add(new BusinessInReport
                {
                    BillTypeName = DBcommandText.Rows[i]["BillTypeName"].ToString().Trim(),
                    BillDate = DBcommandText.Rows[i]["BillDate"].ToString().Trim(),
                    EditionStr = DBcommandText.Rows[i]["EditionStr"].ToString().Trim(),
                    STypeName = DBcommandText.Rows[i]["STypeName"].ToString().Trim(),
                    BTypeName = DBcommandText.Rows[i]["BTypeName"].ToString().Trim(),
                    DemandNum = DBcommandText.Rows[i]["DemandNum"].ToString().Trim(),//需求单据号
                    SalesPrice = DBcommandText.Rows[i]["SalesPrice"].ToString().Trim(),//含促销单价
                    OtherTax2 = DBcommandText.Rows[i]["OtherTax2"].ToString().Trim(),//其他税种2
                    SalesUnitPrice = DBcommandText.Rows[i]["SalesUnitPrice"].ToString().Trim(),//含促销金额
                    ETypeName = DBcommandText.Rows[i]["ETypeName"].ToString().Trim(),
                    KTypeName = DBcommandText.Rows[i]["KTypeName"].ToString().Trim(),
                    Comment = DBcommandText.Rows[i]["Comment"].ToString().Trim(),
                    Amount = DBcommandText.Rows[i]["Amount"].ToString().Trim(),
                    CreditAmount = DBcommandText.Rows[i]["CreditAmount"].ToString().Trim(),
                    SelAmount = DBcommandText.Rows[i]["SelAmount"].ToString().Trim(),
                    Arrivaltime = DBcommandText.Rows[i]["Arrivaltime"].ToString().Trim(),//到货日期
                    CommissionForm = DBcommandText.Rows[i]["CommissionForm"].ToString().Trim(),//计提类型
                    OtherTax2Amount = DBcommandText.Rows[i]["OtherTax2Amount"].ToString().Trim(),//其他税种2金额
                    ActualPrice = DBcommandText.Rows[i]["ActualPrice"].ToString().Trim(),//实际单价
                    BillerName = DBcommandText.Rows[i]["BillerName"].ToString().Trim(),
                    CheckerName = DBcommandText.Rows[i]["CheckerName"].ToString().Trim(),
                    DeliveryZero = DBcommandText.Rows[i]["DeliveryZero"].ToString().Trim(),//完成状态
                    IsBusinessName = DBcommandText.Rows[i]["IsBusinessName"].ToString().Trim(),
                    ETypeDeptName = DBcommandText.Rows[i]["ETypeDeptName"].ToString().Trim(),
                    ReceiptAmount = DBcommandText.Rows[i]["ReceiptAmount"].ToString().Trim(),//收款金额
                    RelatedBill = DBcommandText.Rows[i]["RelatedBill"].ToString().Trim(),//关联单据
                    TaxPrice = DBcommandText.Rows[i]["TaxPrice"].ToString().Trim(),
                    ReceiPlanDate = DBcommandText.Rows[i]["ReceiPlanDate"].ToString().Trim(),//收货日期
                    DeliveryPlanDate = DBcommandText.Rows[i]["DeliveryPlanDate"].ToString().Trim(),//发货日期
                    CarrierName = DBcommandText.Rows[i]["CarrierName"].ToString().Trim()//承运商
                });
            }

            // The table can be disposed here because each entry holds copies of the values as
            // strings, not references to the rows.
            DBcommandText.Dispose();

            // The list holds at most four entries for page 1 and at most eight for later pages,
            // and it can be empty when the page lies beyond the rows.
            return reVal;
        }
    }
}
