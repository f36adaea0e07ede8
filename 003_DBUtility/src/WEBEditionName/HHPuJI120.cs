/*
 * Declares HHPuJI120, which inherits all LanriRix behaviour without adding members.
 */
namespace DBUtility.WEBEditionName
{
    public class HHPuJI120 : LanriRix
    {

    }
}
