namespace DBUtility
{
    public static partial class SQLServerDAL
    {
        public static class MyStatic
        {
            public static string MyZiDuan(string fields, string where, string view) => throw new Support.HiddenLiteralException("The statement that SQLServerDAL.MyStatic.MyZiDuan builds is not part of this source.");
        }
    }
}
