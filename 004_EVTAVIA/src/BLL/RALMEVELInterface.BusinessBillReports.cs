using System.Collections.Generic;
using System.Data;
using BLL.Interface;
using DBUtility;
using DBUtility.PhoneInterface;

namespace BLL
{
    /// <summary>
    /// Business history or drafts (经营历程 / 业务草稿) and the clothing shops' requisition bills, handed on to 001's
    /// GetBusinessInReport / GetBusinessBillReport and to the site's edition (appSettings "EditionName"). Branch = ShopID;
    /// the database is DataID, or "" (003's default connection) where the request names none.
    /// </summary>
    public partial class RALMEVELInterface
    {
        internal static string Edition { get { return SQLHelper.EditionVersion(EditionPath.WebEdition); } }

        /// <summary>Page pageNum (from 1) of pageSize rows; no size: all rows.</summary>
        internal static DataTable Page(DataTable dt, string pageNum, string pageSize)
        {
            int size;
            return int.TryParse(pageSize, out size) && size > 0 ? TableQuery.Page(dt, pageNum, size) : dt;
        }

        /// <summary>The bills of the day Date: Flag = business or draft, customer KeHuID, type BillType, audit state IsShenHe,
        /// goods HuoHao, user UserName, page PageNum. Check flags, acceptance, the back user and the edit dates are not passed on.</summary>
        public List<GetBusinessInReport.BusinessInReport> GetBusinessInReport(string date, string shopId, string userName, string androidYanZhengFlag, string flag, string keHuId, string billType, string isYanShou, string isShenHe, string huoHao, string backUserName, string billModiDate, string backBillModiDate, string pageNum, string pageSize, string dataId)
        {
            return new GetBusinessInReport().GetList(Edition, "", shopId, flag, keHuId, "", "", "", "", "", billType, "", date, date, "", "", isShenHe, "", pageNum, userName, huoHao, dataId);
        }

        /// <summary>The head of bill BillID of type Record.</summary>
        public List<GetBusinessBillReport.BusinessBillReport> GetBusinessBillReport(string userId, string record, string billDate, string salesMan, string shopId, string keHu, string billId)
        {
            return new GetBusinessBillReport().GetList(Edition, "", "", record, billId, "");
        }

        /// <summary>The lines of bill BillID of type Record.</summary>
        public DataTable GetBusinessBillTableReport(string billId, string userId, string record, string billDate, string salesMan, string shopId, string keHu)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(Edition).GetBusinessBillListReport("", "", "", "", record, billId);
        }

        /// <summary>A shop's requisition bills: bill date BillDate, state Flag, bill BillNo, goods PID, saved on BillModiDate,
        /// user UserID, one page. Brand, class, sizes, colours, remarks and the query switches are not passed on.</summary>
        public DataTable FZSearchFZGetBillCourse(string userId, string billModiDate, string flag, string pid, string billDate, string brand, string classType, string huoHao, string billNo, string fzOrShop, string sizeValueJson, string colorValueJson, string remarks, string outOrInBillNo, string isBarCodeStatistics, string queryType, string pageNum, string pageSize)
        {
            return Page(PhoneInterfaceManger.getPhoneInterfaceVersion(Edition).GetFZFZGetBillCourse("", billDate, billDate, flag, "", billNo, "", "", pid, billModiDate, billModiDate, userId, ""), pageNum, pageSize);
        }
    }
}
