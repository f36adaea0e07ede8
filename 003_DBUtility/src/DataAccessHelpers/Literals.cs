namespace DBUtility.WEBEditionName.DataAccessHelpers
{
    /// <summary>Hidden strings of the edition classes: the same table as Support.StringTable.</summary>
    public static class ResourceStrings
    {
        public static string GetString(int index) { return Support.StringTable.GetString(index); }
    }

    /// <summary>Hidden numbers of the edition classes: the same table as Support.IntConstants.</summary>
    public static class IntConstants
    {
        public static int GetIndex(int index) { return Support.IntConstants.GetIndex(index); }
        public static double GetDouble(int index) { return Support.IntConstants.GetDouble(index); }
    }
}
