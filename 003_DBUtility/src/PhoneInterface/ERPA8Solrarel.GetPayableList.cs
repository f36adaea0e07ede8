/*
 * Builds a payables list for one pair of type IDs over a due-date window and adds a running
 * balance to each row. Three parameterised queries run in turn against the database named by
 * DbName: the period rows, an opening amount from V_E_ACCT_PREPAID, and the rows due before the
 * window. The opening amount is added to the net of the earlier rows, and each period row then
 * adds its own subtotal minus payment. All three queries bind the same caller-supplied IDs, so
 * they describe the same account.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
  public  partial class ERPA8Solrarel: BasePhoneInterface
    {

        /// <summary>
        /// starttime and endtime are bound as strings, not dates. Their text must be a form the
        /// database can compare with DueDate.
        /// </summary>
        public override DataTable GetPayableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();

            string[] strColName_;

            // The seven pieces are joined with no separator, so each one must start with the space
            // or comma the SQL needs. The left join can give a null UnPaidAmount, and it gives one
            // output row for each matching prepaid row.
            strColName_ = new string[7];
            strColName_[0] = "SELECT  V_E_ACCT_UNPAYCOSTBAL.ID ,V_E_ACCT_UNPAYCOSTBAL.ESTARTDATE PDATE ,V_E_ACCT_UNPAYCOSTBAL.KUNNR BPID,V_E_ACCT_UNPAYCOSTBAL.WAER2 ,V_E_ACCT_UNPAYCOSTBAL.BTYPEID ,V_E_ACCT_UNPAYCOSTBAL.CRENAME NAME,V_E_ACCT_UNPAYCOSTBAL.LINKTEL";
            strColName_[1] = " TEL ,V_E_ACCT_UNPAYCOSTBAL.MOBILE MOBILE,V_E_ACCT_UNPAYCOSTBAL.ADDRESS,CASE WHEN V_E_ACCT_UNPAYCOSTBAL.ECLASS='0' THEN'普通客户' ELSE  V_E_ACCT_UNPAYCOSTBAL.ECLASS END ECLASS,V_E_ACCT_UNPAYCOSTBAL.NAME1_ORG1";
            strColName_[2] = " ,V_E_ACCT_UNPAYCOSTBAL.ORDERSALEBalance ,V_E_ACCT_UNPAYCOSTBAL.SNPTYPD,V_E_ACCT_UNPAYCOSTBAL.OPENBNK, V_E_ACCT_UNPAYCOSTBAL.OPENACCD,V_E_ACCT_UNPAYCOSTBAL.CRENAME,V_E_ACCT_UNPAYCOSTBAL.ACCNAMEOP";
            strColName_[3] = ",V_E_ACCT_UNPAYCOSTBAL.OPENADDRD ,V_E_ACCT_UNPAYCOSTBAL.LKLIMIT, V_E_ACCT_UNPAYCOSTBAL.COMPANYID,V_E_ACCT_UNPAYCOSTBAL.MEMO,V_E_ACCT_UNPAYCOSTBAL.COOPERATIVEDATE,  V_E_ACCT_UNPAYCOSTBAL.ENDTIME";
            strColName_[4] = ",V_E_ACCT_UNPAYCOSTBAL.CreditTPDays  , V_E_ACCT_UNPAYCOSTBAL.buid PBuid ,V_E_ACCT_UNPAYCOSTBAL.OriginalSubTotal FSubTotal  ,V_E_ACCT_UNPAYCOSTBAL.SHOPID   ,V_E_ACCT_UNPAYCOSTBAL.ID keyNo ,V_E_ACCT_UNPAYCOSTBAL.DueDate ";
            // BETWEEN includes both ends, so rows due exactly on starttime or endtime are in the
            // period.
            strColName_[5] = " , V_E_ACCT_PREPAID.UnPaidAmount,V_E_ACCT_UNPAYCOSTBAL.CreateTime,V_E_ACCT_UNPAYCOSTBAL.paymentAmount  FROM  V_E_ACCT_UNPAYCOSTBAL   LEFT JOIN V_E_ACCT_PREPAID ON V_E_ACCT_PREPAID.ETYPEID=3 AND  V_E_ACCT_PREPAID.KUNNR= V_E_ACCT_UNPAYCOSTBAL.KUNNR WHERE  V_E_ACCT_UNPAYCOSTBAL.EDELETED=0   AND V_E_ACCT_UNPAYCOSTBAL.   BTYPEID =@BTYPE AND V_E_ACCT_UNPAYCOSTBAL. STYPEID =@STYPEID ";
            strColName_[6] = " AND V_E_ACCT_UNPAYCOSTBAL.   DueDate BETWEEN @begin_time and @end_time ORDER BY V_E_ACCT_UNPAYCOSTBAL.DueDate, V_E_ACCT_UNPAYCOSTBAL.ID";

            // The builder is filled once here and cleared later to hold the third query.
            strSql.Append(string.Join(string.Empty, strColName_));

            // These names must match the @ placeholders in the joined SQL. STypeID_ fills
            // @STYPEID, and BTypeID_ fills @BTYPE.
            SqlServerToMySql.SqlHelperParameter[] Paras1 = new SqlServerToMySql.SqlHelperParameter[4];
            Paras1[0] = new SqlServerToMySql.SqlHelperParameter("@STYPEID", STypeID_);
            Paras1[1] = new SqlServerToMySql.SqlHelperParameter("@BTYPE", BTypeID_);
            Paras1[2] = new SqlServerToMySql.SqlHelperParameter("@begin_time", starttime);
            Paras1[3] = new SqlServerToMySql.SqlHelperParameter("@end_time", endtime);

            dt = DbHelperOleDb.Query(DbName, strSql.ToString(), Paras1).Tables[0];

            string[] strArrBook_2;
            strArrBook_2 = new string[2];
            // The opening amount matches COMPANYID, not STYPEID, against STypeID_.
            strArrBook_2[0] = "SELECT V_E_ACCT_PREPAID.UnPaidAmount FROM V_E_ACCT_PREPAID WHERE V_E_ACCT_PREPAID.BTYPEID=@BTYPE";
            strArrBook_2[1] = " and V_E_ACCT_PREPAID.COMPANYID=@STYPEID";
            string SqlWhereEx_2 = string.Join(string.Empty, strArrBook_2);

            SqlServerToMySql.SqlHelperParameter[] Paras2 = new SqlServerToMySql.SqlHelperParameter[2];
            Paras2[0] = new SqlServerToMySql.SqlHelperParameter("@STYPEID", STypeID_);
            Paras2[1] = new SqlServerToMySql.SqlHelperParameter("@BTYPE", BTypeID_);

            DataTable dtHead = DbHelperOleDb.Query(DbName, SqlWhereEx_2, Paras2).Tables[0];

            // Setting Length to zero clears the builder so the third query starts empty.
            strSql.Length = 0;
            strSql.Append("SELECT V_E_ACCT_UNPAYCOSTBAL.OriginalSubTotal FSubTotal ,V_E_ACCT_UNPAYCOSTBAL.paymentAmount FROM V_E_ACCT_UNPAYCOSTBAL");
            strSql.Append(" WHERE V_E_ACCT_UNPAYCOSTBAL.EDELETED=0 AND V_E_ACCT_UNPAYCOSTBAL.BTYPEID =@BTYPE");
            strSql.Append(" AND V_E_ACCT_UNPAYCOSTBAL.STYPEID =@STYPEID");
            // The strict less-than, together with the inclusive BETWEEN above, means no row is
            // counted twice across the two queries. There is no ORDER BY because the rows are only
            // summed.
            strSql.Append(" AND V_E_ACCT_UNPAYCOSTBAL.DueDate < @begin_time");

            SqlServerToMySql.SqlHelperParameter[] Paras3 = new SqlServerToMySql.SqlHelperParameter[3];
            Paras3[0] = new SqlServerToMySql.SqlHelperParameter("@STYPEID", STypeID_);
            Paras3[1] = new SqlServerToMySql.SqlHelperParameter("@BTYPE", BTypeID_);
            Paras3[2] = new SqlServerToMySql.SqlHelperParameter("@begin_time", starttime);

            DataTable dtDetail = DbHelperOleDb.Query(DbName, strSql.ToString(), Paras3).Tables[0];

            // The balance stays 0 when there is no prepaid row or its value is empty.
            decimal balance = 0;
            // The columns are added only if the query did not already return them, so a column
            // with the same name is not added twice.
            if (!dt.Columns.Contains("BeginBalance"))
            {
                dt.Columns.Add("BeginBalance", typeof(decimal));
            }
            if (!dt.Columns.Contains("Balance"))
            {
                dt.Columns.Add("Balance", typeof(decimal));
            }
            // Only the first cell of the first row is read. Any further prepaid rows are ignored.
            if (dtHead.Rows.Count > 0)
            {
                if (dtHead.Rows[0][0].ToString() != "")
                {
                    // The text form is parsed with Convert.ToDecimal, which uses the current
                    // culture's number format.
                    balance = Convert.ToDecimal(dtHead.Rows[0][0].ToString());
                }
            }

            // This loop must run before the period rows so the first Balance already includes
            // everything due earlier. A null payment amount counts as zero.
            foreach (DataRow dr in dtDetail.Rows)
            {
                balance = balance + Convert.ToDecimal(dr["FSubTotal"].ToString()) - Convert.ToDecimal(dr["paymentAmount"] == DBNull.Value ? "0" : dr["paymentAmount"].ToString());
            }

            foreach (DataRow dr in dt.Rows)
            {
                // Example: opening 100 plus earlier rows (subtotal 50, paid 20) gives 130, and a
                // period row with subtotal 40 and paid 10 shows 160. The total builds up in
                // due-date order, as the main query returns rows.
                balance = balance + Convert.ToDecimal(dr["FSubTotal"].ToString()) - Convert.ToDecimal(dr["paymentAmount"] == DBNull.Value ? "0" : dr["paymentAmount"].ToString());
                // Each row keeps the running total as it stood after that row was added, so the
                // last row holds the closing balance.
                dr["Balance"] = balance;
            }

            // The caller gets the period rows with the added columns.
            return dt;
        }


    }
}
