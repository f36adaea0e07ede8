using System.Data;
using DBUtility.PhoneInterface;

namespace BLL
{
    /// <summary>
    /// The clothing sales history (服装历销), handed on to the site's edition's GetFZSaleDetaillxReport (appSettings
    /// "EditionName") on 003's default database (the request names none): shop = ShopID, goods = HuoHao, customer = KeHuID,
    /// user = UserID, one page of PageSize rows. Bill type, batch, colour, brand, flag and edit time are not passed on.
    /// </summary>
    public partial class Sale_ReturnBill
    {
        public DataTable GetFZlxSaleDetailReport(string billType, string date1, string date2, string shopId, string piLiangMaId, string piLiangMaNo, string huoHao, string keHuId, string userId, string skinName, string brandName, string flag, string pageNum, string pageSize, string editDateTime)
        {
            return RALMEVELInterface.Page(PhoneInterfaceManger.getPhoneInterfaceVersion(RALMEVELInterface.Edition)
                .GetFZSaleDetaillxReport("", "", shopId, date1, date2, "", huoHao, "", keHuId, userId, "", "", ""), pageNum, pageSize);
        }
    }
}
