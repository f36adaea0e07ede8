using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BLL
{
    /// <summary>The Android reports of piece .15: VIP cards, purchases, attachments, dealers' notices.</summary>
    public static partial class Android
    {
        /// <summary>
        /// Builds the exception each of this class's report methods throws, with that method's name
        /// in the message.
        /// </summary>
        private static Exception Hidden(string job) { return new Support.HiddenLiteralException("The query of Android." + job + " is not part of this source."); }

        /// <summary>
        /// A new phone interface is built on every call. It is chosen by the version of the web
        /// edition, so each report below works against that version.
        /// </summary>
        private static DBUtility.PhoneInterface.BasePhoneInterface Edition()
        {
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(DBUtility.SQLHelper.EditionVersion(DBUtility.PhoneInterface.EditionPath.WebEdition));
        }

        public static DataTable AndroidPtypeCollection(string userId, string ftype, string top, string startPage, string endPage) { throw Hidden("AndroidPtypeCollection"); }
        public static string VipCardRecharge(string ptname, string fsgzl, string fcardno, string fshmc, string fdj, string fshdh, string fsh, string fsm, string fckffsh, string shl, string fconsumptionPrice, string wjz, string userId) { throw Hidden("VipCardRecharge"); }
        public static DataTable GetVipCardRecharge(string ptname, string fcardno, string fsjhm, string fbeginday, string fendday, string pageSize, string pageIndex) { throw Hidden("GetVipCardRecharge"); }

        /// <summary>A card's consumptions (Fmp: the member's mobile) between the dates, a page of them; an empty filter is no filter.</summary>
        public static DataTable GetVipCardConsumption(string ptname, string fcardno, string fmp, string fbeginday, string fendday, string pageIndex, string pageSize)
        {
            // The two empty arguments pass no filter. Paging is done here on the returned table,
            // so every matching row is fetched before one page is cut from it. For example,
            // pageIndex "2" and pageSize "10" give rows 11 to 20.
            return Page(Edition().GetVipCardConsumption(ptname, fcardno, "", fbeginday, fendday, "", "", fmp), pageIndex, pageSize);
        }

        /// <summary>The members whose birthdays fall between the dates, of all branches, a page of them.</summary>
        public static DataTable GetVipCardBirthday(string ptname, string beginday, string endday, string pageSize, string pageIndex, string sortField, string flag)
        {
            // sortField and flag do not reach the query.
            return Page(Edition().GetVipCardBirthday(ptname, "", beginday, endday), pageIndex, pageSize);
        }

        /// <summary>The attachments of a bill (PtName: the account set's database; Fbillnoid: the bill's id).</summary>
        public static DataTable GetBillLookFujin(string ptName, string fbillno, string ftype, string fbillnoid)
        {
            // Only fbillnoid selects the bill, so fbillno and ftype do not change the result.
            return Edition().GetBillLookFujin(ptName, fbillnoid);
        }

        public static DataTable GetProcurementGoodsStat(string ptName, string magname, string magId, string ptypename, string typeId, string pcode, string ptid, string pspec, string endName, string fpId, string beginDay, string endDay, string pageIndex, string pageSize, string webpath, string pbrand, string ptbid, string sid) { throw Hidden("GetProcurementGoodsStat"); }
        public static DataTable GetProcurementSupplierStat(string ptName, string magname, string magId, string ptypename, string typeId, string pcode, string ptid, string pspec, string endName, string fpId, string beginDay, string endDay, string pageIndex, string pageSize, string webpath, string pbrand, string ptbid, string sid) { throw Hidden("GetProcurementSupplierStat"); }
        public static DataTable GetProcurementDetailStat(string ptName, string fsupply, string fsupplyId, string fdeptname, string fdeptId, string fempname, string fempId, string pcode, string pname, string pspec, string pbrand, string typeName, string typeId, string magName, string magId, string beginDay, string endDay, string pageIndex, string pageSize, string webpath) { throw Hidden("GetProcurementDetailStat"); }

        /// <summary>The dealer's notices between the dates, a page of them (Page from 1; no page size: all).</summary>
        public static List<DBUtility.PhoneInterface.Belrator_DealersNotice.DealersNotice> GetDealersNotice(string ptName, string beginday, string endday, string fid, string page, string pageSize)
        {
            // All notices between the dates are loaded before paging is applied.
            List<DBUtility.PhoneInterface.Belrator_DealersNotice.DealersNotice> notices = new DBUtility.PhoneInterface.Belrator_DealersNotice().GetDealersNotice(fid, beginday, endday, ptName);
            int size, index;
            // A pageSize that is missing, not a number, or zero or less returns the whole list. So
            // does a page below 1.
            if (!int.TryParse(pageSize, out size) || size <= 0 || !int.TryParse(page, out index) || index < 1) return notices;
            // For example, page "3" and pageSize "20" skip 40 notices and return the next 20, or
            // fewer on the last page. A page past the end gives an empty list.
            return notices.Skip((index - 1) * size).Take(size).ToList();
        }

        /// <summary>Page pageIndex (from 1) of pageSize rows; no valid page: all rows.</summary>
        internal static DataTable Page(DataTable dt, string pageIndex, string pageSize)
        {
            int size, index;
            if (!int.TryParse(pageSize, out size) || size <= 0 || !int.TryParse(pageIndex, out index) || index < 1) return dt;
            // Clone copies only the columns and constraints, not the rows. ImportRow then needs
            // matching columns, which the clone guarantees.
            DataTable rows = dt.Clone();
            // ImportRow keeps each row's values and row state. A page past the end gives an empty
            // table with the full schema.
            foreach (DataRow row in dt.Rows.Cast<DataRow>().Skip((index - 1) * size).Take(size)) rows.ImportRow(row);
            return rows;
        }
    }
}
