/*
 * Builds SQL text from StringTable fragments and escaped caller input, then runs it on the
 * database that DBName selects. Each pair of overloads serves one query: the DataTable overload
 * returns one page of rows, and the int overload converts a single scalar result. The two
 * GetcustomerSelect overloads build their filter the same way, starting from parid and then
 * possibly replacing it based on nameORcode.
 */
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
            // An empty or null parid gives a fixed fragment; otherwise parid is escaped and
            // wrapped in two fragments.
            w = string.IsNullOrEmpty(parid)
                ? StringTable.GetString(430781)
                : string.Concat(StringTable.GetString(430834), EscapeSql(parid), StringTable.GetString(75));
            // When nameORcode is set and selType matches one of two StringTable values, this
            // filter replaces the parid filter, so parid is ignored. Any other selType keeps the
            // parid filter.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == StringTable.GetString(12982))
                {
                    w = string.Concat(StringTable.GetString(430875), EscapeSql(nameORcode), StringTable.GetString(430932));
                }
                else if (selType == StringTable.GetString(14008))
                {
                    w = string.Concat(StringTable.GetString(430975), EscapeSql(nameORcode), StringTable.GetString(430932));
                }
            }
            // The row bounds come from page directly, not page times pagesize: page 20 with
            // pagesize 10 gives an upper bound of 30.
            sql = StringConcatenator3.Concat(sql,
                SqlFormatter.Format(StringTable.GetString(431032), w, page + IntConstants.GetIndex(29088), page + pagesize));
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(29092)];
        }
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string sqlwhere = "";
            string w = "";
            w = string.IsNullOrEmpty(parid)
                ? StringTable.GetString(430781)
                : string.Concat(StringTable.GetString(430834), EscapeSql(parid), StringTable.GetString(75));
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == StringTable.GetString(12982))
                {
                    w = string.Concat(StringTable.GetString(430875), EscapeSql(nameORcode), StringTable.GetString(430932));
                }
                else if (selType == StringTable.GetString(14008))
                {
                    w = string.Concat(StringTable.GetString(431818), EscapeSql(nameORcode), StringTable.GetString(431865));
                }
            }
            sqlwhere = string.Concat(sqlwhere, StringTable.GetString(98423), w, StringTable.GetString(45231));
            // Convert.ToInt32 turns a null scalar into 0.
            return System.Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sqlwhere));
        }
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            if (string.IsNullOrEmpty(parid))
            {
                // Unlike the count overload below, an empty parid here is swapped for a fixed
                // default before escaping.
                parid = StringTable.GetString(28256);
            }
            string sql = SqlFormatter.Format(StringTable.GetString(431906), EscapeSql(parid), page + IntConstants.GetIndex(29096), page + pagesize);
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(29100)];
        }
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            // parid gets no empty check here and is escaped as given.
            var input = string.Concat(StringTable.GetString(432970), EscapeSql(parid), StringTable.GetString(97044));
            return System.Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(input));
        }
    }
}
