using System.Data;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{
}

namespace Support
{
}
