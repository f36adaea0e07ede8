/*
 * Deserializes the JSON argument into an UpdateP, then runs several statements against the
 * database picked by DbName. Each statement is assembled from StringTable fragments and
 * quote-escaped UpdateP values. Two queries come first, and each reads one integer cell; if either
 * cell is above its IntConstants threshold, the method returns a fixed message and writes nothing.
 * Otherwise up to three conditional statements run, then a stored procedure, and a value from the
 * procedure's result goes into a final statement. The returned string is the success text, the
 * failure text, or empty.
 */
using Model.JsonClass;
using Support;
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class DefaultPhoneInterface : SaleReportPhoneInterface
    {
        public override string UpdatePtype(string DbName, string BelratorValue)
        {
            string text = "";
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            DataTable dataTable = new DataTable();
            // Deserialization sits outside the try, so malformed JSON throws to the caller instead
            // of producing the failure text.
            UpdateP updateP = (UpdateP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(UpdateP));
            try
            {
                // Each statement follows one five-slot pattern: fixed fragments in slots 0, 2 and
                // 4, and escaped values in slots 1 and 3.
                string[] text2 = new string[5];
                text2[0] = StringTable.GetString(2029717);
                text2[1] = EscapeSqlValue(SingletonHolder114.GetValue(updateP));
                text2[2] = StringTable.GetString(2028941);
                text2[3] = EscapeSqlValue(UpdateFieldReader.GetValue(updateP));
                text2[4] = StringTable.GetString(3626);
                string strisoql = string.Concat(text2);
                // int.Parse throws on a non-numeric cell, and the outer catch turns that into the
                // failure text; a value above the threshold returns before any write.
                if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(strisoql).Tables[IntConstants.GetIndex(204668)].Rows[IntConstants.GetIndex(204672)][IntConstants.GetIndex(204676)].ToString()) > IntConstants.GetIndex(204680))
                {
                    return StringTable.GetString(2027848);
                }
                text2 = new string[5];
                text2[0] = StringTable.GetString(2027863);
                text2[1] = EscapeSqlValue(UpdateFieldReader.GetValue(updateP));
                text2[2] = StringTable.GetString(2028941);
                text2[3] = EscapeSqlValue(UpdateFieldReader.GetValue(updateP));
                text2[4] = StringTable.GetString(4546);
                strisoql = string.Concat(text2);
                // This second check places the same UpdateFieldReader value in both value slots.
                if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(strisoql).Tables[IntConstants.GetIndex(204708)].Rows[IntConstants.GetIndex(204712)][IntConstants.GetIndex(204716)].ToString()) > IntConstants.GetIndex(204720))
                {
                    return StringTable.GetString(2029906);
                }
                // Each of the three statements runs only when its value's text is non-empty, so
                // fields left empty are not written. They run one by one, so if a later one
                // throws, the earlier ones have already executed.
                if (SingletonHolder116.ToText(SingletonHolder114.GetValue(updateP)) != "")
                {
                    text2 = new string[5];
                    text2[0] = StringTable.GetString(2029921);
                    text2[1] = EscapeSqlValue(SingletonHolder114.GetValue(updateP));
                    text2[2] = StringTable.GetString(2029978);
                    text2[3] = EscapeSqlValue(UpdateFieldReader.GetValue(updateP));
                    text2[4] = StringTable.GetString(3626);
                    strisoql = string.Concat(text2);
                    DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strisoql);
                }
                if (SingletonHolder116.ToText(Holder0783.GetValue(updateP)) != "")
                {
                    text2 = new string[5];
                    text2[0] = StringTable.GetString(2030015);
                    text2[1] = EscapeSqlValue(Holder0783.GetValue(updateP));
                    text2[2] = StringTable.GetString(2029978);
                    text2[3] = EscapeSqlValue(UpdateFieldReader.GetValue(updateP));
                    text2[4] = StringTable.GetString(3626);
                    strisoql = string.Concat(text2);
                    DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strisoql);
                }
                if (SingletonHolder116.ToText(SentinelHolder006.GetValue(updateP)) != "")
                {
                    text2 = new string[5];
                    text2[0] = StringTable.GetString(2030072);
                    text2[1] = EscapeSqlValue(SentinelHolder006.GetValue(updateP));
                    text2[2] = StringTable.GetString(2029978);
                    text2[3] = EscapeSqlValue(UpdateFieldReader.GetValue(updateP));
                    text2[4] = StringTable.GetString(3626);
                    strisoql = string.Concat(text2);
                    DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strisoql);
                }
                // Failures in this block are swallowed, so the method returns "" even though the
                // earlier statements may already have run.
                try
                {
                    dictionary = new Dictionary<string, object>();
                    Holder0542.AddEntry(dictionary, StringTable.GetString(1174317), StringTable.GetString(1226557));
                    Holder0542.AddEntry(dictionary, StringTable.GetString(1174345), "");
                    dataTable = new DataTable();
                    // The procedure gets two parameters, and a cell of its result table becomes
                    // the value in the final statement.
                    dataTable = ProcedureExecutor.Run(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1174364), dataTable, dictionary));
                    text2 = new string[5];
                    text2[0] = StringTable.GetString(2030127);
                    text2[1] = EscapeSqlValue(dataTable.Rows[IntConstants.GetIndex(204808)][IntConstants.GetIndex(204812)].ToString());
                    text2[2] = StringTable.GetString(1174458);
                    text2[3] = EscapeSqlValue(UpdateFieldReader.GetValue(updateP));
                    text2[4] = StringTable.GetString(1173964);
                    strisoql = string.Concat(text2);
                    DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strisoql);
                    // The success text is set only after the final statement has run.
                    text = StringTable.GetString(1179186);
                }
                catch
                {
                }
            }
            catch
            {
                text = StringTable.GetString(1179193);
            }
            return text;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted literal, for example
        /// O'Neil becomes O''Neil. Null is returned unchanged, and string.Concat treats it as
        /// empty.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
