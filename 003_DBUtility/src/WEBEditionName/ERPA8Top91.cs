/*
 * ERPA8Top91 inherits all ERPA8Solrarel behaviour unchanged, declaring no members.
 */
namespace DBUtility.WEBEditionName
{
    public class ERPA8Top91 : ERPA8Solrarel
    {
    }
}
