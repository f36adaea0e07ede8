namespace DBUtility.CustomizeData
{
    /// <summary>The edition names of customised editions; their values are not part of this source.</summary>
    public static class CustomizeKey
    {
        public static string raldalin { get { throw new Support.HiddenLiteralException("The edition name CustomizeKey.raldalin is not part of this source."); } }
    }
}
