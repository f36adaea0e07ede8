/*
 * Runs a fixed sequence of SQL statements against the database named by DbName, each built from
 * looked-up text fragments in a StringBuilder. It stops at the first checked statement whose
 * affected-row count falls below a looked-up threshold. Three statements embed the current local
 * time, formatted by ScopedHolder101.FormatDate. Next it requires an object of type code "U" to
 * exist. When typeid matches a looked-up value, it hands a series of table texts, with connectstr
 * and EditionName, to DbTable.ISunTable and stops at the first one that reports false. Every exit
 * returns a bool taken from flag or from an IntConstants lookup.
 */
using System;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class PhoneReportService2 : SaleReportPhoneInterface
    {
        /// <summary>
        /// Each database call fetches the handle again through DbHelperSQL.getDataBase(DbName)
        /// instead of keeping it in a local, and each return value comes from flag or from an
        /// IntConstants lookup.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // flag starts from a looked-up constant and nothing reassigns it before the first
            // ISunTable call, so every early exit before the typeid branch returns this starting
            // value.
            bool flag = IntConstants.GetIndex(205744) != 0;
            // One builder holds consecutive statements; its Length is reset to a looked-up value
            // between them so that fragments of one statement are not carried into the next.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(StringTable.GetString(1259847));
            stringBuilder.Append(StringTable.GetString(2030921));
            stringBuilder.Append(StringTable.GetString(2031095));
            stringBuilder.Append(StringTable.GetString(2031439));
            stringBuilder.Append(StringTable.GetString(2031619));
            // The affected-row count is compared with a looked-up threshold; a count below it ends
            // the method here, so each later statement runs only after every earlier checked
            // statement met its own threshold.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder)) < IntConstants.GetIndex(205748))
            {
                return flag;
            }
            // The builder is truncated rather than replaced, so the same instance holds the second
            // statement.
            stringBuilder.Length = IntConstants.GetIndex(205752);
            stringBuilder.Append(StringTable.GetString(1260810));
            stringBuilder.Append(StringTable.GetString(2031716));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder)) < IntConstants.GetIndex(205756))
            {
                return flag;
            }
            stringBuilder.Length = IntConstants.GetIndex(205760);
            stringBuilder.Append(StringTable.GetString(2031880));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder)) < IntConstants.GetIndex(205764))
            {
                return flag;
            }
            // Here a new builder replaces the old one instead of truncating it; the statement
            // built next has its count ignored, so it cannot stop the sequence.
            stringBuilder = new StringBuilder();
            stringBuilder.Append(StringTable.GetString(2032160));
            stringBuilder.Append(StringTable.GetString(1261288));
            stringBuilder.Append(StringTable.GetString(2032283));
            // The result is discarded: whatever count this statement returns, execution goes on to
            // the next statement.
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder));
            stringBuilder.Length = IntConstants.GetIndex(205768);
            stringBuilder.Append(StringTable.GetString(2032463));
            stringBuilder.Append(StringTable.GetString(2032655));
            stringBuilder.Append(StringTable.GetString(2033105));
            stringBuilder.Append(StringTable.GetString(2033297));
            // This four-fragment statement is checked against its own looked-up threshold, like
            // the earlier checked ones.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder)) < IntConstants.GetIndex(205772))
            {
                return flag;
            }
            stringBuilder.Length = IntConstants.GetIndex(205776);
            stringBuilder.Append(StringTable.GetString(2033743));
            stringBuilder.Append(StringTable.GetString(2034101));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder)) < IntConstants.GetIndex(205780))
            {
                return flag;
            }
            // A fresh builder starts the first of three statements that embed the current time.
            stringBuilder = new StringBuilder();
            stringBuilder.Append(StringTable.GetString(2034761));
            string format = StringTable.GetString(2034895);
            DateTime now = DateTime.Now;
            // DateTime.Now gives local time, which is formatted with a looked-up pattern and
            // spliced between a looked-up prefix and suffix; the ref argument passes the local
            // variable itself to FormatDate.
            stringBuilder.Append(string.Concat(format, ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734)), StringTable.GetString(1586538)));
            stringBuilder.Append(StringTable.GetString(1586563));
            stringBuilder.Append(StringTable.GetString(1586674));
            stringBuilder.Append(StringTable.GetString(1586769));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder)) < IntConstants.GetIndex(205784))
            {
                return flag;
            }
            // This statement reuses the same leading fragment as the previous one but a different
            // prefix around the timestamp.
            stringBuilder.Length = IntConstants.GetIndex(205788);
            stringBuilder.Append(StringTable.GetString(2034761));
            format = StringTable.GetString(2035047);
            // now is read again, so the two timestamps can differ if the clock moves between
            // statements.
            now = DateTime.Now;
            stringBuilder.Append(string.Concat(format, ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734)), StringTable.GetString(1586538)));
            stringBuilder.Append(StringTable.GetString(1586988));
            stringBuilder.Append(StringTable.GetString(1586674));
            stringBuilder.Append(StringTable.GetString(1587099));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder)) < IntConstants.GetIndex(205792))
            {
                return flag;
            }
            // The third timestamped statement follows; like the earlier unchecked statement, its
            // count is ignored.
            stringBuilder.Length = IntConstants.GetIndex(205796);
            format = StringTable.GetString(2035199);
            now = DateTime.Now;
            stringBuilder.Append(string.Concat(format, ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734)), StringTable.GetString(2035282)));
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder));
            // After all statements have run, an object named by a looked-up string must exist with
            // type code "U"; if it does not, flag is returned with its starting value.
            if (!DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U"))
            {
                return flag;
            }
            // Only a typeid equal to the looked-up value enters the table chain. Any other value,
            // null among them, skips straight to the final return.
            if (typeid == StringTable.GetString(14008))
            {
                // text is overwritten before its first use, and each following step reuses it for
                // the next table text.
                string text = "";
                text = StringTable.GetString(2035331);
                // Each ISunTable call gets a fresh database handle, the table text, a second
                // looked-up string, and the caller's connectstr and EditionName; its result is
                // stored in flag.
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1264526), connectstr, EditionName);
                if (!flag)
                {
                    // On false the method returns a looked-up constant rather than flag, so the
                    // failure result is whatever that constant yields, and no later table is
                    // processed.
                    return IntConstants.GetIndex(205800) != 0;
                }
                text = StringTable.GetString(2036283);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1263465), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205804) != 0;
                }
                text = StringTable.GetString(2069603);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1270053), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205808) != 0;
                }
                // The remaining steps repeat the same pattern with other text pairs; their order
                // matters because a failure skips every step after it.
                text = StringTable.GetString(2039163);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(2039381), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205812) != 0;
                }
                text = StringTable.GetString(2039390);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(2039554), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205816) != 0;
                }
                text = StringTable.GetString(2039573);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(2039682), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205820) != 0;
                }
                text = StringTable.GetString(2039717);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(2039937), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205824) != 0;
                }
                text = StringTable.GetString(2039948);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1274282), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205828) != 0;
                }
                text = StringTable.GetString(2041688);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(2041838), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205832) != 0;
                }
                text = StringTable.GetString(2041859);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1279363), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205836) != 0;
                }
                // Some second arguments come from a separate range of lookups, so each pair must
                // be kept together when steps are added, removed or reordered.
                text = StringTable.GetString(2044037);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1280682), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205840) != 0;
                }
                text = StringTable.GetString(2044613);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1281475), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205844) != 0;
                }
                text = StringTable.GetString(2045037);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1282286), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205848) != 0;
                }
                text = StringTable.GetString(2045433);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1283966), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205852) != 0;
                }
                text = StringTable.GetString(2045953);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1271557), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205856) != 0;
                }
                text = StringTable.GetString(2046179);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1268852), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205860) != 0;
                }
                text = StringTable.GetString(2046665);
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1283989), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205864) != 0;
                }
                text = StringTable.GetString(2046999);
                // This is the last table in the chain; passing it leads to the same final return
                // as a non-matching typeid.
                flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1284030), connectstr, EditionName);
                if (!flag)
                {
                    return IntConstants.GetIndex(205868) != 0;
                }
            }
            // This line is reached when every checked statement met its threshold, the "U" object
            // exists, and either typeid did not match or every ISunTable call returned true; both
            // paths return this same looked-up value.
            return IntConstants.GetIndex(205872) != 0;
        }
    }
}
