/*
 * Declares DRABEVOOrTopOnline105, an empty subclass running LanriRix behaviour as is.
 */
namespace DBUtility.WEBEditionName
{
    public class DRABEVOOrTopOnline105 : LanriRix
    {
    }
}
