/*
 * Builds the employee, department and supplier-type lists for the phone interface by assembling
 * SQL text from StringTable fragments and running it through MySql_DbHelperSQLP on the connection
 * for DBName. GetEmployeeList first runs three lookups that set permission flags, then picks
 * between a general query and one restricted by loginid. GetDepartmentList runs a single query
 * filtered by Parid. Each caller-supplied id passes through SqlText before it is spliced into the
 * text.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Support;
namespace DBUtility.PhoneInterface
{
  public partial class LanriRix : BasePhoneInterface
  {
    public override DataTable GetEmployeeList(string DBName, string loginid, string parid)
    {
      // Each flag stays empty when its lookup returns null or no rows. Empty never matches the
      // entry-12982 value, which steers the later choice of query.
      string Haspermissions = "";
      string HasInquiry = "";
      string HasWarranty = "";

      string TsqlA = StringTable.GetString(1486049);
      DataTable dt = MySql_DbHelperSQLP.GetDataTable(MySql_DbHelperSQLP.GetMySqlSQLCommand(DBUtility.SqlHelpers.EvbeNo_SQLConns.GetConnectionString(DBName), TsqlA));
      if (dt != null)
      {
        if (Math.Abs(dt.Rows.Count) > 0)
        {
          if (String.Equals(dt.Rows[0][StringTable.GetString(354677)].ToString(), StringTable.GetString(354698)))
          {

            Haspermissions = StringTable.GetString(12982);
          }
          else
          {
            Haspermissions = StringTable.GetString(39499);
          }
        }
      }
      // For HasInquiry, any returned row is enough; unlike the other two lookups, no column value
      // is inspected.
      TsqlA = String.Format(StringTable.GetString(1489115), SqlText(loginid), StringTable.GetString(1486255));

      dt = MySql_DbHelperSQLP.GetDataTable(MySql_DbHelperSQLP.GetMySqlSQLCommand(DBUtility.SqlHelpers.EvbeNo_SQLConns.GetConnectionString(DBName), TsqlA));
      if (dt != null && Math.Abs(dt.Rows.Count) > 0)
      {
        HasInquiry = StringTable.GetString(12982);
      }
      else
      {
        HasInquiry = StringTable.GetString(39499);
      }

      TsqlA = String.Format(StringTable.GetString(1486332), SqlText(loginid), StringTable.GetString(16124));
      dt = MySql_DbHelperSQLP.GetDataTable(MySql_DbHelperSQLP.GetMySqlSQLCommand(DBUtility.SqlHelpers.EvbeNo_SQLConns.GetConnectionString(DBName), TsqlA));
      if (dt != null)
      {
        if (Math.Abs(dt.Rows.Count) > 0)
        {
          if (String.Equals(dt.Rows[0][StringTable.GetString(1486419)].ToString(), StringTable.GetString(12982)))
          {

            HasWarranty = StringTable.GetString(12982);
          }
          else
          {
            HasWarranty = StringTable.GetString(39499);
          }
        }
      }

      string wheT = StringTable.GetString(272482);
      string strTsql = "";


      // Embeds the escaped parid twice around the base filter. When parid equals entry 1486543,
      // the plain base filter is used instead.
      string[] str = { StringTable.GetString(2638950), wheT, SqlText(parid), StringTable.GetString(2639041), SqlText(parid), StringTable.GetString(2639072) };
      wheT = String.Concat(str);
      if (String.Equals(parid, StringTable.GetString(1486543)))
      {

        wheT = StringTable.GetString(272482);
      }

      // Only when Haspermissions matches, HasWarranty does not, and HasInquiry does not does the
      // query switch to the loginid-restricted form. Every other combination, including all-empty
      // flags, uses the general query 2639113 followed by wheT.
      if (String.Equals(Haspermissions, StringTable.GetString(12982)))
      {
        if (!String.Equals(HasWarranty, StringTable.GetString(12982)))
        {
          if (String.Equals(HasInquiry, StringTable.GetString(12982)))
          {


            strTsql = StringTable.GetString(2639113) + (wheT);
          }
          else
          {
            string[] str1 = { StringTable.GetString(2639353), wheT, StringTable.GetString(1487320), SqlText(loginid), StringTable.GetString(1487353) };
            strTsql = String.Concat(str1);
          }
        }
        else
        {
          strTsql = StringTable.GetString(2639113) + (wheT);
        }

      }
      else
      {
        strTsql = StringTable.GetString(2639113) + (wheT);
      }
      return MySql_DbHelperSQLP.GetDataTable(MySql_DbHelperSQLP.GetMySqlSQLCommand(DBUtility.SqlHelpers.EvbeNo_SQLConns.GetConnectionString(DBName), strTsql));
    }


    /// <summary>
    /// 获取部门列表
    /// </summary>
    /// <param name="DBName">数据库名称</param>
    /// <param name="loginid">操作员ID</param>
    /// <param name="Parid">父节点ID号</param>
    public override DataTable GetDepartmentList(string DBName, string loginid, string Parid)
    {



      // The escaped Parid appears twice in the text, so both places filter on the same parent id.
      string[] str = { StringTable.GetString(2639685), SqlText(Parid), StringTable.GetString(2639947), SqlText(Parid), StringTable.GetString(2639978) };
      string strTsql = String.Concat(str);

      return MySql_DbHelperSQLP.GetDataTable(MySql_DbHelperSQLP.GetMySqlSQLCommand(DBUtility.SqlHelpers.EvbeNo_SQLConns.GetConnectionString(DBName), strTsql));
    }


    /// <summary>
    /// 获取供应商列表
    /// </summary>
    /// <param name="DBName">数据库名称</param>
    /// <param name="loginid">操作员ID</param>
    /// <param name="parid">父节点ID号</param>
    public override DataTable GetSTypeList(string DBName, string loginid, string parid)
    {
      // Always returns null, so callers must cope with having no table.
      return null;
    }

  }
}
