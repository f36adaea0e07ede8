/*
 * Implements one database edition's account and image operations for the shared edition base
 * class. Each method builds SQL text from stored fragments plus caller values, runs it against the
 * database named by the caller through DbHelperSQL, and maps the result to an integer code or a
 * boolean. Login names, user names and image keys pass through EscapeSql before they are joined
 * in. OpenMessageRights checks IsMessageEdition before its per-login lookup. No state is kept
 * between calls, so the methods can be called in any order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    ///  食神ERP8.1版(食神厨师)
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public SyraNixV81()
        { }

        /// <summary>
        /// 判断身份权限
        /// </summary>
        public override int Permissions(string limit, string loginid, string DBname)
        {
            // Starting code, returned only if neither branch below assigns one; in practice both
            // branches do.
            int Etypeid_id = IntConstants.GetIndex(56840);
            // The fixed command text is filled with the limit and the escaped login id; the limit
            // is inserted unchanged.
            StringBuilder sql = new StringBuilder(InstanceHolder012.FormatCommand(StringTable.GetString(12650), limit, EscapeSql(loginid)));  //权限

            DataTable dt = DbHelperSQL.getDataBase(DBname).Query(SingletonHolder116.ToText(sql)).Tables[IntConstants.GetIndex(56844)];
            if (dt.Rows.Count > IntConstants.GetIndex(56848))
            {
                // Only the first row's chosen column decides the result: a match with the fixed
                // marker string gives one code, any other value gives a second code, and no rows
                // gives a third.
                if (dt.Rows[IntConstants.GetIndex(56852)][IntConstants.GetIndex(56856)].ToString() == StringTable.GetString(12982))
                {
                    Etypeid_id = IntConstants.GetIndex(56860);
                }
                else
                {
                    Etypeid_id = IntConstants.GetIndex(56864);
                }
            }
            else
            {
                Etypeid_id = IntConstants.GetIndex(56868);
            }
            return Etypeid_id;
        }
        /// <summary>
        /// 开发者登录
        /// </summary>
        public override bool DeveloperLogin(string username, string password, string DBName)
        {
            string strKey = StringTable.GetString(12985);
            StringBuilder sql = new StringBuilder();
            // The escaped user name is wrapped between two fixed fragments to form the lookup
            // statement.
            sql.Append(string.Concat(StringTable.GetString(13004), EscapeSql(username), StringTable.GetString(75)));

            DataTable dt = DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(sql)).Tables[IntConstants.GetIndex(56872)];
            // The user must exist in the queried table before the password is checked at all.
            if (dt.Rows.Count > IntConstants.GetIndex(56876))
            {
                // Both the supplied password and the stored key go through the same Transform, so
                // they are compared in transformed form rather than as raw text.
                if (Holder1283.Transform(password) == Holder1283.Transform(strKey))
                {
                    // The boolean comes from testing the looked-up constant against zero.
                    return IntConstants.GetIndex(56880) != 0;
                }
            }
            return IntConstants.GetIndex(56884) != 0;
        }


        /// <summary>
        /// 消息开通权
        /// </summary>
        public override int OpenMessageRights(string loginid, string DBName)
        {
            // Kept as the result when the setting matches and the database is not in the edition
            // list but the login lookup returns no rows.
            int Limit = IntConstants.GetIndex(56888);

            string phead = StringTable.GetString(13099);
            // Convert.ToString turns a null scalar into an empty string, so a missing setting
            // falls to the else branch rather than throwing.
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(phead, IntConstants.GetIndex(56892))) == StringTable.GetString(12982))
            {
                // Listed databases get their code directly, with no per-login query.
                if (IsMessageEdition(DBName))
                {
                    Limit = IntConstants.GetIndex(57000);
                }
                else
                {
                    string baseMenu = string.Concat(StringTable.GetString(13290), EscapeSql(loginid), StringTable.GetString(13405));

                    DataTable dt = DbHelperSQL.getDataBase(DBName).Query(baseMenu).Tables[IntConstants.GetIndex(57004)];

                    if (dt.Rows.Count > IntConstants.GetIndex(57008))
                    {
                        // Same marker string as in Permissions, here read from the login's row to
                        // choose between two codes.
                        if (dt.Rows[IntConstants.GetIndex(57012)][IntConstants.GetIndex(57016)].ToString() == StringTable.GetString(12982))
                        {
                            Limit = IntConstants.GetIndex(57020);
                        }
                        else
                        {
                            Limit = IntConstants.GetIndex(57024);
                        }
                    }
                }
            }
            else
            {
                Limit = IntConstants.GetIndex(57028);
            }
            return Limit;
        }

        /// <summary>
        /// Exact, case-sensitive match of the name against 19 stored names; a null name matches
        /// none and returns false.
        /// </summary>
        private static bool IsMessageEdition(string DBName)
        {
            string[] editions = new string[]
            {
                StringTable.GetString(1884),
                StringTable.GetString(1903),
                StringTable.GetString(1922),
                StringTable.GetString(1941),
                StringTable.GetString(13271),
                StringTable.GetString(1960),
                StringTable.GetString(1998),
                StringTable.GetString(1979),
                StringTable.GetString(2017),
                StringTable.GetString(2053),
                StringTable.GetString(2036),
                StringTable.GetString(2070),
                StringTable.GetString(2087),
                StringTable.GetString(2164),
                StringTable.GetString(2181),
                StringTable.GetString(2100),
                StringTable.GetString(2113),
                StringTable.GetString(2130),
                StringTable.GetString(2147)
            };
            foreach (string edition in editions)
            {
                if (DBName == edition)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, for example
        /// a'b becomes a''b; null stays null, and string.Concat then treats it as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 判断图片路径名是否存在
        /// </summary>
        public override int IfCommoditiesImagesExists(string ptypeid, string nubcount, string DBName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The array size and every slot index come from the constant table, and the pieces are
            // joined in array order.
            string[] parts = new string[IntConstants.GetIndex(57032)];
            parts[IntConstants.GetIndex(57036)] = StringTable.GetString(13456);
            parts[IntConstants.GetIndex(57040)] = EscapeSql(ptypeid);
            parts[IntConstants.GetIndex(57044)] = StringTable.GetString(13565);
            parts[IntConstants.GetIndex(57048)] = EscapeSql(nubcount);
            parts[IntConstants.GetIndex(57052)] = StringTable.GetString(75);
            stringBuilder.Append(string.Concat(parts));
            // The returned integer is whatever ExecuteSql reports for the built statement.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder));
        }

        /// <summary>
        /// 图片编码新建印章
        /// </summary>
        public override int NewSeal(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            string[] parts = new string[IntConstants.GetIndex(57056)];
            parts[IntConstants.GetIndex(57060)] = StringTable.GetString(13598);
            parts[IntConstants.GetIndex(57064)] = EscapeSql(ptypeid);
            parts[IntConstants.GetIndex(57068)] = StringTable.GetString(13738);
            parts[IntConstants.GetIndex(57072)] = EscapeSql(nub);
            parts[IntConstants.GetIndex(57076)] = StringTable.GetString(13745);
            // string.Format receives an array whose elements are all null, so any placeholders in
            // the joined text become empty.
            stringBuilder.Append(string.Format(string.Concat(parts), new object[IntConstants.GetIndex(57080)]));
            // The image bytes go to ExecuteSqlInsertImg separately from the SQL text instead of
            // being joined into it.
            return DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(SingletonHolder116.ToText(stringBuilder), imageBytes);
        }
    }
}
