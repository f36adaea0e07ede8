/*
 * Turns rows from a date-ranged query into promotion bills. ImportPeriodPromotionData reads the
 * source rows and, for each row, gets a fresh code from GetNewBillCode, creates a new id and
 * inserts a bill header. When that insert reports enough affected rows, it inserts the detail rows
 * through InsertPromotionPtype, InsertPromotionBtype and two helper inserts, all keyed by the same
 * id. Every statement is built by filling resource-string templates and is run on a new
 * DbHelperSQL for the given DBName, with timestamps taken from DateTime.Now when each statement is
 * built.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;

    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one of two looked-up boolean constants, chosen only by whether the source query
        /// returned more rows than a threshold constant. The incoming billCode value is replaced on
        /// every row, so the caller's value never reaches the database.
        /// </summary>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            // endDate1 goes into the template before staDate, so the template's placeholders must
            // expect that order.
            string str = Support.InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(612657), SqlText(endDate1), SqlText(staDate));
            DataTable dataTable = new DbHelperSQL(DBName).Query(str).Tables[DataAccessHelpers.IntConstants.GetIndex(125092)];
            string sql = string.Empty;
            string str3 = string.Empty;
            string str4 = string.Empty;
            string str5 = string.Empty;
            string str6 = string.Empty;
            string str7 = string.Empty;
            if (dataTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(125096))
            {
                // The start and the step of the row walk are both looked-up constants, not
                // literals.
                for (int i = DataAccessHelpers.IntConstants.GetIndex(125100); i < dataTable.Rows.Count; i += DataAccessHelpers.IntConstants.GetIndex(125220))
                {
                    // A new code is read from the database for every row, so codes created earlier
                    // in this loop feed the next GetNewBillCode call.
                    billCode = GetNewBillCode(DBName);
                    // str6 is the id shared by the header and all four detail inserts for this
                    // row.
                    str6 = Support.SharedSlot100.NewId(this);
                    // DateTime.Parse throws FormatException when the column is empty or DBNull,
                    // because DBNull.ToString() yields an empty string; that aborts the whole
                    // import midway.
                    DateTime time = DateTime.Parse(dataTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(234918)].ToString());
                    str3 = Support.ScopedHolder101.FormatDate(ref time, DataAccessHelpers.ResourceStrings.GetString(94773));
                    time = DateTime.Parse(dataTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(234937)].ToString());
                    str4 = Support.ScopedHolder101.FormatDate(ref time, DataAccessHelpers.ResourceStrings.GetString(94773));
                    str5 = DataAccessHelpers.ResourceStrings.GetString(234952);
                    string str9 = DataAccessHelpers.ResourceStrings.GetString(234993);
                    string str10 = dataTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(29112)].ToString();
                    time = DateTime.Parse(dataTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(234998)].ToString());
                    // The bill's descriptive text is a template filled with one column value and a
                    // third date column formatted with a different pattern from the two period
                    // dates.
                    str7 = DataAccessHelpers.TextFormatter.Format(str9, str10, Support.ScopedHolder101.FormatDate(ref time, DataAccessHelpers.ResourceStrings.GetString(235017)));
                    string str11 = DataAccessHelpers.ResourceStrings.GetString(235034);
                    object[] args = new object[DataAccessHelpers.IntConstants.GetIndex(125104)];
                    args[DataAccessHelpers.IntConstants.GetIndex(125108)] = str6;
                    int codeIndex = DataAccessHelpers.IntConstants.GetIndex(125112);
                    char[] separator = new char[DataAccessHelpers.IntConstants.GetIndex(125116)];
                    separator[DataAccessHelpers.IntConstants.GetIndex(125120)] = (char)DataAccessHelpers.IntConstants.GetIndex(125124);
                    // Only one piece of the bill code is stored: the code is split on a single
                    // looked-up character and one element is taken, so a code without that
                    // character yields the whole string or an index error, depending on the
                    // element chosen.
                    args[codeIndex] = billCode.Split(separator)[DataAccessHelpers.IntConstants.GetIndex(125128)];
                    args[DataAccessHelpers.IntConstants.GetIndex(125132)] = str7;
                    args[DataAccessHelpers.IntConstants.GetIndex(125136)] = SqlText(LoginId);
                    int dateIndex = DataAccessHelpers.IntConstants.GetIndex(125140);
                    time = DateTime.Now;
                    // The creation date string has one resource substring replaced by another
                    // before it is stored.
                    args[dateIndex] = Support.ScopedHolder015.ToDateString(ref time).Replace(DataAccessHelpers.ResourceStrings.GetString(313), DataAccessHelpers.ResourceStrings.GetString(88886));
                    args[DataAccessHelpers.IntConstants.GetIndex(125144)] = str3;
                    args[DataAccessHelpers.IntConstants.GetIndex(125148)] = str4;
                    args[DataAccessHelpers.IntConstants.GetIndex(125152)] = DataAccessHelpers.IntConstants.GetIndex(125156);
                    args[DataAccessHelpers.IntConstants.GetIndex(125160)] = str5;
                    args[DataAccessHelpers.IntConstants.GetIndex(125164)] = DataAccessHelpers.ResourceStrings.GetString(236436);
                    args[DataAccessHelpers.IntConstants.GetIndex(125168)] = DataAccessHelpers.ResourceStrings.GetString(236453);
                    args[DataAccessHelpers.IntConstants.GetIndex(125172)] = DataAccessHelpers.IntConstants.GetIndex(125176);
                    args[DataAccessHelpers.IntConstants.GetIndex(125180)] = DataAccessHelpers.ResourceStrings.GetString(236470);
                    args[DataAccessHelpers.IntConstants.GetIndex(125184)] = DateTime.Now;
                    // The formatted header insert is then wrapped with further resource fragments,
                    // the new id and a second timestamp, so the statement run is one concatenated
                    // batch.
                    sql = string.Format(str11, args);
                    string[] strArray = new string[DataAccessHelpers.IntConstants.GetIndex(125188)];
                    strArray[DataAccessHelpers.IntConstants.GetIndex(125192)] = sql;
                    strArray[DataAccessHelpers.IntConstants.GetIndex(125196)] = DataAccessHelpers.ResourceStrings.GetString(236487);
                    strArray[DataAccessHelpers.IntConstants.GetIndex(125200)] = str6;
                    strArray[DataAccessHelpers.IntConstants.GetIndex(125204)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    int timeIndex = DataAccessHelpers.IntConstants.GetIndex(125208);
                    time = DateTime.Now;
                    strArray[timeIndex] = Support.DateFormatter.Format(ref time);
                    strArray[DataAccessHelpers.IntConstants.GetIndex(125212)] = DataAccessHelpers.ResourceStrings.GetString(29924);
                    sql = string.Concat(strArray);
                    // num4 holds the affected-row count of the whole batch, which gates the detail
                    // inserts below.
                    int num4 = new DbHelperSQL(DBName).ExecuteSql(sql);
                    // The detail values are read even when the header insert fails, but they are
                    // used only inside the gate.
                    string ptypeId = dataTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(236629)].ToString();
                    string price = dataTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(236644)].ToString();
                    string btypeId = dataTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(236669)].ToString();
                    string countValue = dataTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(236684)].ToString();
                    string tallyValue = dataTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(96891)].ToString();
                    // The detail rows are skipped when the header batch reports too few affected
                    // rows; no error is raised, and the loop moves on.
                    if (num4 > DataAccessHelpers.IntConstants.GetIndex(125216))
                    {
                        this.InsertPromotionPtype(str6, ptypeId, price, DBName);
                        this.InsertPromotionBtype(str6, btypeId, DBName);
                        DataAccessHelpers.PromotionCounter.Insert(this, str6, countValue, DBName);
                        DataAccessHelpers.PromotionTally.Insert(this, str6, tallyValue, DBName);
                    }
                }
                return (DataAccessHelpers.IntConstants.GetIndex(125224) != 0);
            }
            return (DataAccessHelpers.IntConstants.GetIndex(125228) != 0);
        }

        /// <summary>
        /// Returns an empty string when the template query gives no more rows than the threshold
        /// constant. Otherwise it returns a resource prefix plus a date part and a sequence number.
        /// </summary>
        private string GetNewBillCode(string DBName)
        {
            string newBillCode = string.Empty;
            DataTable dataSetByTemplate = Support.SingletonHolder011.QueryTable(this, DataAccessHelpers.ResourceStrings.GetString(39499), DBName);
            string str;
            DateTime time;
            // The stored value's suffix is used only when its first cell is non-empty; otherwise
            // today's date, formatted with the period-date pattern, takes its place.
            if (!string.Equals(dataSetByTemplate.Rows[DataAccessHelpers.IntConstants.GetIndex(125232)][DataAccessHelpers.IntConstants.GetIndex(125236)].ToString(), ""))
            {
                str = dataSetByTemplate.Rows[DataAccessHelpers.IntConstants.GetIndex(125240)][DataAccessHelpers.IntConstants.GetIndex(125244)].ToString().Substring(DataAccessHelpers.IntConstants.GetIndex(125248));
            }
            else
            {
                time = DateTime.Now;
                str = Support.ScopedHolder101.FormatDate(ref time, DataAccessHelpers.ResourceStrings.GetString(94773));
            }
            string str3 = str;
            string stand = string.Empty;
            // When the value equals the sentinel, stand stays empty and the result is the prefix
            // alone.
            if (str3 != DataAccessHelpers.ResourceStrings.GetString(39499))
            {
                // The value is split into a fixed-length date part and a numeric tail; int.Parse
                // throws if the tail holds non-digits or is empty.
                string str4 = str3.Substring(DataAccessHelpers.IntConstants.GetIndex(125252), DataAccessHelpers.IntConstants.GetIndex(125256));
                int num = int.Parse(str3.Substring(DataAccessHelpers.IntConstants.GetIndex(125260)));
                string str6 = str4;
                time = DateTime.Now;
                // The counter keeps running only while the stored date part equals today's date in
                // the same pattern. For example, a stored tail of 41 with a matching date becomes
                // 41 plus the step constant, padded by the number pattern.
                if (string.Equals(str6, Support.ScopedHolder101.FormatDate(ref time, DataAccessHelpers.ResourceStrings.GetString(235017))))
                {
                    num += DataAccessHelpers.IntConstants.GetIndex(125264);
                    stand = Support.StringConcatenator3.Concat(str4, Support.SingletonHolder042.Format(ref num, DataAccessHelpers.ResourceStrings.GetString(236699)));
                }
                else
                {
                    time = DateTime.Now;
                    // On a new day, the sequence restarts from a fixed resource suffix after
                    // today's date.
                    stand = Support.StringConcatenator3.Concat(Support.ScopedHolder101.FormatDate(ref time, DataAccessHelpers.ResourceStrings.GetString(235017)), DataAccessHelpers.ResourceStrings.GetString(236716));
                }
            }
            if (dataSetByTemplate.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(125268))
            {
                newBillCode = Support.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(236733), stand);
            }
            return newBillCode;
        }

        /// <summary>
        /// Returns the affected-row count from the insert, keyed by billNumberID.
        /// </summary>
        public int InsertPromotionPtype(string billNumberID, string ptypeid, string price, string DBName)
        {
            // Looks up the product row by ptypeid to copy two of its columns into the detail line.
            string str = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(236742), ptypeid, DataAccessHelpers.ResourceStrings.GetString(75));
            DataTable tableData = new DbHelperSQL(DBName).Query(str).Tables[DataAccessHelpers.IntConstants.GetIndex(125272)];
            string num = string.Empty;
            string str3 = string.Empty;
            // With no matching product row, both copied values stay empty strings and the insert
            // still runs.
            if (tableData.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(125276))
            {
                num = tableData.Rows[DataAccessHelpers.IntConstants.GetIndex(125280)][DataAccessHelpers.ResourceStrings.GetString(236874)].ToString();
                str3 = tableData.Rows[DataAccessHelpers.IntConstants.GetIndex(125284)][DataAccessHelpers.ResourceStrings.GetString(236889)].ToString();
            }
            string str4 = DataAccessHelpers.ResourceStrings.GetString(236906);
            object[] args = new object[DataAccessHelpers.IntConstants.GetIndex(125288)];
            args[DataAccessHelpers.IntConstants.GetIndex(125292)] = billNumberID;
            args[DataAccessHelpers.IntConstants.GetIndex(125296)] = price;
            args[DataAccessHelpers.IntConstants.GetIndex(125300)] = num;
            args[DataAccessHelpers.IntConstants.GetIndex(125304)] = str3;
            // One slot of the template is always filled with an empty string.
            args[DataAccessHelpers.IntConstants.GetIndex(125308)] = "";
            args[DataAccessHelpers.IntConstants.GetIndex(125312)] = ptypeid;
            args[DataAccessHelpers.IntConstants.GetIndex(125316)] = DataAccessHelpers.IntConstants.GetIndex(125320);
            int dateIndex = DataAccessHelpers.IntConstants.GetIndex(125324);
            DateTime time = DateTime.Now;
            args[dateIndex] = Support.DateFormatter.Format(ref time);
            string insertSql = string.Format(str4, args);
            return new DbHelperSQL(DBName).ExecuteSql(insertSql);
        }

        /// <summary>
        /// Picks between two templates: an empty, null or sentinel btypeid uses one that takes no
        /// btypeid, and any other value is inserted with its own row. Both templates also get the
        /// same kind of char flag and a timestamp, and the method returns the affected-row count.
        /// </summary>
        public int InsertPromotionBtype(string billNumberID, string btypeid, string DBName)
        {
            string str = string.Empty;
            DateTime time;
            if (string.IsNullOrEmpty(btypeid) || string.Equals(btypeid, DataAccessHelpers.ResourceStrings.GetString(38804)))
            {
                string str2 = DataAccessHelpers.ResourceStrings.GetString(614005);
                string billNumber = billNumberID;
                object obj3 = (char)DataAccessHelpers.IntConstants.GetIndex(125328);
                time = DateTime.Now;
                str = Support.SqlFormatter.Format(str2, billNumber, obj3, Support.DateFormatter.Format(ref time));
                return new DbHelperSQL(DBName).ExecuteSql(str);
            }
            string str4 = DataAccessHelpers.ResourceStrings.GetString(237730);
            object[] args = new object[DataAccessHelpers.IntConstants.GetIndex(125332)];
            args[DataAccessHelpers.IntConstants.GetIndex(125336)] = billNumberID;
            args[DataAccessHelpers.IntConstants.GetIndex(125340)] = btypeid;
            // The flag is a looked-up number cast to char, so it is formatted as a character
            // rather than as digits.
            args[DataAccessHelpers.IntConstants.GetIndex(125344)] = (char)DataAccessHelpers.IntConstants.GetIndex(125348);
            int dateIndex = DataAccessHelpers.IntConstants.GetIndex(125352);
            time = DateTime.Now;
            args[dateIndex] = Support.DateFormatter.Format(ref time);
            str = string.Format(str4, args);
            return new DbHelperSQL(DBName).ExecuteSql(str);
        }
    }
}
