using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using EVTAVIA;
using Model.JsonClass;

namespace BLL.Interface
{
    /// <summary>The phone's work logs (日志), in the table Daily of the account set's database (columns as Model.Daily names them).</summary>
    public partial class Daily
    {
        private static SqlParameter P(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }

        /// <summary>Adds the log to the database set by BLL.Sys.SysInit; the count of rows written.</summary>
        public int AddEntity(Model.Daily m)
        {
            return DbHelperSQL.NonQuery(BLL.Sys.SysInit.ConnectionString, CommandType.Text,
                "insert into Daily (DailyNumber,UserNumber,UserName,DevelopDate,StoreNumber,StoreName,Title,Content,CreateTime,Type,Path) values (@DailyNumber,@UserNumber,@UserName,@DevelopDate,@StoreNumber,@StoreName,@Title,@Content,@CreateTime,@Type,@Path)",
                new[] { P("@DailyNumber", m.DailyNumber), P("@UserNumber", m.UserNumber), P("@UserName", m.UserName), P("@DevelopDate", m.DevelopDate), P("@StoreNumber", m.StoreNumber), P("@StoreName", m.StoreName),
                    P("@Title", m.Title), P("@Content", m.Content), P("@CreateTime", m.CreateTime), P("@Type", m.Type), P("@Path", m.Path) });
        }

        /// <summary>
        /// The answer heads <paramref name="json"/> (JsonHelper&lt;T&gt;.ToJsonByKeyName) with their "monthList" and "dailyList"
        /// filled: the logs of account set <paramref name="sysNo"/> whose DevelopDate starts with the month or the date asked.
        /// </summary>
        public string GetAndroidDailyList(string sysNo, GetPlanRootObject.AddDateInfo addDate, string json)
        {
            string conn = BLL.Sys.SysInit.ConnectionStringOf(ConfigurationManager.AppSettings["ProjectID"], sysNo);
            Func<string, object> logsOf = prefix => DbHelperSQL.FillTable(conn, CommandType.Text, "select * from Daily where DevelopDate like @Prefix order by DevelopDate", new[] { P("@Prefix", prefix + "%") }, null);
            json = JsonEntityHelper.FillItems(json, "monthList", logsOf);
            return JsonEntityHelper.FillItems(json, "dailyList", logsOf);
        }
    }
}
