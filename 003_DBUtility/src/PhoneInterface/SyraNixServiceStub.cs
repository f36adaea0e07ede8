/*
 * Declares a class that adds nothing to its SyraNixV94 base.
 */
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public class SyraNixServiceStub : SyraNixV94 
    {
    }

}
