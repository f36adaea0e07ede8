/*
 * Writes seal verification images and product photos into a database named by the caller, building
 * SQL text and passing the image bytes to SqlHelper as the @Img parameter. UpdateSeal counts the
 * rows of SYS_DZFile, then uses that count, imagenum and indexnum to pick one write: UpdateImage2,
 * UpdateImage3, or a SealState statement sent through UpdateSealImageSpcify. The product photo
 * methods update or insert rows in t_images. Before caller strings are spliced into that SQL, two
 * private helpers quote them as literals or column names.
 */
using System;
using System.Linq;
using System.Text;
using DBUtility;
using System.Data;

namespace DBUtility.WEBEditionName
{
   public partial class WebEditionDataAccess2 : BaseWEBEditionName
   {
       //签章
       public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
         {
             // Stays 0 when the row count is not 1, 2 or 3, or when no imagenum and indexnum pair
             // below matches, so the caller gets 0 and nothing is written.
             int count = 0;
             StringBuilder CheckBig = new StringBuilder();
             CheckBig.Append("SELECT 1 FROM [SYS_DZFile]");
             // Each row of SYS_DZFile yields one result row, so Rows.Count is the table's row
             // count and picks the outer branch.
             DataTable dtnum = SqlHelper.GetDataTable(DBName, CheckBig.ToString());
             if (dtnum.Rows.Count == 1)
             {
                 if (imagenum == 1)
                 {
                     // With one row, imagenum 1 goes to UpdateImage2 whatever indexnum holds.
                     count = UpdateImage2(imageBytes, DBName);
                 }
                 else if (imagenum == 2)
                 {
                     if (indexnum == "A")
                     {
                         count = UpdateImage2(imageBytes, DBName);
                     }
                     else if (indexnum == "B")
                     {
                         count = UpdateImage3(imageBytes, DBName);
                     }
                 }
                 else if (imagenum == 3)
                 {
                     if (indexnum == "A")
                     {
                         StringBuilder CheckBig1 = new StringBuilder();
                         // The int is appended as text, giving "UPDATE [SYS_DZFile] SET
                         // SealState=1". That statement and the image bytes are handed to
                         // UpdateSealImageSpcify.
                         CheckBig1.Append("UPDATE [SYS_DZFile] SET SealState=" + 1);

                         count = UpdateSealImageSpcify(CheckBig1.ToString(), imageBytes, DBName);
                     }
                     else if (indexnum == "B")
                     {
                         count = UpdateImage2(imageBytes, DBName);
                     }
                     else if (indexnum == "C")
                     {
                         count = UpdateImage3(imageBytes, DBName);
                     }
                 }
             }
             else if (dtnum.Rows.Count == 2)
             {
                 // Example: with two rows, imagenum 5 and indexnum "A" builds SealState=2 and goes
                 // to UpdateSealImageSpcify. The same imagenum with indexnum "B" goes to
                 // UpdateImage3 instead.
                 if (imagenum == 4)
                 {
                     count = UpdateImage3(imageBytes, DBName);
                 }
                 else if (imagenum == 5)
                 {
                     if (indexnum == "A")
                     {
                         StringBuilder CheckBig1 = new StringBuilder();
                         CheckBig1.Append("UPDATE [SYS_DZFile] SET SealState=" + 2);
                         count = UpdateSealImageSpcify(CheckBig1.ToString(), imageBytes, DBName);
                     }
                     else if (indexnum == "B")
                     {
                         count = UpdateImage3(imageBytes, DBName);
                     }
                 }
                 else if (imagenum == 6)
                 {
                     if (indexnum == "A")
                     {
                         StringBuilder CheckBig1 = new StringBuilder();
                         CheckBig1.Append("UPDATE [SYS_DZFile] SET SealState=" + 3);
                         count = UpdateSealImageSpcify(CheckBig1.ToString(), imageBytes, DBName);
                     }
                     else if (indexnum == "B")
                     {
                         count = UpdateImage2(imageBytes, DBName);
                     }
                     else if (indexnum == "C")
                     {
                         count = UpdateImage3(imageBytes, DBName);
                     }
                 }
             }
             else if (dtnum.Rows.Count == 3)
             {
                 // With three rows, imagenum 7 ignores indexnum and always sets SealState=1.
                 if (imagenum == 7)
                 {
                     StringBuilder CheckBig1 = new StringBuilder();
                     CheckBig1.Append("UPDATE [SYS_DZFile] SET SealState=" + 1);
                     count = UpdateSealImageSpcify(CheckBig1.ToString(), imageBytes, DBName);
                 }
                 else if (imagenum == 8)
                 {
                     if (indexnum == "A")
                     {
                         StringBuilder CheckBig1 = new StringBuilder();
                         CheckBig1.Append("UPDATE [SYS_DZFile] SET SealState=" + 2);
                         count = UpdateSealImageSpcify(CheckBig1.ToString(), imageBytes, DBName);
                     }
                     else if (indexnum == "B")
                     {
                         count = UpdateImage2(imageBytes, DBName);
                     }
                 }
                 else if (imagenum == 9)
                 {
                     if (indexnum == "A")
                     {
                         StringBuilder CheckBig1 = new StringBuilder();
                         CheckBig1.Append("UPDATE [SYS_DZFile] SET SealState=" + 3);
                         count = UpdateSealImageSpcify(CheckBig1.ToString(), imageBytes, DBName);
                     }
                     else if (indexnum == "B")
                     {
                         count = UpdateImage2(imageBytes, DBName);
                     }
                     else if (indexnum == "C")
                     {
                         count = UpdateImage3(imageBytes, DBName);
                     }
                 }
             }
             return count;
         }

        public override int UpdateImage2(byte[] imageBytes, string DBName)
        {
            // When the check query returns no rows, the insert statement runs before the update,
            // and its result is not looked at.
            StringBuilder checkString = new StringBuilder();
            checkString.Append("");
            if (SqlHelper.GetDataTable(DBName, checkString.ToString()).Rows.Count <= 0)
            {
                StringBuilder insertString = new StringBuilder();
                insertString.Append("");
                SqlHelper.ExecuteSql(DBName, insertString.ToString());
            }
            StringBuilder sqlString = new StringBuilder();
            // With no WHERE clause, PGverifyCode takes the image and CSResult becomes 1 in every
            // SYS_DZFile row. The returned value comes straight from ExecuteSqlUpdateImg.
            sqlString.Append("UPDATE SYS_DZFile SET [PGverifyCode]=@Img,[CSResult]=1 ");
            return SqlHelper.ExecuteSqlUpdateImg(DBName, sqlString.ToString(), imageBytes);
            
        }
        public override int UpdateImage3(byte[] imageBytes, string DBName)
        {
            StringBuilder checkString = new StringBuilder();
            checkString.Append("");
            if (SqlHelper.GetDataTable(DBName, checkString.ToString()).Rows.Count <= 0)
            {
                StringBuilder insertString = new StringBuilder();
                insertString.Append("");
                SqlHelper.ExecuteSql(DBName, insertString.ToString());
            }
            StringBuilder sqlString = new StringBuilder();
            // Same steps as UpdateImage2, but this writes the second verification columns:
            // CSTwoResult becomes '2' and CSTwoVerifyCode gets the image.
            sqlString.Append("UPDATE SYS_DZFile SET [CSTwoResult]='2',[CSTwoVerifyCode]=@Img ");
            return SqlHelper.ExecuteSqlUpdateImg(DBName, sqlString.ToString(), imageBytes);


        }

       #region  商品图片
        public override int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            StringBuilder sqlString = new StringBuilder();
            // ptypeid is embedded as a quoted literal after its quotes are doubled. nub names a
            // column and is bracketed by QuoteSqlIdentifier, so nub "I_NO" yields "AND [I_NO]=
            // '0'". A null ptypeid concatenates as empty text, giving ptypeid = ''.
            sqlString.Append(@"UPDATE t_images SET I_images = @Img " + "WHERE ptypeid = '" + EscapeSqlLiteral(ptypeid) + @"' AND " + QuoteSqlIdentifier(nub) + "= '0'");
            return SqlHelper.ExecuteSqlUpdateImg(DBName, sqlString.ToString(), imageBytes);
        }
        public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
            string safePtypeid = EscapeSqlLiteral(ptypeid);
            StringBuilder sqlString = new StringBuilder();
            // Two rows are inserted in one batch and both read the same @Img bytes. Each puts the
            // ptypeid in both ptypeid and Iserialnumber. This first row sets I_NO=1 and I_PHOTO=1.
            sqlString.Append(@"INSERT INTO [dbo].[t_images]([ptypeid],[ptype],[I_NO],[I_images],[Iserialnumber],[Remark],[fatherid],[I_SNO],[I_PHOTO],[inflag])VALUES(" + @"'" + safePtypeid + "',1,1,@Img," + "'" + safePtypeid + @"'" + @",0,1,0,1,0);");
            // The second row matches the first except that I_NO=0 and I_PHOTO=0. Its VALUES list
            // is finished by the next Append.
            sqlString.Append(@"INSERT INTO [dbo].[t_images]([ptypeid],[ptype],[I_NO],[I_images],[Iserialnumber],[Remark],[fatherid],[I_SNO],[I_PHOTO],[inflag])VALUES(" + @"'" + safePtypeid + "',1,0,@Img,");
            sqlString.Append("'" + safePtypeid + "'" + @",0,1,0,0,0);");
            return SqlHelper.ExecuteSqlUpdateImg(DBName, sqlString.ToString(), imageBytes);
        }  
        #endregion

        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value stays inside a SQL string literal: O'Neil
            // becomes O''Neil. Null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string QuoteSqlIdentifier(string name)
        {
            // Null or empty is rejected with an ArgumentException before any SQL is built, since
            // it would otherwise yield "[]".
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("Column name is required.", "name");
            }
            // Wraps the name in brackets and doubles any closing bracket inside it, so "a]b"
            // becomes "[a]]b]".
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
