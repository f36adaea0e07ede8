using System.Data;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
  public partial class WebEditionDataAccess : BaseWEBEditionName
  {
    public override DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
    {
      StringBuilder stringBuilder1 = Jonquil.Create();
      StringBuilder stringBuilder2 = Jonquil.Create();
      StringBuilderAppender.Append(stringBuilder2, StringTable.GetString(354701));
      if (!Holder1332.AreEqual(Holder0032.FindColumn(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder2), IntConstants.GetIndex(39460)), StringTable.GetString(12982)))
      {
        stringBuilder1 = Jonquil.Create();
        StringBuilderAppender.Append(stringBuilder1, StringTable.GetString(354837));
        StringBuilderAppender.Append(stringBuilder1, StringTable.GetString(354914));
        StringBuilderAppender.Append(stringBuilder1, StringTable.GetString(354991));
        StringBuilderAppender.Append(stringBuilder1, StringTable.GetString(355056));
        SingletonHolder044.ExecuteNonQuery(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder1));
      }
      string cmdText = StringTable.GetString(355109);
      DataTable dataTable = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), cmdText)), IntConstants.GetIndex(39464));
      string empty2 = string.Empty;
      string empty3 = string.Empty;
      if (RowCounter.CountOf(Holder1342.GetRows(dataTable)) > IntConstants.GetIndex(39468))
      {
        string setting = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(SharedSlot141.GetColumnValue(Holder1342.GetRows(dataTable), IntConstants.GetIndex(39472)), StringTable.GetString(27927)));
        char[] separator = CharArrayFactory.CreateArray(IntConstants.GetIndex(39476));
        separator[IntConstants.GetIndex(39480)] = (char) IntConstants.GetIndex(39484);
        string priceMode = Holder0532.Split(setting, separator)[IntConstants.GetIndex(39488)];
        if (!SingletonHolder091.IsEmpty(stardate))
        {
          empty2 = SentinelHolder013.Format(StringTable.GetString(497759), stardate, StringTable.GetString(75));
          empty3 = SentinelHolder013.Format(StringTable.GetString(497759), stardate, StringTable.GetString(75));
        }
        if (!SingletonHolder091.IsEmpty(enddate))
        {
          empty2 = Nimbus.Append(empty2, StringTable.GetString(497796), enddate, StringTable.GetString(75));
          empty3 = Nimbus.Append(empty3, StringTable.GetString(497796), enddate, StringTable.GetString(75));
        }
        if (!SingletonHolder091.IsEmpty(userid))
          empty3 = Nimbus.Append(empty3, StringTable.GetString(355449), userid, StringTable.GetString(75));
        if (!SingletonHolder091.IsEmpty(btypeId))
        {
          empty2 = Nimbus.Append(empty2, StringTable.GetString(355486), btypeId, StringTable.GetString(75));
          empty3 = Nimbus.Append(empty3, StringTable.GetString(355486), btypeId, StringTable.GetString(75));
        }
        if (Holder1332.AreEqual(priceMode, StringTable.GetString(12982)) || SingletonHolder058.Matches(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(SharedSlot141.GetColumnValue(Holder1342.GetRows(dataTable), IntConstants.GetIndex(39492)), StringTable.GetString(27927))), StringTable.GetString(355523)))
        {
          string format = StringTable.GetString(497833);
          object[] args = ObjectArrayFactory.CreateArray(IntConstants.GetIndex(39496));
          args[IntConstants.GetIndex(39500)] = pagesize;
          args[IntConstants.GetIndex(39504)] = page;
          args[IntConstants.GetIndex(39508)] = empty2;
          args[IntConstants.GetIndex(39512)] = empty3;
          cmdText = ScopedHolder118.FormatSql(format, args);
          string countText = InstanceHolder012.FormatCommand(StringTable.GetString(508911), empty2, empty3);
          DataTable countTable = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), countText)), IntConstants.GetIndex(39516));
          count = RowCounter.CountOf(Holder1342.GetRows(countTable));
        }
        else
        {
          cmdText = StringTable.GetString(363754);
          dataTable = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), cmdText)), IntConstants.GetIndex(39520));
          string stockIds = string.Empty;
          if (RowCounter.CountOf(Holder1342.GetRows(dataTable)) > IntConstants.GetIndex(39524))
          {
            string str = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(SharedSlot141.GetColumnValue(Holder1342.GetRows(dataTable), IntConstants.GetIndex(39528)), StringTable.GetString(27927)));
            char[] chArray = CharArrayFactory.CreateArray(IntConstants.GetIndex(39532));
            chArray[IntConstants.GetIndex(39536)] = (char) IntConstants.GetIndex(39540);
            stockIds = Holder0532.Split(str, chArray)[IntConstants.GetIndex(39544)];
            string format = StringTable.GetString(511911);
            object[] args = ObjectArrayFactory.CreateArray(IntConstants.GetIndex(39548));
            args[IntConstants.GetIndex(39552)] = pagesize;
            args[IntConstants.GetIndex(39556)] = page;
            args[IntConstants.GetIndex(39560)] = stockIds;
            args[IntConstants.GetIndex(39564)] = empty2;
            args[IntConstants.GetIndex(39568)] = empty3;
            cmdText = ScopedHolder118.FormatSql(format, args);
            string countText = InstanceHolder012.FormatCommand(StringTable.GetString(521657), empty2, empty3);
            DataTable countTable = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), countText)), IntConstants.GetIndex(39572));
            count = RowCounter.CountOf(Holder1342.GetRows(countTable));
          }
        }
        dataTable = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), cmdText)), IntConstants.GetIndex(39576));
      }
      return dataTable;
    }

    public override DataTable GetSaleReportPriceDetail(
      string billid,
      string DbName)
    {
      string cmdText = StringTable.GetString(355109);
      DataTable dataTable1 = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), cmdText)), IntConstants.GetIndex(39580));
      if (RowCounter.CountOf(Holder1342.GetRows(dataTable1)) > IntConstants.GetIndex(39584))
      {
        string s = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(SharedSlot141.GetColumnValue(Holder1342.GetRows(dataTable1), IntConstants.GetIndex(39588)), StringTable.GetString(27927)));
        char[] separator = CharArrayFactory.CreateArray(IntConstants.GetIndex(39592));
        separator[IntConstants.GetIndex(39596)] = (char) IntConstants.GetIndex(39600);
        if (Holder1332.AreEqual(Holder0532.Split(s, separator)[IntConstants.GetIndex(39604)], StringTable.GetString(12982)) || SingletonHolder058.Matches(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(SharedSlot141.GetColumnValue(Holder1342.GetRows(dataTable1), IntConstants.GetIndex(39608)), StringTable.GetString(27927))), StringTable.GetString(355523)))
        {
          cmdText = SharedSlot088.FormatParam(StringTable.GetString(524851), billid);
        }
        else
        {
          cmdText = StringTable.GetString(363754);
          dataTable1 = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), cmdText)), IntConstants.GetIndex(39612));
          string str = string.Empty;
          if (RowCounter.CountOf(Holder1342.GetRows(dataTable1)) > IntConstants.GetIndex(39616))
          {
            string s1 = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(SharedSlot141.GetColumnValue(Holder1342.GetRows(dataTable1), IntConstants.GetIndex(39620)), StringTable.GetString(27927)));
            char[] chArray1 = CharArrayFactory.CreateArray(IntConstants.GetIndex(39624));
            chArray1[IntConstants.GetIndex(39628)] = (char) IntConstants.GetIndex(39632);
            str = Holder0532.Split(s1, chArray1)[IntConstants.GetIndex(39636)];
            cmdText = InstanceHolder012.FormatCommand(StringTable.GetString(531443), str, billid);
          }
        }
        dataTable1 = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), cmdText)), IntConstants.GetIndex(39640));
      }
      return dataTable1;
    }

    public override bool IsCheckReport(string billid, string DbName)
    {
      string cmdText = SentinelHolder013.Format(StringTable.GetString(386097), billid, StringTable.GetString(386186));
      if (NonQueryExecutor.ExecuteScalar(Holder135.Resolve(DbName), cmdText) <= IntConstants.GetIndex(39644))
        return IntConstants.GetIndex(39648) != 0;
      return IntConstants.GetIndex(39652) != 0;
    }
  }
}
