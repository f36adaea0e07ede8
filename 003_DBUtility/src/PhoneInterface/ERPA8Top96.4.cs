using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top96 : ERPA8Top95
    {
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            DataTable sourceTable = SharedSlot139.CreateTable();
            StringBuilder jsonStr = Jonquil.Create();
            string accSet = "";
            accSet = StringTable.GetString(1498210);

            StringBuilderAppender.Append(jsonStr, StringTable.GetString(1252790));
            StringBuilderAppender.Append(jsonStr, StringTable.GetString(1253036));
            StringBuilderAppender.Append(jsonStr, Nimbus.Append(StringTable.GetString(1253332), accSet, StringTable.GetString(1253480), strWhere));

            return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(jsonStr), sourceTable);
        }

        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            DataTable sourceTable = SharedSlot139.CreateTable();
            StringBuilder jsonStr = Jonquil.Create();
            string accSet = "";
            accSet = StringTable.GetString(1498247);

            StringBuilderAppender.Append(jsonStr, StringTable.GetString(1253707));
            StringBuilderAppender.Append(jsonStr, StringTable.GetString(1253973));
            StringBuilderAppender.Append(jsonStr, StringConcatenator3.Concat(StringTable.GetString(1254219), accSet));
            StringBuilderAppender.Append(jsonStr, StringTable.GetString(1254821));
            StringBuilderAppender.Append(jsonStr, StringTable.GetString(1254868));
            StringBuilderAppender.Append(jsonStr, StringConcatenator3.Concat(StringTable.GetString(1255082), strWhere));

            return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(jsonStr), sourceTable);
        }

        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            DataTable sourceTable = SharedSlot139.CreateTable();
            StringBuilder jsonStr = Jonquil.Create();
            string accSet = "";
            accSet = StringTable.GetString(1498311);

            StringBuilderAppender.Append(jsonStr, Nimbus.Append(StringTable.GetString(1256231), accSet, StringTable.GetString(1256495), strWhere));

            return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(jsonStr), sourceTable);
        }

        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            DataTable sourceTable = SharedSlot139.CreateTable();
            StringBuilder jsonStr = Jonquil.Create();
            string accSet = "";
            accSet = StringTable.GetString(1498278);

            StringBuilderAppender.Append(jsonStr, StringTable.GetString(1255639));
            StringBuilderAppender.Append(jsonStr, SentinelHolder013.Format(StringTable.GetString(1255819), accSet, StringTable.GetString(1256087)));
            StringBuilderAppender.Append(jsonStr, StringConcatenator3.Concat(StringTable.GetString(1256116), strWhere));

            return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(jsonStr), sourceTable);
        }
    }
}
