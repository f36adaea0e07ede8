/*
 * Builds and runs three SQL queries against the database chosen by DbName and returns the first
 * query's rows with a running total attached to each row. The second query yields a single
 * starting value, and the third query's rows are added to it. The resulting amount is then carried
 * through the first table in row order. All three queries are built from StringTable fragments
 * with the caller's BTypeID_, starttime and endtime passed through EscapeSql. Because each row's
 * total builds on the previous one, the order of the rows returned by the first query decides
 * every isItemNo value.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        override public DataTable GetReceivableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            DataTable ds = new DataTable();

            StringBuilder strSqlBuilder = new StringBuilder();
            strSqlBuilder.Append(StringTable.GetString(1934336));
            strSqlBuilder.Append(StringTable.GetString(1290036));
            strSqlBuilder.Append(StringTable.GetString(1290430));
            strSqlBuilder.Append(StringTable.GetString(1290832));
            strSqlBuilder.Append(StringTable.GetString(1291224));
            strSqlBuilder.Append(StringTable.GetString(1291576));
            strSqlBuilder.Append(StringTable.GetString(1291631));
            strSqlBuilder.Append(StringTable.GetString(1234000));
            strSqlBuilder.Append(StringTable.GetString(1291646));
            strSqlBuilder.Append(StringTable.GetString(1291972));
            strSqlBuilder.Append(StringTable.GetString(1292342));
            strSqlBuilder.Append(StringTable.GetString(1292650));
            strSqlBuilder.Append(StringTable.GetString(1293048));
            strSqlBuilder.Append(StringTable.GetString(1293296));
            strSqlBuilder.Append(StringTable.GetString(1293399));
            strSqlBuilder.Append(StringTable.GetString(1293665));
            strSqlBuilder.Append(StringTable.GetString(1293873));
            strSqlBuilder.Append(StringTable.GetString(1293958));
            strSqlBuilder.Append(StringTable.GetString(1294190));
            strSqlBuilder.Append(StringTable.GetString(1294438));
            strSqlBuilder.Append(StringTable.GetString(1294525));
            strSqlBuilder.Append(StringTable.GetString(1294554));
            strSqlBuilder.Append(StringTable.GetString(1294742));
            strSqlBuilder.Append(StringTable.GetString(1294781));
            strSqlBuilder.Append(StringTable.GetString(1294870));
            // BTypeID_ is spliced between two fixed fragments, so the fragment order here is part
            // of the SQL text and must not be rearranged.
            strSqlBuilder.Append(StringTable.GetString(1294961) + EscapeSql(BTypeID_) + StringTable.GetString(3626));
            strSqlBuilder.Append(StringTable.GetString(1934620));
            strSqlBuilder.Append(StringTable.GetString(1295197));
            strSqlBuilder.Append(StringTable.GetString(1295316));
            // endtime is inserted before starttime in this clause; swapping the arguments changes
            // the query, not just the order of text.
            strSqlBuilder.Append(StringTable.GetString(1295419) + EscapeSql(endtime) + StringTable.GetString(1295460) + EscapeSql(starttime) + StringTable.GetString(3626));
            strSqlBuilder.Append(StringTable.GetString(1295499));
            strSqlBuilder.Append(StringTable.GetString(1295558));
            strSqlBuilder.Append(StringTable.GetString(1934750));
            strSqlBuilder.Append(StringTable.GetString(1295863));
            strSqlBuilder.Append(StringTable.GetString(1296095));
            // QueryDataTable receives the empty table and returns the filled one, which replaces
            // ds.
            ds = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSqlBuilder.ToString(), ds);

            // This second query also uses BTypeID_ only; its first cell seeds loe below.
            string sql = StringTable.GetString(1296110) + EscapeSql(BTypeID_) + StringTable.GetString(75);
            DataTable dstwo = new DataTable();
            dstwo = DbHelperSQL.getDataBase(DbName).QueryDataTable(sql, dstwo);

            // Setting Length to 0 empties the builder so the third query can reuse it without any
            // text from the first.
            strSqlBuilder.Length = 0;
            strSqlBuilder.Append(StringTable.GetString(1296387));
            strSqlBuilder.Append(StringTable.GetString(1296466));
            strSqlBuilder.Append(StringTable.GetString(1296698));
            strSqlBuilder.Append(StringTable.GetString(1296868));
            strSqlBuilder.Append(StringTable.GetString(1297106));
            strSqlBuilder.Append(StringTable.GetString(1297276));
            strSqlBuilder.Append(StringTable.GetString(1297508));
            strSqlBuilder.Append(StringTable.GetString(1297674));
            strSqlBuilder.Append(StringTable.GetString(1297749));
            strSqlBuilder.Append(StringTable.GetString(1297780));
            strSqlBuilder.Append(StringTable.GetString(1297958));
            strSqlBuilder.Append(StringTable.GetString(1298158));
            strSqlBuilder.Append(StringTable.GetString(1298358));
            strSqlBuilder.Append(StringTable.GetString(1298566));
            strSqlBuilder.Append(StringTable.GetString(1298776));
            strSqlBuilder.Append(StringTable.GetString(1298984));
            strSqlBuilder.Append(StringTable.GetString(1299216));
            strSqlBuilder.Append(StringTable.GetString(1299456));
            strSqlBuilder.Append(StringTable.GetString(1299678));
            strSqlBuilder.Append(StringTable.GetString(1299918));
            strSqlBuilder.Append(StringTable.GetString(1300136));
            strSqlBuilder.Append(StringTable.GetString(1300358));
            strSqlBuilder.Append(StringTable.GetString(1300393));
            strSqlBuilder.Append(StringTable.GetString(1300438));
            strSqlBuilder.Append(StringTable.GetString(1300620) + EscapeSql(BTypeID_) + StringTable.GetString(1300739));
            strSqlBuilder.Append(StringTable.GetString(1934932));
            strSqlBuilder.Append(StringTable.GetString(1300992));
            // Only starttime is used here, so this query covers rows before the window rather than
            // within it.
            strSqlBuilder.Append(StringTable.GetString(1301099) + EscapeSql(starttime) + StringTable.GetString(3626));
            strSqlBuilder.Append(StringTable.GetString(1301138));
            strSqlBuilder.Append(StringTable.GetString(1301320));
            strSqlBuilder.Append(StringTable.GetString(1301425));
            DataTable dsthree = new DataTable();
            dsthree = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSqlBuilder.ToString(), dsthree);

            decimal loe = 0;//总计
            // itemNo is created when missing but is never assigned by this method; isItemNo
            // receives the running total.
            if (!ds.Columns.Contains("itemNo"))
            { ds.Columns.Add("itemNo", typeof(decimal)); }
            if (!ds.Columns.Contains("isItemNo"))
            { ds.Columns.Add("isItemNo", typeof(decimal)); }

            if (dstwo.Rows.Count > 0)
            {
                // A database null converts to an empty string, so an empty or null first cell
                // leaves loe at 0 instead of throwing in Convert.ToDecimal.
                if (dstwo.Rows[0][0].ToString() != "")
                {
                    loe = Convert.ToDecimal(dstwo.Rows[0][0].ToString());
                }
            }

            // These rows have no try/catch, so a RemainAR or RemainOtherARSale value that is not a
            // number throws out of the whole method.
            foreach (DataRow dw in dsthree.Rows)
            {
                // Example: a starting value of 100 plus one row with RemainAR 50 and
                // RemainOtherARSale 10 gives loe = 100 + 50 − 10 = 140.
                loe = loe + Convert.ToDecimal(dw["RemainAR"].ToString()) - Convert.ToDecimal(dw["RemainOtherARSale"].ToString());
            }

            // Continuing the example, ds rows (20, 5) then (30, 0) set isItemNo to 155 and then
            // 185.
            foreach (DataRow dw in ds.Rows)
            {
                try
                {
                    // The whole right-hand side is evaluated before loe is assigned, so if either
                    // conversion throws, loe keeps its previous value.
                    loe = loe + Convert.ToDecimal(dw["RemainAR"].ToString()) - Convert.ToDecimal(dw["RemainOtherARSale"].ToString());
                    // When the catch runs, this assignment is skipped, so that row's isItemNo
                    // stays empty and the next row continues from the unchanged total.
                    dw["isItemNo"] = loe;
                }
                catch
                {
                }
            }

            // The caller gets ds with its original columns plus itemNo and isItemNo; dstwo and
            // dsthree are used only for the starting total.
            return ds;
        }
    }
}
