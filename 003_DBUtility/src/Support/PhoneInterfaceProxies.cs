using DBUtility.PhoneInterface;

namespace Support
{
    // Proxies for members of the phone-interface classes, where the member is known from its signature.
    // Needs DBUtility.PhoneInterface (BasePhoneInterface, PhoneInterfaceManger, Belrator_Register) in the build.

    public static class Fuchsia
    {
        /// <summary>
        /// The six ref strings go straight through, so whatever getUserPower assigns to them
        /// reaches the caller's variables; their order must match getUserPower's parameter order.
        /// </summary>
        public static void Load(BasePhoneInterface p, string dbName, string userId, ref string pNum, ref string bNum, ref string kNum, ref string aNum, ref string sNum, ref string eNum)
        {
            p.getUserPower(dbName, userId, ref pNum, ref bNum, ref kNum, ref aNum, ref sNum, ref eNum);
        }
    }
    /// <summary>Saves the customer's data for approval (UpdateCustomerinsertdatashenhe).</summary>
    public static class SharedSlot047
    {
        /// <summary>
        /// All seven members of this class forward the same nineteen strings, in the same order, to
        /// UpdateCustomerinsertdatashenhe. They differ only in name, so a change to the argument
        /// list has to be repeated in each of them.
        /// </summary>
        public static bool Add(BasePhoneInterface p, string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13, string a14, string a15, string a16, string a17, string a18, string a19) => p.UpdateCustomerinsertdatashenhe(a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18, a19);
        public static bool AddNew(BasePhoneInterface p, string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13, string a14, string a15, string a16, string a17, string a18, string a19) => p.UpdateCustomerinsertdatashenhe(a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18, a19);
        public static bool AuditedSuccess(BasePhoneInterface p, string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13, string a14, string a15, string a16, string a17, string a18, string a19) => p.UpdateCustomerinsertdatashenhe(a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18, a19);
        public static bool Call(BasePhoneInterface p, string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13, string a14, string a15, string a16, string a17, string a18, string a19) => p.UpdateCustomerinsertdatashenhe(a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18, a19);
        public static bool Insert(BasePhoneInterface p, string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13, string a14, string a15, string a16, string a17, string a18, string a19) => p.UpdateCustomerinsertdatashenhe(a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18, a19);
        public static bool InvalidUserCodeApprove(BasePhoneInterface p, string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13, string a14, string a15, string a16, string a17, string a18, string a19) => p.UpdateCustomerinsertdatashenhe(a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18, a19);
        public static bool Invoke(BasePhoneInterface p, string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13, string a14, string a15, string a16, string a17, string a18, string a19) => p.UpdateCustomerinsertdatashenhe(a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18, a19);
    }
    /// <summary>Saves the customer's location (savedata).</summary>
    public static class LocationUpdater
    {
        /// <summary>
        /// Every member passes dbName, btypeId, longitude and latitude to savedata unchanged.
        /// Longitude comes before latitude, and the coordinates stay strings with no parsing or
        /// range check here.
        /// </summary>
        public static bool Update(BasePhoneInterface p, string dbName, string btypeId, string longitude, string latitude) => p.savedata(dbName, btypeId, longitude, latitude);
        public static bool Call(BasePhoneInterface p, string dbName, string btypeId, string longitude, string latitude) => p.savedata(dbName, btypeId, longitude, latitude);
        public static bool GeoNote(BasePhoneInterface p, string dbName, string btypeId, string longitude, string latitude) => p.savedata(dbName, btypeId, longitude, latitude);
        public static bool Invoke(BasePhoneInterface p, string dbName, string btypeId, string longitude, string latitude) => p.savedata(dbName, btypeId, longitude, latitude);
        public static bool MonitoringData(BasePhoneInterface p, string dbName, string btypeId, string longitude, string latitude) => p.savedata(dbName, btypeId, longitude, latitude);
    }
    /// <summary>Puts the customer on the visit line (insertnewbtypeid).</summary>
    public static class ScopedHolder012
    {
        /// <summary>
        /// Whatever its name (AddLine, Modify, Update and so on), each member makes the same
        /// insertnewbtypeid call with dbName, btypeId, lineId and loginId in that order, and
        /// returns its result.
        /// </summary>
        public static bool AddLine(BasePhoneInterface p, string dbName, string btypeId, string lineId, string loginId) => p.insertnewbtypeid(dbName, btypeId, lineId, loginId);
        public static bool Call(BasePhoneInterface p, string dbName, string btypeId, string lineId, string loginId) => p.insertnewbtypeid(dbName, btypeId, lineId, loginId);
        public static bool DBPersonnelAreaSave(BasePhoneInterface p, string dbName, string btypeId, string lineId, string loginId) => p.insertnewbtypeid(dbName, btypeId, lineId, loginId);
        public static bool Invoke(BasePhoneInterface p, string dbName, string btypeId, string lineId, string loginId) => p.insertnewbtypeid(dbName, btypeId, lineId, loginId);
        public static bool MatchLinesCustomer(BasePhoneInterface p, string dbName, string btypeId, string lineId, string loginId) => p.insertnewbtypeid(dbName, btypeId, lineId, loginId);
        public static bool Modify(BasePhoneInterface p, string dbName, string btypeId, string lineId, string loginId) => p.insertnewbtypeid(dbName, btypeId, lineId, loginId);
        public static bool Update(BasePhoneInterface p, string dbName, string btypeId, string lineId, string loginId) => p.insertnewbtypeid(dbName, btypeId, lineId, loginId);
    }
}
