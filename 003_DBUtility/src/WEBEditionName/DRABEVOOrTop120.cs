/*
 * Declares DRABEVOOrTop120, which adds no members and reuses LanriRix behaviour.
 */
using System.Data.Sql;
using System.Data.SqlClient;


namespace DBUtility.WEBEditionName
{
    public class DRABEVOOrTop120 : LanriRix
    {

    }
}
