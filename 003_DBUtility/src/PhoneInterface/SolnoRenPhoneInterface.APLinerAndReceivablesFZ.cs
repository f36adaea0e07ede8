/*
 * Builds two report queries for the partial phone-interface class and returns their results as
 * DataTables. The first method gets the user's permission codes, picks customer and warehouse
 * identifiers from them, builds an organization filter and an optional customer filter, splices
 * everything into one SQL string, and runs it through SqlHelper. The second method makes two
 * parameterized SqlHelper calls. The first call's result goes through PublicFZ.AccountsReceivable
 * into the ref table dtTotal, and the second call's table is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 服装 [内网66]
    /// </summary>
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 销售计划汇总
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="STypeID_">机构ID</param> 
        /// <param name="BTypeID_">客户Id</param>
        /// <param name="j">进度类型：0：一级；1：二级</param>
        /// <param name="UserId">业务员ID</param> 
        /// <param name="BNum">本级供货商编号</param>
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            // getUserPower fills the permission codes by reference, so the BNum checked below is
            // the updated value and not necessarily the caller's.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string KTypeId = "";

            string BTypeId = "";
            string BTypeSql = "";
            // These defaults only last when BNum is empty. The BNum check that follows overwrites
            // them, so with UserId "-1" and a non-empty BNum both identifiers become the escaped
            // "-1".
            if (UserId == "-1")
            {
                BTypeId = "383";
                KTypeId = "9251";
            }
            if (BNum == "")
            {
                BTypeId = "383";
                KTypeId = "9251";
            }
            else
            {
                BTypeId = string.Concat("", EscapeSql(UserId), "");
                KTypeId = string.Concat("", EscapeSql(UserId), "");
            }
            string strcode = "";
            // A blank organization value is escaped and used as is, with the same closing suffix
            // as the three-part case below.
            if (string.IsNullOrWhiteSpace(STypeID_))
            {
                strcode = string.Concat("", EscapeSql(STypeID_), "'')");
            }
            else
            {
                // With exactly three comma-separated parts the whole string is used. Otherwise the
                // first part opens an IN clause, the last part gets a wildcard LIKE, and any
                // middle parts get a plain LIKE. For "A,B" that gives an IN on A and a wildcard
                // LIKE on B. For a single part "A" only the IN branch runs, because the
                // first-index check continues before the last-index check.
                string[] strarr = STypeID_.Split(',');
                if (strarr.Count() == 3)
                {
                    strcode = string.Concat("", EscapeSql(STypeID_), "'')");
                }
                else
                {
                    for (int i = 0; i < strarr.Count(); i++)
                    {
                        if (i == 0)
                        {
                            strcode = string.Concat(strcode, " STypeID in(", EscapeSql(strarr[i]), "'')");
                            continue;
                        }
                        if (i == strarr.Count() - 1)
                        {
                            strcode = string.Concat(strcode, " OR STypeID like", EscapeSql(strarr[i]), "'%')");
                            continue;
                        }
                        strcode = string.Concat(strcode, " OR STypeID like", EscapeSql(strarr[i]), "'')");
                    }
                }

            }



            // Only identifiers longer than five characters add a TypeID filter. "-1" and empty are
            // cleared, and a value such as "12345" passes without any filter.
            if (string.IsNullOrEmpty(BTypeID_) || BTypeID_.Equals("-1"))
            {
                BTypeID_ = "";
            }
            else if (BTypeID_.Length > 5)
            {
                BTypeSql = string.Concat(" AND a.TypeID='", EscapeSql(BTypeID_), "'");
            }
            // The assembled query is wrapped as a derived table aliased r, and the customer filter
            // is appended after that alias.
            strSql.Append("SELECT * FROM (");
            strSql.Append("");
            strSql.Append("");
            strSql.Append("");
            strSql.Append("");
            strSql.Append("");
            strSql.Append("");
            // BTypeId, KTypeId and strcode are concatenated directly into the SQL text.
            // Caller-supplied parts went through EscapeSql above, and the fixed defaults did not.
            strSql.Append(string.Concat("", BTypeId, ""));
            strSql.Append("");
            strSql.Append(string.Concat("", KTypeId, "", strcode));
            strSql.Append("");
            strSql.Append(") r " + BTypeSql);
            return new SqlHelper(DbName).ExecuteData(strSql.ToString(), dt);
        }

        public override DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            // Dictionary keys are case-sensitive by default, so "STypeID" (empty) and "StypeId"
            // (the caller's value) are separate parameters. Only starttime is passed here, and
            // endtime is used only in the second call.
            Dictionary<string, object> parms = new Dictionary<string, object>();
            parms.Add("UserId", "archievement");
            parms.Add("SID", "");
            parms.Add("STypeID", "");
            parms.Add("BTypeID", BTypeID_);
            parms.Add("ETypeID", "");
            parms.Add("StartQC", "");
            parms.Add("Num1", starttime);
            parms.Add("Num2", "");
            parms.Add("Num3", "");
            parms.Add("StypeId", STypeID_);
            parms.Add("TypeIDArea", "-1");//客户区域：表示查询所有客户的销售
            parms.Add("BeginTime", 0);
            parms.Add("EndTime", 0);
            parms.Add("SelYN", 1);//计算客户应有/已收
            parms.Add("Param15", 0);

            // The raw result is reshaped by PublicFZ.AccountsReceivable, and the returned table
            // replaces the caller's dtTotal through the ref parameter.
            dtTotal = PublicFZ.AccountsReceivable(new SqlHelper(DbName).ExecuteDataTable("", dtTotal, parms));

            DataTable dt = new DataTable();
            Dictionary<string, object> parms1 = new Dictionary<string, object>();
            parms1.Add("TypeIDArea", "-1");
            parms1.Add("Param1", "");
            parms1.Add("DateType", "");
            parms1.Add("Activity", "");
            parms1.Add("BTypeId", BTypeID_);
            parms1.Add("ZTypeId", "");
            parms1.Add("SubType", "");
            parms1.Add("Param7", "");
            // Code and Code1 carry the start and end times for the detail query.
            parms1.Add("Code", starttime);
            parms1.Add("Code1", endtime);
            parms1.Add("Name", "");
            parms1.Add("Param11", "");
            parms1.Add("Param12", "");
            parms1.Add("Param13", "");
            parms1.Add("Param14", "");
            parms1.Add("Param15", "");
            parms1.Add("Param16", "");
            parms1.Add("StypeId", STypeID_);
            parms1.Add("UserId", "");
            parms1.Add("BeginTime", "");
            parms1.Add("EndTime", "");

            dt = new SqlHelper(DbName).ExecuteData("", dt, parms1);

            // DBNull.ToString() yields an empty string, so a first row whose first cell is null or
            // empty makes the result a new table with no columns or rows.
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() == "")
                {
                    dt = new DataTable();
                }
            }

            return dt;
        }
    }
}
