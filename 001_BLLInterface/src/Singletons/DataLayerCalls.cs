using DBUtility;
using DBUtility.PhoneInterface;

namespace Singletons
{
    // Proxies that hand on to the data layer's bill types and phone interfaces.

    /// <summary>The bill type's name as the edition shows it.</summary>
    public static class EditionNameFormatter
    {
        public static string Format(string editionName, string billType) { return Billtype.GetBillType(editionName, billType); }
        public static string Invoke(string editionName, string billType) { return Format(editionName, billType); }
    }

    /// <summary>The bill type's name as the edition shows it, told apart by the bill type's own name.</summary>
    public static class InstanceHolder0872
    {
        public static string Invoke(string editionName, string billType, string billTypeName) { return Billtype.GetBillTypeCM(editionName, billType, billTypeName); }
    }

    /// <summary>Changes a dealer user's password through the edition's phone interface.</summary>
    public static class SingletonHolder005
    {
        public static string UpdatePassword(string edition, string dbName, string userId, string oldPwd, string newPwd)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(edition).UpdateDelarsPassword(dbName, userId, oldPwd, newPwd);
        }
    }

    /// <summary>Checks a dealer user's login through the edition's phone interface.</summary>
    public static class InstanceHolder1354
    {
        public static bool GetLogin(string edition, string dbName, string userId, string password)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(edition).GetDelarsLogin(dbName, userId, password);
        }
    }
}
