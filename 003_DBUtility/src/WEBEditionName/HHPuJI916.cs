/*
 * Declares HHPuJI916, an empty subclass that behaves exactly like LanriRix.
 */
namespace DBUtility.WEBEditionName
{
    public class HHPuJI916 : LanriRix
    {

    }
}
