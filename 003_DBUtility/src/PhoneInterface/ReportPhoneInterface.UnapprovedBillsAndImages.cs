/*
 * Lists bills through the stored procedure IsNoAudit2 and adds per-row labels to the result, reads
 * an audit switch, and returns a product picture as Base64. IsNoApproved fills the table, makes
 * sure columns dddd1 to dddd3 exist, then for each row runs follow-up queries keyed on BillCode1
 * and writes labels into dddd2 and dddd1. Every query string takes its values through SqlValue,
 * which doubles single quotes.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 零售版相关的数据库方法体现在这里
    /// </summary>
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 查询未审核的单据
        /// </summary>
        public override System.Data.DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode,string BillTypeID,string Comment,string AudState)
        {
            DataTable dt = new System.Data.DataTable();

            // Any value other than "未审" becomes "已审", so only two states leave this block.
            if (AudState == "未审")
            {
                AudState = "未审";
            }
            else
            {
                AudState = "已审";
            }


            // The procedure gets StartDate and EndDate unchanged, OperatorId under @BillCode and
            // the normalized AudState under @Comment. The other slots carry fixed literals.
            IDataParameter[] parameters;
            parameters = new IDataParameter[12];
            parameters[0] = new SqlParameter("@STypeID_", "未审");
            parameters[1] = new SqlParameter("@editionname", "已红冲");
            parameters[2] = new SqlParameter("@OperatorId", "已红冲");
            parameters[3] = new SqlParameter("@StartDate", StartDate);
            parameters[4] = new SqlParameter("@EndDate", EndDate);
            parameters[5] = new SqlParameter("@BillCode", OperatorId);
            parameters[6] = new SqlParameter("@Comment", AudState);
            parameters[7] = new SqlParameter("@Param7", "未审");
            parameters[8] = new SqlParameter("@Param8", "未审");
            parameters[9] = new SqlParameter("@Param9", "0");
            parameters[10] = new SqlParameter("@Param10", "未审");
            parameters[11] = new SqlParameter("@Param11", "");
            // RunProcedure1 fills dt from IsNoAudit2 on the connection that SpInfo builds from
            // DbName, and returns the table.
            dt = DbHelperSql.RunProcedure1(SqlStringCollection.SpInfo(DbName), "IsNoAudit2", parameters, dt);

            // Each column is added only when absent, because Columns.Add with a name already in
            // the table throws DuplicateNameException.
            if (!dt.Columns.Contains("dddd1"))
            {
                DataColumn dc = dt.Columns.Add("dddd1", typeof(string));
            }
            if (!dt.Columns.Contains("dddd2"))
            {
                DataColumn dc = dt.Columns.Add("dddd2", typeof(string));
            }

            if (!dt.Columns.Contains("dddd3"))
            {
                DataColumn dc = dt.Columns.Add("dddd3", typeof(string));
            }

            

            // Each row costs at least three queries keyed on BillCode1, plus one more for the
            // comment lookup and one for BTType when those branches run.
            foreach (DataRow rw in dt.Rows)
            {
                string billtype = "";


                string SQL_add1 = "select *   from BTA where  BillCode='" + SqlValue(rw["BillCode1"]) + "'";
                DataTable temp1 = DbHelperSql.Query(SqlStringCollection.SpInfo(DbName), SQL_add1).Tables[0];




                string SQL_add = "select *   from BTAccount where  BillCode='" + SqlValue(rw["BillCode1"]) + "' and AType='CBH'";
                DataTable temp = DbHelperSql.Query(SqlStringCollection.SpInfo(DbName), SQL_add).Tables[0];

                string SQL_add2 = "select *   from BTAccount where  BillCode='" + SqlValue(rw["BillCode1"]) + "' and isnull(Comment1,'')!=''";
                DataTable temp2 = DbHelperSql.Query(SqlStringCollection.SpInfo(DbName), SQL_add2).Tables[0];
                // When a BTAccount row with AType 'CBH' exists, its Result is compared with the
                // number of BTA rows. For example, Result 3 against 3 BTA rows leaves the label
                // empty. Result 2 against 3 rows triggers the comment lookup, which falls back to
                // "[期] " when it finds nothing.
                if (temp.Rows.Count > 0)
                {
                    if (int.Parse(temp.Rows[0]["Result"].ToString()) == temp1.Rows.Count)
                    {
                        billtype = "";
                    }
                    else
                    {
                        string[] DataArray = { "select Comment1  from BTA where BillCode='", SqlValue(rw["BillCode1"]), "' and isnull(Comment1,'')!='' union select Comment2  from BTA where isnull(Comment2,'')!='' and BillCode='", SqlValue(rw["BillCode1"]), "'" };
                        DataTable temp3 = DbHelperSql.Query(SqlStringCollection.SpInfo(DbName), string.Concat(DataArray)).Tables[0];
                        if (temp3.Rows.Count > 0)
                        {
                            billtype = temp3.Rows[0][0].ToString();
                        }
                        else
                        {
                            billtype = "[期] ";
                        }
                    }
                }
                // Any BTAccount row with a non-empty Comment1 runs the same lookup again and
                // overwrites whatever the CBH branch set.
                if (temp2.Rows.Count > 0)
                {
                    string[] DataArray2 = { "select Comment1  from BTA where BillCode='", SqlValue(rw["BillCode1"]), "' and isnull(Comment1,'')!='' union select Comment2  from BTA where isnull(Comment2,'')!='' and BillCode='", SqlValue(rw["BillCode1"]), "'" };
                    DataTable temp4 = DbHelperSql.Query(SqlStringCollection.SpInfo(DbName), string.Concat(DataArray2)).Tables[0];
                    if (temp4.Rows.Count > 0)
                    {
                        billtype = temp4.Rows[0][0].ToString();
                    }
                    else
                    {
                        billtype = "[期] ";
                    }
                }
                // dddd2 stays an empty string when neither branch applied.
                rw["dddd2"] = billtype;
                // dddd1 is filled only for rows whose BillCode2 is empty. The first column of the
                // matching BTType row is used, and Rows[0] throws if no row matches.
                if (rw["BillCode2"].ToString() == "")
                {
                    string SQL_type = "select *   from BTType where  TTypeID='" + SqlValue(rw["BillTypeID"]) + "'";
                    DataTable temp5 = DbHelperSql.Query(SqlStringCollection.SpInfo(DbName), SQL_type).Tables[0];
                    rw["dddd1"] = temp5.Rows[0][0].ToString();
                }
            }


            return dt;

        }

        /// <summary>
        /// 开单页面是否启用审核功能
        /// </summary>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {

            // DbName and ETypeID_ are not used. The answer comes entirely from CMBV13.getIfAudit.
            return DBUtility.PhoneInterface.DataProvider.V13PIhelper.CMBV13.getIfAudit();
        }
        /// <summary>
        /// 获取主陈列图片
        /// </summary>
        public override string images(string DbName, string ptypeid)
        {
            string sql_string = "";
            // Only pictures stored with TTypeID '025' for this PTypeID are read.
            sql_string = @"select  Save1  from BTableChip where PTypeID='" + SqlValue(ptypeid) + @"'and TTypeID='025' ";
            System.Data.DataTable dt = new System.Data.DataTable();

            // A failing query is swallowed and leaves dt empty, so the method returns "".
            try
            {
                DbHelperSql.RunDataTable(SqlStringCollection.SpInfo(DbName), sql_string, dt);
            }
            catch (Exception)
            {
            }


            // Only the first row counts. Save1 must hold binary data for the byte[] cast to
            // succeed.
            if (dt.Rows.Count > 0 && !(dt.Rows[0]["Save1"] is System.DBNull))
            {
                return System.Convert.ToBase64String(
                    (byte[])dt.Rows[0][ "Save1" ]
                    );
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Convert.ToString turns null and DBNull into "" and doubles each quote, so a'b becomes
        /// a''b, which keeps the value inside its quoted SQL literal.
        /// </summary>
        private static string SqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
