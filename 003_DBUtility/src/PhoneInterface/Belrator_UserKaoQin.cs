/*
 * Records and reads daily attendance sign-ins and sign-outs against SQL Server tables, and reports
 * each outcome as a numeric state string or as a DataTable. SubmitUserKaoQin runs a fixed chain of
 * checks before it inserts a czytkqr row: a duplicate sign for the day, the same phone used by
 * another account today, whether today is a working day, whether the login has a setting row, and
 * whether work times exist. The first check that fails returns its own state code at once.
 * Otherwise it derives an on-time, late or early code from the configured times and thresholds and
 * stores it with the record. The other public methods list records, add remarks to a record, or
 * show today's sign-in.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Web.Configuration;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 办公轻 考勤功能
    /// </summary>
    public class Belrator_UserKaoQin
    {


        #region Week 获取今天是周几
        /// <summary>
        /// 获取今天是周几
        /// </summary>
        /// <returns></returns>
        public string Week()
        {
            // Ordered so that the numeric value of DayOfWeek, where Sunday is 0, indexes the
            // matching three-letter English abbreviation.
            string[] weekDays = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };

            // The abbreviation is matched as a substring of the WEEKS setting in ifweeks, so the
            // two spellings must agree. For example, on a Wednesday the index is 3 and the result
            // is "Wed".
            return weekDays[Convert.ToInt32(DateTime.Now.DayOfWeek)];
        }
        #endregion

        /// <summary>
        /// 获取考勤记录列表
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="LoginID">登录帐号</param>
        /// <param name="OneSelf">1自己 2 下属</param>
        /// <returns></returns>
        public DataTable GetUserKaoQinList(string DbName, string LoginID, string BeginDate, string EndDate, string OneSelf, string UseID, string State)
        {
            // Returned as is, with no columns and no rows, when the permission check yields "0" or
            // an exception occurs before the query result is assigned.
            DataTable dtModel = new DataTable();
            try
            {
                Boolean IsAdmin = true;
                StringBuilder strcount = new StringBuilder();
                string paraSql = "";

                // These parameters serve only the GETPermissions_KaoQIn command. A scalar that
                // formats as "0" turns the listing off. A null scalar formats as "" and so still
                // counts as permitted.
                IDataParameter[] paraValues = { 
                                                                                                                 new SqlParameter("@BeginDate", BeginDate),
                                                                                                                 new SqlParameter("@EndDate", EndDate)
                                                                                              
                                                                                              };

                //获取出来是 0则不到权限 否则有权限
                if (String.Format("{0}", SqlHelper.ExecuteScalarCommand(DbName, "GETPermissions_KaoQIn", paraValues)) == "0")
                {
                    IsAdmin = false;
                }
                else { IsAdmin = true; }

                string User = "";

                // Shared by every branch of the listing query. Extra @UseID parameters are
                // appended to it when a list of employee codes is supplied.
                List<IDataParameter> queryValues = new List<IDataParameter>
                                                   {
                                                       new SqlParameter("@BeginDate", BeginDate ?? ""),
                                                       new SqlParameter("@EndDate", EndDate ?? ""),
                                                       new SqlParameter("@LoginID", LoginID ?? "")
                                                   };

                if (IsAdmin == true)
                {
                    // OneSelf "1" restricts the list to the caller's own records. Any other value
                    // filters through czuemployee, either by the supplied codes or by the caller's
                    // own login.
                    if (OneSelf == "1")
                    {
                        User = " and czytkqr.LoginId =@LoginID  and  czytkqr.LoginId =czylogin.LoginId ";
                    }
                    else if (Convert.ToString(UseID) != "")
                    {

                        // UseID is expected as codes joined by "','". For example, "E1','E2"
                        // splits into E1 and E2, which become @UseID0 and @UseID1, so the values
                        // are bound as parameters and are not spliced into the SQL text.
                        string[] useIds = UseID.Split(new string[] { "','" }, StringSplitOptions.None);
                        List<string> useIdNames = new List<string>();
                        for (int i = 0; i < useIds.Length; i++)
                        {
                            string paraName = "@UseID" + i;
                            useIdNames.Add(paraName);
                            queryValues.Add(new SqlParameter(paraName, useIds[i]));
                        }

                        // The supplied codes only narrow the EmpCode rows that already belong to
                        // @LoginID. Logins are then taken from every employee row that has one of
                        // those codes.
                        User = "  and  czytkqr.LoginId =czylogin.LoginId and  czylogin.LoginId in( select LoginId from  czuemployee   WHERE EmpCode IN  (select EmpCode from dbo.czuemployee where LoginId=@LoginID   and EmpCode in (" + String.Join(",", useIdNames) + ") )  )";
                    }
                    else
                    {
                        // With no codes supplied, the filter is the same as above without the IN
                        // list.
                        User = "  and  czytkqr.LoginId =czylogin.LoginId and  czylogin.LoginId in( select LoginId from  czuemployee   WHERE EmpCode IN  (select EmpCode from dbo.czuemployee where LoginId=@LoginID )  )";
                    }
                    //筛选正常 正常异常
                    if (State != "0")
                    {
                        // State "1" keeps only rows whose type name is 正常 and "2" only 异常. "0" or
                        // any other value adds no filter, so paraSql stays empty.
                        if (State == "1")
                        {

                            paraSql = " and czytkqrtype.TYPENAME='正常'";
                        }
                        else if (State == "2")
                        {

                            paraSql = "  and czytkqrtype.TYPENAME='异常'";

                        }
                    }


                    // Joins each record to its login, for the name and photo, and to czytkqrtype,
                    // to turn the Sbzt code into a type name. The inner joins drop records whose
                    // login or status code has no match.
                    strcount .Append(" select    czylogin.Truename, czylogin.LoginId, czylogin.Photo, czytkqr.Id, czytkqr.EDITIONNAME, czytkqr.LoginId, czytkqr.SignType, ");
                    strcount .Append("             czytkqr.Longitude, czytkqr.Latitude, czytkqr.Address,  czytkqr.Sj, czytkqr.ADDDATE,  czytkqr.Distance, czytkqr.Sbzt, ");
                    strcount .Append("            czytkqrtype.TYPENAME, czytkqr.Image1, czytkqr.Image2, czytkqr.Image3,czytkqr.Say ");
                    strcount .Append("            FROM          czytkqr INNER JOIN ");
                    strcount .Append("     czylogin ON czytkqr.LoginId = czylogin.LoginId INNER JOIN ");
                    strcount .Append("      czytkqrtype ON czytkqr.Sbzt = czytkqrtype.TYPEID");
                    // The date range is inclusive at both ends because of BETWEEN. The user and
                    // state fragments are appended after it, and the newest ADDDATE comes first.
                    strcount.Append(" where    czytkqr.ADDDATE between @BeginDate and @EndDate " + User + paraSql + " order by czytkqr.ADDDATE desc ");

                    // Only the first result table is kept.
                    dtModel = SqlHelper.ExecuteSql(DbName, strcount.ToString(), queryValues.ToArray()).Tables[0];
                }
            }
            catch (Exception e)
            {

                // Failures are not rethrown. The caller sees the empty table built at the start
                // and cannot tell it apart from a query that matched nothing.
                Method.WriteErrMsg(e);
            }

            return dtModel;
        }

        #region 考勤批注

        /// <summary>
        /// Writes a remark into one attendance record, found by SignID, along with its time and
        /// author. SignType is not used in the update.
        /// </summary>
        public List<Model.JsonClass.ReturnList>  SubmitKaoQinSay(string DbName, string LoginID,   string SignType, string SignID, string Say, string Date   )
        {

            // Stays "0" unless the update reports at least one affected row. It becomes the State
            // of the single ReturnList entry in both the success path and the error path.
            string IsOk = "0";

            List<Model.JsonClass.ReturnList> mReturnList = new List<Model.JsonClass.ReturnList>();

            try
            {

                StringBuilder strcount = new StringBuilder();

                IDataParameter[] paraValues = {
                                                  new SqlParameter("@Say", Say ?? ""),
                                                  new SqlParameter("@Saytime", Date ?? ""),
                                                  new SqlParameter("@Sayer", LoginID ?? ""),
                                                  new SqlParameter("@Id", SignID ?? "")
                                              };

                // Overwrites any earlier remark on the same record. An Id that matches no row
                // changes nothing and gives State "0".
                strcount .Append(" Update czytkqr set Say =@Say,Saytime =@Saytime,Sayer =@Sayer     where Id =@Id        ");
                if (SqlHelper.ExecuteCommand(DbName, strcount.ToString(), paraValues) > 0)
                {
                    IsOk = "1";
                }
                else { IsOk = "0"; }
             

               
                #region 赋值

                mReturnList.Add(new Model.JsonClass.ReturnList()
                {
                    State = Convert.ToString(IsOk),
                    Message = "",
                    Description = "",                 
                });

                #endregion

                
            }
            catch (Exception e)
            {
                // In the error path the returned entry carries State "0". Its Message and
                // Description hold the text that Method.WriteErrMsg returns for the exception.
                string Message = Method.WriteErrMsg(e);

                mReturnList.Add(new Model.JsonClass.ReturnList()
                {
                    State = Convert.ToString(IsOk),
                    Message = Method.WriteErrMsg(e),
                    Description = Method.WriteErrMsg(e),                 
                });
            }

            return mReturnList;
        }

        #endregion


        #region  获取办公轻考勤状态

        /// <summary>
        /// Looks up the caller's 上班签到 record for today, with its remark flag, type name and true
        /// name. It returns an empty table when there is none or when the query fails.
        /// </summary>
        public DataTable GetUserKaoQinState(string DbName, string LoginID)
        {
            DataTable dtModel = new DataTable();

            try
            {

                StringBuilder strcount = new StringBuilder();

                // The date is formatted as yyyy-MM-dd so that it compares equal to the ADDDATE
                // value written by SubmitUserKaoQin.
                string Rq = DateTime.Now.ToString("yyyy-MM-dd");

                #region  SQl查询语句 
                // IsSay is 'Y' only when Say is neither NULL nor empty, so callers can test for a
                // remark without checking for NULL.
                strcount.Append(" select     DATED.LoginId,dated.Logins,dated.Logine,dated.SignType,dated.Id,dated.Say,dated.Saytime,dated.ADDDATE,dated.Address,dated.IsSay,   ");
                strcount.Append("    czytkqrtype.TYPENAME,dated.Address,dated.EDITIONNAME,dated.LEIXING,czylogin.Truename ");
                strcount.Append("     from    ");
                strcount.Append("    ( SELECT     CZKQ.LoginId, CZKQ.SignType, CZKQ.Sbzt, CZKQ.ADDDATE, CZKQ.Id, CZKQ.Say, CZKQ.Saytime ,CZKQ.Address,CZKQ.EDITIONNAME ,CZKQ.LEIXING ");
                strcount.Append("       ,CASE  WHEN   ISNULL(czkq.Say,'') <>''   THEN 'Y'      ELSE '' END as IsSay ");
                strcount.Append("   FROM         czytkqr AS CZKQ ");
                // The derived table holds only today's sign-in rows with SignType '上班签到' for this
                // login.
                strcount.Append("     WHERE     (ADDDATE = @ADDDATE)  AND czkq.LoginId=@LoginId  AND  SignType = '上班签到' )as dated ");
                strcount.Append("  left join ( select     * from   czytkqr   where   ADDDATE = @ADDDATE   AND czytkqr.LoginId=@LoginId      AND  SignType = '下班签退' ) as xiaban  on dated.LoginId=xiaban.LoginId  ");
                // The inner join on czytkqrtype drops a sign-in whose Sbzt has no type row. The
                // left join keeps the record when no matching login row exists, in which case
                // Truename is NULL.
                strcount.Append("  inner join   czytkqrtype  on czytkqrtype.TYPEID=dated.Sbzt left join           czylogin on czylogin.LoginId=dated.LoginId    ");
                #endregion

                IDataParameter[] paraValues = {
                                                  new SqlParameter("@ADDDATE", Rq),
                                                  new SqlParameter("@LoginId", LoginID ?? "")
                                              };

                // Any exception is passed to Method.WriteErrMsg below, and the method returns the
                // empty table built at the start.
                dtModel = SqlHelper.ExecuteSql(DbName, strcount.ToString(), paraValues).Tables[0];

                  
            }
            catch (Exception e)
            {

                Method.WriteErrMsg(e);
            }

            return dtModel;
        }

        #endregion


        #region 签到/签退提交
        /// <summary>
        /// 考勤签到/签退提交
        /// </summary>
        public List<Model.JsonClass.ReturnList> SubmitUserKaoQin(string DbName, string EditionName, string LoginID, string SignType, string Longitude, string Latitude, string Address, string Distance, string Image1, string Image2, string Image3, string SAY, string PhoneNum)
        {

            // The state codes returned are "4" already signed, "5" phone used by another account,
            // "2" rest day, "3" no attendance setting, "6" no work times, and otherwise "1" if the
            // insert succeeded or "0".
            string IsOk = "0";

            List<Model.JsonClass.ReturnList> mReturnList = new List<Model.JsonClass.ReturnList>();

            try
            {
                StringBuilder strcount = new StringBuilder();

                // DateNow becomes ADDDATE, the key for the per-day checks. DateADDTIME keeps only
                // hours and minutes for the time comparisons. skqsj is the full timestamp stored
                // in Sj.
                string DateNow = DateTime.Now.ToString("yyyy-MM-dd");

                string State1 = "0";

                string DateADDTIME = DateTime.Now.ToString("HH:mm");

                string skqsj = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                #region 1 是否已经签到或签退
                // The duplicate check matches on SignType, so one sign-in and one sign-out per
                // login per day can both pass it. The message uses the 签退 text only when SignType
                // is "2".
                if (GetIfQian(DbName, DateNow, LoginID, SignType))
                {
                    mReturnList.Add(new Model.JsonClass.ReturnList()
                    {
                        State = "4",
                        Message = "",
                        Description = SignType == "2" ? "您已经签退过！" : "您已经签到过！"
                    });

                    return mReturnList;
                }
                #endregion

                #region 2 同一手机当天是否已为其他帐号打卡
                // Any record today with this phone number triggers the check. Only the first
                // returned row is compared, so the caller is blocked only if that row's LoginId
                // differs from theirs.
                DataTable dtPhone = GetLoginid(DbName, PhoneNum, DateNow);

                if (dtPhone.Rows.Count > 0)
                {
                    if (dtPhone.Rows[0][0].ToString() != LoginID)
                    {
                        mReturnList.Add(new Model.JsonClass.ReturnList()
                        {
                            State = "5",
                            Message = "",
                            Description = "该手机今天已为" + Convert.ToString(dtPhone.Rows[0]["Truename"]) + "打卡！"
                        });

                        return mReturnList;
                    }
                }
                #endregion

                #region 3 是否工作日
                // Decides the working day in two ways. A weekday missing from WEEKS is a rest day
                // unless today has a holiday row with ISWORK '1'. A listed weekday is a rest day
                // if today has a holiday row with ISWORK '0'. For example, Saturday outside WEEKS
                // with an ISWORK '1' row for today still goes on to the later checks.
                string WeekName = Week();

                if (!ifweeks(DbName, WeekName))
                {
                    if (!ifdatesjiaban(DbName, DateNow))
                    {
                        mReturnList.Add(new Model.JsonClass.ReturnList()
                        {
                            State = "2",
                            Message = "",
                            Description = "今天是休息日，无需打卡！"
                        });

                        return mReturnList;
                    }
                }
                else if (ifdates(DbName, DateNow))
                {
                    // Reached only for weekdays listed in WEEKS that today's holiday table marks
                    // as not worked.
                    mReturnList.Add(new Model.JsonClass.ReturnList()
                    {
                        State = "2",
                        Message = "",
                        Description = "今天是休息日，无需打卡！"
                    });

                    return mReturnList;
                }
                #endregion

                #region 4 是否设置考勤
                // Passes when at least one czytkqrsetting row carries this LoginID. The thresholds
                // and WEEKS read elsewhere come from the first setting row and are not filtered by
                // login.
                if (!ifloginids(DbName, LoginID))
                {
                    mReturnList.Add(new Model.JsonClass.ReturnList()
                    {
                        State = "3",
                        Message = "",
                        Description = "您还没有设置考勤，请联系管理员！"
                    });

                    return mReturnList;
                }
                #endregion

                #region 5 获取上下班时间
                DateTime WorkOnTime;
                DateTime WorkOffTime;

                // Only the first row is used. Formatting to HH:mm and parsing again drops seconds
                // and the stored date. For example, a stored 08:30:45 becomes today at 08:30, the
                // same date that Convert.ToDateTime(DateADDTIME) produces, so the comparisons
                // below deal only with time of day.
                DataTable dtTime = SqlHelper.ExecuteSql(DbName, " SELECT TIMEOFWORK, TIMEOFOFFWORK FROM czytkqrtime ").Tables[0];

                if (dtTime.Rows.Count > 0)
                {
                    WorkOnTime = DateTime.Parse(DateTime.Parse(dtTime.Rows[0]["TIMEOFWORK"].ToString()).ToString("HH:mm"));
                    WorkOffTime = DateTime.Parse(DateTime.Parse(dtTime.Rows[0]["TIMEOFOFFWORK"].ToString()).ToString("HH:mm"));
                }
                else
                {
                    mReturnList.Add(new Model.JsonClass.ReturnList()
                    {
                        State = "6",
                        Message = "",
                        Description = "没有设置上下班时间，请联系管理员！"
                    });

                    return mReturnList;
                }
                #endregion

                #region 6 迟到早退时限
                int LateMinutes = 0;
                int LateAbsentMinutes = 0;
                int EarlyMinutes = 0;
                int EarlyAbsentMinutes = 0;

                // Each threshold stays 0 when the table is empty or the column is NULL, because a
                // NULL value gives an empty string here. A value that is not numeric makes
                // Convert.ToInt32 throw, and the error path then returns State "0".
                DataTable dtSetting = SqlHelper.ExecuteSql(DbName, " SELECT LATEMINUTES, LATEABSENTMINUTES, EARLYMINUTES, EARLYABSENTMINUTES FROM czytkqrsetting ").Tables[0];

                if (dtSetting.Rows.Count > 0)
                {
                    if (!String.IsNullOrEmpty(dtSetting.Rows[0]["LATEMINUTES"].ToString()))
                    {
                        LateMinutes = Convert.ToInt32(dtSetting.Rows[0]["LATEMINUTES"].ToString());
                    }
                    if (!String.IsNullOrEmpty(dtSetting.Rows[0]["LATEABSENTMINUTES"].ToString()))
                    {
                        LateAbsentMinutes = Convert.ToInt32(dtSetting.Rows[0]["LATEABSENTMINUTES"].ToString());
                    }
                    if (!String.IsNullOrEmpty(dtSetting.Rows[0]["EARLYMINUTES"].ToString()))
                    {
                        EarlyMinutes = Convert.ToInt32(dtSetting.Rows[0]["EARLYMINUTES"].ToString());
                    }
                    if (!String.IsNullOrEmpty(dtSetting.Rows[0]["EARLYABSENTMINUTES"].ToString()))
                    {
                        EarlyAbsentMinutes = Convert.ToInt32(dtSetting.Rows[0]["EARLYABSENTMINUTES"].ToString());
                    }
                }
                #endregion

                #region 7 判断签到状态
                // Sign-in codes work as follows. At or before WorkOnTime the code is "0". Later
                // than that, the code is "1", "2" or "3" by the minutes late. SignType values
                // other than "1" and "2" leave State1 at "0".
                if (SignType == "1")
                {
                    // The comparison is at minute precision. Signing in exactly at WorkOnTime
                    // returns a value of 0 and counts as "0".
                    if (DateTime.Compare(WorkOnTime, Convert.ToDateTime(DateADDTIME)) >= 0)
                    {
                        State1 = "0";
                    }
                    else
                    {
                        // The minutes late are taken from the tick difference of two same-day
                        // times. Duration makes the difference positive, and Hours*60+Minutes
                        // converts it to whole minutes.
                        TimeSpan tsWork = new TimeSpan(WorkOnTime.Ticks);
                        DateTime TimeNow = DateTime.Parse(DateTime.Now.ToString("HH:mm"));
                        TimeSpan tsNow = new TimeSpan(TimeNow.Ticks);
                        TimeSpan ts = tsWork.Subtract(tsNow).Duration();
                        string Hours = ts.Hours.ToString();
                        string Minutes = ts.Minutes.ToString();

                        // Worked example: with WorkOnTime 09:00, LateMinutes 10, LateAbsentMinutes
                        // 30 and a sign-in at 09:20, the 20 minutes exceed 10 but are below 30, so
                        // the code is "2". At 09:45 the code is "3". At 09:05 the code is "1".
                        if (LateMinutes > 0 && LateAbsentMinutes > 0)
                        {
                            if (Convert.ToInt32(Hours) * 60 + Convert.ToInt32(Minutes) > LateMinutes)
                            {
                                if (Convert.ToInt32(Hours) * 60 + Convert.ToInt32(Minutes) < LateAbsentMinutes)
                                {
                                    State1 = "2";
                                }
                                else
                                {
                                    State1 = "3";
                                }
                            }
                            else
                            {
                                State1 = "1";
                            }
                        }
                        else if (DateTime.Compare(Convert.ToDateTime("09:01"), Convert.ToDateTime(DateADDTIME)) > 0)
                        {
                            // Used when either late threshold is 0. The code then depends only on
                            // a fixed 09:01 cutoff: a sign-in before 09:01 gives "1", and one at
                            // or after 09:01 gives "2".
                            State1 = "1";
                        }
                        else
                        {
                            State1 = "2";
                        }
                    }
                }
                else if (SignType == "2")
                {
                    // Sign-out works the other way. At or before WorkOffTime the early minutes
                    // decide the code. After WorkOffTime the code is "0".
                    if (DateTime.Compare(WorkOffTime, Convert.ToDateTime(DateADDTIME)) >= 0)
                    {
                        TimeSpan tsWork = new TimeSpan(WorkOffTime.Ticks);
                        DateTime TimeNow = DateTime.Parse(DateTime.Now.ToString("HH:mm"));
                        TimeSpan tsNow = new TimeSpan(TimeNow.Ticks);
                        TimeSpan ts = tsWork.Subtract(tsNow).Duration();
                        string Hours = ts.Hours.ToString();
                        string Minutes = ts.Minutes.ToString();

                        // Worked example: with WorkOffTime 18:00, EarlyMinutes 10,
                        // EarlyAbsentMinutes 60 and a sign-out at 17:30, the 30 minutes exceed 10
                        // but are below 60, so the code is "2". At 16:45 the code is "3". At 17:55
                        // or exactly 18:00 the code is "1".
                        if (EarlyMinutes > 0 && EarlyAbsentMinutes > 0)
                        {
                            if (Convert.ToInt32(Hours) * 60 + Convert.ToInt32(Minutes) > EarlyMinutes)
                            {
                                if (Convert.ToInt32(Hours) * 60 + Convert.ToInt32(Minutes) < EarlyAbsentMinutes)
                                {
                                    State1 = "2";
                                }
                                else
                                {
                                    State1 = "3";
                                }
                            }
                            else
                            {
                                State1 = "1";
                            }
                        }
                        else
                        {
                            State1 = "1";
                        }
                    }
                    else
                    {
                        // Any sign-out after WorkOffTime gets code "0", however late it is.
                        State1 = "0";
                    }
                }
                #endregion

                #region 执行添加

                // ADDDATE, SignType and PHONENUM written here are the values that the duplicate
                // check and the phone check read on later calls the same day. SignType is stored
                // exactly as received.
                strcount.Append(" insert into czytkqr(LoginId,ADDDATE,Sj,SignType,SIGNTIME,SBZT,LONGITUDE,LATITUDE,ADDRESS,DISTANCE,IMAGE1,IMAGE2,IMAGE3,SAY,PHONENUM) ");
                strcount.Append(" values (@LoginId,@ADDDATE,@Sj,@SignType,@SIGNTIME,@SBZT,@LONGITUDE,@LATITUDE,@ADDRESS,@DISTANCE,@IMAGE1,@IMAGE2,@IMAGE3,@SAY,@PHONENUM) ");

                IDataParameter[] paramValues = {
                                                new SqlParameter("@LoginId", LoginID ?? ""),
                                                new SqlParameter("@ADDDATE", DateNow),
                                                new SqlParameter("@Sj", skqsj),
                                                new SqlParameter("@SignType", SignType ?? ""),
                                                new SqlParameter("@SIGNTIME", DateADDTIME),
                                                new SqlParameter("@SBZT", State1),
                                                new SqlParameter("@LONGITUDE", Longitude ?? ""),
                                                new SqlParameter("@LATITUDE", Latitude ?? ""),
                                                new SqlParameter("@ADDRESS", Address ?? ""),
                                                new SqlParameter("@DISTANCE", Distance ?? ""),
                                                new SqlParameter("@IMAGE1", Image1 ?? ""),
                                                new SqlParameter("@IMAGE2", Image2 ?? ""),
                                                new SqlParameter("@IMAGE3", Image3 ?? ""),
                                                new SqlParameter("@SAY", SAY ?? ""),
                                                new SqlParameter("@PHONENUM", PhoneNum ?? "")
                                            };

                // Success means at least one inserted row. The stored state code itself is not
                // returned to the caller.
                IsOk = SqlHelper.ExecuteCommand(DbName, strcount.ToString(), paramValues) > 0 ? "1" : "0";
                #endregion

                #region 赋值

                mReturnList.Add(new Model.JsonClass.ReturnList()
                {
                    State = Convert.ToString(IsOk),
                    Message = "",
                    Description = ""
                });

                #endregion

                
            }
            catch (Exception e)
            {
                // Any exception in the checks or the insert ends here. The entry carries State "0"
                // and the text returned by Method.WriteErrMsg.
                string Message = Method.WriteErrMsg(e);

                mReturnList.Add(new Model.JsonClass.ReturnList()
                {
                    State = Convert.ToString(IsOk),
                    Message = Method.WriteErrMsg(e),
                    Description = Method.WriteErrMsg(e)
                });
            }

            return mReturnList;
        }
        #endregion

        #region 是否工作日(按周)

        /// <summary>
        /// Returns true only if the first czytkqrsetting row has a WEEKS text containing the given
        /// abbreviation. It returns false when the table is empty.
        /// </summary>
        public Boolean ifweeks(string DbName, string weeks)
        {
            Boolean blState = false;

            // No login filter is applied, so every caller shares the WEEKS value of whichever row
            // comes first.
            string strSql = " SELECT WEEKS FROM czytkqrsetting ";

            DataTable dt = SqlHelper.ExecuteSql(DbName, strSql).Tables[0];

            if (dt.Rows.Count > 0)
            {
                // This is a substring test. For example, "Mon,Tue,Wed,Thu,Fri" contains "Mon", so
                // Monday counts as a working weekday.
                if (dt.Rows[0][0].ToString().Contains(weeks))
                {
                    blState = true;
                }
                else
                {
                    blState = false;
                }
            }

            return blState;
        }

        #endregion

        #region 是否节假日

        /// <summary>
        /// Returns true when today's date, passed in the parameter named weeks, has a holiday row
        /// marked ISWORK '0'.
        /// </summary>
        public Boolean ifdates(string DbName, string weeks)
        {
            Boolean blState = false;

            // DateDiff by day ignores the time part of HOLIDAYDATE. COUNT(*) always yields one
            // row, so the result depends only on whether the count is "0".
            string strSql = " SELECT COUNT(*) FROM czytkqrholiday WHERE DateDiff(day,HOLIDAYDATE,@Date)=0 AND ISWORK='0' ";

            DataTable dt = SqlHelper.ExecuteSql(DbName, strSql, new SqlParameter("@Date", weeks ?? "")).Tables[0];

            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() == "0")
                {
                    blState = false;
                }
                else
                {
                    blState = true;
                }
            }

            return blState;
        }

        #endregion

        #region 是否加班日

        /// <summary>
        /// The same query as ifdates, but it counts rows marked ISWORK '1', which SubmitUserKaoQin
        /// treats as work days even when the weekday is not listed in WEEKS.
        /// </summary>
        public Boolean ifdatesjiaban(string DbName, string weeks)
        {
            Boolean blState = false;

            string strSql = " SELECT COUNT(*) FROM czytkqrholiday WHERE DateDiff(day,HOLIDAYDATE,@Date)=0 AND ISWORK='1' ";

            DataTable dt = SqlHelper.ExecuteSql(DbName, strSql, new SqlParameter("@Date", weeks ?? "")).Tables[0];

            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() == "0")
                {
                    blState = false;
                }
                else
                {
                    blState = true;
                }
            }

            return blState;
        }

        #endregion

        #region 是否设置考勤

        /// <summary>
        /// The parameter named weeks carries a login id here.
        /// </summary>
        public Boolean ifloginids(string DbName, string weeks)
        {
            Boolean blState = false;

            // Duplicate setting rows for a login still give true, because only a nonzero count
            // matters.
            string strSql = " SELECT COUNT(*) FROM czytkqrsetting WHERE LOGINID=@LoginId ";

            DataTable dt = SqlHelper.ExecuteSql(DbName, strSql, new SqlParameter("@LoginId", weeks ?? "")).Tables[0];

            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() == "0")
                {
                    blState = false;
                }
                else
                {
                    blState = true;
                }
            }
            else
            {
                blState = false;
            }

            return blState;
        }

        #endregion

        #region 是否签到或者签退

        /// <summary>
        /// Returns true when the login already has a record with this date and SignType. Exceptions
        /// are not caught here, so they surface in the caller's error path.
        /// </summary>
        public Boolean GetIfQian(string DbName, string date, string login, string signtype)
        {
            Boolean blState = false;

            StringBuilder strcount = new StringBuilder();

            #region  sql查询
            IDataParameter[] paraValues = {
                                              new SqlParameter("@LoginId", login ?? ""),
                                              new SqlParameter("@ADDDATE", date ?? ""),
                                              new SqlParameter("@SignType", signtype ?? "")
                                          };

            // Adddate is compared for equality with the date string. This matches the yyyy-MM-dd
            // values written by SubmitUserKaoQin.
            strcount.Append("SELECT COUNT(Id) FROM     czytkqr where         (LoginId = @LoginId) AND (Adddate = @ADDDATE) AND (SignType = @SignType) ");

            #endregion
            DataTable mResultLeaveManage = SqlHelper.ExecuteSql(DbName, strcount.ToString(), paraValues).Tables[0];

            if (mResultLeaveManage.Rows.Count > 0)
            {
                // Any nonzero count returns true, and so does any other scalar text that is not
                // exactly "0".
                if (mResultLeaveManage.Rows[0][0].ToString() != "0")
                {
                    blState = true;
                }
            }
            return blState;
        }



        #endregion

        #region 考勤过程 ----获取登录帐号
        /// <summary>
        /// Lists every record made today from one phone number, with each login's true name.
        /// SubmitUserKaoQin reads only the first row.
        /// </summary>
        public DataTable GetLoginid(string DbName, string phonenum, string date)
        {
            #region

            IDataParameter[] paraValues = { 
                                                                                                                 new SqlParameter("@phonenum", phonenum ?? ""),
                                                                                                                 new SqlParameter("@ADDDATE", date ?? "")
                                                                 
                                                                                              
                                                                                              };

             #endregion

            // The left join keeps records whose login has no czylogin row, in which case Truename
            // is NULL. There is no ORDER BY, so which row comes first is up to the database.
            return SqlHelper.ExecuteSql(DbName, "SELECT czytkqr.LoginId, czylogin.Truename FROM czytkqr LEFT JOIN czylogin ON czytkqr.LoginId = czylogin.LoginId WHERE (czytkqr.PhoneNum = @phonenum) AND (czytkqr.ADDDATE = @ADDDATE)", paraValues).Tables[0];
        }




        #endregion
    }
}
