/*
 * Reads and writes settings rows for the database named by DBName: a time setting, the staff list
 * for automatic check-in, a clock-in record check, purchase options and the paths of seal images.
 * Each method builds its own SQL text and opens a fresh DbHelperSQL from GetConnNEWQP(DBName), so
 * calls share no state and need no set order. Text values go through SqlEscape before being placed
 * into the SQL. Read methods return the first table of the query result, and write methods report
 * the affected row count or whether it was positive. The purchase-setting methods take their SQL
 * from QPR.CommandGet and QPR.CommandSet instead of building it inline.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 【DraviDexV4.0】版本
    /// </summary>
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Doubles every single quote so a value stays one T-SQL string literal, e.g. O'Neil
            // becomes O''Neil; a null input returns null.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 时间设定
        /// <summary>
        /// 获取时间设定
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTimeset(string DBName)
        {
            #region
            StringBuilder SelectSQL = new StringBuilder();
            // Reads only the row keyed FITIIN=1, the same row that UpdateTimeset writes.
            SelectSQL.Append("SELECT FOTIIN FROM FYTIIN WHERE FITIIN=1");

            return DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).Query(SelectSQL.ToString()).Tables[0];
            #endregion
        }

        public override int UpdateTimeset(string tine, string DBName)
        {
            #region
            StringBuilder UpdateSQL = new StringBuilder();
            // Writes the new time into the FITIIN=1 row; the result is the affected row count, so
            // 0 means that row does not exist.
            UpdateSQL.Append(string.Format("update FYTIIN set FOTIIN='{0}'  WHERE FITIIN=1", SqlEscape(tine)));

            return DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).ExecuteNonQuery(UpdateSQL.ToString());
            #endregion
        }
        #endregion

        #region 请假自动签到
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            #region
            StringBuilder DeleteSql = new StringBuilder();
            // The nested subqueries map Num to an FYEMIN row, then to one FBDVIN via top 1; if
            // either lookup finds nothing, the comparison is with NULL and no rows are deleted,
            // and if the FYEMIN lookup returns more than one row SQL Server raises an error.
            DeleteSql.Append(string.Format("delete from PB_HRScheduling where typee='{0}' and FBDVIN=(select top 1 FBDVIN from FYDVIN where Fo364f2ed0=(select FITIIN from FYEMIN where FAEMIN='{1}'))  ", SqlEscape(LoginID), SqlEscape(Num)));

            return DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).ExecuteNonQuery(DeleteSql.ToString());
            #endregion
        }

        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            #region
            StringBuilder UpdateSql = new StringBuilder();
            if (Operation == "Add")
            {
                // Builds one insert per index of LoginID, all joined into a single batch;
                // LoginName must have at least as many items or the loop throws
                // IndexOutOfRangeException.
                for (int i = 0; i < LoginID.Length; i++)
                {
                    UpdateSql.Append(string.Format("insert into PB_HRScheduling(typee,typeid) values('{0}','{1}')", SqlEscape(LoginID[i]), SqlEscape(LoginName[i])));
                }
            }
            else
            {
                UpdateSql.Append("");
            }

            return DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).ExecuteNonQuery(UpdateSql.ToString());
            #endregion
        }

        public override int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            #region
            StringBuilder UpdateSql = new StringBuilder();
            // Has no WHERE clause, so every row of FYWBIN gets the new dates and weeks, and
            // FU24c1549 is always set to 08:00.
            UpdateSql.Append(string.Format("update FYWBIN set FAWBIN = '{0}',FZWBIN = '{1}',Fe6a94419='{2}',FU24c1549='08:00'", SqlEscape(begindate), SqlEscape(enddate), SqlEscape(weeks)));

            return DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).ExecuteNonQuery(UpdateSql.ToString());
            #endregion
        }
        #endregion

        #region 考勤打卡
        /// <summary>
        /// 判定表是否还有记录
        /// </summary>
        /// <returns>返回记录条数</returns>
        public override int isrecord(string LoginID, string DBName)
        {
            #region
            StringBuilder SelectSQL = new StringBuilder();
            SelectSQL.Append(string.Format("select FIN3001 from FY1215 where FXIN3001='{0}'", SqlEscape(LoginID)));

            // Counts the returned rows in memory, so the result is the number of FY1215 records
            // for LoginID, 0 when there are none.
            return DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).Query(SelectSQL.ToString()).Tables[0].Rows.Count;
            #endregion
        }

        #endregion

        #region 值班表设计
        /// <summary>
        /// 获取添加的员工
        /// </summary>
        /// <returns></returns>
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            #region
            // The caller's where text is placed after the joins unchanged, in both this count and
            // the page query, so both see the same rows; it must begin with WHERE or be empty.
            string cwhere = string.Format("select count(*) from PB_HRScheduling A INNER JOIN  FY1001 B ON A.typeid=B.FCCOD1 AND A.typee=B.FOCOD1 inner join FY1215 C ON A.typee= C.FXIN3001 {0}", where);
            // Count is set through ref before the page query runs, giving the total across all
            // pages.
            count = Convert.ToInt32(DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).GetSingle(cwhere));

            StringBuilder SelectSql = new StringBuilder();
            // page is a zero-based row offset, not a page number: with page 20 and pagesize 10,
            // rows numbered 21 to 30 by FMIN3001 descending are returned.
            SelectSql.Append(string.Format("SELECT * FROM (SELECT ROW_NUMBER() OVER ( ORDER BY aaaaaaa.FMIN3001 DESC) AS NUM, * FROM  ( select A.[FMIN3001] ,B.FSCBM0,C.FUY269e4251ba534 from PB_HRScheduling A INNER JOIN  FY1001 B ON A.typeid=B.FCCOD1 AND A.typee=B.FOCOD1 inner join FY1215 C ON A.typee= C.FXIN3001 {0}) aaaaaaa ) bbbbbbbb where NUM BETWEEN {1} AND {2}", where, page + 1, page + pagesize));

            return DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).Query(SelectSql.ToString()).Tables[0];
            #endregion
        }

        /// <summary>
        /// 获取人员数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetUserList(string DBName)
        {
            #region
            StringBuilder SelectSql = new StringBuilder();
            // Returns only the FYWBIN row keyed FIWBIN=1.
            SelectSql.Append("SELECT FTWBIN,FOWBIN FROM FYWBIN WHERE FIWBIN=1");

            return DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).Query(SelectSql.ToString()).Tables[0];
            #endregion
        }
        #endregion

        #region 采购设置

        /// <summary>
        /// 获取预警方式
        /// </summary>
        /// <returns></returns>
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            // The SQL text comes from QPR.CommandGet for key 0309 and is run as it stands.
            StringBuilder strSql = QPR.CommandGet("0309");
            return DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取全局项配置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            StringBuilder strSql = QPR.CommandGet("0522");
            return DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string[] setData)
        {
            // A null array returns false, while an empty array skips the loop and returns true.
            if (setData != null)
            {
                foreach (string str in setData)
                {
                    // Each entry is split at its first '#', e.g. Foc9f5bde5#1 gives the name
                    // Foc9f5bde5 and the value 1; an entry with no '#' makes Substring throw
                    // ArgumentOutOfRangeException.
                    string TypeName = str.Substring(0, str.IndexOf('#'));
                    string TypeValues = str.Substring(str.IndexOf('#') + 1);

                    string genre = string.Empty;
                    if (TypeName.Equals("Foc9f5bde5"))//字段名称
                    {
                        // For Foc9f5bde5 the third argument depends on the value: 1 gives
                        // 1900-1-1, anything else gives 0.0.
                        genre = TypeValues == "1" ? "1900-1-1" : "0.0";
                    }
                    else if (TypeName.Equals("Fn2888534")|| TypeName.Equals("Fj8895253"))//最低单价、最高单价
                    {
                        genre = "0.0";
                    }
                    else if(TypeName.Equals("Fz47e60a2"))//生成询价单
                    {
                        // For Fz47e60a2 the value 1 gives 否 and any other value gives 是; names not
                        // matched here pass an empty string.
                        genre = TypeValues == "1" ? "否" : "是";
                    }

                    // Arguments are passed to QPR.CommandSet in the order value, name, third
                    // value.
                    var SQLText = QPR.CommandSet("0523", new string[3] { TypeValues, TypeName, genre });

                    //执行后影响条数
                    if (DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).ExecuteNonQuery(SQLText.ToString()) <= 0)
                    {
                        // Stops at the first entry that updates no rows; updates already run for
                        // earlier entries are not undone here.
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            // Same command as the array overload, but the third argument is always 否 whatever the
            // name.
            var SQLText = QPR.CommandSet("0523", new string[3] { TypeValues, TypeName, "否" });

            //执行后影响条数
            if (DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).ExecuteNonQuery(SQLText.ToString()) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 采购订单
        /// <summary>
        /// 采购优选原则设置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDefPriceID(string DbName)
        {
            // Reads the two columns from the FYMYIN row flagged FL6e9fe4416=1.
            string strSql = "select FI9396b3a0, FJ3b10e393e3 from FYMYIN where FL6e9fe4416=1";
            return DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DbName)).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 系统设置

        /// <summary>
        /// 盖章上传插入数据库
        /// </summary>
        /// <returns></returns>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            string strSql = string.Format("select count(*) from FYgzIN where Fz3eb4d36=1");
            // Writes only when at least one FYgzIN row has the flag set to 1; otherwise it returns
            // false without touching the table.
            if (Convert.ToInt32(DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).ExecuteScalar(strSql)) > 0)
            {
                // This update has no WHERE clause, so the path is written to every FYgzIN row and
                // the flag is set to 1 on each.
                strSql = string.Format("update FYgzIN set Fz3eb4d36=1,Faa8da252 = '{0}'", SqlEscape(imgsrc));
                // The image bytes are passed to this ExecuteNonQuery overload along with the SQL;
                // success means at least one row changed.
                return Convert.ToInt32(DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).ExecuteNonQuery(strSql, imgimageBytes)) > 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 存贮购用户图片替换路径
        /// </summary>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // Writes the path to every FYMYIN row, with no existence check first, and returns
            // false only when the table has no rows.
            string strSql = string.Format("update FYMYIN set Faa8da252 = '{0}'", SqlEscape(imgsrc));
            return Convert.ToInt32(DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).ExecuteNonQuery(strSql)) > 0;
        }

        /// <summary>
        /// 删除盖章图片存储
        /// </summary>
        /// <returns></returns>
        public override bool DelImageSeals(string DBName)
        {
            string strSql = string.Format("select count(*) from FYgzIN where Fz3eb4d36=1");
            if (Convert.ToInt32(DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).ExecuteScalar(strSql)) > 0)
            {
                // Clears the path only on rows whose flag is 1, after the count above has shown
                // such a row exists.
                strSql = string.Format("update FYgzIN set Faa8da252 = null where Fz3eb4d36=1");
                return Convert.ToInt32(DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).ExecuteNonQuery(strSql)) > 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除存储购用户图片路径
        /// </summary>
        /// <returns></returns>
        public override bool DelImageSealsGy(string DBName)
        {
            // Clears the path only on the FYMYIN row flagged FL6e9fe4416=1, the same row
            // GetDefPriceID reads.
            string strSql = string.Format("update FYMYIN set Faa8da252 = null where FL6e9fe4416=1");
            return Convert.ToInt32(DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).ExecuteNonQuery(strSql)) > 0;
        }
        #endregion

        #region 基础资料相关
        /// <summary>
        /// 价格优先选择
        /// </summary>
        public override DataTable GetPricePriority(string DBName)
        {
            // Returns every row and column of FYSHIN with no filter.
            string strSql = "select* from FYSHIN";
            return DbHelperSQL.CreateDbHelperSQL(GetConnNEWQP(DBName)).Query(strSql.ToString()).Tables[0];
        }
        #endregion
    }
}
