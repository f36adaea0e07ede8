/*
 * Overrides GetGoodsNumber to build one SQL text from fixed StringTable fragments plus an optional
 * filter on PTypeid and KTypeid. It runs that text on the connection chosen by DbName, and the
 * private SqlText helper escapes each id before it is spliced in.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Support;
namespace DBUtility.PhoneInterface
{
  public class DRABEVOOrTop126 : DRABEVOOrTop107
  {
    public DRABEVOOrTop126()
    {


    }
    public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
    {
      DataTable dt = new DataTable();
      string condtion = "";
      System.Text.StringBuilder strTSql = new System.Text.StringBuilder();
      // A filter is added only when its id is non-blank after trimming. A null id throws here
      // because ToString is called on it, so callers pass empty strings instead.
      if (!String.Equals(PTypeid.ToString().Trim(), ""))
      {
        condtion = condtion + StringTable.GetString(2455102) + SqlText(PTypeid) + StringTable.GetString(151464);
      }
      if (!String.Equals(KTypeid.ToString().Trim(), ""))
      {
        condtion = condtion + StringTable.GetString(2455139) + SqlText(KTypeid) + StringTable.GetString(21808);
      }
      strTSql.Append(StringTable.GetString(2455178));
      strTSql.Append(StringTable.GetString(2455277));
      strTSql.Append(StringTable.GetString(2455360));
      strTSql.Append(StringTable.GetString(2455485));
      strTSql.Append(StringTable.GetString(2455653));
      strTSql.Append(StringTable.GetString(2640049));
      strTSql.Append(StringTable.GetString(2456635));
      // The filter goes after the last fixed fragment, so with both ids blank the query runs
      // unfiltered.
      strTSql.Append(StringTable.GetString(195092) + condtion);
      return MySql_DbHelperSQLP.GetDataTable(MySql_DbHelperSQLP.GetMySqlSQLCommand(DBUtility.SqlHelpers.EvbeNo_SQLConns.GetConnectionString(DbName), strTSql.ToString()), dt);
    }

    private static string SqlText(string value)
    {
      // Doubles every single quote, e.g. a'b becomes a''b, and returns null for null.
      return value == null ? null : value.Replace("'", "''");
    }

  }
}
