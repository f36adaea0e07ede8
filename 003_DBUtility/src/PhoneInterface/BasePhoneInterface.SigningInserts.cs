/*
 * Builds SQL text out of fixed fragments from StringTable and values taken from a Belrator_Signing
 * model, then runs it through SqlHelper against the database that DbHelperSQL.getDataBase picks
 * for DbName. BelratorSigningAdd grows two parallel lists, one of column fragments and one of
 * value fragments, from whichever model fields are non-null, joins them into one statement and
 * returns its single result as an int. TodayendtimeExists builds a lookup from the model's key
 * value and a date taken from one of its fields, and reports whether the database finds a match.
 * The two methods share no state and need no call order.
 */
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using DBUtility;
using System.Linq;
using Support;
namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
        {
            /// <summary>
            /// 报岗签到表添加记录
            /// </summary>
            public int BelratorSigningAdd(string DbName, Model.Belrator_Signing model)
        {
                // strSql holds the final statement, strSql1 the column fragments and strSql2 the
                // value fragments. Each set field adds one fragment to both lists in the same
                // order, so the k-th column always lines up with the k-th value.
                StringBuilder strSql = new StringBuilder();
                StringBuilder strSql1 = new StringBuilder();
                StringBuilder strSql2 = new StringBuilder();
                // A getter that returns null leaves its field out of both lists entirely, so an
                // unset field adds neither a column nor a value.
                if (SingletonHolder128.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1176900));
                    // The value passes through SqlText and is wrapped between table strings 75 and
                    // 5400. Every field below uses this same wrapper except one.
                    strSql2.Append(StringTable.GetString(75) + SqlText(SingletonHolder128.Get(model)) + StringTable.GetString(5400));
                }
                if (SigningModelDateReader.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177496));
                    strSql2.Append(StringTable.GetString(75) + SqlText(SigningModelDateReader.Get(model)) + StringTable.GetString(5400));
                }
                if (Acacia.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1176923));
                    strSql2.Append(StringTable.GetString(75) + SqlText(Acacia.Get(model)) + StringTable.GetString(5400));
                }
                if (SigningModelStatusReader.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177519));
                    strSql2.Append(StringTable.GetString(75) + SqlText(SigningModelStatusReader.Get(model)) + StringTable.GetString(5400));
                }
                if (SigningModelCodeReader.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177534));
                    strSql2.Append(StringTable.GetString(75) + SqlText(SigningModelCodeReader.Get(model)) + StringTable.GetString(5400));
                }
                if (SigningModelNameReader.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177551));
                    strSql2.Append(StringTable.GetString(75) + SqlText(SigningModelNameReader.Get(model)) + StringTable.GetString(5400));
                }
                if (Holder0093.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177578));
                    strSql2.Append(StringTable.GetString(75) + SqlText(Holder0093.Get(model)) + StringTable.GetString(5400));
                }
                if (Holder1232.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177601));
                    strSql2.Append(StringTable.GetString(75) + SqlText(Holder1232.Get(model)) + StringTable.GetString(5400));
                }
                if (InstanceHolder47.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177626));
                    strSql2.Append(StringTable.GetString(75) + SqlText(InstanceHolder47.Get(model)) + StringTable.GetString(5400));
                }
                if (SharedSlot055.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1176950));
                    strSql2.Append(StringTable.GetString(75) + SqlText(SharedSlot055.Get(model)) + StringTable.GetString(5400));
                }
                if (SharedSlot115.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1176977));
                    strSql2.Append(StringTable.GetString(75) + SqlText(SharedSlot115.Get(model)) + StringTable.GetString(5400));
                }
                if (SingletonHolder28.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177008));
                    strSql2.Append(StringTable.GetString(75) + SqlText(SingletonHolder28.Get(model)) + StringTable.GetString(5400));
                }
                if (Holder0422.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177645));
                    strSql2.Append(StringTable.GetString(75) + SqlText(Holder0422.Get(model)) + StringTable.GetString(5400));
                }
                if (Holder0042.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177666));
                    strSql2.Append(StringTable.GetString(75) + SqlText(Holder0042.Get(model)) + StringTable.GetString(5400));
                }
                if (SigningModelDeviceReader.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177685));
                    strSql2.Append(StringTable.GetString(75) + SqlText(SigningModelDeviceReader.Get(model)) + StringTable.GetString(5400));
                }
                if (Holder0922.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177702));
                    strSql2.Append(StringTable.GetString(75) + SqlText(Holder0922.Get(model)) + StringTable.GetString(5400));
                }
                if (InstanceHolder108.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177721));
                    // This value goes in exactly as the getter returns it, without SqlText or
                    // table string 75, and is closed with table string 64 instead of 5400.
                    strSql2.Append(InstanceHolder108.Get(model) + StringTable.GetString(64));
                }
                if (SigningModelFlagReader.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(108648));
                    strSql2.Append(StringTable.GetString(75) + SqlText(SigningModelFlagReader.Get(model)) + StringTable.GetString(5400));
                }
                if (SingletonHolder23.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177019));
                    strSql2.Append(StringTable.GetString(75) + SqlText(SingletonHolder23.Get(model)) + StringTable.GetString(5400));
                }
                if (Holder119.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177038));
                    strSql2.Append(StringTable.GetString(75) + SqlText(Holder119.Get(model)) + StringTable.GetString(5400));
                }
                if (SharedSlot066.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177059));
                    strSql2.Append(StringTable.GetString(75) + SqlText(SharedSlot066.Get(model)) + StringTable.GetString(5400));
                }
                if (InstanceHolder056.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177080));
                    strSql2.Append(StringTable.GetString(75) + SqlText(InstanceHolder056.Get(model)) + StringTable.GetString(5400));
                }
                // These fragments are appended whatever the model holds, so neither list is left
                // with optional fragments only, and the two lists grow by one entry each.
                strSql1.Append(StringTable.GetString(1177101));
                strSql2.Append(StringTable.GetString(1177740));
                // This optional field comes after the fixed pair, so when it is set its fragments
                // are the last in both lists and are the ones the trims below act on.
                if (SharedSlot061.Get(model) != null)
                {
                    strSql1.Append(StringTable.GetString(1177749));
                    strSql2.Append(StringTable.GetString(75) + SqlText(SharedSlot061.Get(model)) + StringTable.GetString(5400));
                }
                strSql.Append(StringTable.GetString(1177766));
                // Remove drops a fixed number of trailing characters, a count read from
                // IntConstants, before the list is closed. For example, a 40-character list with a
                // count of n keeps its first 40 − n characters. The value list uses its own count
                // in the same way.
                strSql.Append(strSql1.ToString().Remove(strSql1.Length - IntConstants.GetIndex(133848)));
                strSql.Append(StringTable.GetString(12543));
                strSql.Append(StringTable.GetString(108745));
                strSql.Append(strSql2.ToString().Remove(strSql2.Length - IntConstants.GetIndex(133852)));
                strSql.Append(StringTable.GetString(12543));
                strSql.Append(StringTable.GetString(5478));
                // GetSingle runs the whole statement on the connection chosen by DbName and yields
                // one object. The tail appended just above decides what that object is.
                object obj =SqlHelper.GetSingle(DbHelperSQL.getDataBase(DbName), strSql.ToString());
            if (obj == null)
            {
                    // A null result returns a fixed value from IntConstants instead of throwing.
                    return IntConstants.GetIndex(133856);
            }
            else
            {
                    // Convert.ToInt32 accepts any numeric type. A value outside the int range
                    // throws OverflowException, and a non-numeric string throws FormatException.
                    return Convert.ToInt32(obj);
            }
            }
            /// <summary>
            /// 报岗签到表里面是否存在当天下班时间
            /// </summary>
            /// <returns></returns>
            public bool TodayendtimeExists(string DbName, Model.Belrator_Signing model)
        {                
                StringBuilder strSql = new StringBuilder();
                // The query starts with a fixed prefix. The rest is assembled piecewise in an
                // array and joined once.
                strSql.Append(StringTable.GetString(1174824));
                // The array length comes from IntConstants, and the five indices written below
                // must fall inside it or an IndexOutOfRangeException follows. Any slot left
                // unwritten stays null, which string.Concat treats as empty.
                string[] parts = new string[IntConstants.GetIndex(133860)];
                parts[IntConstants.GetIndex(133864)] = StringTable.GetString(1174899);
                // The model's key value passes through SqlText before it goes between the fixed
                // fragments.
                parts[IntConstants.GetIndex(133868)] = SqlText(SingletonHolder128.Get(model));
                parts[IntConstants.GetIndex(133872)] = StringTable.GetString(1177825);
                // DateTime.Parse uses the current culture. It throws ArgumentNullException when
                // the field is null and FormatException when the text cannot be parsed, so the
                // field must be set before this check. Only the reformatted date reaches the
                // query, never the raw field text.
                DateTime recordDate = DateTime.Parse(SingletonHolder28.Get(model));
                // Formatting with table string 94773 fixes the date's layout in the query text,
                // whatever form the field held.
                parts[IntConstants.GetIndex(133876)] = recordDate.ToString(StringTable.GetString(94773));
                parts[IntConstants.GetIndex(133880)] = StringTable.GetString(3626);
                strSql.Append(string.Concat(parts));
                // Exists only reads: it returns whether the query matches on the database chosen
                // by DbName and writes nothing.
                return SqlHelper.Exists(DbHelperSQL.getDataBase(DbName), strSql.ToString());
            }
        }
}
