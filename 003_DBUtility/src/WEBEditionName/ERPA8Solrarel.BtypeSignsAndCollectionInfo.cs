/*
 * Provides two attendance data queries that build SQL text from optional filters and run it
 * through DbHelperSQL.dBQuery(DBName).Query, returning the first result table. GetBtypeSignList
 * passes its text filters through SqlText and its accuracy bounds through SqlNumber, then joins
 * them into one shared WHERE fragment. It runs an unpaged query to fill the count, then a paged
 * query whose rows it walks in pairs to write computed work times. GetCollectionInfoList builds
 * LIKE filters over users who may clock in and joins them to their attendance department.
 */
using Maticsoft.DBUtility;
using System;
using System.Data;
using System.Globalization;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// The ref count receives the row count of the unpaged query. page works as a row offset:
        /// the second query keeps rows with RowNum greater than page and up to page + pagesize, so
        /// page 20 with pagesize 10 keeps RowNum 21 through 30.
        /// </summary>
        public override DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy)
        {
            // Every text filter is passed through SqlText because each one is embedded inside
            // quoted SQL literals below.
            loginid = SqlText(loginid);
            EtypeId = SqlText(EtypeId);
            BtypeId = SqlText(BtypeId);
            BeginTime = SqlText(BeginTime);
            EndTime = SqlText(EndTime);
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            // text collects the WHERE fragment, and each clause starts with " AND " so it can
            // follow "where 1=1". text2 holds the optional Mul_EntryIds condition that goes inside
            // the EXISTS subquery.
            string text = "";
            string text2 = "";
            // The EXISTS clause keeps only attendance rows whose item has a Relitem record for
            // this login. That record's department must match a BD_Enum department entry whose
            // FValue equals the login id.
            if (!Functions.ConvertStringIsNullOrEmpty(loginid))
            {
                if (!Functions.ConvertStringIsNullOrEmpty(EtypeId))
                {
                    // Both branches build the same clause, and either way EtypeId adds an equality
                    // test on i.Mul_EntryIds.
                    if (EtypeId == loginid)
                    {
                        text2 = string.Format(" AND i.{0}='{1}'", (object)"Mul_EntryIds", (object)EtypeId);
                        text = string.Concat(" AND EXISTS(SELECT TOP 1 1 ", " FROM Relitem i ", " INNER JOIN BD_Enum e ON '", loginid, "' = e.FValue AND e.FIndex = i.FDepartment AND e.FType = 'FDepartment' WHERE i.FKey_ID='", loginid, "'", text2, "  AND i.FID= tkq.FItemID ) ");
                    }
                    else
                    {
                        text2 = string.Format(" AND i.{0}='{1}'", (object)"Mul_EntryIds", (object)EtypeId);
                        text = string.Concat(" AND EXISTS(SELECT TOP 1 1 ", " FROM Relitem i ", " INNER JOIN BD_Enum e ON '", loginid, "' = e.FValue AND e.FIndex = i.FDepartment AND e.FType = 'FDepartment' WHERE i.FKey_ID='", loginid, "'", text2, "  AND i.FID= tkq.FItemID ) ");
                    }
                }
                else
                {
                    // When there is no EtypeId, text2 stays empty, so only the login and
                    // department correlation limit the rows.
                    text = string.Concat(" AND EXISTS(SELECT TOP 1 1 ", " FROM Relitem i ", " INNER JOIN BD_Enum e ON '", loginid, "' = e.FValue AND e.FIndex = i.FDepartment AND e.FType = 'FDepartment' WHERE i.FKey_ID='", loginid, "'", text2, "  AND i.FID = tkq.FItemID ) ");
                }
            }
            // Each filter is appended only when it is non-empty. BeginTime and EndTime are
            // inclusive bounds on FWorkDate, compared with the strings as given.
            if (!Functions.ConvertStringIsNullOrEmpty(BtypeId))
            {
                text = string.Format("{0} AND {1}='{2}'", (object)text, (object)"FGroupByWorker", (object)BtypeId);
            }
            if (!Functions.ConvertStringIsNullOrEmpty(BeginTime))
            {
                text = string.Format("{0} AND {1}>='{2}'", (object)text, (object)"FWorkDate", (object)BeginTime);
            }
            if (!Functions.ConvertStringIsNullOrEmpty(EndTime))
            {
                text = string.Format("{0} AND {1}<='{2}'", (object)text, (object)"FWorkDate", (object)EndTime);
            }
            // SqlNumber turns the bound into an invariant-culture number, so an input of "abc"
            // yields "AND tkq.Accuracy >= 0".
            if (!Functions.ConvertStringIsNullOrEmpty(minAccuracy))
            {
                text = string.Format("{0} AND tkq.Accuracy >= {1}", (object)text, (object)SqlNumber(minAccuracy));
            }
            if (!Functions.ConvertStringIsNullOrEmpty(maxAccuracy))
            {
                text = string.Format("{0} AND tkq.Accuracy <= {1}", (object)text, (object)SqlNumber(maxAccuracy));
            }
            // This first query has no paging and is used only to count matching rows.
            stringBuilder.AppendLine("select * from (");
            stringBuilder.AppendLine("select ISNULL( (select FName from t_Item where FItemId=t_Organization.FParentId),'汴割宮壅') as FName,t_Organization.FName as FName1,tkq.FItemId ,");
            stringBuilder.AppendLine("ROW_NUMBER()over(order by tKQReport.FBillNo,tkq.FNumber) FID,tKQReport.FBillNo,tKQReport.FDate,tkq.FNumber,tkq.FName as Name1,tDepartment.FName as FDepartment,api.jobName,tkq.Accuracy,tApprove.UerName,t_Emp.FNumber as FNumber1");
            stringBuilder.AppendLine(" from (select tkq.* from ext_Attendence_Info tkq where 1=1 ");
            stringBuilder.AppendLine(string.Concat(" where 1=1 ", text, ") tk "));
            stringBuilder.AppendLine(") e");
            dataTable = DbHelperSQL.dBQuery(DBName).Query(stringBuilder.ToString()).Tables[0];
            // The count equals the number of rows the unpaged query returned, and that whole table
            // is loaded into memory first.
            count = dataTable.Rows.Count;
            // The second query adds an inner join to tKQReport limited to FCheck='1', adds the
            // RowNum page window, and sorts by FBillNo descending and then FNumber1 ascending.
            stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("select * from (");
            stringBuilder.AppendLine("select ISNULL( (select FName from t_Item where FItemId=t_Organization.FParentId),'汴割宮壅') as FName,t_Organization.FName as FName1,tkq.FItemId ,");
            stringBuilder.AppendLine("ROW_NUMBER()over(order by tKQReport.FBillNo,tkq.FNumber) FID,tKQReport.FBillNo,tKQReport.FDate,tkq.FNumber,tkq.FName as Name1,tDepartment.FName as FDepartment,api.jobName,tkq.Accuracy,tApprove.UerName,t_Emp.FNumber as FNumber1");
            stringBuilder.AppendLine(" from (select tkq.* from ext_Attendence_Info tkq where 1=1 ");
            stringBuilder.AppendLine("  ) tkq inner join tKQReport on tkq.FParentId=tKQReport.FID and tKQReport.FCheck='1'");
            stringBuilder.AppendLine(string.Concat(" where 1=1 ", text, ") tk ) tt where  RowNum > ", page, " and RowNum <= ", page + pagesize, " order by FBillNo DESC,FNumber1 ASC "));
            dataTable = DbHelperSQL.dBQuery(DBName).Query(stringBuilder.ToString()).Tables[0];
            // The loop advances two rows at a time and treats rows i and i+1 as a pair. A row
            // whose FWorkDate is empty is skipped, and its partner is skipped with it.
            for (int i = 0; i < dataTable.Rows.Count; i += 2)
            {
                if (dataTable.Rows[i]["FWorkDate"].ToString() == "")
                {
                    continue;
                }
                // FWorkTime on row i is the Functions.DateDiff span from FWorkDate to FFirstTime,
                // converted to a double and rounded to a whole number.
                DateTime dateTime = Functions.ConvertDateTime(dataTable.Rows[i]["FWorkDate"]);
                TimeSpan timeSpan = Functions.DateDiff(ref dateTime, Functions.ConvertDateTime(dataTable.Rows[i]["FFirstTime"]));
                DataRow dataRow = dataTable.Rows[i];
                string text3 = "FWorkTime";
                double num = Functions.ConvertDouble(timeSpan);
                num = Math.Round(Functions.Round(ref num));
                dataRow[text3] = Functions.DBNumericToFloatBy0(Functions.ConvertString(num, ""));
                // Row i+1 receives FWorkTime1 only when i is not the last row and both rows share
                // FDate but differ in FINGating. Their FFirstTime values must also match after
                // string conversion.
                if (i != dataTable.Rows.Count - 1 && dataTable.Rows[i]["FDate"].ToString() == dataTable.Rows[i + 1]["FDate"].ToString() && dataTable.Rows[i]["FINGating"].ToString() != dataTable.Rows[i + 1]["FINGating"].ToString())
                {
                    dateTime = Functions.ConvertDateTime(dataTable.Rows[i]["FFirstTime"].ToString());
                    string text4 = Functions.ConvertString(dateTime);
                    dateTime = Functions.ConvertDateTime(dataTable.Rows[i + 1]["FFirstTime"].ToString());
                    if (text4 == Functions.ConvertString(dateTime))
                    {
                        dateTime = Functions.ConvertDateTime(dataTable.Rows[i + 1]["FFirstTime"]);
                        // The arguments run the opposite way here, from row i+1's FFirstTime to
                        // row i's FWorkDate.
                        TimeSpan timeSpan2 = Functions.DateDiff(ref dateTime, Functions.ConvertDateTime(dataTable.Rows[i]["FWorkDate"]));
                        DataRow dataRow2 = dataTable.Rows[i + 1];
                        string text5 = "FWorkTime1";
                        num = Functions.ConvertDouble(timeSpan2);
                        num = Math.Round(Functions.Round(ref num));
                        dataRow2[text5] = Functions.DBNumericToFloatBy0(Functions.ConvertString(num, ""));
                    }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Returns users whose IsClockin is null or 1 and whose ID does not appear as a GroupForID
        /// in UserGroup, each joined to its attendance department. Each non-empty filter adds a
        /// substring match, so fullname "Li" adds xm.Name like '%Li%'. With all filters empty,
        /// every eligible user is returned.
        /// </summary>
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            fullname = SqlText(fullname);
            loginname = SqlText(loginname);
            usercode = SqlText(usercode);
            string text = string.Empty;
            if (!Functions.ConvertStringIsNullOrEmpty(fullname))
            {
                text = string.Concat(text, " and (xm.Name like '%", fullname, "%')");
            }
            if (!Functions.ConvertStringIsNullOrEmpty(loginname))
            {
                text = string.Concat(text, " and (xm.loginname like '%", loginname, "%')");
            }
            if (!Functions.ConvertStringIsNullOrEmpty(usercode))
            {
                text = string.Concat(text, " and (xm.usercode like '%", usercode, "%')");
            }
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(" SELECT bm.FNumber, bm.FName AS bmname, xm.usercode,xm.Name AS XMName, xm.loginname");
            stringBuilder.AppendLine(string.Concat(" FROM (select*from UserInfo where isnull(IsClockin,1)=1 and ID not in(select distinct GroupForID from UserGroup where GroupForID is not null))  xm INNER JOIN  v_ext_Attendance_Department bm ON xm.departmentid = bm.FItemId   WHERE 1 = 1 ", text));
            return DbHelperSQL.dBQuery(DBName).Query(stringBuilder.ToString()).Tables[0];
        }

        /// <summary>
        /// Parses with NumberStyles.Float under the invariant culture, so "0.85" comes back as
        /// "0.85". Null, text and "1,5" fail to parse because Float allows no group separators, and
        /// each of these returns "0".
        /// </summary>
        private static string SqlNumber(string value)
        {
            double number;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number.ToString(CultureInfo.InvariantCulture) : "0";
        }
    }
}
