namespace DBUtility
{
    public static partial class DBConfig
    {
        /// <summary>The command timeout of the configuration; its value is not part of this source.</summary>
        public static int ConnTimeout { get { throw new Support.HiddenLiteralException("The value of DBConfig.ConnTimeout is not part of this source."); } }
    }
}
