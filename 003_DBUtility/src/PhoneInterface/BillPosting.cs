/*
 * Declares BillPosting as an empty public class with no members.
 */
namespace DBUtility.PhoneInterface
{
    public class BillPosting
    {
    }
}
