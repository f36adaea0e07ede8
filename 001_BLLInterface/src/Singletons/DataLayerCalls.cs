using DBUtility;
using DBUtility.PhoneInterface;

namespace Singletons
{
}
