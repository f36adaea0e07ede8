/*
 * Defines a DRABEVOOrTop107 subclass that adds only an empty constructor.
 */
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
  public class DRABEVOOrTop125 : DRABEVOOrTop107
  {
    public DRABEVOOrTop125()
    {


    }
  }
}
