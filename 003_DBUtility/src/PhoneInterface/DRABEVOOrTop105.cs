/*
 * Defines a LanriRix subclass that adds only an empty parameterless constructor.
 */
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
  public class DRABEVOOrTop105 : LanriRix
  {
    public DRABEVOOrTop105()
    {

    }

  }
}
