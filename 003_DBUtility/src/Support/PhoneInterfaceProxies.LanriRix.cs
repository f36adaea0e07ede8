using DBUtility.PhoneInterface;

namespace Support
{
    // Proxies for members of LanriRix (kept apart so that the base-class proxies build without that class).

    public static class PictureStore
    {
        public static void Save(LanriRix p, string dbName, string id, byte[] image, int index) => p.InsertHHPtypeImg(dbName, id, image, index);
    }
}
