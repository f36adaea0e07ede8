/*
 * Builds SQL text for a user table and for location-based attendance and interval settings, then
 * runs it against the connection that FreeDB.RemCon resolves from DBName. Every string value
 * passes through SqlText before it is joined into the statement. Reads go through
 * FreeDB.ExecuteSql and return a DataTable. Writes go through FreeDB.ExecuteSqlCode and return its
 * integer result. Each method runs on its own, so callers need no particular call order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web.UI.WebControls;
using System.Security;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2:BaseWEBEditionName
    {
        #region 用户操作
        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
        {
            #region SQL
            StringBuilder strSQL = new StringBuilder();

           // The empore argument is split on the ﹏ character, and only segments 1 and 3 are used,
           // as department and post. The string must therefore hold at least four segments, or
           // indexing re[3] throws IndexOutOfRangeException.
           string[] pz= (empore.Split("﹏".ToCharArray()));
            string[] re = pz;

            // Only the two exact literals "新增" and "更新" build a statement. Any other OperationType
            // leaves strSQL empty, and that empty text is passed to ExecuteSqlCode.
            if (OperationType == "新增")
            {
                #region SQL 
                strSQL.Append("insert into Users(");
                strSQL.Append("SysType,zt,LoginID,UserName,departmentID,post,PassWord,loginset,Comment,createsdate)");
                strSQL.Append(" values (");
                // A new user gets zt fixed at 1 and createsdate taken from the database server's
                // clock, not from the web server.
                strSQL.Append(SysType + ",1,N'" + SqlText(LoginID) + "',N'" + SqlText(LoginName) + "',");
                strSQL.Append("N'" + SqlText(re[1]) + "',N'" + SqlText(re[3]) + "',N'" + SqlText(PassWord) + "',N'" + SqlText(loginset) + "',N'" + SqlText(Comment) + "',getdate())");
                #endregion
            }
            else if (OperationType == "更新")
            {
                #region SQL
                // The log insert is placed before the update in the same batch because it reads
                // the row's current Comment. Reversing the order would log the new comment instead
                // of the old one.
                strSQL.Append("insert into LogInfo(createsdate,OPTvalue,comment,LoginID,operatetype)");
                strSQL.Append("(select getdate(),'" + SqlText(LoginID) + "',max(comment),LoginID,31 from Users where LoginID=N'" + SqlText(LoginID) + "' group by LoginID);");
                strSQL.Append("update Users set ");
                // This path changes only name, department, post, password and comment. SysType and
                // loginset are set only when a user is added.
                strSQL.Append("UserName=N'" + SqlText(LoginName) + "',departmentID=N'" + SqlText(re[1]) + "',post=N'" + SqlText(re[3]) + "',PassWord=N'" + SqlText(PassWord) + "',Comment=N'" + SqlText(Comment) + "'");              
                strSQL.Append(" where LoginID=N'" + SqlText(LoginID) + "'");
                #endregion
            }
            #endregion
            return FreeDB.ExecuteSqlCode(FreeDB.RemCon(DBName), strSQL.ToString());
        }
        #endregion
        #region 自动考勤
        /// <summary>
        /// 自动考勤分页查询
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="pagesize">每页显示数据量</param>
        /// <param name="count">总记录数</param>
        /// <param name="DBName">数据库链接</param>
        /// <returns></returns>
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            // Counts every fence row with a non-null id, whatever its isExeption value, so the
            // total matches the rows the paged query can return.
            string sql = "select count(id) from A_AutoAttFenceinfo";
            count = Convert.ToInt32(FreeDB.ExecuteScalar(FreeDB.RemCon(DBName), sql));
            #region SQL
            StringBuilder SQLStr = new StringBuilder();
            // isExeption = 0 sits in the LEFT JOIN condition, not in a WHERE clause. Rows with
            // another isExeption value are still listed, but with an empty LoginName and
            // UserDepartmentID. Rows are numbered by locationMode descending and then sliced. For
            // example, page 3 with pagesize 10 keeps RowNumber greater than 20 and takes the top
            // 10, which gives rows 21 to 30.
            SQLStr.Append(string.Format("SELECT TOP {0} * FROM (SELECT ROW_NUMBER() OVER (ORDER BY locationMode DESC) AS RowNumber,*FROM ("
                + " SELECT (case when V.LoginName is null then '' else V.LoginName+'('+V.UserName+')' end) as LoginName ,(case when V.UserDepartmentID is null then '' else V.UserDepartmentID end) as UserDepartmentID "
                + ",U.id,U.LoginID,U.fenceAddress,cast(U.longitude as decimal(18,6)) as longitude,cast(U.latitude as decimal(18,6)) as latitude,U.locationMode,U.createdate,U.isExeption,U.phonetype,U.createsdate,U.attype,U.locationIdentification"
                + " FROM A_AutoAttFenceinfo U LEFT JOIN VV_Users V ON U.LoginID=V.LoginID and U.isExeption = 0) AS Temp"
                + ") AS T WHERE RowNumber > {0}*({1}-1);", pagesize, page));
            #endregion
            return FreeDB.ExecuteSql(FreeDB.RemCon(DBName), SQLStr.ToString());
        }
        /// <summary>
        /// 自动考勤关系表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetALLAutoCheckInList( string DBName)
        {
            #region SQL
            StringBuilder SQLStr = new StringBuilder();
            SQLStr.Append("SELECT * FROM (SELECT U.LoginID,(case when UserName is null or UserName = '' then '未指定' else UserName end) as UserName                              ");
            // Only non-exception rows are kept, and rows whose longitude or latitude equals -1 are
            // left out. Users with no match in VV_Users, or an empty name, get the placeholder
            // label instead.
            SQLStr.Append("FROM (select * from A_AutoAttFenceinfo where isExeption=0 and longitude<>-1 and latitude<>-1 ) U LEFT JOIN VV_Users UU on U.LoginID=UU.LoginID) AS Temp order                          ");
            SQLStr.Append("by LoginID desc                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                   ");
            #endregion
            return FreeDB.ExecuteSql(FreeDB.RemCon(DBName), SQLStr.ToString());

        }
        /// <summary>
        /// 获取间隔时间数据
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetTimeSpanSign( string DBName)
        {
            #region SQL
            StringBuilder SQLStr = new StringBuilder();
            // No ORDER BY is given, so which row TOP 1 returns is not fixed by this query.
            SQLStr.Append("SELECT TOP 1 * FROM A_TimeSpanSign ");
            #endregion
            return FreeDB.ExecuteSql(FreeDB.RemCon(DBName), SQLStr.ToString());
        }
        /// <summary>
        /// 修改间隔时间数据
        /// </summary>
        /// <param name="tine"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateTimeSpanSign(string tine,string DBName)
        {
            #region SQL
            StringBuilder SQLStr = new StringBuilder();
            // The update has no WHERE clause, so every row of A_TimeSpanSign gets the same
            // TimeSpan. As a result, the TOP 1 read in GetTimeSpanSign returns the new value
            // whichever row it picks.
            SQLStr.Append("UPDATE A_TimeSpanSign SET TimeSpan='" + SqlText(tine) + "'");
            #endregion
            return FreeDB.ExecuteSqlCode(FreeDB.RemCon(DBName), SQLStr.ToString());
        }
        /// <summary>
        /// 获取备份设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetTimeset(string DBName)
        {
            #region SQL
            StringBuilder SQLStr = new StringBuilder();
            SQLStr.Append("SELECT TOP 1 * FROM A_TimeConfig ");
            #endregion
            return FreeDB.ExecuteSql(FreeDB.RemCon(DBName), SQLStr.ToString());
        }
        /// <summary>
        /// 修改备份设置
        /// </summary>
        /// <param name="tine"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateTimeset(string tine, string DBName)
        {
            #region SQL
            StringBuilder SQLStr = new StringBuilder();
            // The update touches every row of A_TimeConfig, matching the unordered TOP 1 read in
            // GetTimeset.
            SQLStr.Append("UPDATE A_TimeConfig SET TimeSpan='" + SqlText(tine) + "'");
            #endregion
            return FreeDB.ExecuteSqlCode(FreeDB.RemCon(DBName), SQLStr.ToString());
        }
        #endregion
    }
}
