/*
 * Writes uploaded image bytes and related updates into the database named by the caller. The seal
 * method reads one status row from OrTaskStatus and uses that value, the image count and the index
 * string to pick a write. Most writes go to two image helpers. Each helper first re-reads the same
 * status row and may reset it to 2 before updating its own table. The product methods build EXEC
 * batches from ids quoted by a shared helper and hand the image bytes to the same execute call.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using Model;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess: BaseWEBEditionName
    {
        #region 盖章
        /// <summary>
        /// Returns the count from whichever write it picks, or 0 when the status is not 1, 3 or 5
        /// or when no imagenum/indexnum pair matches. For example, status 3 with imagenum 1 goes
        /// straight to UpdateImage3, while status 1 with imagenum 2 and indexnum "002" also reaches
        /// UpdateImage3.
        /// </summary>
        public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
        {
            int result = 0;
            StringBuilder strStatus = new StringBuilder();
            strStatus.Append(@"select top 1 Status from OrTaskStatus where Name=N'银联小票进度'");
            // The status row must exist, because Rows[0] on an empty table throws. Every branch
            // below reads the status from this same table.
            DataTable Dt = SolsaRel.ReturnldsSql(SolsaRel.settingconnectivitystring(DBName), strStatus.ToString()).Tables[0];
            if (SolsaRel.ConvertToInt(Dt.Rows[0]["Status"]) == 1)
            {
                if (imagenum == 1)
                {
                    result = UpdateImage2(imageBytes, DBName);
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "001")
                    {
                        result = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "002")
                    {
                        result = UpdateImage3(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (indexnum == "001") //添加学校名称、门名
                    {
                        StringBuilder strSchoolInfo = new StringBuilder();
                        // The statement is built from imagenum and run through ExecuteSQL, with
                        // imageBytes passed along.
                        strSchoolInfo.Append(@"update mms_sectioninfo set SchoolName= N'" + SolsaRel.ConvertToString(imagenum) + "'");
                        result = ExecuteSQL(SolsaRel.settingconnectivitystring(DBName), strSchoolInfo.ToString(), imageBytes);
                    }
                    else if (indexnum == "002")
                    {
                        result = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "003")
                    {
                        result = UpdateImage3(imageBytes, DBName);
                    }
                }
            }
            else if (SolsaRel.ConvertToInt(Dt.Rows[0]["Status"]) == 3)
            {
                if (imagenum == 1)
                {
                    result = UpdateImage3(imageBytes, DBName);
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "001") //添加学校名称、门名
                    {
                        StringBuilder strSchoolInfo = new StringBuilder();
                        strSchoolInfo.Append(@"update mms_sectioninfo set SchoolName= N'" + SolsaRel.ConvertToString(imagenum) + "'");
                        result = ExecuteSQL(SolsaRel.settingconnectivitystring(DBName), strSchoolInfo.ToString(), imageBytes);
                    }
                    else if (indexnum == "002")
                    {
                        result = UpdateImage3(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (indexnum == "001") //添加学校名称、门名
                    {
                        StringBuilder strSchoolInfo = new StringBuilder();
                        strSchoolInfo.Append(@"update mms_sectioninfo set SchoolName= N'" + SolsaRel.ConvertToString(imagenum) + "'");
                        result = ExecuteSQL(SolsaRel.settingconnectivitystring(DBName), strSchoolInfo.ToString(), imageBytes);
                    }
                    else if (indexnum == "002")
                    {
                        result = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "003")
                    {
                        result = UpdateImage3(imageBytes, DBName);
                    }
                }
            }
            else if (SolsaRel.ConvertToInt(Dt.Rows[0]["Status"]) == 5)
            {
                if (imagenum == 1)
                {
                    // With status 5, a single image takes the mms_sectioninfo update rather than
                    // an image helper.
                    StringBuilder strSchoolInfo = new StringBuilder();
                    strSchoolInfo.Append(@"update mms_sectioninfo set SchoolName= N'" + SolsaRel.ConvertToString(imagenum) + "'");
                    result = ExecuteSQL(SolsaRel.settingconnectivitystring(DBName), strSchoolInfo.ToString(), imageBytes);
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "001") //添加学校名称、门名
                    {
                        StringBuilder strSchoolInfo = new StringBuilder();
                        strSchoolInfo.Append(@"update mms_sectioninfo set SchoolName= N'" + SolsaRel.ConvertToString(imagenum) + "'");
                        result = ExecuteSQL(SolsaRel.settingconnectivitystring(DBName), strSchoolInfo.ToString(), imageBytes);
                    }
                    else if (indexnum == "002")
                    {
                        result = UpdateImage2(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (indexnum == "001") //添加学校名称、门名
                    {
                        StringBuilder strSchoolInfo = new StringBuilder();
                        strSchoolInfo.Append(@"update mms_sectioninfo set SchoolName= N'" + SolsaRel.ConvertToString(imagenum) + "'");
                        result = ExecuteSQL(SolsaRel.settingconnectivitystring(DBName), strSchoolInfo.ToString(), imageBytes);
                    }
                    else if (indexnum == "002")
                    {
                        result = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "003")
                    {
                        result = UpdateImage3(imageBytes, DBName);
                    }
                }
            }
            // Stays 0 when no branch ran.
            return result;
        }
        #endregion

        #region 饭卡确认
        /// <summary>
        /// Helper for the DD1_21 image; UpdateSeal reaches it through several status and index
        /// branches.
        /// </summary>
        public override int UpdateImage2(byte[] imageBytes, string DBName)
        {
            StringBuilder str = new StringBuilder();
            str.Append(@"select Status from OrTaskStatus where Name = N'银联小票进度'");
            DataTable Dt = SolsaRel.ReturnldsSql(SolsaRel.settingconnectivitystring(DBName), str.ToString()).Tables[0];
            // Holds the current status. Anything at or below 7 is moved back to 2 before the image
            // is stored, so status 1 becomes 2, while 8 or higher is left alone.
            int xrcsl = SolsaRel.ConvertToInt(Dt.Rows[0]["Status"]);
            if (xrcsl <= 7)
            {
                StringBuilder strStatus = new StringBuilder();
                strStatus.Append(@"update OrTaskStatus set status = 2 where Name = N'银联小票进度'");
                // Only the image update's count is returned; this count is not used.
                int result2 = SolsaRel.ExecuteSql(SolsaRel.settingconnectivitystring(DBName), strStatus.ToString());
            }
            StringBuilder strSqlImage2 = new StringBuilder();
            // This update has no WHERE clause, so it applies to every row of DD1_21. The bytes go
            // with the statement as the value for @RelativePath.
            strSqlImage2.Append(@"update DD1_21 set image = @RelativePath");
            return SolsaRel.ExecuteSql(SolsaRel.settingconnectivitystring(DBName), strSqlImage2.ToString(), imageBytes);

        }

        /// <summary>
        /// Same steps as UpdateImage2, but against DD1_23 and with a reset limit of 8.
        /// </summary>
        public override int UpdateImage3(byte[] imageBytes, string DBName)
        {
            StringBuilder str = new StringBuilder();
            str.Append(@"select Status from OrTaskStatus where Name = N'银联小票进度'");
            DataTable Dt = SolsaRel.ReturnldsSql(SolsaRel.settingconnectivitystring(DBName), str.ToString()).Tables[0];
            int xrcsl = SolsaRel.ConvertToInt(Dt.Rows[0]["Status"]);
            // The limit is one higher than in UpdateImage2. A status of 8 is reset to 2 here but
            // kept by UpdateImage2.
            if (xrcsl <= 8)
            {
                StringBuilder strStatus = new StringBuilder();
                strStatus.Append(@"update OrTaskStatus set status = 2 where Name = N'银联小票进度'");
                int result2 = SolsaRel.ExecuteSql(SolsaRel.settingconnectivitystring(DBName), strStatus.ToString());
            }
            StringBuilder strSqlImage2 = new StringBuilder();
            strSqlImage2.Append(@"update DD1_23 set image = @RelativePath");
            return SolsaRel.ExecuteSql(SolsaRel.settingconnectivitystring(DBName), strSqlImage2.ToString(), imageBytes);

        }
        #endregion

        #region 制作效果图 
        /// <summary>
        /// （添加商品图片）
        /// </summary>
        /// <param name="ptypeid">商品款号</param>
        /// <param name="nub">图片顺序</param>
        /// <param name="imageBytes">图片流</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            // The last two arguments are fixed empty string literals. The image bytes are passed
            // to ExecuteSql alongside the EXEC text.
            StringBuilder strUp = new StringBuilder();
            strUp.Append(@"EXEC dbo.up_BS_UploadImage " + ToSqlText(ptypeid) + "," + ToSqlText(nub) + ",'',''");
            return SolsaRel.ExecuteSql(SolsaRel.settingconnectivitystring(DBName), strUp.ToString(), imageBytes);
        }

        /// <summary>
        /// （新建商品图片编号）
        /// </summary>
        /// <param name="ptypeid">商品款号</param>
        /// <returns></returns>
        public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
            StringBuilder st3 = new StringBuilder();
            // The id is passed as both arguments. Several EXEC statements are joined with
            // semicolons so that one ExecuteSql call runs them as one batch.
            st3.Append(@"EXEC dbo.up_InsertProductRow " + ToSqlText(ptypeid) + "," + ToSqlText(ptypeid) + ";");
            //效果图编号
            st3.Append(@"EXEC dbo.up_InsertProductDffects " + ToSqlText(ptypeid) + ",");
            // For ptypeid "A1" the whole batch reads: EXEC dbo.up_InsertProductRow
            // N'A1',N'A1';EXEC dbo.up_InsertProductDffects N'A1',N'A1';
            st3.Append(@"" + ToSqlText(ptypeid) + ";");
            return SolsaRel.ExecuteSql(SolsaRel.settingconnectivitystring(DBName), st3.ToString(), imageBytes);
        }

        /// <summary>
        /// Turns a value into an N-prefixed SQL string literal by doubling each single quote. A
        /// null value becomes N''.
        /// </summary>
        private static string ToSqlText(string value)
        {
            // For example, O'Neil becomes N'O''Neil', which keeps the quote inside the literal.
            return "N'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        #endregion
    }
}
