/*
 * Builds report DataTables from SQL text assembled out of StringTable fragments and run with
 * m_SqlDbOperator on the connection picked by DbName. GetReceivableList takes two ManagerHelper
 * results and turns the first one into a running balance seeded from the second. GetXuyifang and
 * GetWeifang join fragments with helper.CombinationText, wrapping each caller value in SqlQuote. A
 * blank ename leaves out the name filters. GetWeifang first runs a probe query and uses its result
 * to choose one of three query shapes.
 */
using Model;
using Support;
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetReceivableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            var dataTable = new DataTable();

            dataTable = ManagerHelper(DbName, starttime, endtime, BTypeID_, StringTable.GetString(39499));

            // The two decimal columns are added only when absent, so the row writes below do not
            // fail on a missing column.
            if (!helper.IsHasColumnName(dataTable.Columns, StringTable.GetString(1301444)))
            {
                dataTable.Columns.Add(StringTable.GetString(1301444), Type.GetType("System.Decimal"));
            }
            if (!helper.IsHasColumnName(dataTable.Columns, StringTable.GetString(1301465)))
            {
                dataTable.Columns.Add(StringTable.GetString(1301465), Type.GetType("System.Decimal"));
            }

            decimal receivemoneycar = 0;
            decimal receivemoneybank = 0;

            DataTable xuyifangTable = ManagerHelper(DbName, starttime, endtime, BTypeID_, StringTable.GetString(12982));
            // The seed stays 0 when the checked cell's text is empty.
            if (xuyifangTable.Rows[IntConstants.GetIndex(155900)][IntConstants.GetIndex(155904)].ToString() != "")
            {
                receivemoneycar = Convert.ToDecimal(xuyifangTable.Rows[IntConstants.GetIndex(155908)][IntConstants.GetIndex(155912)].ToString());
            }
            // The seed is copied before the loop. Every row therefore gets the same opening value
            // in one column and a running total in the other.
            receivemoneybank = receivemoneycar;

            foreach (DataRow dr in dataTable.Rows)
            {
                // Adds both row amounts to the running total. For example, with a seed of 100 and
                // rows (20, 5) then (10, 0), the total column reads 125 then 135, and the opening
                // column reads 100 on both rows. An empty amount cell makes Convert.ToDecimal
                // throw.
                receivemoneycar = receivemoneycar + Convert.ToDecimal(dr[StringTable.GetString(1301482)].ToString()) + Convert.ToDecimal(dr[StringTable.GetString(1301501)].ToString());

                dr[StringTable.GetString(1301465)] = receivemoneycar;
                dr[StringTable.GetString(1301444)] = receivemoneybank;
            }
            return dataTable;
        }

        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            var dataTable = new DataTable();
            string sqlStr = "";
            string startTime = "";
            string endTime = "";
            // When ename is blank, both filter fragments stay empty and drop out of the joined
            // text.
            if (ename.Trim() != "")
            {
                startTime = StringTable.GetString(1308763) + SqlQuote(ename) + StringTable.GetString(4546);
                endTime = StringTable.GetString(1308796) + SqlQuote(ename) + StringTable.GetString(3626);
            }
            // Fragment order is the SQL order. edate is inserted twice, once before each optional
            // name filter.
            string[] sqlDate = { StringTable.GetString(1308835), SqlQuote(edate), StringTable.GetString(3626), startTime, StringTable.GetString(1309467), SqlQuote(edate), StringTable.GetString(3626), endTime, StringTable.GetString(1309761) };
            sqlStr = helper.CombinationText(sqlDate);
            // GetDataTable fills and returns the freshly created table.
            return m_SqlDbOperator.GetDataTable(m_SqlDbOperator.GetConn(DbName), sqlStr.ToString(), dataTable);
        }
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            var dataTable = new DataTable();

            string sqlStr = "";
            string startTime = "";
            string endTime = "";
            string endTime_ = "";
            if (ename.Trim() != "")
            {
                startTime = StringTable.GetString(1310227) + SqlQuote(ename) + StringTable.GetString(3626);
                endTime_ = StringTable.GetString(1310264) + SqlQuote(ename) + StringTable.GetString(3626);
                endTime = StringTable.GetString(1308796) + SqlQuote(ename) + StringTable.GetString(3626);
            }
            // The probe query uses edate and the endTime_ name filter. Its result only decides
            // which main query is built.
            string[] sqlDate = { StringTable.GetString(1310301), SqlQuote(edate), StringTable.GetString(4546), endTime_, StringTable.GetString(1310439) };
            string sqlStr_xuDate = helper.CombinationText(sqlDate);
            DataTable xuDataTable = new DataTable();
            xuDataTable = m_SqlDbOperator.GetDataTable(m_SqlDbOperator.GetConn(DbName), sqlStr_xuDate.ToString(), xuDataTable);

            // More rows than the threshold, with a non-empty checked cell, selects the longer
            // query that repeats edate three times and adds endTime. A blank cell selects a
            // shorter query. Too few rows selects a third query with a different leading fragment.
            if (xuDataTable.Rows.Count > IntConstants.GetIndex(155980))
            {
                if (xuDataTable.Rows[IntConstants.GetIndex(155984)][IntConstants.GetIndex(155988)].ToString() != "")
                {
                    string[] sqlDate_ = { StringTable.GetString(1310476), startTime, StringTable.GetString(1310932), SqlQuote(edate), StringTable.GetString(1310971), SqlQuote(edate), StringTable.GetString(4546), endTime, StringTable.GetString(1311165), SqlQuote(edate), StringTable.GetString(1311541) };
                    sqlStr = helper.CombinationText(sqlDate_);
                }
                else
                {
                    string[] sqlDate_ = { StringTable.GetString(1310476), startTime, StringTable.GetString(1311703), SqlQuote(edate), StringTable.GetString(1311740) };
                    sqlStr = helper.CombinationText(sqlDate_);
                }

            }
            else
            {
                string[] sqlDate_ = { StringTable.GetString(1312068), startTime, StringTable.GetString(1311703), SqlQuote(edate), StringTable.GetString(1312526) };
                sqlStr = helper.CombinationText(sqlDate_);
            }
            return m_SqlDbOperator.GetDataTable(m_SqlDbOperator.GetConn(DbName), sqlStr.ToString(), dataTable);
        }
    }
}
