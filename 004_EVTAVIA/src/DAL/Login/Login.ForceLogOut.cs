namespace DAL.Login
{
    public static partial class Login
    {
        /// <summary>Whether the account must log out: the login value sent differs from the one the server holds.</summary>
        public static bool ForceLogOut(string acc, string pass, string login, string status)
        {
            throw new Support.HiddenLiteralException("The query of Login.ForceLogOut (the server's record of an account's logins) is not part of this source.");
        }
    }
}
