/*
 * Reads and writes rows of the Sys_Basic key/value table and the datarecord table. These hold auto
 * check-in time slots, auto check-in people, alert and front-desk settings, and seal images. Each
 * method builds one SQL string and passes each inlined value through SqlText to double its single
 * quotes. It resolves the connection with DataHelper.getConnectionString(DBName), then runs the
 * SQL with DataHelper.getDT for queries or DataHelper.ExecuteNonNobody for commands. Rows are told
 * apart by the text in the onoff column, such as 'S_timeset', 'S_hour (id)', 'XPP…' or 'ImageSeals
 * …', so the read methods select by onoff patterns that the write methods produce. Some operations
 * run two statements in order and skip the second when the first reports no rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text;
using Newtonsoft.Json;
using Model;


namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        #region  自定义函数
        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubling each quote keeps a value inside its SQL literal: O'Neil becomes O''Neil.
            // Null passes through, and both string.Format and concatenation render it as empty
            // text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获得自动签到时间段
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetTimeset(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            
            // The table is named with its database and schema, so rows come from FH1200 on the
            // server DBName points to, whatever the connection's default database is.
            strSql.Append(@"select * from FH1200.dbo.Sys_Basic where onoff='S_timeset'");
            strSql.Append(@" ORDER BY POSITION ");

            return DataHelper.getDT(DataHelper.getConnectionString(DBName), strSql.ToString());
        }

        /// <summary>
        /// 更新自动签到时间段
        /// </summary>
        /// <param name="tine"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateTimeset(string tine, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // Every row whose onoff is 'S_timeset' gets the same name value; the caller receives
            // whatever count ExecuteNonNobody returns.
            strSql.Append(string.Format(@"update FH1200.dbo.Sys_Basic SET name='{0}' WHERE onoff='S_timeset' ", SqlText(tine)));

            return DataHelper.ExecuteNonNobody(DataHelper.getConnectionString(DBName), strSql.ToString());
        }

        /// <summary>
        /// 刪除自动签到人员
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="Num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // This updates rather than deletes. For rows with empty FKID whose onoff contains "
            // (LoginID)", it strips that text from onoff, every occurrence of Num from position
            // and every '1' character from name. Example: LoginID '1005' turns onoff 'S_hour
            // (1005)' into 'S_hour'. The parentheses in the match keep LoginID '10' from hitting
            // 'S_hour (105)'.
            strSql.Append(@" update Sys_Basic  set " + @"onoff = replace("+ "onoff"+ ",' (' + '" + SqlText(LoginID) + @"'+ ')'" + @",'')" + @", position = replace("+ "position" + ",'" + SqlText(Num) + "',''),"+ "name" + @" = replace("+ "name" + ",'1','') where FKID = '' and charindex(' (' + '" + SqlText(LoginID) + "' + ')', onoff) > 0");

            return DataHelper.ExecuteNonNobody(DataHelper.getConnectionString(DBName), strSql.ToString());
        }

        /// <summary>
        /// 更新自动签到人员
        /// </summary>
        /// <param name="Operation"></param>
        /// <param name="LoginID"></param>
        /// <param name="LoginName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // A blank Operation means one insert per index, all sent as one batch. LoginName is
            // read by the same index, so it needs at least as many entries as LoginID. Example:
            // '1005' and 'Tom' give onoff 'S_hour (1005)', position '0', FKID1 '1' and name
            // 'S_hour (Tom)'. Those are the rows GetNewAutoCheckInPersonList selects and
            // DeleteAutoCheckInPerson matches.
            if (string.IsNullOrWhiteSpace(Operation))
            {
                for (int i = 0; i < LoginID.Length; i++)
                {
                    strSql.Append(string.Format(@" insert into Sys_Basic (onoff,FKID,position,FKID1,name) values ('{0} ({1})','','{2}', '1','{3} ({4})')", "S_hour", SqlText(LoginID[i]), "0", "S_hour", SqlText(LoginName[i])));
                }
            }
            if (!string.IsNullOrWhiteSpace(Operation))
            {
                strSql.Append(string.Format(""));
            }

            return DataHelper.ExecuteNonNobody(DataHelper.getConnectionString(DBName), strSql.ToString());

        }

        /// <summary>
        /// 人工签到上下班
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="weeks"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int updatedata(string begindate, string enddate , string weeks, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // begindate is assigned to the int variable @HZID, so it must be text SQL Server can
            // convert to int; enddate goes into a varchar(20). @HZID fills the first two columns.
            // The third is the server time in style 120 with dashes turned into slashes
            // (yyyy/mm/dd hh:mi:ss). Without a column list, values map by position to datarecord's
            // column order.
            strSql.Append(@" declare @HZID int;set @HZID= '" + SqlText(begindate) + @"';declare @HZbegtime varchar(20);set @HZbegtime='" + SqlText(enddate) + @"';insert into datarecord values(@HZID,@HZID,replace(CONVERT(varchar(19),getdate(),120),'-','/'),@HZbegtime,'" + SqlText(weeks) + @"','0',0,0,'fh','2000/11/11',0,0,0,0,0,0,0,1024,0 )");

            return DataHelper.ExecuteNonNobody(DataHelper.getConnectionString(DBName), strSql.ToString());
        }

        /// <summary>
        /// 是否存在签到记录
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // The single cell of the result is the number of datarecord rows with that kqid, so 0
            // means none.
            strSql.Append(@" select count(1) from datarecord where kqid = '" + SqlText(LoginID) + "'  ");

            return Convert.ToInt32(DataHelper.getDT(DataHelper.getConnectionString(DBName), strSql.ToString()).Rows[0][0]);
        }

        /// <summary>
        /// 获取自动签到人员
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="pagesize">每页数量</param>
        /// <param name="DBName">连接数据库</param>
        /// <param name="where"></param>
        /// <returns></returns>
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {

            // where is appended as raw SQL, so it must begin with a connector, for example " and
            // name like '%Tom%'"; the same text is reused in the paged query.
            string sqlz = @" select * from Sys_Basic where onoff like 'S_hour%' and FKID1='1'  " + where;
            // count receives the total of matching rows before paging, for the caller's pager.
            count = Convert.ToInt32(DataHelper.GetCount(DataHelper.getConnectionString(DBName), sqlz));
            StringBuilder strSql = new StringBuilder();
            // page acts as a row offset, not a page number: rows page+1 through page+pagesize,
            // numbered by Position descending. Example: page 20 and pagesize 10 return rn 21 to
            // 30.
            strSql.Append(string.Format(@" select rn,pid,onoff,position,FKID,FKID1,name  from (
                                        select row_number() over (order by Position desc) rn,
                                        * from Sys_Basic where onoff like 'S_hour%' and FKID1='1'  {0} 
                                        ) t where t.rn between {1} and {2}", where, page + 1, page + pagesize));

            return DataHelper.getDT(DataHelper.getConnectionString(DBName), strSql.ToString());
        }

        /// <summary>
        /// 获得人员表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUserList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only staff with IsRigidity 0 and InJob 1 are listed, as KQID and UserName.
            strSql.Append(string.Format(@"select KQID,  UserName from hruser where IsRigidity=0 and InJob=1 "));
            return DataHelper.getDT(DataHelper.getConnectionString(DBName), strSql.ToString());
        }

        /// <summary>
        /// 获得报警人员
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            // In LIKE, [0-9] matches one digit and % any text, so 'S_hour (1005)' fits the first
            // pattern. Such a row is excluded only if its position is '0' and its name is exactly
            // 'S_hour', and likewise for S_minute. The bare 'S_hour', 'S_minute' and 'S_timeset'
            // rows are dropped as well, and every other Sys_Basic row is returned.
            StringBuilder strSql = new StringBuilder(string.Format(@" select * from Sys_Basic where not (onoff like 'S_hour ([0-9]%)' and position = '0' and name = 'S_hour')  and  not (onoff like 'S_minute ([0-9]%)' and position = '0' and name = 'S_minute') and not onoff = 'S_hour' and not onoff = 'S_minute' and not onoff like 'S_timeset'    "));
            return DataHelper.getDT(DataHelper.getConnectionString(DBName), strSql.ToString());
        }

        /// <summary>
        /// 获得前台的全局配置
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            // Same filter as GetDefPriceID.
            StringBuilder strSql = new StringBuilder(string.Format(@" select  * from Sys_Basic where  onoff like 'XPP%' and FKID='RESET'  "));
            return DataHelper.getDT(DataHelper.getConnectionString(DBName), strSql.ToString());
        }


        /// <summary>
        /// 保存配置项
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="setData"></param>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string[] setData)
        {
            if (setData != null)
            {
                foreach (string cell in setData)
                {
                    // Each entry is "key,value", split at the first comma, so the value may itself
                    // contain commas. An entry with no comma makes IndexOf return -1, and
                    // Substring then throws ArgumentOutOfRangeException. The key both picks the
                    // normalization below and names the row to update.
                    string onOff = cell.Substring(0, cell.IndexOf(","));
                    string SettingValue = cell.Substring(cell.IndexOf(",") + 1);

                    if (onOff == "string")
                    {
                        // Full-width commas become ASCII commas.
                        SettingValue = SettingValue.Replace("，", ",");
                    }
                    else if (onOff == "int" || onOff == "boolean")
                    {
                        // All spaces are removed.
                        SettingValue = SettingValue.Replace(" ", "");
                    }
                    else if (onOff == "bool")
                    {
                        // Only the exact text "True" maps to "1"; anything else, "true" included,
                        // maps to "0". Example: "bool,True" sets position '1' where onoff is
                        // 'bool'.
                        SettingValue = SettingValue == "True" ? "1" : "0";
                    }

                    StringBuilder strSql = new StringBuilder(string.Format(@" update Sys_Basic set position = '{0}' where onoff='{1}' ", SqlText(SettingValue), SqlText(onOff)));
                    // Each entry runs as its own statement. Stopping at the first entry that
                    // reports no rows leaves earlier entries saved and later ones untried. A null
                    // array returns false, while an empty array returns true with nothing run.
                    if (DataHelper.ExecuteNonNobody(DataHelper.getConnectionString(DBName), strSql.ToString()) <= 0)//保存不成功就跳出
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 保存配置项
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="TypeName"></param>
        /// <param name="TypeValues"></param>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            StringBuilder strSql = new StringBuilder();
            // A missing onoff row makes this return false; no row is created.
            strSql.Append(@" update Sys_Basic set position = '" + SqlText(TypeValues) + "' where onoff='" + SqlText(TypeName) + "' ");
            if ((DataHelper.ExecuteNonNobody(DataHelper.getConnectionString(DBName), strSql.ToString())) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 查询通行凭证(GetDefPriceID)
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDefPriceID(string DbName)
        {
            string strSql = "select * from Sys_Basic where  onoff like 'XPP%' and FKID='RESET' ";
            return DataHelper.getDT(DataHelper.getConnectionString(DbName), strSql);
        }

        /// <summary>
        /// 上传图片(UploadImageSeals)
        /// </summary>
        /// <param name="imgsrc">图片src</param>
        /// <param name="imgimageBytes">图片二进制</param>
        /// <param name="DBName">数据库连接字符串</param>
        /// <returns></returns>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // The pattern needs a digit after 'ImageSeals ', so it leaves 'ImageSeals XPP' and
            // 'ImageSeals XPH' alone. The byte array goes to the ExecuteNonNobody overload
            // together with this delete. When no numbered row is deleted, nothing is inserted and
            // the result is false.
            string sqlDel = @"delete from Sys_Basic where onoff like 'ImageSeals [0-9]%'";

            if (DataHelper.ExecuteNonNobody(DataHelper.getConnectionString(DBName), sqlDel, imgimageBytes) > 0)
            {
                // GetPricePriority reads this row back by its exact onoff 'ImageSeals XPP'.
                sqlDel = string.Format(@"insert Sys_Basic(onoff,name,position) values('ImageSeals XPP','{0}','0')", SqlText(imgsrc));
                return DataHelper.ExecuteNonNobody(DataHelper.getConnectionString(DBName), sqlDel) > 0;
            }
            return false;
        }

        /// <summary>
        /// 上传图片(UploadImageSealsGy)
        /// </summary>
        /// <param name="imgsrc">图片src</param>
        /// <param name="imgimageBytes">图片二进制</param>
        /// <param name="DBName">数据库连接字符串</param>
        /// <returns></returns>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // Nothing is deleted first, so each call adds another 'ImageSeals XPH' row;
            // DelImageSealsGy removes them all at once.
            string strSql = string.Format(@"insert Sys_Basic(onoff,name,position) values('ImageSeals XPH','{0}','0')", SqlText(imgsrc));
            if (DataHelper.ExecuteNonNobody(DataHelper.getConnectionString(DBName), strSql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除图片(DelImageSeals)
        /// </summary>
        /// <param name="DBName">数据库连接字符串</param>
        /// <returns></returns>
        public override bool DelImageSeals(string DBName)
        {
            // The LIKE pattern removes 'ImageSeals XPP' and any row whose onoff starts with it.
            // ReceiveCall is set to 0 only when something was deleted; otherwise the method
            // returns false without that reset.
            string strSql = string.Format(@"delete from Sys_Basic where onoff like 'ImageSeals XPP%'");
            if (DataHelper.ExecuteNonNobody(DataHelper.getConnectionString(DBName), strSql) > 0)
            {
                strSql = string.Format(@"update Sys_Basic set position = 0 where onoff ='ReceiveCall'");
                return DataHelper.ExecuteNonNobody(DataHelper.getConnectionString(DBName), strSql) > 0;
            }
            return false;
        }

        /// <summary>
        /// 删除图片(DelImageSealsGy)
        /// </summary>
        /// <param name="DBName">数据库连接字符串</param>
        /// <returns></returns>
        public override bool DelImageSealsGy(string DBName)
        {
            // An exact match, so only rows whose onoff is exactly 'ImageSeals XPH' are removed.
            string strSql = string.Format(@"delete from Sys_Basic where onoff ='ImageSeals XPH'");
            if (DataHelper.ExecuteNonNobody(DataHelper.getConnectionString(DBName), strSql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询价格优先(GetPricePriority)
        /// </summary>
        /// <param name="DBName">数据库连接字符串</param>
        /// <returns></returns>
        public override DataTable GetPricePriority(string DBName)
        {
            // Returns rows whose onoff is 'News ' followed by a digit, plus the seal row that
            // UploadImageSeals inserts.
            string strSql = "select * from Sys_Basic where onoff like 'News [0-9]%' or onoff = 'ImageSeals XPP' ";
            return DataHelper.getDT(DataHelper.getConnectionString(DBName), strSql);
        }

        #endregion  自定义函数

    }
}
