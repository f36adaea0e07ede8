namespace DBUtility
{
    public static partial class DBSetting
    {
        /// <summary>The site folder kept in the registry; the key is not part of this source.</summary>
        public static string Getregistrystr() { throw new Support.HiddenLiteralException("The registry key of DBSetting.Getregistrystr is not part of this source."); }
    }
}
