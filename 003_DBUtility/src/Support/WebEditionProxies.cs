using System.Data;
using DBUtility.WEBEditionName;

namespace Support
{
}
