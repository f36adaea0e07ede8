namespace DBUtility.PhoneInterface
{
    // The customer follow-up steps of AddBtype (the base's UpdateCustomerifexists, UpdateCustomerupdate,
    // UpdateCustomerinsertdatashenhe, savedata, insertnewbtypeid), under the names the editions call them by.

    /// <summary>The customer steps that AddBtype takes after the insert (as the other editions' AddBtype do).</summary>
    public static class DbAncillary
    {
        /// <summary>
        /// Each call builds a new DbHelperSQL, so no helper instance is shared between callers.
        /// </summary>
        public static DbHelperSQL CxKc(string dbName) { return new DbHelperSQL(dbName); }
        /// <summary>
        /// True for both null and the empty string, so callers cannot tell the two apart.
        /// </summary>
        public static bool IsNull(string value) { return string.IsNullOrEmpty(value); }
        /// <summary>
        /// Passes the coordinates to savedata as the same strings, in the same order, without
        /// parsing them.
        /// </summary>
        public static bool ReceiptUpdateBtypeGauss(BasePhoneInterface p, string dbName, string btypeId, string longitude, string latitude) { return p.savedata(dbName, btypeId, longitude, latitude); }
        public static bool UpdateBTypeLineIDO(BasePhoneInterface p, string dbName, string btypeId, string lineId, string loginId) { return p.insertnewbtypeid(dbName, btypeId, lineId, loginId); }
    }

    public static partial class BaseMethod
    {
        public static bool UpdateGisPointNew(BasePhoneInterface p, string dbName, string btypeId, string longitude, string latitude) { return p.savedata(dbName, btypeId, longitude, latitude); }
        public static bool InsertDriverBtypeList(BasePhoneInterface p, string dbName, string btypeId, string lineId, string loginId) { return p.insertnewbtypeid(dbName, btypeId, lineId, loginId); }
    }

    /// <summary>
    /// Every argument is a string, so swapping two of them still compiles and silently writes the
    /// wrong field.
    /// </summary>
    public static class BELBERIACommon
    {
        /// <summary>
        /// The nineteen parameters must stay in the same order as UpdateCustomerinsertdatashenhe's
        /// parameters, because they are forwarded by position.
        /// </summary>
        public static bool WriteToAuxiliaryTable(BasePhoneInterface p, string dbName, string pricetype, string btypeId, string etypeId, string oldAddress, string newAddress, string updateReason, string person, string mobile, string image1, string image2, string image3, string longitude, string latitude, string distance, string lineId, string loginId, string btypename, string phone)
        {
            return p.UpdateCustomerinsertdatashenhe(dbName, pricetype, btypeId, etypeId, oldAddress, newAddress, updateReason, person, mobile, image1, image2, image3, longitude, latitude, distance, lineId, loginId, btypename, phone);
        }
    }

    public static partial class Utils
    {
        public static bool BasePhoneInterface_exist(BasePhoneInterface p, string dbName, string btypeId) { return p.UpdateCustomerifexists(dbName, btypeId); }
        /// <summary>
        /// The eighteen arguments go to UpdateCustomerupdate by position. Its parameter order is
        /// the only record of what each one means.
        /// </summary>
        public static bool BasePhoneInterface_update(BasePhoneInterface p, string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13, string a14, string a15, string a16, string a17, string a18) { return p.UpdateCustomerupdate(a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18); }
        public static bool BasePhoneInterface_add(BasePhoneInterface p, string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13, string a14, string a15, string a16, string a17, string a18, string a19) { return p.UpdateCustomerinsertdatashenhe(a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18, a19); }
    }

    /// <summary>The new customer's follow-up steps (as the other editions' AddBtype take them).</summary>
    public static class BillSortIndex
    {
        /// <summary>
        /// This is the same existence check as Utils.BasePhoneInterface_exist. Both names must keep
        /// giving the same answer for one btypeId.
        /// </summary>
        public static bool IsBillSortIndex(BasePhoneInterface p, string dbName, string btypeId) { return p.UpdateCustomerifexists(dbName, btypeId); }
        public static bool Add(BasePhoneInterface p, string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13, string a14, string a15, string a16, string a17, string a18, string a19) { return p.UpdateCustomerinsertdatashenhe(a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18, a19); }
    }

    /// <summary>
    /// SaleTypeIndex.Update and Utils.BasePhoneInterface_update call the same method, so a change
    /// to one caller's argument order must be made in the other as well.
    /// </summary>
    public static class SaleTypeIndex
    {
        public static bool Update(BasePhoneInterface p, string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9, string a10, string a11, string a12, string a13, string a14, string a15, string a16, string a17, string a18) { return p.UpdateCustomerupdate(a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18); }
    }

    public static class BasicTypeGPSIndex
    {
        public static bool AddReCall(BasePhoneInterface p, string dbName, string btypeId, string longitude, string latitude) { return p.savedata(dbName, btypeId, longitude, latitude); }
    }

    public static class BasicLineType
    {
        public static bool UpdateReCall(BasePhoneInterface p, string dbName, string btypeId, string lineId, string loginId) { return p.insertnewbtypeid(dbName, btypeId, lineId, loginId); }
    }
}
