/*
 * Declares DRABEVOOrTop107, which inherits all LanriRix behaviour without overriding anything.
 */
namespace DBUtility.WEBEditionName
{
    public class DRABEVOOrTop107 : LanriRix
    {

    }
}
