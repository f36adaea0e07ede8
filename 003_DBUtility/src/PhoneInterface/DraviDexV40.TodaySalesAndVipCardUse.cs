/*
 * Builds a current-date sales summary by running one stored procedure twice with different filter
 * strings and merging the two results. GetTodaySaleInfo calls ExecQPProcedure for each filter. It
 * tags every returned row with a source label in an added column and deletes rows whose key value
 * repeats a reference row's value. It then appends one row of the second result to the first.
 * ExecQPProcedure assembles the full parameter dictionary the procedure receives and casts its
 * result to a DataTable.
 */
namespace DBUtility.PhoneInterface
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using Support;

    public partial class DraviDexV40 : BasePhoneInterface
    {
        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            DataTable table = new DataTable();
            // The same looked-up string is the procedure's filter argument and, below, the column
            // whose values are compared, so the result must contain a column of that name.
            table = (DataTable) this.ExecQPProcedure(DbName, StypeId, Cmode, Operatorid, StringTable.GetString(278651));
            // Adds a string column labelling which query a row came from; the second table adds a
            // column of the same name so ImportRow can carry that label across.
            DataColumn column = table.Columns.Add(StringTable.GetString(1225847), typeof(string));
            foreach (DataRow row in table.Rows)
            {
                row[StringTable.GetString(1225847)] = StringTable.GetString(12982);
            }
            // The thinning pass runs only when the row count exceeds a looked-up threshold; the
            // loop start, step and reference-row position are looked-up constants as well.
            if (table.Rows.Count > IntConstants.GetIndex(266364))
            {
                int num = IntConstants.GetIndex(266368);
                while (num < table.Rows.Count)
                {
                    // Values are compared through ToString, so a DBNull key equals another DBNull
                    // or an empty-string key.
                    if (table.Rows[num][StringTable.GetString(278651)].ToString() == table.Rows[IntConstants.GetIndex(266372)][StringTable.GetString(278651)].ToString())
                    {
                        table.Rows[num].Delete();
                    }
                    num += IntConstants.GetIndex(266376);
                }
                // AcceptChanges commits the deletions so the later row count and indexing see only
                // the kept rows.
                table.AcceptChanges();
            }
            DataTable table2;
            table2 = (DataTable) this.ExecQPProcedure(DbName, StypeId, Cmode, Operatorid, StringTable.GetString(1225836));
            DataColumn column2 = table2.Columns.Add(StringTable.GetString(1225847), typeof(string));
            foreach (DataRow row2 in table2.Rows)
            {
                row2[StringTable.GetString(1225847)] = StringTable.GetString(39499);
            }
            if (table2.Rows.Count > IntConstants.GetIndex(266380))
            {
                int num2 = IntConstants.GetIndex(266384);
                while (num2 < table2.Rows.Count)
                {
                    if (table2.Rows[num2][StringTable.GetString(1225836)].ToString() == table2.Rows[IntConstants.GetIndex(266388)][StringTable.GetString(1225836)].ToString())
                    {
                        table2.Rows[num2].Delete();
                    }
                    num2 += IntConstants.GetIndex(266392);
                }
                table2.AcceptChanges();
            }
            // Only one row of the second result, at a looked-up position, is merged and the rest
            // of table2 is dropped; ImportRow copies it into table, matching values by column
            // name.
            if (table2.Rows.Count > IntConstants.GetIndex(266396))
            {
                table.ImportRow(table2.Rows[IntConstants.GetIndex(266400)]);
            }
            return table;
        }

        public DataTable ExecQPProcedure(string DbName, string StypeId, string Cmode, string Operatorid, string StrWhere)
        {
            // Handed to RunProcedure while still empty; the returned object, not this table, is
            // the result.
            DataTable submitData = new DataTable();
            Dictionary<string, object> inData = new Dictionary<string, object>();
            // Every key must be distinct, since Dictionary.Add throws ArgumentException on a
            // repeated key.
            inData.Add(StringTable.GetString(1225864), Cmode);
            inData.Add(StringTable.GetString(1225883), (char) IntConstants.GetIndex(266404));
            Dictionary<string, object> inParameter = inData;
            string key = StringTable.GetString(1225916);
            // The two time parameters each read DateTime.Now with the same format, so they can
            // differ if the clock passes a format boundary between the reads.
            DateTime time = DateTime.Now;
            inParameter.Add(key, time.ToString(StringTable.GetString(94773)));
            Dictionary<string, object> dictionary2 = inData;
            string str2 = StringTable.GetString(1225935);
            time = DateTime.Now;
            dictionary2.Add(str2, time.ToString(StringTable.GetString(94773)));
            // One parameter's value depends on whether Cmode equals a looked-up mode string; any
            // other mode, including null, takes the second value.
            if (Cmode == StringTable.GetString(162804))
            {
                inData.Add(StringTable.GetString(258219), StringTable.GetString(28256));
            }
            else
            {
                inData.Add(StringTable.GetString(258219), StringTable.GetString(38804));
            }
            inData.Add(StringTable.GetString(17660), "");
            inData.Add(StringTable.GetString(96339), "");
            inData.Add(StringTable.GetString(96891), "");
            inData.Add(StringTable.GetString(236684), "");
            inData.Add(StringTable.GetString(1225973), "");
            inData.Add(StringTable.GetString(1225990), "");
            inData.Add(StringTable.GetString(1226007), "");
            inData.Add(StringTable.GetString(1226026), "");
            inData.Add(StringTable.GetString(1226043), IntConstants.GetIndex(266408));
            inData.Add(StringTable.GetString(1226062), IntConstants.GetIndex(266412));
            inData.Add(StringTable.GetString(1226085), Operatorid);
            inData.Add(StringTable.GetString(1226112), "");
            inData.Add(StringTable.GetString(1226127), "");
            inData.Add(StringTable.GetString(1226138), "");
            inData.Add(StringTable.GetString(1226149), "");
            inData.Add(StringTable.GetString(1226160), "");
            inData.Add(StringTable.GetString(1226171), "");
            inData.Add(StringTable.GetString(1226184), StringTable.GetString(2904919));
            inData.Add(StringTable.GetString(1226244), "");
            inData.Add(StringTable.GetString(1226263), "");
            inData.Add(StringTable.GetString(1226278), "");
            inData.Add(StringTable.GetString(1226293), StringTable.GetString(12982));
            // StypeId is sent under two different keys.
            inData.Add(StringTable.GetString(1226308), StypeId);
            inData.Add(StringTable.GetString(1226323), "");
            inData.Add(StringTable.GetString(29375), StypeId);
            // StrWhere is added last; the result is cast to DataTable, so any other return type
            // throws InvalidCastException.
            inData.Add(StringTable.GetString(2904954), StrWhere);
            return (DataTable) DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1226405), submitData, inData);
        }

        public override DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
        {
            throw new NotImplementedException();
        }

        public override DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
        {
            throw new NotImplementedException();
        }
    }
}
