/*
 * Builds a payable list for one party and date range, with a running total on each row. Three
 * queries share the escaped party id. They return the listed rows, a single starting value, and
 * adjustment rows tied to the start time. The starting value and the adjustments are folded into
 * one total before the listed rows are walked in query order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using Support;
namespace DBUtility.PhoneInterface
{
    public  partial class DraviDexV40 : BasePhoneInterface
    {
        public override DataTable GetPayableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            DataTable newtable = new DataTable();
            // The listed rows; the escaped party id, end time and start time are passed to the
            // format in that order.
            string sqlstr = SqlFormatter.Format(StringTable.GetString(2934904), EscapeSql(BTypeID_), EscapeSql(endtime), EscapeSql(starttime));
            newtable = DbHelperSQL.getDataBase(DbName).QueryDataTable(sqlstr, newtable);

            sqlstr = string.Concat(StringTable.GetString(1304323), EscapeSql(BTypeID_), StringTable.GetString(75));
            // Reads a starting value for the same party id; a missing or empty cell leaves the
            // total at zero.
            DataTable GUID_Table = DbHelperSQL.getDataBase(DbName).Query(sqlstr).Tables[IntConstants.GetIndex(265772)];

            sqlstr = InstanceHolder012.FormatCommand(StringTable.GetString(2942508), EscapeSql(BTypeID_), EscapeSql(starttime));
            // Adjustment rows are applied to the starting value but are not returned.
            DataTable tableAdjust = DbHelperSQL.getDataBase(DbName).Query(sqlstr).Tables[IntConstants.GetIndex(265776)];

            Decimal currentprice = 0;
            // Both decimal columns are added only when the query did not return them, so the
            // writes below always find their column.
            if (!newtable.Columns.Contains(StringTable.GetString(1301444)))
            {
                DataColumn dc7 = newtable.Columns.Add(StringTable.GetString(1301444), Type.GetTypeFromHandle(typeof(decimal).TypeHandle));
            }
            if (!newtable.Columns.Contains(StringTable.GetString(1301465)))
            {
                DataColumn dc8 = newtable.Columns.Add(StringTable.GetString(1301465), Type.GetTypeFromHandle(typeof(decimal).TypeHandle));
            }

            if (GUID_Table.Rows.Count > IntConstants.GetIndex(265780))
            {
                if (GUID_Table.Rows[IntConstants.GetIndex(265784)][IntConstants.GetIndex(265788)].ToString() != "")
                {
                    currentprice = Convert.ToDecimal(GUID_Table.Rows[IntConstants.GetIndex(265792)][IntConstants.GetIndex(265796)].ToString());
                }
            }
            // Each adjustment adds one column and subtracts another. For example, a start of 100
            // with an adjustment of 30 and 10 gives 120.
            foreach (DataRow dr in tableAdjust.Rows)
            {
                currentprice = decimal.Subtract(decimal.Add(currentprice, Convert.ToDecimal(dr[StringTable.GetString(2918367)].ToString())), Convert.ToDecimal(dr[StringTable.GetString(1301501)].ToString()));
            }
            foreach (DataRow dr in newtable.Rows)
            {
                currentprice = decimal.Subtract(decimal.Add(currentprice, Convert.ToDecimal(dr[StringTable.GetString(2918367)].ToString())), Convert.ToDecimal(dr[StringTable.GetString(1301501)].ToString()));
                // Stores the total after this row, so a row of 50 and 20 after 120 holds 150. Row
                // order therefore decides every stored total.
                RowValueSetter.SetValue(dr, StringTable.GetString(1301465), currentprice);
                RowValueSetter.SetValue(dr, StringTable.GetString(1301482), Convert.ToDecimal(dr[StringTable.GetString(2918367)].ToString()));
            }
            return newtable;
        }
        public override DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            // Always throws; no sale info is produced.
            throw Ash.Create();
        }
    }
}
