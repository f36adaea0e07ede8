/*
 * Reads report settings from a database chosen by name, then builds and runs SQL for a paged
 * sales-price report list and for a single bill's detail, and runs one bill-level check. Both
 * report methods read the same settings query, split its first row's setting value, and pick one
 * of two query templates from that value. The second template also needs a part taken from a
 * second settings query. Each caller-supplied filter value goes through EscapeSql before it is
 * concatenated into SQL text.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
  public partial class WebEditionDataAccess : BaseWEBEditionName
  {
    /// <summary>
    /// Before building the report it runs a probe through GetSingle and, unless the probe's text
    /// equals the expected table string, runs a four-part setup command. The count parameter is
    /// only assigned by the count queries. If a settings query returns no rows, count keeps the
    /// caller's value and a settings table is returned instead of report rows.
    /// </summary>
    public override DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
    {
      StringBuilder stringBuilder1 = new StringBuilder();
      StringBuilder stringBuilder2 = new StringBuilder();
      stringBuilder2.Append(StringTable.GetString(354701));
      // Convert.ToString turns a null scalar into an empty string, so a missing probe result also
      // triggers the setup command.
      if (!(System.Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(SingletonHolder116.ToText(stringBuilder2), IntConstants.GetIndex(39460))) == StringTable.GetString(12982)))
      {
        stringBuilder1 = new StringBuilder();
        stringBuilder1.Append(StringTable.GetString(354837));
        stringBuilder1.Append(StringTable.GetString(354914));
        stringBuilder1.Append(StringTable.GetString(354991));
        stringBuilder1.Append(StringTable.GetString(355056));
        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder1));
      }
      string cmdText = StringTable.GetString(355109);
      DataTable dataTable = DbHelperSQL.getDataBase(DbName).Query(cmdText).Tables[IntConstants.GetIndex(39464)];
      // empty2 and empty3 are two condition fragments that receive the same date and btypeId
      // filters. Only empty3 also gets the userid filter, so the templates can filter their two
      // parts differently.
      string empty2 = string.Empty;
      string empty3 = string.Empty;
      if (dataTable.Rows.Count > IntConstants.GetIndex(39468))
      {
        string setting = dataTable.Rows[IntConstants.GetIndex(39472)][StringTable.GetString(27927)].ToString();
        char[] separator = new char[IntConstants.GetIndex(39476)];
        separator[IntConstants.GetIndex(39480)] = (char) IntConstants.GetIndex(39484);
        string priceMode = setting.Split(separator)[IntConstants.GetIndex(39488)];
        if (!string.IsNullOrEmpty(stardate))
        {
          // The end-date condition is appended after this one, so supplying both dates yields a
          // start condition followed by an end condition in each fragment.
          empty2 = string.Concat(StringTable.GetString(497759), EscapeSql(stardate), StringTable.GetString(75));
          empty3 = string.Concat(StringTable.GetString(497759), EscapeSql(stardate), StringTable.GetString(75));
        }
        if (!string.IsNullOrEmpty(enddate))
        {
          empty2 = string.Concat(empty2, StringTable.GetString(497796), EscapeSql(enddate), StringTable.GetString(75));
          empty3 = string.Concat(empty3, StringTable.GetString(497796), EscapeSql(enddate), StringTable.GetString(75));
        }
        if (!string.IsNullOrEmpty(userid))
          empty3 = string.Concat(empty3, StringTable.GetString(355449), EscapeSql(userid), StringTable.GetString(75));
        if (!string.IsNullOrEmpty(btypeId))
        {
          empty2 = string.Concat(empty2, StringTable.GetString(355486), EscapeSql(btypeId), StringTable.GetString(75));
          empty3 = string.Concat(empty3, StringTable.GetString(355486), EscapeSql(btypeId), StringTable.GetString(75));
        }
        // The first template is chosen when the first split part equals the expected string, or
        // when the whole setting value contains the second marker string; otherwise the
        // stock-based template is used.
        if ((priceMode == StringTable.GetString(12982)) || dataTable.Rows[IntConstants.GetIndex(39492)][StringTable.GetString(27927)].ToString().Contains(StringTable.GetString(355523)))
        {
          string format = StringTable.GetString(497833);
          object[] args = new object[IntConstants.GetIndex(39496)];
          args[IntConstants.GetIndex(39500)] = pagesize;
          args[IntConstants.GetIndex(39504)] = page;
          args[IntConstants.GetIndex(39508)] = empty2;
          args[IntConstants.GetIndex(39512)] = empty3;
          cmdText = string.Format(format, args);
          // The total is the row count returned by a separate count query built from the same two
          // fragments, not a scalar value read from a column.
          string countText = InstanceHolder012.FormatCommand(StringTable.GetString(508911), empty2, empty3);
          DataTable countTable = DbHelperSQL.getDataBase(DbName).Query(countText).Tables[IntConstants.GetIndex(39516)];
          count = countTable.Rows.Count;
        }
        else
        {
          // The settings table is replaced here. If this query returns no rows, cmdText stays this
          // settings query, the query runs again after the branch, and its result is returned with
          // count unchanged.
          cmdText = StringTable.GetString(363754);
          dataTable = DbHelperSQL.getDataBase(DbName).Query(cmdText).Tables[IntConstants.GetIndex(39520)];
          string stockIds = string.Empty;
          if (dataTable.Rows.Count > IntConstants.GetIndex(39524))
          {
            string str = dataTable.Rows[IntConstants.GetIndex(39528)][StringTable.GetString(27927)].ToString();
            char[] chArray = new char[IntConstants.GetIndex(39532)];
            chArray[IntConstants.GetIndex(39536)] = (char) IntConstants.GetIndex(39540);
            // Only the indexed part of the split setting is passed to the template; the rest of
            // the value is discarded.
            stockIds = str.Split(chArray)[IntConstants.GetIndex(39544)];
            string format = StringTable.GetString(511911);
            object[] args = new object[IntConstants.GetIndex(39548)];
            args[IntConstants.GetIndex(39552)] = pagesize;
            args[IntConstants.GetIndex(39556)] = page;
            args[IntConstants.GetIndex(39560)] = stockIds;
            args[IntConstants.GetIndex(39564)] = empty2;
            args[IntConstants.GetIndex(39568)] = empty3;
            cmdText = string.Format(format, args);
            string countText = InstanceHolder012.FormatCommand(StringTable.GetString(521657), empty2, empty3);
            DataTable countTable = DbHelperSQL.getDataBase(DbName).Query(countText).Tables[IntConstants.GetIndex(39572)];
            count = countTable.Rows.Count;
          }
        }
        // Runs whichever page query was chosen and replaces the settings table with its result.
        dataTable = DbHelperSQL.getDataBase(DbName).Query(cmdText).Tables[IntConstants.GetIndex(39576)];
      }
      return dataTable;
    }

    /// <summary>
    /// Uses the same settings test as GetSaleReportPriceList, but formats either template with the
    /// escaped bill id instead of paging arguments and filters. No count is produced.
    /// </summary>
    public override DataTable GetSaleReportPriceDetail(
      string billid,
      string DbName)
    {
      string cmdText = StringTable.GetString(355109);
      DataTable dataTable1 = DbHelperSQL.getDataBase(DbName).Query(cmdText).Tables[IntConstants.GetIndex(39580)];
      if (dataTable1.Rows.Count > IntConstants.GetIndex(39584))
      {
        string s = dataTable1.Rows[IntConstants.GetIndex(39588)][StringTable.GetString(27927)].ToString();
        char[] separator = new char[IntConstants.GetIndex(39592)];
        separator[IntConstants.GetIndex(39596)] = (char) IntConstants.GetIndex(39600);
        if ((s.Split(separator)[IntConstants.GetIndex(39604)] == StringTable.GetString(12982)) || dataTable1.Rows[IntConstants.GetIndex(39608)][StringTable.GetString(27927)].ToString().Contains(StringTable.GetString(355523)))
        {
          cmdText = SharedSlot088.FormatParam(StringTable.GetString(524851), EscapeSql(billid));
        }
        else
        {
          // When this settings query has no rows, cmdText is still this query, so running it after
          // the branch returns the settings table rather than bill rows.
          cmdText = StringTable.GetString(363754);
          dataTable1 = DbHelperSQL.getDataBase(DbName).Query(cmdText).Tables[IntConstants.GetIndex(39612)];
          string str = string.Empty;
          if (dataTable1.Rows.Count > IntConstants.GetIndex(39616))
          {
            string s1 = dataTable1.Rows[IntConstants.GetIndex(39620)][StringTable.GetString(27927)].ToString();
            char[] chArray1 = new char[IntConstants.GetIndex(39624)];
            chArray1[IntConstants.GetIndex(39628)] = (char) IntConstants.GetIndex(39632);
            str = s1.Split(chArray1)[IntConstants.GetIndex(39636)];
            cmdText = InstanceHolder012.FormatCommand(StringTable.GetString(531443), str, EscapeSql(billid));
          }
        }
        dataTable1 = DbHelperSQL.getDataBase(DbName).Query(cmdText).Tables[IntConstants.GetIndex(39640)];
      }
      return dataTable1;
    }

    /// <summary>
    /// Wraps the escaped bill id in a fixed command and executes it. The returned flag depends only
    /// on whether ExecuteSql's count is at or below the threshold constant.
    /// </summary>
    public override bool IsCheckReport(string billid, string DbName)
    {
      string cmdText = string.Concat(StringTable.GetString(386097), EscapeSql(billid), StringTable.GetString(386186));
      if (DbHelperSQL.getDataBase(DbName).ExecuteSql(cmdText) <= IntConstants.GetIndex(39644))
        return IntConstants.GetIndex(39648) != 0;
      return IntConstants.GetIndex(39652) != 0;
    }
  }
}
