namespace DAL
{
    public partial class CRMPassword
    {
        /// <summary>A phone user's password change.</summary>
        public int LogUpdatePwd(string conn, string phoneNumber, string oldPassword, string newPassword, string confirmPassword)
        {
            // As shown, this always throws, so no int result ever comes back to the caller.
            throw new Support.HiddenLiteralException("The query of CRM.LogUpdatePwd (the phone users' passwords) is not part of this source.");
        }
    }
}
