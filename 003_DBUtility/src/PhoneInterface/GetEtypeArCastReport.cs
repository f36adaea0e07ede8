/*
 * Declares an empty class holding only a parameterless constructor.
 */
using Model;

namespace DBUtility.PhoneInterface
{
    public class GetEtypeArCastReport
    {
        public GetEtypeArCastReport()
        { 
        
        }
    }
}
