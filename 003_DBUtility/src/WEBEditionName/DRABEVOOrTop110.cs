/*
 * Declares DRABEVOOrTop110, an empty subclass that behaves exactly like LanriRix.
 */
namespace DBUtility.WEBEditionName
{
    public class DRABEVOOrTop110 : LanriRix
    {

    }
}
