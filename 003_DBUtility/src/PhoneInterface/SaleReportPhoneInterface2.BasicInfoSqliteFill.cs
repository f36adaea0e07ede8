/*
 * Runs a fixed, ordered sequence of SQL batches against the database that DbHelperSQL returns for
 * DbName. For one typeid value, it then runs a chain of DbTable.ISunTable calls. Each batch is
 * text built in a single StringBuilder from StringTable entries, loop counters and, in one loop,
 * the current time, and each is sent with one ExecuteNonQuery call. After most batches the
 * returned count is compared with a threshold from IntConstants, and a low count makes the method
 * return the flag computed at entry. Later batches run only if earlier ones passed, so the steps
 * must keep their order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Web.Security;
using System.Web;
using Model;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;
using Support;


namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// The method returns the entry flag when a batch or existence check fails, a per-call
        /// constant when an ISunTable call fails, and the final constant otherwise. connectstr and
        /// EditionName are used only as arguments to ISunTable, and typeid only selects whether
        /// that chain runs.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // Flag returned by every early exit before the typeid branch; it comes from a
            // constant, not from any query result.
            bool result = IntConstants.GetIndex(256372) != 0;

            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(StringTable.GetString(1259847));

            // The count from ExecuteNonQuery must reach the threshold from IntConstants; below it,
            // no later batch runs.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sbSql)) < IntConstants.GetIndex(256376))
            {
                return result;
            }

            // Setting Length clears the text but keeps the buffer, so the next batch does not
            // repeat the statement just run.
            sbSql.Length = IntConstants.GetIndex(256380);

            string typeName = "";

            // Bounds and step all come from IntConstants; every pass appends one statement, and
            // the whole set is sent as one batch after the loop.
            for (int i = IntConstants.GetIndex(256384); i < IntConstants.GetIndex(256428); i += IntConstants.GetIndex(256424))
            {
                // Counters below the split value format typeName with one StringTable format and
                // the rest with another; both receive i.
                if (i < IntConstants.GetIndex(256388))
                {
                    typeName = ScopedHolder092.Format(StringTable.GetString(189105), i);
                }
                else
                {
                    typeName = ScopedHolder092.Format(StringTable.GetString(1259912), i);
                }

                sbSql.Append(StringTable.GetString(1259919));

                // The array length and every slot index come from IntConstants, so string.Concat
                // joins the parts in slot order, which need not match the order of the assignments
                // below; a slot left null joins as an empty string.
                object[] columnParts = new object[IntConstants.GetIndex(256392)];

                columnParts[IntConstants.GetIndex(256396)] = StringTable.GetString(1260063);
                columnParts[IntConstants.GetIndex(256400)] = typeName;
                columnParts[IntConstants.GetIndex(256404)] = StringTable.GetString(2676223);
                columnParts[IntConstants.GetIndex(256408)] = i;
                columnParts[IntConstants.GetIndex(256412)] = StringTable.GetString(2740413);
                columnParts[IntConstants.GetIndex(256416)] = i;
                columnParts[IntConstants.GetIndex(256420)] = StringTable.GetString(16124);
                sbSql.Append(string.Concat(columnParts));
            }

            // One ExecuteNonQuery call runs every statement the loop built, and only their
            // combined count is checked.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sbSql)) < IntConstants.GetIndex(256432))
            {
                return result;
            }

            sbSql.Length = IntConstants.GetIndex(256436);

            // Second counter loop, also bounded by IntConstants; each pass appends one statement
            // in which j is placed three times.
            for (int j = IntConstants.GetIndex(256440); j < IntConstants.GetIndex(256480); j += IntConstants.GetIndex(256476))
            {
                sbSql.Append(StringTable.GetString(1260142));

                // Same slot scheme as columnParts, with positions set by IntConstants.
                object[] alterParts = new object[IntConstants.GetIndex(256444)];

                alterParts[IntConstants.GetIndex(256448)] = StringTable.GetString(1260288);
                alterParts[IntConstants.GetIndex(256452)] = j;
                alterParts[IntConstants.GetIndex(256456)] = StringTable.GetString(1260315);
                alterParts[IntConstants.GetIndex(256460)] = j;
                alterParts[IntConstants.GetIndex(256464)] = StringTable.GetString(2676246);
                alterParts[IntConstants.GetIndex(256468)] = j;
                alterParts[IntConstants.GetIndex(256472)] = StringTable.GetString(16124);
                sbSql.Append(string.Concat(alterParts));
            }

            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sbSql)) < IntConstants.GetIndex(256484))
            {
                return result;
            }

            sbSql.Length = IntConstants.GetIndex(256488);

            // Same fixed prefix that starts each statement of the first loop, followed by one
            // fixed statement body.
            sbSql.Append(StringTable.GetString(1259919));
            sbSql.Append(StringTable.GetString(1260371));

            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sbSql)) < IntConstants.GetIndex(256492))
            {
                return result;
            }

            sbSql.Length = IntConstants.GetIndex(256496);

            // Three statements, each preceded by the same prefix, go out in one batch; only their
            // combined count is compared with the threshold.
            sbSql.Append(StringTable.GetString(1259919));
            sbSql.Append(StringTable.GetString(1585947));
            sbSql.Append(StringTable.GetString(1259919));
            sbSql.Append(StringTable.GetString(1260632));
            sbSql.Append(StringTable.GetString(1259919));
            sbSql.Append(StringTable.GetString(1260719));

            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sbSql)) < IntConstants.GetIndex(256500))
            {
                return result;
            }

            sbSql.Length = IntConstants.GetIndex(256504);

            // Single-statement batch with its own threshold from IntConstants.
            sbSql.Append(StringTable.GetString(1260810));

            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sbSql)) < IntConstants.GetIndex(256508))
            {
                return result;
            }

            sbSql.Length = IntConstants.GetIndex(256512);

            // Another single-statement batch; a low count here stops the method before the dated
            // loop.
            sbSql.Append(StringTable.GetString(2676273));

            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sbSql)) < IntConstants.GetIndex(256516))
            {
                return result;
            }

            // A new builder replaces the old one rather than resetting Length; the resulting text
            // starts empty either way.
            sbSql = new StringBuilder();

            sbSql.Append(StringTable.GetString(1586121));
            sbSql.Append(StringTable.GetString(1261288));
            sbSql.Append(StringTable.GetString(2032283));

            // The count returned here is not checked, so the method continues whatever this batch
            // reports.
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sbSql));

            sbSql = new StringBuilder();

            // Each pass appends three statements keyed on k: one carrying the current time, one
            // built from updateParts, and one produced by SingletonHolder45.Format; all passes run
            // in a single call after the loop.
            for (int k = IntConstants.GetIndex(256520); k < IntConstants.GetIndex(256576); k += IntConstants.GetIndex(256572))
            {
                sbSql.Append(StringTable.GetString(2740442));

                object[] dateParts = new object[IntConstants.GetIndex(256524)];

                dateParts[IntConstants.GetIndex(256528)] = StringTable.GetString(2676567);
                dateParts[IntConstants.GetIndex(256532)] = k;
                dateParts[IntConstants.GetIndex(256536)] = StringTable.GetString(2740578);
                int dateIndex = IntConstants.GetIndex(256540);
                // The clock is read inside the loop, so each pass formats its own reading of
                // DateTime.Now with the StringTable format.
                DateTime now = DateTime.Now;
                dateParts[dateIndex] = ScopedHolder101.Format(ref now, StringTable.GetString(21734));
                dateParts[IntConstants.GetIndex(256544)] = StringTable.GetString(3626);
                sbSql.Append(string.Concat(dateParts));

                sbSql.Append(StringTable.GetString(2676723));

                // Slot positions again come from IntConstants; k fills two of them.
                object[] updateParts = new object[IntConstants.GetIndex(256548)];

                updateParts[IntConstants.GetIndex(256552)] = StringTable.GetString(2676752);
                updateParts[IntConstants.GetIndex(256556)] = k;
                updateParts[IntConstants.GetIndex(256560)] = StringTable.GetString(2676811);
                updateParts[IntConstants.GetIndex(256564)] = k;
                updateParts[IntConstants.GetIndex(256568)] = StringTable.GetString(2676882);
                sbSql.Append(string.Concat(updateParts));

                sbSql.Append(StringTable.GetString(1262231));
                // SingletonHolder45.Format receives a format string, k and a second StringTable
                // entry.
                sbSql.Append(SingletonHolder45.Format(StringTable.GetString(2676903), k, StringTable.GetString(2676960)));
            }

            // The whole loop's output is checked against one threshold, so the count covers every
            // statement from every pass.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sbSql)) < IntConstants.GetIndex(256580))
            {
                return result;
            }

            // Even after every batch passed, the method stops unless ExistsObjectId reports an
            // object with this name and type code "U".
            if (!DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U"))
            {
                return result;
            }

            // Only this typeid value triggers the ISunTable chain; any other value skips to the
            // final return.
            if (typeid == StringTable.GetString(14008))
            {
                string text = "";

                text = StringTable.GetString(2740611);

                // Each ISunTable call gets the database, one table text, a second StringTable
                // entry, connectstr and EditionName. The first call that returns false ends the
                // method with its own constant, and the calls after it do not run.
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1264526), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256584) != 0;
                }

                text = StringTable.GetString(2741655);

                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1263465), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256588) != 0;
                }

                text = StringTable.GetString(2742321);

                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1270053), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256596) != 0;
                }

                text = StringTable.GetString(1589330);

                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1271557), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256600) != 0;
                }

                text = StringTable.GetString(1589558);

                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1274282), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256604) != 0;
                }

                text = StringTable.GetString(2743711);

                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1279363), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256608) != 0;
                }

                text = StringTable.GetString(2745265);

                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1280682), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256612) != 0;
                }

                text = StringTable.GetString(2745851);

                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1281475), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256616) != 0;
                }

                text = StringTable.GetString(2746281);

                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1282286), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256620) != 0;
                }

                text = StringTable.GetString(2683827);

                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1283966), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256624) != 0;
                }

                text = StringTable.GetString(2684605);

                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1283989), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256628) != 0;
                }

                text = StringTable.GetString(2746717);

                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(1284030), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256632) != 0;
                }

                text = StringTable.GetString(2747771);

                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(2748361), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(256636) != 0;
                }
            }

            // Reached when every check passed, including the whole ISunTable chain, or when typeid
            // did not match and the chain was skipped.
            return IntConstants.GetIndex(256640) != 0;
        }
    }
}
