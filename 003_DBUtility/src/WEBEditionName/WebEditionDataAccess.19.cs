using System.Data;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess:BaseWEBEditionName
    {
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page,
            string parid, string DBName)
        {
            string sql = StringTable.GetString(97295);
            string w = "";
            w = SingletonHolder091.IsEmpty(parid)
                ? StringTable.GetString(430781)
                : SentinelHolder013.Format(StringTable.GetString(430834), EscapeSql(parid), StringTable.GetString(75));
            if (!SingletonHolder091.IsEmpty(nameORcode))
            {
                if (Holder1332.AreEqual(selType, StringTable.GetString(12982)))
                {
                    w = SentinelHolder013.Format(StringTable.GetString(430875), EscapeSql(nameORcode), StringTable.GetString(430932));
                }
                else if (Holder1332.AreEqual(selType, StringTable.GetString(14008)))
                {
                    w = SentinelHolder013.Format(StringTable.GetString(430975), EscapeSql(nameORcode), StringTable.GetString(430932));
                }
            }
            sql = StringConcatenator3.Concat(sql,
                SqlFormatter.Format(StringTable.GetString(431032), w, page + IntConstants.GetIndex(29088), page + pagesize));
            return SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DBName), sql)), IntConstants.GetIndex(29092));
        }
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string sqlwhere = "";
            string w = "";
            w = SingletonHolder091.IsEmpty(parid)
                ? StringTable.GetString(430781)
                : SentinelHolder013.Format(StringTable.GetString(430834), EscapeSql(parid), StringTable.GetString(75));
            if (!SingletonHolder091.IsEmpty(nameORcode))
            {
                if (Holder1332.AreEqual(selType, StringTable.GetString(12982)))
                {
                    w = SentinelHolder013.Format(StringTable.GetString(430875), EscapeSql(nameORcode), StringTable.GetString(430932));
                }
                else if (Holder1332.AreEqual(selType, StringTable.GetString(14008)))
                {
                    w = SentinelHolder013.Format(StringTable.GetString(431818), EscapeSql(nameORcode), StringTable.GetString(431865));
                }
            }
            sqlwhere = Nimbus.Append(sqlwhere, StringTable.GetString(98423), w, StringTable.GetString(45231));
            return Holder1163.ToInt(Gorse.EscapeText(Holder135.Resolve(DBName), sqlwhere));
        }
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            if (SingletonHolder091.IsEmpty(parid))
            {
                parid = StringTable.GetString(28256);
            }
            string sql = SqlFormatter.Format(StringTable.GetString(431906), EscapeSql(parid), page + IntConstants.GetIndex(29096), page + pagesize);
            return SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DBName), sql)), IntConstants.GetIndex(29100));
        }
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            var input = SentinelHolder013.Format(StringTable.GetString(432970), EscapeSql(parid), StringTable.GetString(97044));
            return Holder1163.ToInt(Gorse.EscapeText(Holder135.Resolve(DBName), input));
        }
    }
}
