/*
 * Sends dealer password changes and login checks to a phone-interface handler picked by the code
 * that SingletonHolder1074.GetLongName returns for the edition name, with the database name and
 * credentials passed through unchanged.
 */
using System.Windows;
using System.Data.OleDb;
using System.Security.Cryptography;

namespace BLL.Interface
{
    public class DealersLoginIFBLL
    {
        public DealersLoginIFBLL()
        {
        }

        public string UpdatePassword(string DbName, string EditionName, string userid, string oldpwd, string newpwd)
        {
            string GetSupplierCode = Singletons.SingletonHolder1074.GetLongName(EditionName);
            // The string result of UpdateDelarsPassword is returned as is.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(GetSupplierCode).UpdateDelarsPassword(DbName, userid, oldpwd, newpwd);
        }


        public bool GetLogin(string DbName, string EditionName, string UserID, string PassWord)
        {
            // The edition name is the lookup key here, as in UpdatePassword.
            string EmployeeID = EditionName;            
            string GetSupplierCode = Singletons.SingletonHolder1074.GetLongName(EmployeeID);
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(GetSupplierCode).GetDelarsLogin(DbName, UserID, PassWord);

        }
    }
}
