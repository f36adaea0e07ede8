/*
 * Writes uploaded image bytes into the database named by DBName and lists stored image keys, with
 * each method fetching its own handle through DbHelperSQL.getDataBase(DBName). UpdateSeal counts
 * the rows of a join over the upload order tables. That count, imagenum and indexnum together pick
 * one of three writers: InsertImageSQLKbnum, InsertImageTwoSQLKbnum or a direct
 * ExecuteSqlInsertImg call. UpdateImage2 and UpdateImage3 first clear T_ERP_VUPUploadOrderDetail1
 * rows for a fixed code when no order carries it. NewCommoditiesPhotoes adds T_ERP_VIdentification
 * rows with BusinessType 15001, which GetPhotosList later reads back as distinct Note9 values.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <param name="imagenum">第几个证件照上传</param>
        public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
        {
            // Stays -1 when no branch matches: a row count other than 1, 2 or 3, an imagenum
            // outside 1 to 3, or an indexnum not listed for that combination.
            int returnValue = -1;
            StringBuilder cmdText = new StringBuilder();
            // The left joins give one row per matching detail line, so the number of rows reflects
            // how many lines the order has; that count alone drives the branches below.
            cmdText.Append(@"
select Note17.upname from T_ERP_VUPUploadOrder
left join T_ERP_VUPUploadOrderDetail on T_ERP_VUPUploadOrderDetail.uporderid = T_ERP_VUPUploadOrder.uporderid
left join T_ERP_VUPUploadOrderDetail1 on T_ERP_VUPUploadOrderDetail1.uporderid = T_ERP_VUPUploadOrder.uporderid and T_ERP_VUPUploadOrderDetail1.odlineid = T_ERP_VUPUploadOrderDetail.odlineid
where T_ERP_VUPUploadOrder.FetchHandsID = {0}");
            // Tables[0] is the only result set, and its Rows.Count is the selector for the outer
            // if chain.
            var statusMsg = DbHelperSQL.getDataBase(DBName).Query(cmdText.ToString()).Tables[0];
            // With one row, imagenum 1 always uses InsertImageSQLKbnum; for 2 and 3 the indexnum
            // decides. For example, Rows.Count 1, imagenum 2 and indexnum "YS.5016" ends in
            // InsertImageTwoSQLKbnum.
            if (statusMsg.Rows.Count == 1)
            {
                if (imagenum == 1)
                {
                    returnValue = InsertImageSQLKbnum(this, imageBytes, DBName);
                }
                else if (imagenum == 2)
                {
                    // string.Equals on two strings is ordinal and case-sensitive, so "ys.5014"
                    // matches no branch and leaves the result at -1.
                    if (string.Equals(indexnum, "YS.5014"))
                    {
                        returnValue = InsertImageSQLKbnum(this, imageBytes, DBName);
                    }
                    else if (string.Equals(indexnum, "YS.5016"))
                    {
                        returnValue = InsertImageTwoSQLKbnum(this, imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (string.Equals(indexnum, "YS.5014"))
                    {
                        StringBuilder cmdTextyibao = new StringBuilder();
                        // string.Format with no arguments returns the text unchanged, because
                        // "Note9 = " has no placeholders.
                        cmdTextyibao.Append(string.Format("Note9 = "));
                        // The fragment and the image bytes go to ExecuteSqlInsertImg, and its
                        // return value becomes the method's result.
                        returnValue = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(cmdTextyibao.ToString(), imageBytes);
                    }
                    else if (string.Equals(indexnum, "YS.5016"))
                    {
                        returnValue = InsertImageSQLKbnum(this, imageBytes, DBName);
                    }
                    else if (string.Equals(indexnum, "YS.5017"))
                    {
                        returnValue = InsertImageTwoSQLKbnum(this, imageBytes, DBName);
                    }
                }
            }
            else if (statusMsg.Rows.Count == 2)
            {
                if (imagenum == 1)
                {
                    returnValue = InsertImageTwoSQLKbnum(this, imageBytes, DBName);
                }
                else if (imagenum == 2)
                {
                    if (string.Equals(indexnum, "YS.5014"))
                    {
                        StringBuilder cmdTextyibao = new StringBuilder();
                        cmdTextyibao.Append(string.Format("Note9 = "));
                        returnValue = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(cmdTextyibao.ToString(), imageBytes);
                    }
                    else if (string.Equals(indexnum, "YS.5016"))
                    {
                        returnValue = InsertImageTwoSQLKbnum(this, imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (string.Equals(indexnum, "YS.5014"))
                    {
                        StringBuilder cmdTextyibao = new StringBuilder();
                        cmdTextyibao.Append(string.Format("Note9 = "));
                        returnValue = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(cmdTextyibao.ToString(), imageBytes);
                    }
                    else if (string.Equals(indexnum, "YS.5016"))
                    {
                        returnValue = InsertImageSQLKbnum(this, imageBytes, DBName);
                    }
                    else if (string.Equals(indexnum, "YS.5017"))
                    {
                        returnValue = InsertImageTwoSQLKbnum(this, imageBytes, DBName);
                    }
                }
            }
            else if (statusMsg.Rows.Count == 3)
            {
                if (imagenum == 1)
                {
                    StringBuilder cmdTextyibao = new StringBuilder();
                    cmdTextyibao.Append(string.Format("Note9 = "));
                    returnValue = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(cmdTextyibao.ToString(), imageBytes);
                }
                else if (imagenum == 2)
                {
                    if (string.Equals(indexnum, "YS.5014"))
                    {
                        StringBuilder cmdTextyibao = new StringBuilder();
                        cmdTextyibao.Append(string.Format("Note9 = "));
                        returnValue = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(cmdTextyibao.ToString(), imageBytes);
                    }
                    else if (string.Equals(indexnum, "YS.5016"))
                    {
                        returnValue = InsertImageSQLKbnum(this, imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (string.Equals(indexnum, "YS.5014"))
                    {
                        StringBuilder cmdTextyibao = new StringBuilder();
                        cmdTextyibao.Append(string.Format("Note9 = "));
                        returnValue = DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(cmdTextyibao.ToString(), imageBytes);
                    }
                    else if (string.Equals(indexnum, "YS.5016"))
                    {
                        returnValue = InsertImageSQLKbnum(this, imageBytes, DBName);
                    }
                    else if (string.Equals(indexnum, "YS.5017"))
                    {
                        returnValue = InsertImageTwoSQLKbnum(this, imageBytes, DBName);
                    }
                }
            }
            // The result is whatever the chosen writer returned, or -1 if nothing ran.
            return returnValue;
        }

        /// <summary>
        /// 长期化妆品备案凭证非卡商品独有
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateImage2(byte[] imageBytes, string DBName)
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.AppendFormat("SELECT COUNT(*) FROM dbo.T_ERP_VUPUploadOrder WHERE FetchHandsID = '{0}'", "YS.5016");
            // COUNT(*) yields exactly one row, so Rows[0][0] is always present; Convert.ToInt32
            // turns it into an int.
            int ischuj = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).Query(cmdText.ToString()).Tables[0].Rows[0][0]);
            // Only when no upload order has FetchHandsID "YS.5016" are the detail1 rows with that
            // Platfrom value removed before the image is written.
            if (ischuj <= 0)
            {
                StringBuilder cmdTextwqfw = new StringBuilder();
                cmdTextwqfw.AppendFormat("delete T_ERP_VUPUploadOrderDetail1 where Platfrom ='{0}'", "YS.5016");
                int returndetail1num = DbHelperSQL.getDataBase(DBName).ExecuteSql(cmdTextwqfw.ToString());
            }
            StringBuilder cmdTextyibao = new StringBuilder();
            cmdTextyibao.Append("Note9 = ");
            // The method returns the image write's result; the delete count above does not affect
            // it.
            return DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(cmdTextyibao.ToString(), imageBytes);
        }

        /// <summary>
        /// 产品注册证/或注册备案凭证/批准证明文件非卡商品独有
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateImage3(byte[] imageBytes, string DBName)
        {
            StringBuilder cmdText = new StringBuilder();
            // Same sequence as UpdateImage2, but keyed on "YS.5017" for both the count and the
            // delete.
            cmdText.AppendFormat("SELECT COUNT(*) FROM dbo.T_ERP_VUPUploadOrder WHERE FetchHandsID = '{0}'", "YS.5017");
            int ischuj = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).Query(cmdText.ToString()).Tables[0].Rows[0][0]);
            if (ischuj <= 0)
            {
                StringBuilder cmdTextwqfw = new StringBuilder();
                cmdTextwqfw.AppendFormat("delete T_ERP_VUPUploadOrderDetail1 where Platfrom ='{0}'", "YS.5017");
                int returndetail1num = DbHelperSQL.getDataBase(DBName).ExecuteSql(cmdTextwqfw.ToString());
            }
            StringBuilder cmdTextyibao = new StringBuilder();
            cmdTextyibao.Append("Note9 = ");
            return DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(cmdTextyibao.ToString(), imageBytes);
        }

        /// <summary>
        /// 按商品类型id、序号上传图片
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            StringBuilder cmdText = new StringBuilder();
            // Produces Note9 ='ptypeid','nub'. For example, ptypeid "a'b" and nub "2" give Note9
            // ='a''b','2' once the quote is doubled.
            cmdText.AppendFormat("{0}{1}{2}{3}{4}", "Note9 ='", EscapeSqlLiteral(ptypeid), "','", EscapeSqlLiteral(nub), "'");
            return DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(cmdText.ToString(), imageBytes);
        }

        /// <summary>
        /// 新增商品售后照片记录
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
            StringBuilder cmdText = new StringBuilder();
            // Three INSERT statements are appended into one batch and sent together with the image
            // bytes. Each one embeds the escaped ptypeid as BusinessID.
            cmdText.AppendFormat("{0}{1}{2}{3}{4}", "INSERT INTO [dbo].[T_ERP_VIdentification] ([BusinessID],[BusinessType] ,[Explain],[Note9])  VALUES ('", EscapeSqlLiteral(ptypeid), "','贩卖品质量扣款标识','", EscapeSqlLiteral(ptypeid), "') ");
            cmdText.AppendFormat("{0}{1}{2}", "INSERT INTO [dbo].[T_ERP_VIdentification] ([BusinessID],[BusinessType] ,[Explain]) VALUES ('", EscapeSqlLiteral(ptypeid), "','贩卖品质量扣款标识');");
            // BusinessType 15001 is the value GetPhotosList filters on, so only rows like this one
            // are listed there.
            cmdText.AppendFormat("{0}{1}{2}", "INSERT INTO [dbo].[T_ERP_VIdentification] ([BusinessID],[BusinessType]) VALUES ('", EscapeSqlLiteral(ptypeid), "',15001);");
            return DbHelperSQL.getDataBase(DBName).ExecuteSqlInsertImg(cmdText.ToString(), imageBytes);
        }

        /// <summary>
        /// 遍历图片
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            DataTable dtcluster = new DataTable();
            StringBuilder cmdText = new StringBuilder();
            // ptypeid must not be null here. A blank or whitespace-only value skips the BusinessID
            // filter, so the list covers every type-15001 row.
            if (ptypeid.ToString().Trim() != "")
            {
                // Limits the list to Note9 values that also appear on some identification row for
                // that BusinessID.
                cmdText.AppendFormat("{0}{1}{2}", "and Note9 in (select Note9 from dbo.T_ERP_VIdentification where BusinessID ='", EscapeSqlLiteral(ptypeid), "')");
            }
            StringBuilder cmdSql = new StringBuilder();
            // SELECT INTO returns no result set, so the grouped select is Tables[0]. GROUP BY
            // makes each Note9 appear once, and the temporary table is dropped in the same batch.
            cmdSql.AppendFormat("select BusinessID,Note9 into #total from dbo.T_ERP_VIdentification where Note9 "
                + " is not null and BusinessType = 15001 {0};"
                + " select t1.Note9 from #total t1 group by t1.Note9;drop table #total", cmdText);
            return DbHelperSQL.getDataBase(DBName).Query(cmdSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a T-SQL string literal, for example
        /// "a'b" becomes "a''b". A null value stays null, which AppendFormat renders as empty text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
