/*
 * These methods check and record the binding of a device identifier (imie) in the database that
 * DbHelperSQL.getDataBase resolves from DbName. Each builds SQL text by joining StringTable
 * fragments with caller values, escaping those values with EscapeSqlValue first. ifbang reads one
 * integer by imie: if it is above zero it runs one write statement, otherwise an insert-style
 * statement, and reports success from the affected-row count. InsertUser writes a single row,
 * ifbangding only reads, and GetZhuceCount counts zhuce rows whose IsStop is 0.
 */
using Model;
using Support;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        #region 判断是否绑定
        public bool ifbang(string DbName, string guid, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            bool result = false;
            // Every value put into SQL text is escaped here, before any concatenation. DbName is
            // left as it is because it only selects the database.
            guid = EscapeSqlValue(guid); imie = EscapeSqlValue(imie); Loginid = EscapeSqlValue(Loginid); UserName = EscapeSqlValue(UserName); UsePeople = EscapeSqlValue(UsePeople); PhoneType = EscapeSqlValue(PhoneType); PhoneTel = EscapeSqlValue(PhoneTel);

            string sqld = string.Concat(StringTable.GetString(1186511), imie, StringTable.GetString(1187874));
            DataTable Dtd = DbHelperSQL.getDataBase(DbName).Query(sqld).Tables[0];
            // If the query returns no rows, nothing is written and the method returns false.
            if (Dtd.Rows.Count > 0)
            {
                DateTime now;
                // The first cell must be an integer string; a DBNull or non-numeric value makes
                // int.Parse throw.
                if (int.Parse(Dtd.Rows[0][0].ToString()) > 0)
                {
                    now = DateTime.Now;
                    // Parameters in this statement follow the order Loginid, UserName, UsePeople,
                    // PhoneType, PhoneTel, timestamp, imie; guid is not used in this branch.
                    string[] cl = { StringTable.GetString(1188030), Loginid, StringTable.GetString(1188131), UserName, StringTable.GetString(1188156), UsePeople, StringTable.GetString(1188183), PhoneType, StringTable.GetString(1188210), PhoneTel, StringTable.GetString(1188235), ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773)), StringTable.GetString(1188262), imie, StringTable.GetString(1188291) };
                    string csql = string.Concat(cl);
                    // The affected-row count is compared with one looked-up constant, which picks
                    // one of two others; the result is true only when the picked value is nonzero.
                    if ((DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(csql) >= IntConstants.GetIndex(134836) ? IntConstants.GetIndex(134844) : IntConstants.GetIndex(134840)) != 0)
                    {
                        result = true;
                    }
                }
                else
                {
                    now = DateTime.Now;
                    // This joins the same fragments in the same order as InsertUser does when
                    // isstop is blank, so both paths write the same column layout.
                    string[] cl = { StringTable.GetString(1188451), guid, StringTable.GetString(13738), Loginid, StringTable.GetString(13738), UserName, StringTable.GetString(13738), imie, StringTable.GetString(13738), PhoneType, StringTable.GetString(13738), PhoneTel, StringTable.GetString(13738), UsePeople, StringTable.GetString(13738), ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773)), StringTable.GetString(97044) };
                    string csql = string.Concat(cl);
                    if ((DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(csql) >= IntConstants.GetIndex(134924) ? IntConstants.GetIndex(134932) : IntConstants.GetIndex(134928)) != 0)
                    {
                        result = true;
                    }
                }
            }

            return result;
        }
        #endregion

        #region 添加新绑定
        public bool InsertUser(string DbName, string Guid, string Loginid, string UserName, string Imie, string PhoneType, string PhoneTel, string isstop, string UsePeople)
        {
            Guid = EscapeSqlValue(Guid); Loginid = EscapeSqlValue(Loginid); UserName = EscapeSqlValue(UserName); Imie = EscapeSqlValue(Imie); PhoneType = EscapeSqlValue(PhoneType); PhoneTel = EscapeSqlValue(PhoneTel); isstop = EscapeSqlValue(isstop); UsePeople = EscapeSqlValue(UsePeople);
            DateTime now = DateTime.Now;
            // The timestamp uses the same format key as both branches of ifbang.
            string ZhuceTime = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
            string csql = "";
            // Whitespace-only isstop counts as blank and picks the statement that leaves isstop
            // out.
            if (isstop.Trim() == "")
            {
                string[] cl = { StringTable.GetString(1188451), Guid, StringTable.GetString(13738), Loginid, StringTable.GetString(13738), UserName, StringTable.GetString(13738), Imie, StringTable.GetString(13738), PhoneType, StringTable.GetString(13738), PhoneTel, StringTable.GetString(13738), UsePeople, StringTable.GetString(13738), ZhuceTime, StringTable.GetString(97044) };
                csql = string.Concat(cl);
            }
            else
            {
                // isstop is placed between PhoneTel and UsePeople, so its value lines up with that
                // position in the leading fragment.
                string[] cl = { StringTable.GetString(1188687), Guid, StringTable.GetString(13738), Loginid, StringTable.GetString(13738), UserName, StringTable.GetString(13738), Imie, StringTable.GetString(13738), PhoneType, StringTable.GetString(13738), PhoneTel, StringTable.GetString(13738), isstop, StringTable.GetString(13738), UsePeople, StringTable.GetString(13738), ZhuceTime, StringTable.GetString(97044) };
                csql = string.Concat(cl);
            }
            // A zero or negative affected-row count, for example when nothing matched, gives
            // false.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(csql) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 判断被绑定
        public bool ifbangding(string DbName, string imie)
        {
            bool result = false;

            string sqld = string.Concat(StringTable.GetString(1188937), EscapeSqlValue(imie), StringTable.GetString(1188291));
            DataTable Dtd = DbHelperSQL.getDataBase(DbName).Query(sqld).Tables[0];
            if (Dtd.Rows.Count > 0)
            {
                // True only for a positive first cell; zero, or an empty result, gives false.
                if (int.Parse(Dtd.Rows[0][0].ToString()) > 0)
                {
                    result = true;
                }
            }
            return result;
        }
        #endregion

        #region 获取注册数
        public string GetZhuceCount(string DbName)
        {
            string sql = "select count(*) from zhuce where  IsStop=0";
            // count(*) always yields exactly one row, so Rows[0] exists even when the table is
            // empty, and the result is then "0".
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[0].Rows[0][0].ToString();
        }
        #endregion
    }
}
