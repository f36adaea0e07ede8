/*
 * Builds SQL command text from numbered StringTable pieces, splices escaped caller values into it,
 * and runs it through DbHelperSQL against the database named by DbName. GetPayableList then adds
 * two balance columns to the returned rows, seeded from two base-class lookups made with the same
 * database and BTypeID_. GetXuyifang returns its query result unchanged. Neither method keeps
 * state between calls, and every caller value concatenated into command text has first passed
 * through EscapeSql.
 */
using Support;
using System;
using System.Collections;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// Returns the query rows with a running balance added, so the result depends on the row
        /// order the query produces.
        /// </summary>
        public override DataTable GetPayableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            DataTable dt = new DataTable();
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(StringTable.GetString(2501669));
            cmdText.Append(StringTable.GetString(1234000));
            cmdText.Append(StringTable.GetString(2495991));
            cmdText.Append(StringTable.GetString(2501770));
            cmdText.Append(StringTable.GetString(2496543));
            cmdText.Append(StringTable.GetString(2496809));
            cmdText.Append(StringTable.GetString(2497343));
            cmdText.Append(StringTable.GetString(2497505));
            cmdText.Append(StringTable.GetString(2497576));
            cmdText.Append(StringTable.GetString(2497585));
            cmdText.Append(StringTable.GetString(2497809));
            cmdText.Append(StringTable.GetString(2497826));
            cmdText.Append(StringTable.GetString(2497837));
            cmdText.Append(StringTable.GetString(2497973));
            cmdText.Append(StringTable.GetString(2498092));
            cmdText.Append(StringTable.GetString(2498109));
            cmdText.Append(StringTable.GetString(2502042));
            cmdText.Append(StringTable.GetString(2502169));
            cmdText.Append(StringTable.GetString(2502303));
            cmdText.Append(StringTable.GetString(2502443));
            cmdText.Append(StringTable.GetString(2502564));
            cmdText.Append(StringTable.GetString(2498774));
            cmdText.Append(StringTable.GetString(2498841));
            // Each value is escaped once and reused: start and end go into three date ranges and
            // the type id into two filters, so every part of the command sees identical text.
            string startValue = EscapeSql(starttime);
            string endValue = EscapeSql(endtime);
            string btypeValue = EscapeSql(BTypeID_);
            cmdText.Append(StringTable.GetString(2498866) + startValue + StringTable.GetString(1634479) + endValue + StringTable.GetString(2498895));
            cmdText.Append(StringTable.GetString(2499004) + btypeValue + StringTable.GetString(472134));
            cmdText.Append(StringTable.GetString(2499043));
            cmdText.Append(StringTable.GetString(2499074));
            cmdText.Append(StringTable.GetString(2499266));
            cmdText.Append(StringTable.GetString(2499424));
            cmdText.Append(StringTable.GetString(2499600));
            cmdText.Append(StringTable.GetString(2499619));
            cmdText.Append(StringTable.GetString(2499634));
            cmdText.Append(StringTable.GetString(2499832));
            cmdText.Append(StringTable.GetString(2499970));
            cmdText.Append(StringTable.GetString(2500106));
            cmdText.Append(StringTable.GetString(2500231));
            cmdText.Append(StringTable.GetString(2500375));
            cmdText.Append(StringTable.GetString(2500414) + startValue + StringTable.GetString(1634479) + endValue + StringTable.GetString(2500451));
            cmdText.Append(StringTable.GetString(2500597) + btypeValue + StringTable.GetString(102952));
            cmdText.Append(StringTable.GetString(2500656));
            cmdText.Append(StringTable.GetString(2500677));
            cmdText.Append(StringTable.GetString(2500692));
            cmdText.Append(StringTable.GetString(2500940));
            cmdText.Append(StringTable.GetString(2500955));
            cmdText.Append(StringTable.GetString(2500970));
            cmdText.Append(StringTable.GetString(2501172));
            cmdText.Append(StringTable.GetString(2501223) + startValue + StringTable.GetString(1634479) + endValue + StringTable.GetString(4546));
            cmdText.Append(StringTable.GetString(2501373));
            cmdText.Append(StringTable.GetString(2501396));
            cmdText.Append(StringTable.GetString(2501515));
            cmdText.Append(StringTable.GetString(2501614));
            // The balance loop below writes into the two columns checked here, so they are added
            // as decimal columns whenever the query result lacks them; an existing column is left
            // as it is.
            dt = DbHelperSQL.getDataBase(DbName).QueryDataTable(cmdText.ToString(), dt);
            if (!dt.Columns.Contains(StringTable.GetString(1301444)))
            {
                dt.Columns.Add(StringTable.GetString(1301444), typeof(decimal));
            }
            if (!dt.Columns.Contains(StringTable.GetString(1301465)))
            {
                dt.Columns.Add(StringTable.GetString(1301465), typeof(decimal));
            }
            decimal TotalAmount1 = 0.0M;
            decimal TotalAmount2 = 0.0M;
            decimal Amount = 0.0M;
            // The lookup must return at least one row, and unlike the next lookup its first cell
            // is not checked for empty text, so it must hold numeric text.
            decimal TotalNowAmount = Convert.ToDecimal(base.GetArrears(DbName, BTypeID_).Rows[0][0].ToString());
            // The raw starttime is passed here, not the escaped copy used in the command text.
            DataTable dtDataa = base.GetReceiveApartMoney(DbName, BTypeID_, starttime);
            // Empty text, which DBNull.ToString also gives, leaves TotalAmount1 at zero instead of
            // failing in Convert.ToDecimal.
            if (dtDataa.Rows[0][0].ToString() != "")
            {
                TotalAmount1 = Convert.ToDecimal(dtDataa.Rows[0][0].ToString());
            }
            // The opening balance is the sum of both lookups; Amount keeps this figure unchanged
            // while TotalAmount2 moves with each row.
            TotalAmount2 = TotalNowAmount + TotalAmount1;
            Amount = TotalAmount2;
            // Manual enumeration with disposal in finally behaves like a foreach over the rows.
            IEnumerator enumerator = dt.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow item = (DataRow)enumerator.Current;
                    // Each row adds one column and subtracts the other from the carried total, for
                    // example an opening 120 with values 50 and 30 gives 140, which the next row
                    // then starts from; both cells must hold numeric text.
                    TotalAmount2 = TotalAmount2 + Convert.ToDecimal(item[StringTable.GetString(1301482)].ToString()) - Convert.ToDecimal(item[StringTable.GetString(1301501)].ToString());
                    item[StringTable.GetString(1301465)] = TotalAmount2;
                    // Every row gets the same opening figure, since Amount is never changed inside
                    // the loop.
                    item[StringTable.GetString(1301444)] = Amount;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return dt;
        }

        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string CommandText = "";
            string ename2 = "";
            string edate3 = "";
            // Both values are escaped up front, but the blank check below still tests the raw
            // name.
            string nameValue = EscapeSql(ename);
            string dateValue = EscapeSql(edate);
            // A name that is blank after trimming leaves both fragments empty, so the name appears
            // nowhere in the command.
            if (ename.Trim() != "")
            {
                ename2 = StringTable.GetString(1308763) + nameValue + StringTable.GetString(4546);
                edate3 = StringTable.GetString(1308796) + nameValue + StringTable.GetString(3626);
            }
            // The escaped date is spliced into two places, each followed by one of the name
            // fragments built above.
            CommandText = StringTable.GetString(2502698) + dateValue + StringTable.GetString(3626) + ename2
                + StringTable.GetString(2503334) + dateValue + StringTable.GetString(3626) + edate3
                + StringTable.GetString(2503630);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(CommandText, dt);
        }
    }
}
