/*
 * Declares DRABEVOOrTop103, an empty subclass using LanriRix behaviour as is.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public class DRABEVOOrTop103 : LanriRix
    {

    }
}
