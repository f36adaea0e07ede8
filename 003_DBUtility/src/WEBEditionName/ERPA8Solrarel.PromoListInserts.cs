/*
 * Writes rows into the database named by DBName for one bill or, in the last method, for a list,
 * building SQL text from string-table pieces and running it through
 * DbHelperSQL.getDataBase(DBName). InsertPtype reads the bill's detail rows, looks up two more
 * values for each row by its work code, and appends one formatted statement per row to a single
 * batch that runs in one call. InsertBtype, InsertStock and InsertEtype share one shape: take a
 * work code from the first detail row, then choose between a fallback template and a full
 * template, stamping both with the current time. CreatePromoPtype_List runs a scalar check first
 * and builds its batch only when the check does not match. The methods share no fields, so they
 * can be called in any order.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.IO;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Ptype 데이터 입력
        /// </summary>
        public int InsertPtype(string BillNumberID, string DBName)
        {
           
            // These three carry the current row's values into the statement built below, and the
            // else branch resets them each pass.
            string WorkCode = string.Empty;
            string WorkCodeNo = string.Empty;
            string Ptype_LotNo = string.Empty;
         
            string Sql = string.Concat(Support.StringTable.GetString(278658), BillNumberID, Support.StringTable.GetString(3626));

            DataTable DtDetail = DbHelperSQL.getDataBase(DBName).Query(Sql).Tables[Support.IntConstants.GetIndex(18560)];

            if (DtDetail.Rows.Count > Support.IntConstants.GetIndex(18564))
            {
                int DCNT = Support.IntConstants.GetIndex(18568);
                while (DCNT < DtDetail.Rows.Count)
                {
                    WorkCode = DtDetail.Rows[DCNT][Support.StringTable.GetString(277953)].ToString();
               
                    // The lookup query is keyed by this row's work code. Its result depends on no
                    // earlier row.
                    string SqlParameter = string.Concat(Support.StringTable.GetString(236742), WorkCode, Support.StringTable.GetString(75));
                    DataTable DtP = DbHelperSQL.getDataBase(DBName).Query(SqlParameter).Tables[Support.IntConstants.GetIndex(18572)];
                
                    if (DtP.Rows.Count > Support.IntConstants.GetIndex(18576))
                    {
                        // Only the first lookup row is read, so any further matching rows are
                        // ignored.
                        Ptype_LotNo = DtP.Rows[Support.IntConstants.GetIndex(18580)][Support.StringTable.GetString(236874)].ToString();
                        WorkCodeNo= DtP.Rows[Support.IntConstants.GetIndex(18584)][Support.StringTable.GetString(236889)].ToString();
                       
                    }
                    else
                    {
                        // Clearing these stops a row that has no lookup match from reusing the
                        // previous row's lot and work code number.
                        Ptype_LotNo = string.Empty;
                        WorkCodeNo = string.Empty;
                    }
                    object[] SqlValues = new object[Support.IntConstants.GetIndex(18588)];
                    SqlValues[Support.IntConstants.GetIndex(18592)] = BillNumberID;
                    SqlValues[Support.IntConstants.GetIndex(18596)] = "";
                    SqlValues[Support.IntConstants.GetIndex(18600)] = Ptype_LotNo;
                    SqlValues[Support.IntConstants.GetIndex(18604)] = WorkCodeNo;
                    SqlValues[Support.IntConstants.GetIndex(18608)] = "";
                    SqlValues[Support.IntConstants.GetIndex(18612)] = WorkCode;
                    SqlValues[Support.IntConstants.GetIndex(18616)] = DtDetail.Rows[DCNT][Support.StringTable.GetString(279070)].ToString();
                    DateTime now = DateTime.Now;
                    SqlValues[Support.IntConstants.GetIndex(18620)] = Support.DateFormatter.Format(ref now);
                    // Each pass appends one formatted statement, so for example three detail rows
                    // give the detail query plus three statements, all in one string.
                    Sql = Support.StringConcatenator3.Concat(Sql
                    , string.Format(Support.StringTable.GetString(236906), SqlValues));
                    DCNT = DCNT + Support.IntConstants.GetIndex(18624);
                }
                // The whole batch runs in one ExecuteSql call, and its result is returned.
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(Sql);
            }

            // With no usable detail rows, two statements are built, each wrapping the bill ID
            // between table strings, and joined into one batch.
            Sql = string.Concat(Support.StringTable.GetString(279083), BillNumberID, Support.StringTable.GetString(22679));

            Sql = string.Concat(Sql, Support.StringTable.GetString(279190), BillNumberID, Support.StringTable.GetString(22679));

            int rtn = DbHelperSQL.getDataBase(DBName).ExecuteSql(Sql);
            // On this path the caller gets a table constant, not the count held in rtn.
            return Support.IntConstants.GetIndex(18628);

        }

        /// <summary>
        /// Btype 데이터 입력
        /// </summary>
        public int InsertBtype(string billNumberID, string DBName)
        {
            string dcontent = string.Empty;
            string WorkCode = string.Empty;
            // Only the first detail row is read below, so any later rows do not affect which
            // statement runs.
            string Sql = string.Concat(Support.StringTable.GetString(279307), billNumberID, Support.StringTable.GetString(75));
            DataTable DtDetail = DbHelperSQL.getDataBase(DBName).Query(Sql).Tables[Support.IntConstants.GetIndex(18632)];
            Sql = string.Empty;
            if (DtDetail.Rows.Count > Support.IntConstants.GetIndex(18636))
            {
                WorkCode = DtDetail.Rows[Support.IntConstants.GetIndex(18640)][Support.StringTable.GetString(96339)].ToString();
            }
            DateTime now;
            // A missing row, an empty column value or a match with this table string all lead to
            // the fallback statement. It carries no work code, only the bill ID, one character
            // value and the time.
            if (string.IsNullOrEmpty(WorkCode) || (WorkCode == Support.StringTable.GetString(38804)))
            {
                string Sql2 =Support.StringTable.GetString(279445);
                string Sql3 = billNumberID;
                // A table integer is cast to char, so the template receives a single character
                // rather than a number.
                object Sql4 = (char)Support.IntConstants.GetIndex(18644);
                now = DateTime.Now;

                dcontent = Support.SqlFormatter.Format(Sql2, Sql3, Sql4, Support.DateFormatter.Format(ref now));

                return DbHelperSQL.getDataBase(DBName).ExecuteSql(dcontent);
            }
            // Otherwise the full template gets four values in order: bill ID, work code, a
            // character value and the formatted current time.
            string Sql1 =Support.StringTable.GetString(237730);
            object[] Sql5 = new object[Support.IntConstants.GetIndex(18648)];
            Sql5[Support.IntConstants.GetIndex(18652)] = billNumberID;
            Sql5[Support.IntConstants.GetIndex(18656)] = WorkCode;
            Sql5[Support.IntConstants.GetIndex(18660)] = (char)Support.IntConstants.GetIndex(18664);
            now = DateTime.Now;
            Sql5[Support.IntConstants.GetIndex(18668)] = Support.DateFormatter.Format(ref now);
            // string.Format fills the placeholders from Sql5 by position, so reordering the slots
            // changes which column each value lands in.
            dcontent = string.Format(Sql1, Sql5);

            return DbHelperSQL.getDataBase(DBName).ExecuteSql(dcontent);

        }

        /// <summary>
        /// 재고 데이터 입력
        /// </summary>
        public int InsertStock(string billNumberID, string DBName)
        {
            string dcontent = string.Empty;
            string WorkCode = string.Empty;
            // Same flow as InsertBtype, with its own query, column and templates.
            string Sql = string.Concat(Support.StringTable.GetString(279851), billNumberID, Support.StringTable.GetString(75));

            DataTable DtDetail = DbHelperSQL.getDataBase(DBName).Query(Sql).Tables[Support.IntConstants.GetIndex(18672)];

            Sql = string.Empty;
            if (DtDetail.Rows.Count > Support.IntConstants.GetIndex(18676))
            {
                WorkCode = DtDetail.Rows[Support.IntConstants.GetIndex(18680)][Support.StringTable.GetString(236684)].ToString();
               
            }
            DateTime now;
            // This method compares against a different table string than InsertBtype, so the
            // fallback rule differs per method.
            if (string.IsNullOrEmpty(WorkCode) || (WorkCode == Support.StringTable.GetString(28256)))
            {
                string Sql2 =Support.StringTable.GetString(238012);
                string Sql3 = billNumberID;
                object Sql4 = (char)Support.IntConstants.GetIndex(18684);
                now = DateTime.Now;

                dcontent = Support.SqlFormatter.Format(Sql2, Sql3, Sql4, Support.DateFormatter.Format(ref now));

                return DbHelperSQL.getDataBase(DBName).ExecuteSql(dcontent);
            }


            // The full template is formatted from the same four-slot layout as in InsertBtype.
            string Sql1 =Support.StringTable.GetString(238348);
            object[] Sql5 = new object[Support.IntConstants.GetIndex(18688)];
            Sql5[Support.IntConstants.GetIndex(18692)] = billNumberID;
            Sql5[Support.IntConstants.GetIndex(18696)] = WorkCode;
            Sql5[Support.IntConstants.GetIndex(18700)] = (char)Support.IntConstants.GetIndex(18704);
            now = DateTime.Now;
            Sql5[Support.IntConstants.GetIndex(18708)] = Support.DateFormatter.Format(ref now);
            dcontent = string.Format(Sql1, Sql5);
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(dcontent);

        }

        /// <summary>
        /// Etype 데이터 입력
        /// </summary>
        public int InsertEtype(string billNumberID, string DBName)
        {
            string dcontent = string.Empty;
            string WorkCode = string.Empty;
            // Same flow again, using the Etype query and column.
            string Sql = string.Concat(Support.StringTable.GetString(279981), billNumberID, Support.StringTable.GetString(75));

            DataTable DtDetail = DbHelperSQL.getDataBase(DBName).Query(Sql).Tables[Support.IntConstants.GetIndex(18712)];

            Sql = string.Empty;
            if (DtDetail.Rows.Count > Support.IntConstants.GetIndex(18716))
            {
                WorkCode = DtDetail.Rows[Support.IntConstants.GetIndex(18720)][Support.StringTable.GetString(96891)].ToString();
              }
            DateTime now;
            // This method uses the same comparison string as InsertStock.
            if (string.IsNullOrEmpty(WorkCode) || (WorkCode == Support.StringTable.GetString(28256)))
            {
                string Sql2 = Support.StringTable.GetString(238630);
                string Sql3 = billNumberID;
                object Sql4 = (char)Support.IntConstants.GetIndex(18724);
                now = DateTime.Now;

                dcontent = Support.SqlFormatter.Format(Sql2, Sql3, Sql4, Support.DateFormatter.Format(ref now));

                return DbHelperSQL.getDataBase(DBName).ExecuteSql(dcontent);
            }


            // This four-slot array must stay in step with the placeholders of this method's
            // template.
            string Sql1 = Support.StringTable.GetString(238972);
            object[] Sql5 = new object[Support.IntConstants.GetIndex(18728)];
            Sql5[Support.IntConstants.GetIndex(18732)] = billNumberID;
            Sql5[Support.IntConstants.GetIndex(18736)] = WorkCode;
            Sql5[Support.IntConstants.GetIndex(18740)] = (char)Support.IntConstants.GetIndex(18744);
            now = DateTime.Now;
            Sql5[Support.IntConstants.GetIndex(18748)] = Support.DateFormatter.Format(ref now);
            dcontent = string.Format(Sql1, Sql5);
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(dcontent);
        }

        /// <summary>
        /// Ptype 목록 생성
        /// </summary>
        public bool CreatePromoPtype_List(string DBName)
        {

            StringBuilder sb = new StringBuilder();
            string Sql = Support.StringTable.GetString(280111);
            // If the scalar result's text equals the table string, the method returns at once and
            // no list statements run.
            if (DbHelperSQL.getDataBase(DBName).GetSingle(Sql).ToString() == Support.StringTable.GetString(12982))
            {
                return Support.IntConstants.GetIndex(18752) != 0;
            }
            // A fresh builder is used for the batch.
            sb = new StringBuilder();

            // Append returns the same builder, so every named variable below refers to sb. The
            // batch is the twelve fragments joined in this order.
            StringBuilder tw_Ptype = sb.Append(Support.StringTable.GetString(280232));
            StringBuilder octp_wb = sb.Append(Support.StringTable.GetString(239420));
            StringBuilder octp_im = sb.Append(Support.StringTable.GetString(239507));
            StringBuilder octp_re = sb.Append(Support.StringTable.GetString(253581));
            StringBuilder octp_ch = sb.Append(Support.StringTable.GetString(253662));
            StringBuilder octp_et = sb.Append(Support.StringTable.GetString(253745));
            StringBuilder octp_pc = sb.Append(Support.StringTable.GetString(253832));
            StringBuilder octp_ph = sb.Append(Support.StringTable.GetString(253917));
            StringBuilder octp_mm = sb.Append(Support.StringTable.GetString(254004));
            StringBuilder octp_knd = sb.Append(Support.StringTable.GetString(254091));
            StringBuilder octp_d5 = sb.Append(Support.StringTable.GetString(254172));
            StringBuilder octp_d10 = sb.Append(Support.StringTable.GetString(254249));

            // The builder's full text is sent in a single ExecuteNonQuery call. The method then
            // returns a table constant, not this count.
            int cnt = DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(Support.SingletonHolder116.ToText(sb));

            return Support.IntConstants.GetIndex(18756) != 0;
        }

    }

}
