/*
 * Declares DRABEVOOrTop126, which inherits all LanriRix behaviour and overrides nothing.
 */
namespace DBUtility.WEBEditionName
{
    public class DRABEVOOrTop126 : LanriRix
    {

    }
}
