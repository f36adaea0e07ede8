namespace Support
{
    public static partial class Holder0032
    {
        /// <summary>The same on a database chosen by number; which database a number stands for is not part of this source.</summary>
        public static string FindColumn(int db, string sql, int timeout) => throw new HiddenLiteralException("Which database the number " + db + " stands for is not part of this source.");
    }
}
