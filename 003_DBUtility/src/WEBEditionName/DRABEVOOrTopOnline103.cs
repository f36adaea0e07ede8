/*
 * Declares DRABEVOOrTopOnline103, which adds nothing and reuses every LanriRix method.
 */
namespace DBUtility.WEBEditionName
{
    public class DRABEVOOrTopOnline103 : LanriRix
    {

    }
}
