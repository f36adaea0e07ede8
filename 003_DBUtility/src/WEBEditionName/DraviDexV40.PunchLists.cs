/*
 * Lists rectification records from dqs_zgpunish, filtered by the user they were assigned to and by
 * a date window chosen with aType. GetPunchListByUser returns one page of the results.
 * GetExcelPunchListByUser returns every matching row in a single query. Both build their WHERE
 * fragments the same way, so a filter change must go into both. The paged method goes in a fixed
 * order: it drops and recreates the database table ZG_PunishTemp, fills it from the query, counts
 * it, then reads a numbered window from it. That table is shared by every call on the same
 * database.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 根据用户获取整改列表
        /// </summary>
        /// <param name="aLoginID"></param>
        /// <param name="aStrDate"></param>
        /// <param name="aEndDate"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {
            // An empty aStrDate falls back to today's short date. Convert.ToDateTime parses it
            // with the current culture and throws FormatException on text it cannot read. The
            // resulting attr is used only for the GetCoursePItemByID lookup.
            string aMaxDate;
            if (string.IsNullOrEmpty(aStrDate))
            {
                DateTime aInitDate = DateTime.Now;
                aMaxDate = aInitDate.ToShortDateString();
            }
            else
            {
                aMaxDate = aStrDate;
            }
            DateTime aInsDate = Convert.ToDateTime(aMaxDate);
            string attr = aInsDate.ToString("yyyy-MM-dd HH:mm:ss.fff");

            string Wherestr = "";
            StringBuilder StrPerson = new StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
            {
                StrPerson.Append(" ");
            }
            else
            {
                // The login ID is matched as a substring of ZG_GetUser. Single quotes are doubled
                // so the value stays inside the SQL literal; for example a'b becomes a''b.
                StrPerson.AppendFormat(" AND ZG_GetUser like '%{0}%' ", aLoginID.Replace("'", "''"));
            }
            StringBuilder Strdate = new StringBuilder();
            StringBuilder StrdateEnd = new StringBuilder();
            if (aType == "0")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    // This opens a BETWEEN that Strdate closes. The format string places StrPerson
                    // ({2}) directly before Strdate ({0}), so the two pieces join into one
                    // condition.
                    StrPerson.Append(" AND (ZG_InsDate Between ");
                    // aStrDate must start with numeric year and month parts separated by '-'; any
                    // later parts are ignored. With fewer than two parts this throws
                    // IndexOutOfRangeException, and non-numeric parts throw FormatException.
                    string[] EndYs = aStrDate.Split('-');
                    int year = Convert.ToInt32(EndYs[0]);
                    int month = Convert.ToInt32(EndYs[1]);
                    // D2 pads the month to two digits, so month 4 is written as 04 in both bounds
                    // of the range.
                    Strdate.AppendFormat("  '{0}-{1:D2}-01 00:00:00' AND '{0}-{1:D2}-31 23:59:59.999') ", year, month);
                    StrdateEnd.AppendFormat("  AND (ZG_EndDate Between '{0}-{1:D2}-01 00:00:00' AND '{0}-{1:D2}-31 23:59:59.999' ) ", year, month);
                }
                Wherestr = "ZG_InspectionState<>'3'";//未合格     

                // Each row GetCoursePItemByID returns adds another AND condition that ZG_ID
                // contain that row's dqs_item_pid. A record must therefore match every returned
                // pid. An empty result adds nothing.
                DataTable dt = GetCoursePItemByID("", attr, DBName);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Wherestr += "and ( ZG_ID like '%" + dt.Rows[i][names.dqs_item_pid].ToString().Replace("'", "''") + "%' )";
                    }
                }
            }
            else if (aType == "1")
            {
                // For aType "1", only records with ZG_CompanyState=1 are kept. With both dates
                // given, ZG_OkDate must fall between them inclusive. With only a start date,
                // ZG_OkDate is prefix-matched with LIKE. With neither date, no date condition is
                // added. Any aType other than "0" or "1" leaves only the user filter.
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    Strdate.AppendFormat("  AND (ZG_CompanyState=1  AND ZG_OkDate Between '{0}' AND '{1}') ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                    StrdateEnd.AppendFormat("  AND (ZG_CompanyState=1  AND ZG_OkDate Between '{0}' AND '{1}') ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                }
                else
                {
                    if (!string.IsNullOrEmpty(aStrDate))
                    {
                        Strdate.AppendFormat("  AND (ZG_CompanyState=1  AND ZG_OkDate like '{0}%') ", aStrDate.Replace("'", "''"));
                        StrdateEnd.AppendFormat("  AND (ZG_CompanyState=1  AND ZG_OkDate like '{0}%') ", aStrDate.Replace("'", "''"));
                    }
                }
            }

            // The query skips rows whose zg_ishd is 8888, treating null as 0. It looks up
            // ZG_BigItemName1 in dqs_item using the first 14 characters of ZG_ID. The outer filter
            // then drops records whose prefix has no matching item.
            string sql = string.Format("SELECT * from (SELECT  (select item_name from dqs_item where item_id =left(a.ZG_ID,14)) as ZG_BigItemName1, *  FROM (select ZG_ID,ZG_PunishID,ZG_PunishName,ZG_PunishDescribe,ZG_OtherPerson,ZG_GetUser,ZG_InsUser, ZG_BigItemID, ZG_BigItemName,ZG_ItemID,ZG_ItemName,ZG_DanWeiID,ZG_DanWei, ZG_CompanyState,ZG_InspectionState,ZG_RectificationCompanyPerson,ZG_RectificationCompanyDeadline, ZG_InsDate,ZG_EndDate,ZG_ViaID,ZG_OkDate,ZG_IsZhenggaiFanwei,ZG_IsXiLi,ZG_IsPaiChaFanWei from dqs_zgpunish where isnull(zg_ishd,0)<>8888 and (1=1) {2}{0}{3} ) as a) as b where ZG_BigItemName1 IS not NULL", Strdate, StrdateEnd, StrPerson, Wherestr);

            StringBuilder StrSql = new StringBuilder();
            // This checks for the table in SQL Server's sysobjects. The scalar is compared as the
            // text "1". The drop is needed so that the CREATE below does not fail on an existing
            // table.
            string sqlExists = "select count(*) from sysobjects where id = object_id('ZG_PunishTemp')";
            if (OleDbHelper.ExecuteScalar(DBOper.GetConnectionString(DBName), sqlExists).ToString() == "1")
            {
                StrSql = new StringBuilder();
                StrSql.Append("DROP TABLE ZG_PunishTemp");
                OleDbHelper.ExecuteNonQuery(DBOper.GetConnectionString(DBName), StrSql.ToString());
            }
            StrSql = new StringBuilder();
            // ROW_NUMBER is an identity starting at 1, so rows are numbered 1, 2, 3… as they are
            // inserted. The remaining columns must stay in the same order as the query's output,
            // because the INSERT below has no column list and fills columns by position.
            StrSql.Append("CREATE TABLE ZG_PunishTemp (ROW_NUMBER int IDENTITY(1,1), ");
            StrSql.Append("ZG_BigItemName1 nvarchar(max), ZG_ID nvarchar(100), ");
            StrSql.Append("ZG_PunishID nvarchar(100), ZG_PunishName nvarchar(max), ");
            StrSql.Append("ZG_PunishDescribe nvarchar(max), ZG_OtherPerson nvarchar(max), ");
            StrSql.Append("ZG_GetUser nvarchar(max), ZG_InsUser nvarchar(max), ");
            StrSql.Append("ZG_BigItemID nvarchar(100), ZG_BigItemName nvarchar(max), ");
            StrSql.Append("ZG_ItemID nvarchar(100), ZG_ItemName nvarchar(max), ");
            StrSql.Append("ZG_DanWeiID nvarchar(100), ZG_DanWei nvarchar(max), ");
            StrSql.Append("ZG_CompanyState nvarchar(50), ");
            StrSql.Append("ZG_InspectionState nvarchar(50), ");
            StrSql.Append("ZG_RectificationCompanyPerson nvarchar(max), ");
            StrSql.Append("ZG_RectificationCompanyDeadline datetime, ");
            StrSql.Append("ZG_InsDate datetime, ZG_EndDate datetime, ");
            StrSql.Append("ZG_ViaID nvarchar(100), ");
            StrSql.Append("ZG_OkDate datetime, ");
            StrSql.Append("ZG_IsZhenggaiFanwei nvarchar(50), ZG_IsXiLi nvarchar(50), ");
            StrSql.Append("ZG_IsPaiChaFanWei nvarchar(50) ");
            StrSql.Append(")");
            OleDbHelper.ExecuteNonQuery(DBOper.GetConnectionString(DBName), StrSql.ToString());

            // ExecuteDataSet here only runs the INSERT; its result is discarded. The query has no
            // ORDER BY, so the database decides the insertion order and therefore the ROW_NUMBER
            // values.
            string sqlInsert = "INSERT INTO ZG_PunishTemp " + sql;
            OleDbHelper.ExecuteDataSet(DBOper.GetConnectionString(DBName), sqlInsert);

            string sql2 = "SELECT COUNT(*) FROM ZG_PunishTemp";
            DataTable Ndt = OleDbHelper.ExecuteDataSet(DBOper.GetConnectionString(DBName), sql2).Tables[0];

            // The total number of matching rows is taken before any paging and handed back through
            // the ref parameter so the caller can size its pager.
            recordCount = Convert.ToInt32(Ndt.Rows[0][0].ToString());

            // page is used as a zero-based row offset, not a page index. For example, page=20 and
            // pageSize=10 reads rows 21 to 30, and page=0 reads rows 1 to pageSize.
            string sql3 = string.Format("SELECT * FROM ZG_PunishTemp WHERE ROW_NUMBER >= {0} AND ROW_NUMBER <= {1} ORDER BY ROW_NUMBER", page + 1, page + pageSize);
            Ndt = OleDbHelper.ExecuteDataSet(DBOper.GetConnectionString(DBName), sql3.ToString()).Tables[0];

            return Ndt;

        }
        /// <summary>
        /// 根据用户获取整改列表
        /// </summary>
        /// <param name="aLoginID"></param>
        /// <param name="aStrDate"></param>
        /// <param name="aEndDate"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType,string order, string DBName)
        {
            // This repeats the paged method's filter building line for line. Only the paging and
            // counting steps are absent.
            string aMaxDate;
            if (string.IsNullOrEmpty(aStrDate))
            {
                DateTime aInitDate = DateTime.Now;
                aMaxDate = aInitDate.ToShortDateString();
            }
            else
            {
                aMaxDate = aStrDate;
            }
            DateTime aInsDate = Convert.ToDateTime(aMaxDate);
            string attr = aInsDate.ToString("yyyy-MM-dd HH:mm:ss.fff");

            string Wherestr = "";
            StringBuilder StrPerson = new StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
            {
                StrPerson.Append(" ");
            }
            else
            {
                StrPerson.AppendFormat(" AND ZG_GetUser like '%{0}%' ", aLoginID.Replace("'", "''"));
            }
            StringBuilder Strdate = new StringBuilder();
            StringBuilder StrdateEnd = new StringBuilder();
            if (aType == "0")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    StrPerson.Append(" AND (ZG_InsDate Between ");
                    string[] EndYs = aStrDate.Split('-');
                    int year = Convert.ToInt32(EndYs[0]);
                    int month = Convert.ToInt32(EndYs[1]);
                    Strdate.AppendFormat("  '{0}-{1:D2}-01 00:00:00' AND '{0}-{1:D2}-31 23:59:59.999') ", year, month);
                    StrdateEnd.AppendFormat("  AND (ZG_EndDate Between '{0}-{1:D2}-01 00:00:00' AND '{0}-{1:D2}-31 23:59:59.999' ) ", year, month);
                }
                Wherestr = "ZG_InspectionState<>'3'";//未合格              

                DataTable dt = GetCoursePItemByID("", attr, DBName);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Wherestr += "and ( ZG_ID like '%" + dt.Rows[i][names.dqs_item_pid].ToString().Replace("'", "''") + "%' )";
                    }
                }
            }
            else if (aType == "1")
            {
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    Strdate.AppendFormat("  AND (ZG_CompanyState=1  AND ZG_OkDate Between '{0}' AND '{1}') ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                    StrdateEnd.AppendFormat("  AND (ZG_CompanyState=1  AND ZG_OkDate Between '{0}' AND '{1}') ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                }
                else
                {
                    if (!string.IsNullOrEmpty(aStrDate))
                    {
                        Strdate.AppendFormat("  AND (ZG_CompanyState=1  AND ZG_OkDate like '{0}%') ", aStrDate.Replace("'", "''"));
                        StrdateEnd.AppendFormat("  AND (ZG_CompanyState=1  AND ZG_OkDate like '{0}%') ", aStrDate.Replace("'", "''"));
                    }
                }
            }

            string sql = string.Format("SELECT * from (SELECT  (select item_name from dqs_item where item_id =left(a.ZG_ID,14)) as ZG_BigItemName1, *  FROM (select ZG_ID,ZG_PunishID,ZG_PunishName,ZG_PunishDescribe,ZG_OtherPerson,ZG_GetUser,ZG_InsUser, ZG_BigItemID, ZG_BigItemName,ZG_ItemID,ZG_ItemName,ZG_DanWeiID,ZG_DanWei, ZG_CompanyState,ZG_InspectionState,ZG_RectificationCompanyPerson,ZG_RectificationCompanyDeadline, ZG_InsDate,ZG_EndDate,ZG_ViaID,ZG_OkDate,ZG_IsZhenggaiFanwei,ZG_IsXiLi,ZG_IsPaiChaFanWei from dqs_zgpunish where isnull(zg_ishd,0)<>8888 and (1=1) {2}{0}{3} ) as a) as b where ZG_BigItemName1 IS not NULL", Strdate, StrdateEnd, StrPerson, Wherestr);
            // All matching rows come back in one DataTable straight from the query. No
            // ZG_PunishTemp table and no row count are involved.
            DataTable Ndt = OleDbHelper.ExecuteDataSet(DBOper.GetConnectionString(DBName), sql).Tables[0];

            return Ndt;

        }

    }
}
