/*
 * Builds two report tables. GetNoApproved runs the stored procedure pAOA_GetApproved with date,
 * operator and row-state filters, ensures three text columns exist, and fills AuditControl and
 * DateControl for each returned row from further per-row queries. GetPriceTrack assembles one SQL
 * statement from a fixed column list and looked-up fragments, splicing BTypeID_ and the rewritten
 * PTypeID_ into three places, and returns at most one row, the latest by auditing date. Both
 * methods resolve the connection string from DbName for every query.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate
            , string BillCode, string BillTypeID, string Comment, string AudState)
        {
            DataTable dt = new DataTable();

            // AudState is kept only when it already equals the looked-up string 39499; any other
            // value, including null or empty, becomes "AOA_UNCHECK" before it is sent as
            // @RowState.
            if (AudState == StringTable.GetString(39499))
            {
                AudState = StringTable.GetString(39499);
            } 
            else {
                AudState = "AOA_UNCHECK";
            }

            // Apart from the dates, operator and row state, every parameter value is a fixed
            // looked-up string or empty, so STypeID_, BillCode, BillTypeID and Comment do not
            // reach the procedure.
            IDataParameter[] IDParams ={
                 new SqlParameter(StringTable.GetString(1567595), StringTable.GetString(39499)),
                  new SqlParameter(StringTable.GetString(1567614), StringTable.GetString(28256)),
                  new SqlParameter(StringTable.GetString(1567635), StringTable.GetString(28256)),
                   new SqlParameter("@StartDate", StartDate),
                    new SqlParameter("@EndDate", EndDate),
                     new SqlParameter("@OperatorID", OperatorId),
                     new SqlParameter("@RowState", AudState),
                     new SqlParameter(StringTable.GetString(1567746), StringTable.GetString(39499)),
                     new SqlParameter(StringTable.GetString(1567763), StringTable.GetString(39499)),
                     new SqlParameter(StringTable.GetString(1567782), StringTable.GetString(1567801)),
                     new SqlParameter(StringTable.GetString(1567806), StringTable.GetString(39499)),
                     new SqlParameter(StringTable.GetString(1567827), "")
                 };
            dt = DBHelperSQL.RunProcedure(DbPublic.GetConStr(DbName), "pAOA_GetApproved", IDParams, dt);

            // Columns are added only when the procedure's result lacks them, so the row
            // assignments below always have a target column.
            if (!dt.Columns.Contains("DateControl"))
            {
                DataColumn dc1 = dt.Columns.Add("DateControl", System.Type.GetType("System.String"));
            }
            if (!dt.Columns.Contains("AuditControl"))
            {
                DataColumn dc1 = dt.Columns.Add("AuditControl", System.Type.GetType("System.String"));
            }
            if (!dt.Columns.Contains("OperatorControl"))
            {
                DataColumn dc1 = dt.Columns.Add("OperatorControl", System.Type.GetType("System.String"));
            }

            // Each row costs three queries, plus a fourth when the tested date field is non-empty.
            foreach (DataRow dr in dt.Rows)
            {
                string strState = "";

                string sqlAll = StringTable.GetString(1567895) + dr[StringTable.GetString(1568006)].ToString() + StringTable.GetString(75);
                DataTable dtAll = DbHelperOra.Query(DbPublic.GetConStr(DbName), sqlAll).Tables[0];

                string sqlChecked = StringTable.GetString(1568021) + dr[StringTable.GetString(1568006)].ToString() + StringTable.GetString(1568181);
                DataTable dtChecked = DbHelperOra.Query(DbPublic.GetConStr(DbName), sqlChecked).Tables[0];

                string sqlAudited = StringTable.GetString(1568021) + dr[StringTable.GetString(1568006)].ToString() + StringTable.GetString(1568250);
                DataTable dtAudited = DbHelperOra.Query(DbPublic.GetConStr(DbName), sqlAudited).Tables[0];

                // The audited check runs after the checked check, so when both queries return rows
                // the audited outcome wins. Example: dtAll has 3 rows, the checked count is 3 and
                // the audited count is 2, so strState ends as the 1568757 string. If neither query
                // returns rows, strState stays empty.
                if (dtChecked.Rows.Count > 0)
                {
                    // The count column of the first row is compared with the number of rows in
                    // dtAll; Convert.ToInt32 throws if that value is not an integer string.
                    if (Convert.ToInt32(dtChecked.Rows[0][StringTable.GetString(1568319)].ToString()) == dtAll.Rows.Count)
                    {
                        strState = StringTable.GetString(1568330);
                    }
                    else
                    {
                        strState = StringTable.GetString(1568757);
                    }
                }
                if (dtAudited.Rows.Count > 0)
                {
                    if (Convert.ToInt32(dtAudited.Rows[0][StringTable.GetString(1568319)].ToString()) == dtAll.Rows.Count)
                    {
                        strState = StringTable.GetString(1623259);
                    }
                    else
                    {
                        strState = StringTable.GetString(1568757);
                    }
                }
                dr["AuditControl"] = strState;

                // When the tested field is empty, or the lookup returns no rows, DateControl keeps
                // its existing value, which is null for a newly added column.
                if (dr[StringTable.GetString(96339)].ToString() != "")
                {
                    string sqlDate = StringTable.GetString(1568768) + dr[StringTable.GetString(1026769)].ToString() + StringTable.GetString(3626);
                    DataTable dtDate = DbHelperOra.Query(DbPublic.GetConStr(DbName), sqlDate).Tables[0];
                    if (dtDate.Rows.Count > 0)
                    {
                        dr["DateControl"] = dtDate.Rows[0][0].ToString();
                    }
                }
            }

            return dt;

        }

        public override DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {
            StringBuilder SQLSB1 = new StringBuilder();
            DataTable dt = new DataTable();

            // Every occurrence of one looked-up string in PTypeID_ is replaced by another, and the
            // result is then wrapped on both sides with string 75, the same wrapper placed around
            // the row key in sqlAll.
            PTypeID_ = PTypeID_.Replace(StringTable.GetString(64), StringTable.GetString(13738));
            PTypeID_ = StringTable.GetString(75) + PTypeID_ + StringTable.GetString(75);

            SQLSB1.Append(@"SELECT TOP 1 BP.BD_BillCode,
  				      PBD_TypeID,
				          BTYD_Amount,
				          BTYD_Unit,
				          BTYD_SourceBillID,
				         BP.BD_BillID,
				         BP.BD_LastModifyDate,
          BD_AuditingDate ");
            // The same filter fragment is repeated at three points of the statement, each time
            // with BTypeID_ and PTypeID_ concatenated directly into the SQL text.
            SQLSB1.Append(StringTable.GetString(1623268) + BTypeID_ + StringTable.GetString(1623442) + PTypeID_ + StringTable.GetString(192957));
            SQLSB1.Append(StringTable.GetString(1565742));
            SQLSB1.Append(StringTable.GetString(1565787));
            SQLSB1.Append(StringTable.GetString(1565810));
            SQLSB1.Append(StringTable.GetString(1623268) + BTypeID_ + StringTable.GetString(1623442) + PTypeID_ + StringTable.GetString(192957));
            SQLSB1.Append(StringTable.GetString(1566490));
            SQLSB1.Append(StringTable.GetString(1566535));
            SQLSB1.Append(StringTable.GetString(1566562));
            SQLSB1.Append(StringTable.GetString(1623268) + BTypeID_ + StringTable.GetString(1623442) + PTypeID_ + StringTable.GetString(192957));
            // Together with TOP 1 this keeps only the row with the newest auditing date; an empty
            // table comes back when nothing matches.
            SQLSB1.Append(@" ORDER BY BP.BD_AuditingDate DESC");

            return DbHelperSQL.Query(DbPublic.GetConStr(DbName), SQLSB1.ToString(), dt);
        }
    }
}
