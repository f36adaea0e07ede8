using DBUtility;
using DBUtility.PhoneInterface;

namespace Support
{
}
