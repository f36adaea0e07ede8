namespace DAL
{
    /// <summary>CRM jobs reached as DAL.CRM.X.X(...).</summary>
    public static partial class CRM
    {
        public static readonly CRMPassword LogUpdatePwd = new CRMPassword();
    }
}
