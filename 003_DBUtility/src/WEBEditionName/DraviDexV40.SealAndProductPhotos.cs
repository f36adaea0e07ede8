/*
 * Writes seal images and product photos as binary data into SQL Server tables in the database
 * chosen by DBName, running each command through SqlHelper with image bytes passed as SqlParameter
 * values. UpdateSeal counts the rows of yinxiangb, then uses imagenum and indexnum to pick a
 * target: it writes img_3 directly or hands off to UpdateSeal1 or UpdateSeal2. UpdateImage2 and
 * UpdateImage3 first look for a row with indexnum 1 and delete rows when none exists, then write
 * img_2 or img_3. The last two methods write columns of hmwm_photo for rows keyed by fid and
 * photonum.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
        {
            // Stays 0 when the table has zero or more than three rows, when imagenum is outside 1
            // to 3, or when indexnum matches no value tested in the chosen branch.
            int i = 0;
            StringBuilder sqlsbe = new StringBuilder();
            // Only the number of rows returned is used; the estate value itself is never read. The
            // nolock hint reads without taking shared locks.
            sqlsbe.Append("select isnull(estate,0) estate from  yinxiangb(nolock)  ");
            DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.GetConnection(DBName), CommandType.Text, sqlsbe.ToString());
            // The row count picks the outer branch and imagenum the inner one. For example, with
            // two rows, imagenum 3 and indexnum "11", the call goes to UpdateSeal2.
            if (dt.Rows.Count == 1)
            {
                if (imagenum == 1)
                {
                    i = UpdateSeal1(imageBytes, DBName);
                }
                else if (imagenum == 2)
                {

                    // indexnum is compared as a string, so "01" or " 1" matches nothing and i
                    // stays 0.
                    if (indexnum == "1")
                    {
                        i = UpdateSeal1(imageBytes, DBName);
                    }
                    else if (indexnum == "7")
                    {
                        i = UpdateSeal2(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sqlsb_img = new StringBuilder();
                        // With no where clause, this sets img_3 on every row of yinxiangb. The
                        // same holds for each identical img_3 update below.
                        sqlsb_img.AppendFormat("update yinxiangb set img_3=@img_3 ");
                        i = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), CommandType.Text,
                        sqlsb_img.ToString(),
                        new SqlParameter("@img_3", imageBytes));
                    }
                    else if (indexnum == "7")
                    {
                        i = UpdateSeal1(imageBytes, DBName);
                    }
                    else if (indexnum == "11") 
                    {
                        i = UpdateSeal2(imageBytes, DBName);
                    }
                }
            }
            else if (dt.Rows.Count == 2)
            {

                // With two rows, imagenum 1 goes straight to UpdateSeal2, unlike the one-row case,
                // which uses UpdateSeal1.
                if (imagenum == 1)
                {
                    i = UpdateSeal2(imageBytes, DBName);
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sqlsb_img = new StringBuilder();
                        sqlsb_img.AppendFormat("update yinxiangb set img_3=@img_3 ");
                        i = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), CommandType.Text,
                        sqlsb_img.ToString(),
                        new SqlParameter("@img_3", imageBytes));
                    }
                    else if (indexnum == "7")
                    {
                        i = UpdateSeal2(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sqlsb_img = new StringBuilder();
                        sqlsb_img.AppendFormat("update yinxiangb set img_3=@img_3 ");
                        i = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), CommandType.Text,
                        sqlsb_img.ToString(),
                        new SqlParameter("@img_3", imageBytes));
                    }
                    else if (indexnum == "7")
                    {
                        i = UpdateSeal1(imageBytes, DBName);
                    }
                    else if (indexnum == "11") 
                    {
                        i = UpdateSeal2(imageBytes, DBName);
                    }
                }
            }
            else if (dt.Rows.Count == 3)
            {
                // With three rows, imagenum 1 writes img_3 whatever indexnum holds.
                if (imagenum == 1)
                {
                    StringBuilder sqlsb_img = new StringBuilder();
                    sqlsb_img.AppendFormat("update yinxiangb set img_3=@img_3 ");
                    i = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), CommandType.Text,
                    sqlsb_img.ToString(),
                    new SqlParameter("@img_3", imageBytes));
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sqlsb_img = new StringBuilder();
                        sqlsb_img.AppendFormat("update yinxiangb set img_3=@img_3 ");
                        i = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), CommandType.Text,
                        sqlsb_img.ToString(),
                        new SqlParameter("@img_3", imageBytes));
                    }
                    else if (indexnum == "7")
                    {
                        i = UpdateSeal1(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sqlsb_img = new StringBuilder();
                        sqlsb_img.AppendFormat("update yinxiangb set img_3=@img_3 ");
                        i = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), CommandType.Text,
                        sqlsb_img.ToString(),
                        new SqlParameter("@img_3", imageBytes));
                    }
                    else if (indexnum == "7")
                    {
                        i = UpdateSeal1(imageBytes, DBName);
                    }
                    else if (indexnum == "11") 
                    {
                        i = UpdateSeal2(imageBytes, DBName);
                    }
                }
            }
            // Returns either the count from the direct update or whatever UpdateSeal1 or
            // UpdateSeal2 returned.
            return i;
        }

        public override int UpdateImage2(byte[] imageBytes, string DBName)
        {
            StringBuilder sqlsbe = new StringBuilder();
            sqlsbe.Append("select  isnull(estate,0) estate from  yinxiangb(nolock)  where indexnum=1");
            // Only the existence of an indexnum 1 row matters. Rows with indexnum 2 are removed
            // only when no such row exists.
            if (SqlHelper.ExecuteDataTable(SqlHelper.GetConnection(DBName), CommandType.Text, sqlsbe.ToString()).Rows.Count <= 0)
            {
                StringBuilder sqlsbd = new StringBuilder();
                sqlsbd.Append("delete  yinxiangb where indexnum=2 ");
                // The delete's own count is discarded; only the later update's count is returned.
                SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), CommandType.Text, sqlsbd.ToString());
            }
            StringBuilder sqlsb = new StringBuilder();
            // The update has no where clause, so it sets img_2 on every row left after the
            // optional delete.
            sqlsb.Append("update yinxiangb set img_2=@img_2 ");
            return SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), CommandType.Text,
            sqlsb.ToString(),
            new SqlParameter("@img_2", imageBytes));
        }

        public override int UpdateImage3(byte[] imageBytes, string DBName)
        {
            StringBuilder sqlsbe = new StringBuilder();
            sqlsbe.Append("select  isnull(estate,0) estate from  yinxiangb(nolock)  where indexnum=1");
            // Uses the same existence check as UpdateImage2, but the cleanup that follows is
            // broader.
            if (SqlHelper.ExecuteDataTable(SqlHelper.GetConnection(DBName), CommandType.Text, sqlsbe.ToString()).Rows.Count <= 0)
            {
                StringBuilder sqlsbd = new StringBuilder();
                // Removes every row of yinxiangb, not just those with indexnum 2, before img_3 is
                // written.
                sqlsbd.Append("delete  yinxiangb ");
                SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), CommandType.Text, sqlsbd.ToString());
            }
            StringBuilder sqlsb = new StringBuilder();
            // Sets img_3 on all rows still present after the step above.
            sqlsb.Append("update yinxiangb set img_3=@img_3 ");
            return SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), CommandType.Text,
            sqlsb.ToString(),
            new SqlParameter("@img_3", imageBytes));
        }

        public override int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            StringBuilder sqlsb = new StringBuilder();
            // The concatenation yields "photo= @photo", so the column written is photo. It is
            // matched on both fid and photonum.
            sqlsb.AppendFormat(@"update hmwm_photo set photo" +
                        "= @photo where fid =@fid and photonum=@photonum");
            return SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), CommandType.Text,
              sqlsb.ToString(),
              new SqlParameter("@photo", imageBytes),
              new SqlParameter("@fid", (object)ptypeid ?? DBNull.Value),
              new SqlParameter("@photonum", (object)nub ?? DBNull.Value));
        }

        public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
            StringBuilder sqlsb = new StringBuilder();
            // Three updates are sent in one batch without separators. T-SQL accepts this because
            // each closing quote ends its statement. The same @photo bytes go into img_1 on the
            // photonum '1' row, img_2 on the '2' row, and img_3 on the '3' row.
            sqlsb.AppendFormat(@"update hmwm_photo set img_1" +
            "= @photo where fid =@fid and photonum='1'" +
            "update hmwm_photo set img_2" +
            "= @photo where fid =@fid and photonum='2'" +
            "update hmwm_photo set img_3" +
            "= @photo where fid =@fid and photonum='3'");
           // Only @photo and @fid are bound, because the photonum values are literals in the SQL
           // text. A null ptypeid becomes DBNull, just as in UpdateCommoditiesImages.
           return SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), CommandType.Text,
             sqlsb.ToString(),
             new SqlParameter("@photo", imageBytes),
             new SqlParameter("@fid", (object)ptypeid ?? DBNull.Value));
        }
    }
}
