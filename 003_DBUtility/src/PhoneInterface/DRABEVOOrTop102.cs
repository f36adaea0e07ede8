/*
 * Declares a LanriRix subclass whose only addition is an empty constructor.
 */
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
  public class DRABEVOOrTop102 : LanriRix
  {
    public DRABEVOOrTop102()
    {
    }

  }
}
