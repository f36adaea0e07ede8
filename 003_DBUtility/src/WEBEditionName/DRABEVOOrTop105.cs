/*
 * Declares DRABEVOOrTop105, which adds nothing to what it inherits from LanriRix.
 */
namespace DBUtility.WEBEditionName
{
    public class DRABEVOOrTop105 : LanriRix
    {

    }
}
