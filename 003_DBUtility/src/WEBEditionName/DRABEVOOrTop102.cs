/*
 * Declares DRABEVOOrTop102, which takes all its behaviour unchanged from LanriRix.
 */
namespace DBUtility.WEBEditionName
{
    public class DRABEVOOrTop102 : LanriRix
    {

    }
}
