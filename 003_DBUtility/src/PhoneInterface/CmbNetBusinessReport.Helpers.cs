using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of CmbNetBusinessReport call on the class by these names.
    partial class CmbNetBusinessReport
    {
        /// <summary>The user's rights condition; how it is made is not part of this source.</summary>
        protected static string UserManage(string head, string userId, string tail) { throw new Support.HiddenLiteralException("The condition that UserManage makes is not part of this source."); }
    }
}
