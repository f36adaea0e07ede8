/*
 * Writes image byte arrays into tables of a SQLite database chosen by name, with every query and
 * statement fetching its own connection through SQLiteHelper.GetConnection. UpdateSeal counts the
 * rows of Basic where Employee='1', then uses that count with imagenum and indexnum to pass the
 * bytes to one of three writers: UpdatePreviewImage, UpdateQRCodeImage or
 * Butt.Update_ConfigOption. UpdateImage2 and UpdateImage3 may clear images3 or images4 before
 * inserting one blob. The commodity methods insert rows keyed by a product id, with the text
 * values escaped by EscapeSqlLiteral and the image bound as @imageField.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;
using zlib;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 8.1新版
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns 0 when nothing matches: a row count other than 58, 59 or 60, an imagenum not
        /// listed under that count, or an indexnum not listed under that imagenum. Otherwise it
        /// returns whatever the chosen writer returns. For example, with 59 matching rows, imagenum
        /// 64 and indexnum "4" lead to UpdateQRCodeImage.
        /// </summary>
        public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
        {
            int retint = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select ClientCompany from Basic where Employee='1' ");
            // Only the number of returned rows is used to choose a branch; the ClientCompany
            // values are never read.
            DataTable dt1 = SQLiteHelper.SQLiteDataReader(SQLiteHelper.GetConnection(DBName), strSql.ToString());
            if (dt1.Rows.Count == 58)
            {
                // For this imagenum, indexnum is not checked, so any value reaches
                // UpdatePreviewImage.
                if (imagenum == 58)
                {
                    retint = UpdatePreviewImage(imageBytes,DBName);
                }
                else if (imagenum == 59)
                {
                    // Equals is called on indexnum itself, so a null indexnum throws
                    // NullReferenceException once control reaches a comparison like this.
                    if (indexnum.Equals("2"))
                    {
                        retint = UpdatePreviewImage(imageBytes, DBName);
                    }
                    else if (indexnum.Equals("3"))
                    {
                        retint = UpdateQRCodeImage(imageBytes, DBName);
                    }
                }
                else if (imagenum == 60)
                {
                    if (indexnum.Equals("2"))
                    {
                        StringBuilder sbConfigOption = new StringBuilder();
                        sbConfigOption.Append("Select ConfigOption from clientsoft where ConfigName='';");
                        // The same select text and the raw image bytes go to
                        // Butt.Update_ConfigOption here and in each later config-option branch;
                        // how the value is stored is up to that method.
                        retint = Butt.Update_ConfigOption(SQLiteHelper.GetConnection(DBName), sbConfigOption.ToString(), imageBytes);
                    }
                    else if (indexnum.Equals("3"))
                    {
                        retint = UpdatePreviewImage(imageBytes, DBName);
                    }
                    else if (indexnum.Equals("4"))
                    {
                        retint = UpdateQRCodeImage(imageBytes, DBName);
                    }
                }
            }
            else if (dt1.Rows.Count == 59)
            {
                // Under this row count, imagenum 61 writes the QR-code image without checking
                // indexnum.
                if (imagenum == 61)
                {
                    retint = UpdateQRCodeImage(imageBytes, DBName);
                }
                else if (imagenum == 62)
                {
                    if (indexnum.Equals("2"))
                    {
                        StringBuilder sbConfigOption = new StringBuilder();
                        sbConfigOption.Append("Select ConfigOption from clientsoft where ConfigName='';");
                        retint = Butt.Update_ConfigOption(SQLiteHelper.GetConnection(DBName), sbConfigOption.ToString(), imageBytes);
                    }
                    else if (indexnum.Equals("3"))
                    {
                        retint = UpdateQRCodeImage(imageBytes, DBName);
                    }
                }
                else if (imagenum == 64)
                {
                    if (indexnum.Equals("2"))
                    {
                        StringBuilder sbConfigOption = new StringBuilder();
                        sbConfigOption.Append("Select ConfigOption from clientsoft where ConfigName='';");
                        retint = Butt.Update_ConfigOption(SQLiteHelper.GetConnection(DBName), sbConfigOption.ToString(), imageBytes);
                    }
                    else if (indexnum.Equals("3"))
                    {
                        retint = UpdatePreviewImage(imageBytes, DBName);
                    }
                    else if (indexnum.Equals("4"))
                    {
                        retint = UpdateQRCodeImage(imageBytes, DBName);
                    }
                }
            }
            else if (dt1.Rows.Count == 60)
            {
                // Under this row count, imagenum 65 takes the config-option path whatever indexnum
                // holds.
                if (imagenum == 65)
                {
                    StringBuilder sbConfigOption = new StringBuilder();
                    sbConfigOption.Append("Select ConfigOption from clientsoft where ConfigName='';");
                    retint = Butt.Update_ConfigOption(SQLiteHelper.GetConnection(DBName), sbConfigOption.ToString(), imageBytes);
                }
                else if (imagenum == 66)
                {
                    if (indexnum.Equals("2"))
                    {
                        StringBuilder sbConfigOption = new StringBuilder();
                        sbConfigOption.Append("Select ConfigOption from clientsoft where ConfigName='';");
                        retint = Butt.Update_ConfigOption(SQLiteHelper.GetConnection(DBName), sbConfigOption.ToString(), imageBytes);
                    }
                    else if (indexnum.Equals("3"))
                    {
                        retint = UpdatePreviewImage(imageBytes, DBName);
                    }
                }
                else if (imagenum == 67)
                {
                    if (indexnum.Equals("2"))
                    {
                        StringBuilder sbConfigOption = new StringBuilder();
                        sbConfigOption.Append("Select ConfigOption from clientsoft where ConfigName='';");
                        retint = Butt.Update_ConfigOption(SQLiteHelper.GetConnection(DBName), sbConfigOption.ToString(), imageBytes);
                    }
                    else if (indexnum.Equals("3"))
                    {
                        retint = UpdatePreviewImage(imageBytes, DBName);
                    }
                    else if (indexnum.Equals("4"))
                    {
                        retint = UpdateQRCodeImage(imageBytes, DBName);
                    }
                }
            }

            // Keeps the initial 0 when no branch assigned a result.
            return retint;
        }

        public override int UpdateImage2(byte[] imageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select SaveOldInvat from Basic ");
            // Counts every row of Basic. When there are five or fewer, including none, images3 is
            // emptied first, so the insert below leaves a single stored image. With six or more
            // rows, the new image is added next to the existing ones.
            if (SQLiteHelper.SQLiteDataReader(SQLiteHelper.GetConnection(DBName), strSql.ToString()).Rows.Count <= 5)
            {
                StringBuilder sbDel = new StringBuilder();
                sbDel.Append(" DELETE FROM images3 ");
                int retBas = SQLiteHelper.ExecuteNonQuery(SQLiteHelper.GetConnection(DBName), sbDel.ToString());
            }
            StringBuilder strSqlBasic = new StringBuilder();
            strSqlBasic.Append(" insert into Images3 (imageField)values(@imageField) ");
            // imageBytes is bound to @imageField through the helper's byte-array overload, and
            // that call's result is returned to the caller.
            return SQLiteHelper.ExecuteNonQuery(SQLiteHelper.GetConnection(DBName), strSqlBasic.ToString(), imageBytes);
        }

        public override int UpdateImage3(byte[] imageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select SaveOldInvat from Basic ");
            // Uses the same rule as UpdateImage2, but applied to images4: clear the table when
            // Basic has five or fewer rows, then insert.
            if (SQLiteHelper.SQLiteDataReader(SQLiteHelper.GetConnection(DBName), strSql.ToString()).Rows.Count <= 5)
            {
                StringBuilder sbDel = new StringBuilder();
                sbDel.Append(" DELETE FROM images4 ");
                int retBas = SQLiteHelper.ExecuteNonQuery(SQLiteHelper.GetConnection(DBName), sbDel.ToString());
            }
            StringBuilder strSqlBasic = new StringBuilder();
            strSqlBasic.Append(" insert into Images4 (imageField)values(@imageField) ");
            return SQLiteHelper.ExecuteNonQuery(SQLiteHelper.GetConnection(DBName), strSqlBasic.ToString(), imageBytes);
        }

        public override int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            //商品图片
            StringBuilder strSql = new StringBuilder();
            // The product id and ordinal are inlined as quoted literals after their single quotes
            // are doubled, while the image goes in as a parameter. For example, ptypeid a'1
            // becomes 'a''1' in the SQL.
            strSql.Append("insert into Commodities(PTypeID,Ordinal,imageField)values('" + EscapeSqlLiteral(ptypeid) + "','" + EscapeSqlLiteral(nub) + "',@imageField)");
            return SQLiteHelper.ExecuteNonQuery(SQLiteHelper.GetConnection(DBName), strSql.ToString(), imageBytes);
        }

        public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The ptypeid value is written to both PTypeID and Ordinal of the new row.
            strSql.Append("insert into Commodities(PTypeID,Ordinal,imageField)values('" + EscapeSqlLiteral(ptypeid) + "','" + EscapeSqlLiteral(ptypeid) + "',@imageField)");
            // This statement and the next one are appended with semicolons, so all three
            // statements travel in one ExecuteNonQuery call along with the single image parameter.
            strSql.Append(";Update Commodities Set Ordinal='' where PTypeID='" + EscapeSqlLiteral(ptypeid) + "' and Ordinal=''");
            strSql.Append(";Update Commodities Set Ordinal='' where PTypeID='" + EscapeSqlLiteral(ptypeid) + "' and Ordinal=''");
            return SQLiteHelper.ExecuteNonQuery(SQLiteHelper.GetConnection(DBName), strSql.ToString(), imageBytes);
        }

        private static string EscapeSqlLiteral(string value)
        {
            // A null value is returned as null. Otherwise each single quote is doubled, as SQL
            // string literals require, so "x'y" becomes "x''y".
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
