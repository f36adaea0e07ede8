/*
 * Builds and runs the query for a type total report. It loads the user's power settings and picks
 * an ordering suffix from SortID. It then picks a bill column and an optional filter from the
 * user, and chooses query fragments by the first cell of a lookup query on the same database. The
 * assembled text runs against DbName's connection, and the first result table is returned.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DBUtility.PhoneInterface;
using Support;
namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // ANum is passed by ref, so the check against it further down sees whatever value
            // getUserPower leaves there, not the caller's argument.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable ForError = new DataTable();
            StringBuilder order = new StringBuilder();
            string sortStr = "";
            // Only the two exact trimmed values set a suffix; null or any other SortID leaves
            // sortStr empty, so the trailing append adds nothing to the query.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "客户")
                {
                    sortStr = "购货单位排序";
                }
                else if (SortID.ToString().Trim() == "尺码")
                {
                    sortStr = "款式颜色尺码排序";
                }
            }
            string Bill_ = "";
            string ProjectStr = "";
            // Either the UserID or the ANum matching this constant selects the bill-number column
            // with no extra filter; every other user gets the customer-order column plus a filter
            // built from their UserID.
            if (UserID == "3D68231B5E0945D1AC7D586662F1F015")
            {
                Bill_ = "单据编号";
                ProjectStr = "";
            }
            else if (ANum == "3D68231B5E0945D1AC7D586662F1F015")
            {
                Bill_ = "单据编号";
                ProjectStr = "";
            }
            else
            {
                Bill_ = "客户订单号";
                // Single quotes in UserID are doubled so the value can sit inside a quoted literal
                // in the formatted text.
                ProjectStr = string.Format(StringTable.GetString(1595062), (UserID ?? "").Replace("'", "''"), StringTable.GetString(4546));
            }
            // A null ATypeID_ becomes an empty string, and its quotes are doubled; the value is
            // inserted twice in each branch below.
            string aTypeId = (ATypeID_ ?? "").Replace("'", "''");
            // Only the first cell of the first row is read; its value picks which middle fragment
            // and which filter fragment go into the query.
            DataTable dtType = ADO.ReturnDataSet(ADO.FFDB(DbName), StringTable.GetString(399676)).Tables[0];
            if (dtType.Rows.Count > 0)
            {
                // An empty first cell, the two matched strings and the fallback branch differ only
                // in the fragment placed after Bill_, and the last two also use a different second
                // fragment.
                if (dtType.Rows[0][0].ToString() == "")
                {
                    order.Append(StringTable.GetString(1595097));
                    order.Append(StringTable.GetString(1595293));
                    order.Append(StringTable.GetString(1327464) + Bill_ + StringTable.GetString(1595661) + aTypeId + StringTable.GetString(1556143) + aTypeId + StringTable.GetString(1595933) + ProjectStr + StringTable.GetString(1595974) + sortStr);
                }
                else if (dtType.Rows[0][0].ToString() == StringTable.GetString(399816))
                {
                    order.Append(StringTable.GetString(1595097));
                    order.Append(StringTable.GetString(1595293));
                    order.Append(StringTable.GetString(1327464) + Bill_ + StringTable.GetString(1595991) + aTypeId + StringTable.GetString(1556143) + aTypeId + StringTable.GetString(1595933) + ProjectStr + StringTable.GetString(1595974) + sortStr);
                }
                else if (dtType.Rows[0][0].ToString() == StringTable.GetString(400288))
                {
                    order.Append(StringTable.GetString(1595097));
                    order.Append(StringTable.GetString(1595293));
                    order.Append(StringTable.GetString(1327464) + Bill_ + StringTable.GetString(1596201) + aTypeId + StringTable.GetString(1556143) + aTypeId + StringTable.GetString(1595933) + ProjectStr + StringTable.GetString(1595974) + sortStr);
                }
                else if (dtType.Rows[0][0].ToString() == StringTable.GetString(1596459))
                {
                    order.Append(StringTable.GetString(1595097));
                    order.Append(StringTable.GetString(1596468));
                    order.Append(StringTable.GetString(1327464) + Bill_ + StringTable.GetString(1596834) + aTypeId + StringTable.GetString(1556143) + aTypeId + StringTable.GetString(1595933) + ProjectStr + StringTable.GetString(1595974) + sortStr);
                }
                else
                {
                    order.Append(StringTable.GetString(1595097));
                    order.Append(StringTable.GetString(1596468));
                    order.Append(StringTable.GetString(1327464) + Bill_ + StringTable.GetString(1597094) + aTypeId + StringTable.GetString(1556143) + aTypeId + StringTable.GetString(1595933) + ProjectStr + StringTable.GetString(1595974) + sortStr);
                }
            }
            else
            {
                // With no rows from the lookup, a third second fragment is used, paired with the
                // same filter fragment as the empty-cell branch.
                order.Append(StringTable.GetString(1595097));
                order.Append(StringTable.GetString(1597296));
                order.Append(StringTable.GetString(1327464) + Bill_ + StringTable.GetString(1595661) + aTypeId + StringTable.GetString(1556143) + aTypeId + StringTable.GetString(1595933) + ProjectStr + StringTable.GetString(1595974) + sortStr);
            }
            // ForError is a fresh empty table passed alongside the query; only Tables[0] of the
            // returned set comes back to the caller.
            return DBUtility.ADO.ReturnDataSet(DBUtility.ADO.FFDB(DbName), order.ToString(), ForError).Tables[0];
        }
    }
}
