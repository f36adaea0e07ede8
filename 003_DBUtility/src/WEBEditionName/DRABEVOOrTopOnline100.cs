/*
 * Declares DRABEVOOrTopOnline100, an empty subclass that behaves exactly like LanriRix.
 */
namespace DBUtility.WEBEditionName
{
    public class DRABEVOOrTopOnline100 : LanriRix
    {

    }
}
