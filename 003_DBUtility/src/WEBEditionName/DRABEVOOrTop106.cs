/*
 * Declares DRABEVOOrTop106, an empty subclass running every LanriRix method unchanged.
 */
namespace DBUtility.WEBEditionName
{
    public class DRABEVOOrTop106 : LanriRix
    {

    }
}
