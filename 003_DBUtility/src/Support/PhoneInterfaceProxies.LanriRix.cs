using DBUtility.PhoneInterface;

namespace Support
{
}
