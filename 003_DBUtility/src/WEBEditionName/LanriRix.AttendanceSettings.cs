/*
 * Saves and reads attendance settings for the database named by DBName through DbHelperSQL,
 * building SQL text from StringTable fragments and arguments passed through EscapeSql.
 * SaveAttendanceData and UpdateLatitudeLongitude first run the same lookup query, and its result
 * picks which of two statements to build and run. Statements that record the current time format
 * DateTime.Now with the same StringTable pattern. Each write reports success by comparing the
 * count returned by ExecuteSql with a threshold. No state is kept between calls.
 */
using System;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Returns true only when the executed statement's ExecuteSql result passes the threshold
        /// check at the end of whichever branch runs. Exceptions from the query or the statement
        /// are not caught here.
        /// </summary>
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            bool saveStatus = IntConstants.GetIndex(93400) != 0;
            string sql = StringTable.GetString(232208);
            DateTime now;
            // The first table of the lookup query's result is read at a fixed row and column, and
            // that cell's text is compared with a fixed string to choose the branch. The indexer
            // throws if the result has no such table, row or column.
            if (DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(93404)].Rows[IntConstants.GetIndex(93408)][IntConstants.GetIndex(93412)].ToString() == StringTable.GetString(39499))
            {
                // string.Concat joins the array in index order, so the order of the SQL text comes
                // from the indexes that IntConstants.GetIndex returns, not from the order of these
                // assignments. Any returned index outside the array's length throws
                // IndexOutOfRangeException.
                string[] insertParts = new string[IntConstants.GetIndex(93416)];
                insertParts[IntConstants.GetIndex(93420)] = StringTable.GetString(232299);
                // In this branch every escaped argument is followed by the same separator fragment
                // (13738), and a different closing fragment ends the text.
                insertParts[IntConstants.GetIndex(93424)] = EscapeSql(KaoqinWeeks);
                insertParts[IntConstants.GetIndex(93428)] = StringTable.GetString(13738);
                insertParts[IntConstants.GetIndex(93432)] = EscapeSql(KaoqinEndTime);
                insertParts[IntConstants.GetIndex(93436)] = StringTable.GetString(13738);
                insertParts[IntConstants.GetIndex(93440)] = EscapeSql(KaoqinLAteTime);
                insertParts[IntConstants.GetIndex(93444)] = StringTable.GetString(13738);
                insertParts[IntConstants.GetIndex(93448)] = EscapeSql(KaoqinLAteTime2);
                insertParts[IntConstants.GetIndex(93452)] = StringTable.GetString(13738);
                insertParts[IntConstants.GetIndex(93456)] = EscapeSql(KaoqinoverTime);
                insertParts[IntConstants.GetIndex(93460)] = StringTable.GetString(13738);
                insertParts[IntConstants.GetIndex(93464)] = EscapeSql(KaoqinoverTime2);
                insertParts[IntConstants.GetIndex(93468)] = StringTable.GetString(13738);
                insertParts[IntConstants.GetIndex(93472)] = EscapeSql(Kaoqincompanyaddress);
                insertParts[IntConstants.GetIndex(93476)] = StringTable.GetString(13738);
                insertParts[IntConstants.GetIndex(93480)] = EscapeSql(kaoqincompanylat);
                insertParts[IntConstants.GetIndex(93484)] = StringTable.GetString(13738);
                insertParts[IntConstants.GetIndex(93488)] = EscapeSql(KaoqinBeginTime);
                insertParts[IntConstants.GetIndex(93492)] = StringTable.GetString(13738);
                // The timestamp slot sits between the begin-time value and the range value in
                // assignment order, and is filled with the current local time.
                int dateIndex = IntConstants.GetIndex(93496);
                now = DateTime.Now;
                insertParts[dateIndex] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734));
                insertParts[IntConstants.GetIndex(93500)] = StringTable.GetString(13738);
                insertParts[IntConstants.GetIndex(93504)] = EscapeSql(Kaoqinrange);
                insertParts[IntConstants.GetIndex(93508)] = StringTable.GetString(13738);
                insertParts[IntConstants.GetIndex(93512)] = EscapeSql(ifPhoto);
                insertParts[IntConstants.GetIndex(93516)] = StringTable.GetString(97044);
                string sql2 = string.Concat(insertParts);
                // The ternary picks one of two constants by the affected count, and a nonzero pick
                // means success.
                saveStatus = (DbHelperSQL.getDataBase(DBName).ExecuteSql(sql2) > IntConstants.GetIndex(93520) ? IntConstants.GetIndex(93528) : IntConstants.GetIndex(93524)) != 0;
            }
            else
            {
                // In this branch each escaped argument is preceded by its own StringTable fragment
                // rather than a repeated separator, so every value is paired with distinct
                // surrounding text.
                string[] updateParts = new string[IntConstants.GetIndex(93532)];
                updateParts[IntConstants.GetIndex(93536)] = StringTable.GetString(232747);
                updateParts[IntConstants.GetIndex(93540)] = EscapeSql(KaoqinWeeks);
                updateParts[IntConstants.GetIndex(93544)] = StringTable.GetString(232846);
                updateParts[IntConstants.GetIndex(93548)] = EscapeSql(KaoqinEndTime);
                updateParts[IntConstants.GetIndex(93552)] = StringTable.GetString(232881);
                updateParts[IntConstants.GetIndex(93556)] = EscapeSql(KaoqinLAteTime);
                updateParts[IntConstants.GetIndex(93560)] = StringTable.GetString(232918);
                updateParts[IntConstants.GetIndex(93564)] = EscapeSql(KaoqinLAteTime2);
                updateParts[IntConstants.GetIndex(93568)] = StringTable.GetString(232957);
                updateParts[IntConstants.GetIndex(93572)] = EscapeSql(KaoqinoverTime);
                updateParts[IntConstants.GetIndex(93576)] = StringTable.GetString(232994);
                updateParts[IntConstants.GetIndex(93580)] = EscapeSql(KaoqinoverTime2);
                updateParts[IntConstants.GetIndex(93584)] = StringTable.GetString(233033);
                updateParts[IntConstants.GetIndex(93588)] = EscapeSql(Kaoqincompanyaddress);
                updateParts[IntConstants.GetIndex(93592)] = StringTable.GetString(233082);
                updateParts[IntConstants.GetIndex(93596)] = EscapeSql(kaoqincompanylat);
                updateParts[IntConstants.GetIndex(93600)] = StringTable.GetString(233123);
                updateParts[IntConstants.GetIndex(93604)] = EscapeSql(KaoqinBeginTime);
                updateParts[IntConstants.GetIndex(93608)] = StringTable.GetString(21703);
                int dateIndex = IntConstants.GetIndex(93612);
                now = DateTime.Now;
                updateParts[dateIndex] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734));
                updateParts[IntConstants.GetIndex(93616)] = StringTable.GetString(233162);
                updateParts[IntConstants.GetIndex(93620)] = EscapeSql(Kaoqinrange);
                updateParts[IntConstants.GetIndex(93624)] = StringTable.GetString(233193);
                updateParts[IntConstants.GetIndex(93628)] = EscapeSql(ifPhoto);
                updateParts[IntConstants.GetIndex(93632)] = StringTable.GetString(4546);
                string sql2 = string.Concat(updateParts);
                // Success is judged with the same threshold-and-ternary pattern as the other
                // branch, using its own constants.
                saveStatus = (DbHelperSQL.getDataBase(DBName).ExecuteSql(sql2) > IntConstants.GetIndex(93636) ? IntConstants.GetIndex(93644) : IntConstants.GetIndex(93640)) != 0;
            }
            return saveStatus;
        }

        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            string sql = StringTable.GetString(232208);
            string sql2 = string.Empty;
            // The (int) cast unboxes the scalar, so a null result throws NullReferenceException
            // and any value that is not a boxed int throws InvalidCastException.
            if (((int)DbHelperSQL.getDataBase(DBName).GetSingle(sql)) > IntConstants.GetIndex(93648))
            {
                // When the count is above the threshold, only the escaped lonLat is inserted into
                // the format text, and no timestamp is added.
                sql2 = SharedSlot088.FormatParam(StringTable.GetString(233216), EscapeSql(lonLat));
            }
            else
            {
                string insertText = StringTable.GetString(233329);
                string value = EscapeSql(lonLat);
                DateTime now = DateTime.Now;
                // Otherwise the format text receives the escaped lonLat and the current time,
                // formatted with the pattern that SaveAttendanceData uses.
                sql2 = InstanceHolder012.FormatCommand(insertText, value, ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734)));
            }
            // Returns true when the ExecuteSql result is greater than the threshold.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql2) > IntConstants.GetIndex(93652);
        }

        public override System.Data.DataTable GetAttendanceSetting(string DBName)
        {
            string sql = StringTable.GetString(233497);
            // Returns a single table of the query's DataSet, chosen by index, so any other tables
            // in the result are dropped.
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(93656)];
        }
    }
}
