/*
 * Audit queries for bills are routed to a database interface chosen by edition name. Each method
 * first maps the bill index type to a bill type id through the edition's bill type table, then
 * hands the call to the chosen interface. IsAndits copies a window of the returned audit rows into
 * Andits items. IsReview and IsAudit return the interface's boolean unchanged.
 */
namespace BLL.Interface
{
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    public partial class GetApproved
    {
        public List<Andits> IsAndits(string DbName, string STypeID_, string editionname, string OperatorId, string BillNumberId, string BillIndexType)
        {
            DBUtility.PhoneInterface.BasePhoneInterface interface3 = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            List<Andits> list2 = new List<Andits>();
            DataTable table2 = new DataTable();
            table2 = new DataTable();
            string str = DBUtility.Billtype.GetBillTypeid(BillIndexType, editionname);
            if (Operators.CompareString(Conversions.ToString(Conversion.Val(str)), "", false) == 0)
            {
                str = BillIndexType;
            }
            // The returned table must have ID and name columns, which are read per row below.
            table2 = interface3.IsAndits(DbName, STypeID_, OperatorId, BillNumberId, str);
            int num = table2.Rows.Count;
            int timedata = 360;
            int num6 = timedata;
            int num7 = 360;
            int num4 = default;
            int num5 = default;
            // With both values at 360 this branch always runs, so the window starts and ends at
            // row index 360.
            if (num6 == num7)
            {
                num4 = 360;
                num5 = 360;
            }
            else
            {
                // For another page value p the window would span rows 20*(p-10)-10 up to 20*p-10,
                // e.g. p = 11 gives rows 10 through 209.
                num4 = (20 * (num6 - 10)) - 5 - 5;
                num5 = (20 * num6) - 5 - 5;
            }
            // Rows are copied only when the start index is within the row count. The end index is
            // capped at that count, so the index stays in range.
            if (num4 <= num)
            {
                if (num5 > num)
                {
                    num5 = num;
                }
                int num2 = num4;
                // The window is half-open: num2 runs from num4 up to, but not including, num5.
                while (num2 < num5)
                {
                    List<Andits> list = list2;
                    Andits item = new Andits();
                    item.audid = Conversions.ToString(table2.Rows[num2]["ID"]);
                    item.auditems = Conversions.ToString(table2.Rows[num2]["name"]);
                    list.Add(item);
                    num2++;
                }
            }
            return list2;
        }

        public bool IsReview(string DbName, string STypeID_, string editionname, string OperatorId, 
            string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            DBUtility.PhoneInterface.BasePhoneInterface interface3 = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            string str = DBUtility.Billtype.GetBillTypeid(BillIndexType, editionname);
            if (Operators.CompareString(Conversions.ToString(Conversion.Val(str)), "", false) == 0)
            {
                str = BillIndexType;
            }
            // IsReview forwards the audit status, explanation and return bill code as given.
            return interface3.GetReview(DbName, STypeID_, OperatorId, nBillID, AudStat, AudExplain, str, strReturnBillCode);
        }

        public bool IsAudit(string DbName, string STypeID_, string name, string OperatorId, string BillNumberId, string BillType)
        {
            DBUtility.PhoneInterface.BasePhoneInterface interface3 = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(name);
            string str = DBUtility.Billtype.GetBillTypeid(BillType, name);
            if (Operators.CompareString(Conversions.ToString(Conversion.Val(str)), "", false) == 0)
            {
                str = BillType;
            }
            // IsAudit resolves the bill type as IsAndits does, but from the edition passed in
            // name.
            return interface3.IsAudit(DbName, STypeID_, OperatorId, BillNumberId, str);
        }
    }
}
