/*
 * Checks bills before they are posted. Each method picks a BasePhoneInterface by the edition name,
 * passes on the database name, bill number id and bill type id, and returns the bool that comes
 * back.
 */
using System.Data.SqlClient;
using Model;
using DBUtility;
using DBUtility.PhoneInterface;
namespace BLL.Interface
{
    public class BillPosting
    {
        //据单号是否存在
        public bool IfEXistsBillcode(string DbName, string editionname,string billnumberid, string billtypeid)
        {
           
            // editionname is used only to select the implementation and is not forwarded.
            BasePhoneInterface BasePhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            return BasePhoneInterface.IfEXistsBillcode(DbName, billnumberid, billtypeid);
            
        }
        //脱机上传预览单据数据前判断
        public bool ifDataTrue(string DbName, string editionname,string billnumberid, string BillTypeID)
        {
            // Uses the same version lookup as IfEXistsBillcode. The check's result is returned
            // directly, without further handling here.
            BasePhoneInterface BasePhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            return BasePhoneInterface.ifDataTrue(DbName, billnumberid, BillTypeID);
        }

    }
}
