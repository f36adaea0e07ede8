namespace DBUtility.PhoneInterface
{
    internal partial class BusinessBillReport2:SolnoRenPhoneInterface
    {
    }
}
