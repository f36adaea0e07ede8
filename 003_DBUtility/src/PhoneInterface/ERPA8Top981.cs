/*
 * Declares an internal subclass of ERPA8Top98 that adds no members of its own.
 */
using DBUtility;
using Model;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Web;

namespace DBUtility.PhoneInterface
{
    class ERPA8Top981: ERPA8Top98
    {
    }
}
