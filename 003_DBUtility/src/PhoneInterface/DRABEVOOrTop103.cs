/*
 * Declares a LanriRix subclass whose only member is an empty constructor.
 */
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
  public class DRABEVOOrTop103 : LanriRix
  {
    public DRABEVOOrTop103()
    {
    }
  }
}
