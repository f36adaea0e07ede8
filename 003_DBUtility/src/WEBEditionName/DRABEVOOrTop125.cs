/*
 * Declares DRABEVOOrTop125, an empty subclass taking everything from LanriRix unchanged.
 */
namespace DBUtility.WEBEditionName
{
    public class DRABEVOOrTop125 : LanriRix
    {

    }
}
