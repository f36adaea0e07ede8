/*
 * Takes a product record sent as JSON and turns it into rows in the A8_SYNC_PUTQ and
 * A8_SYNC_YH_PUTQ tables: one header row per queued entry and one field/value row per queued
 * field. It first queues the whole record under FBM_PTYPE. Then, for each of several fields that
 * PuV.YS_PtypeIsNull does not report as empty, it queues a smaller entry with its own source type.
 * If a photo is present, it is decoded, saved as a file under a per-day folder, read back as bytes
 * and handed to dALa8.UpdatePtypeA8. Each batch is sent separately to the database named by
 * DbName, in the order written. The fixed DB_SUCCESS setting is passed through
 * PuV.YS_ReturnPtypeIsNull to build the return value.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Drawing;
using System.Text;
using System.Web.SessionState;
using System.IO;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using System.Configuration;
using System.Security.Cryptography;
using DBUtility;
using System.Dynamic;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 更新产品
    /// </summary>
    public partial class ERPA8Solrarel : BasePhoneInterface
    {

        /// <summary>
        /// 更新产品
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        public override string UpdatePtype(string DbName, string BelratorValue)
        {
            // Both catch blocks rethrow the exception unchanged, so every failure reaches the
            // caller. Batches sent before the failure have already been passed to
            // DbHelperSQL.RunSql; nothing here undoes them.
            try
            {
                // If BelratorValue is the JSON literal null, Json is null and the first field
                // access below throws NullReferenceException before any SQL runs.
                Model.JsonClass.UpdateP Json = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.JsonClass.UpdateP>(BelratorValue);
                StringBuilder update = new StringBuilder();
                // Each queued entry follows one pattern: a fresh NEWID() header in A8_SYNC_PUTQ
                // with UPDATECOUNT 0 and DIRECTION 2, and child rows keyed by the same @GUID.
                // CONVERT style 21 cut to CHAR(10) keeps only the yyyy-mm-dd part, and style 108
                // gives hh:mi:ss. Here {0} and {1} are the session's SUBID and GROUPID, and {2} to
                // {14} are the thirteen product fields in the listed order. A null field is
                // formatted as an empty string, so its row stores ''.
                update.AppendFormat(@"" +
                               " DECLARE " + "@" + "GUID CHAR(36), " +
                               " @DATASRC CHAR(200), " +
                               " @SUBID VARCHAR(15), " +
                               " @GROUPID CHAR(18), " +
                               " @ISODATE CHAR(10), " +
                               " @ISOTIME CHAR(10); " +
                               " " +
                               " SELECT @GUID=NEWID(),@DATASRC='FBM_PTYPE',@SUBID='{0}',@GROUPID='{1}' " +
                               " SELECT @ISODATE=CONVERT(CHAR(10),GETDATE(),21) " +
                               " SELECT @ISOTIME=CONVERT(CHAR(10),GETDATE(),108) " +
                               " INSERT A8_SYNC_PUTQ(OID,SRCTYPE,SRCID,HAPPENDATE,HAPPENTIME,UPDATECOUNT,DIRECTION) " +
                               "     VALUES(@GUID,@DATASRC,@SUBID,@ISODATE,@ISOTIME,0,2) " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'PTYPE','{2}') " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'PNAME','{3}') " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'GUIGE','{4}') " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'PINYIN','{5}') " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'PHOTO','{6}') " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'CDATE_YMD','{7}') " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'CDATE_HMS','{8}') " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'DEL_ALLOW','{9}') " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'BARCODE','{10}') " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'GID','{11}') " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'IFFC','{12}') " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'HYUT','{13}') " +
                               " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'IFTOP90','{14}') ", SqlText(BaseUser.SUBID), SqlText(BaseUser.GROUPID)
                             , SqlText(Json.PTYPE), SqlText(Json.PNAME), SqlText(Json.GUIGE), SqlText(Json.PINYIN), SqlText(Json.PHOTO), SqlText(Json.CDATE_YMD), SqlText(Json.CDATE_HMS), SqlText(Json.DEL_ALLOW), SqlText(Json.BARCODE), SqlText(Json.GID), SqlText(Json.IFFC), SqlText(Json.HYUT), SqlText(Json.IFTOP90));

                // The full-record batch runs before any of the per-field batches below, whether or
                // not those fields are filled.
                int CHRESULT = DbHelperSQL.RunSql(DbName, update.ToString());
                // createSql is reused by every conditional block. Each block overwrites it
                // completely before it runs.
                string createSql = "";
                // A TASK_FGID entry holding only GID is queued when PuV.YS_PtypeIsNull returns
                // false for GID. No PTYPE row is written with it.
                if (!PuV.YS_PtypeIsNull(Json.GID))//供应商不为空，更新供应商信息
                {
                    createSql = string.Format(
                        " DECLARE " + "@" + "GUID CHAR(36), " +
                        " @DATASRC CHAR(200), " +
                        " @SUBID VARCHAR(15), " +
                        " @GROUPID CHAR(18), " +
                        " @ISODATE CHAR(10), " +
                        " @ISOTIME CHAR(10); " +
                        " " +
                        " SELECT @GUID=NEWID(),@DATASRC='TASK_FGID',@SUBID='{0}',@GROUPID='{1}' " +
                        " SELECT @ISODATE=CONVERT(CHAR(10),GETDATE(),21) " +
                        " SELECT @ISOTIME=CONVERT(CHAR(10),GETDATE(),108) " +
                        " INSERT A8_SYNC_PUTQ(OID,SRCTYPE,SRCID,HAPPENDATE,HAPPENTIME,UPDATECOUNT,DIRECTION) " +
                        "     VALUES(@GUID,@DATASRC,@SUBID,@ISODATE,@ISOTIME,0,2) " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'GID','{2}') ", SqlText(BaseUser.SUBID), SqlText(BaseUser.GROUPID), SqlText(Json.GID));
                    // Runs as a separate batch, after the full-record batch above.
                    DbHelperSQL.RunSql(DbName, createSql);
                }
                // Queued as TASK_YMD_CHANGE with only the CDATE_YMD value. The blocks for
                // CDATE_HMS, HYUT and IFFC below follow the same single-field shape.
                if (!PuV.YS_PtypeIsNull(Json.CDATE_YMD))
                {
                    createSql = string.Format(
                        " DECLARE " + "@" + "GUID CHAR(36), " +
                        " @DATASRC CHAR(200), " +
                        " @SUBID VARCHAR(15), " +
                        " @GROUPID CHAR(18), " +
                        " @ISODATE CHAR(10), " +
                        " @ISOTIME CHAR(10); " +
                        " " +
                        " SELECT @GUID=NEWID(),@DATASRC='TASK_YMD_CHANGE',@SUBID='{0}',@GROUPID='{1}' " +
                        " SELECT @ISODATE=CONVERT(CHAR(10),GETDATE(),21) " +
                        " SELECT @ISOTIME=CONVERT(CHAR(10),GETDATE(),108) " +
                        " INSERT A8_SYNC_PUTQ(OID,SRCTYPE,SRCID,HAPPENDATE,HAPPENTIME,UPDATECOUNT,DIRECTION) " +
                        "     VALUES(@GUID,@DATASRC,@SUBID,@ISODATE,@ISOTIME,0,2) " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'CDATE_YMD','{2}') ", SqlText(BaseUser.SUBID), SqlText(BaseUser.GROUPID), SqlText(Json.CDATE_YMD));
                    DbHelperSQL.RunSql(DbName, createSql);
                }
                // Queued as TASK_HMS_CHANGE with only the CDATE_HMS value.
                if (!PuV.YS_PtypeIsNull(Json.CDATE_HMS))
                {
                    createSql = string.Format(
                        " DECLARE " + "@" + "GUID CHAR(36), " +
                        " @DATASRC CHAR(200), " +
                        " @SUBID VARCHAR(15), " +
                        " @GROUPID CHAR(18), " +
                        " @ISODATE CHAR(10), " +
                        " @ISOTIME CHAR(10); " +
                        " " +
                        " SELECT @GUID=NEWID(),@DATASRC='TASK_HMS_CHANGE',@SUBID='{0}',@GROUPID='{1}' " +
                        " SELECT @ISODATE=CONVERT(CHAR(10),GETDATE(),21) " +
                        " SELECT @ISOTIME=CONVERT(CHAR(10),GETDATE(),108) " +
                        " INSERT A8_SYNC_PUTQ(OID,SRCTYPE,SRCID,HAPPENDATE,HAPPENTIME,UPDATECOUNT,DIRECTION) " +
                        "     VALUES(@GUID,@DATASRC,@SUBID,@ISODATE,@ISOTIME,0,2) " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'CDATE_HMS','{2}') ", SqlText(BaseUser.SUBID), SqlText(BaseUser.GROUPID), SqlText(Json.CDATE_HMS));
                    DbHelperSQL.RunSql(DbName, createSql);

                }

                // The name entry, FBM_SNAME, pairs the product's PTYPE with a fixed IOTYPE of 1.
                if (!PuV.YS_PtypeIsNull(Json.PNAME))
                {
                    // The FormatContent result fills both the SNAME row and the PNAME row. Unlike
                    // PTYPE, it does not go through SqlText in this block.
                    string value = FormatContent(Json.PNAME);
                    // The format arguments map to the rows as follows: {2} is PTYPE, and {3} and
                    // {4} are both the formatted name.
                    createSql = string.Format(
                        " DECLARE " + "@" + "GUID CHAR(36), " +
                        " @DATASRC CHAR(200), " +
                        " @SUBID VARCHAR(15), " +
                        " @GROUPID CHAR(18), " +
                        " @ISODATE CHAR(10), " +
                        " @ISOTIME CHAR(10); " +
                        " " +
                        " SELECT @GUID=NEWID(),@DATASRC='FBM_SNAME',@SUBID='{0}',@GROUPID='{1}' " +
                        " SELECT @ISODATE=CONVERT(CHAR(10),GETDATE(),21) " +
                        " SELECT @ISOTIME=CONVERT(CHAR(10),GETDATE(),108) " +
                        " INSERT A8_SYNC_PUTQ(OID,SRCTYPE,SRCID,HAPPENDATE,HAPPENTIME,UPDATECOUNT,DIRECTION) " +
                        "     VALUES(@GUID,@DATASRC,@SUBID,@ISODATE,@ISOTIME,0,2) " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'PTYPE','{2}') " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'IOTYPE','1') " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'SNAME','{3}') " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'PNAME','{4}') ", SqlText(BaseUser.SUBID), SqlText(BaseUser.GROUPID), SqlText(Json.PTYPE), value, value);
                    DbHelperSQL.RunSql(DbName, createSql);
                }
                // The GUIGE value goes through FormatContent and is stored under the field name
                // SNAME, with source type FBM_GUIGE and PTYPE alongside.
                if (!PuV.YS_PtypeIsNull(Json.GUIGE))
                {
                    createSql = string.Format(
                        " DECLARE " + "@" + "GUID CHAR(36), " +
                        " @DATASRC CHAR(200), " +
                        " @SUBID VARCHAR(15), " +
                        " @GROUPID CHAR(18), " +
                        " @ISODATE CHAR(10), " +
                        " @ISOTIME CHAR(10); " +
                        " " +
                        " SELECT @GUID=NEWID(),@DATASRC='FBM_GUIGE',@SUBID='{0}',@GROUPID='{1}' " +
                        " SELECT @ISODATE=CONVERT(CHAR(10),GETDATE(),21) " +
                        " SELECT @ISOTIME=CONVERT(CHAR(10),GETDATE(),108) " +
                        " INSERT A8_SYNC_PUTQ(OID,SRCTYPE,SRCID,HAPPENDATE,HAPPENTIME,UPDATECOUNT,DIRECTION) " +
                        "     VALUES(@GUID,@DATASRC,@SUBID,@ISODATE,@ISOTIME,0,2) " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'PTYPE','{2}') " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'SNAME','{3}') ", SqlText(BaseUser.SUBID), SqlText(BaseUser.GROUPID), SqlText(Json.PTYPE), FormatContent(Json.GUIGE));
                    DbHelperSQL.RunSql(DbName, createSql);
                }
                // Queued as TASK_HYUT with only the HYUT value.
                if (!PuV.YS_PtypeIsNull(Json.HYUT))
                {
                    createSql = string.Format(
                        " DECLARE " + "@" + "GUID CHAR(36), " +
                        " @DATASRC CHAR(200), " +
                        " @SUBID VARCHAR(15), " +
                        " @GROUPID CHAR(18), " +
                        " @ISODATE CHAR(10), " +
                        " @ISOTIME CHAR(10); " +
                        " " +
                        " SELECT @GUID=NEWID(),@DATASRC='TASK_HYUT',@SUBID='{0}',@GROUPID='{1}' " +
                        " SELECT @ISODATE=CONVERT(CHAR(10),GETDATE(),21) " +
                        " SELECT @ISOTIME=CONVERT(CHAR(10),GETDATE(),108) " +
                        " INSERT A8_SYNC_PUTQ(OID,SRCTYPE,SRCID,HAPPENDATE,HAPPENTIME,UPDATECOUNT,DIRECTION) " +
                        "     VALUES(@GUID,@DATASRC,@SUBID,@ISODATE,@ISOTIME,0,2) " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'HYUT','{2}') ", SqlText(BaseUser.SUBID), SqlText(BaseUser.GROUPID), SqlText(Json.HYUT));
                    DbHelperSQL.RunSql(DbName, createSql);
                }
                // Queued as FBM_DEL_ALLOW, with PTYPE so the flag can be tied to the product.
                if (!PuV.YS_PtypeIsNull(Json.DEL_ALLOW))
                {
                    createSql = string.Format(
                        " DECLARE " + "@" + "GUID CHAR(36), " +
                        " @DATASRC CHAR(200), " +
                        " @SUBID VARCHAR(15), " +
                        " @GROUPID CHAR(18), " +
                        " @ISODATE CHAR(10), " +
                        " @ISOTIME CHAR(10); " +
                        " " +
                        " SELECT @GUID=NEWID(),@DATASRC='FBM_DEL_ALLOW',@SUBID='{0}',@GROUPID='{1}' " +
                        " SELECT @ISODATE=CONVERT(CHAR(10),GETDATE(),21) " +
                        " SELECT @ISOTIME=CONVERT(CHAR(10),GETDATE(),108) " +
                        " INSERT A8_SYNC_PUTQ(OID,SRCTYPE,SRCID,HAPPENDATE,HAPPENTIME,UPDATECOUNT,DIRECTION) " +
                        "     VALUES(@GUID,@DATASRC,@SUBID,@ISODATE,@ISOTIME,0,2) " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'PTYPE','{2}') " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'DEL_ALLOW','{3}') ", SqlText(BaseUser.SUBID), SqlText(BaseUser.GROUPID), SqlText(Json.PTYPE), SqlText(Json.DEL_ALLOW));
                    DbHelperSQL.RunSql(DbName, createSql);
                }
                // BARCODE is queued under the field name UPCCODE, with source type FBM_UPCCODE and
                // PTYPE alongside.
                if (!PuV.YS_PtypeIsNull(Json.BARCODE))
                {
                    createSql = string.Format(
                        " DECLARE " + "@" + "GUID CHAR(36), " +
                        " @DATASRC CHAR(200), " +
                        " @SUBID VARCHAR(15), " +
                        " @GROUPID CHAR(18), " +
                        " @ISODATE CHAR(10), " +
                        " @ISOTIME CHAR(10); " +
                        " " +
                        " SELECT @GUID=NEWID(),@DATASRC='FBM_UPCCODE',@SUBID='{0}',@GROUPID='{1}' " +
                        " SELECT @ISODATE=CONVERT(CHAR(10),GETDATE(),21) " +
                        " SELECT @ISOTIME=CONVERT(CHAR(10),GETDATE(),108) " +
                        " INSERT A8_SYNC_PUTQ(OID,SRCTYPE,SRCID,HAPPENDATE,HAPPENTIME,UPDATECOUNT,DIRECTION) " +
                        "     VALUES(@GUID,@DATASRC,@SUBID,@ISODATE,@ISOTIME,0,2) " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'PTYPE','{2}') " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'UPCCODE','{3}') ", SqlText(BaseUser.SUBID), SqlText(BaseUser.GROUPID), SqlText(Json.PTYPE), SqlText(Json.BARCODE));
                    DbHelperSQL.RunSql(DbName, createSql);
                }
                // Queued as TASK_IFFC with only the IFFC value.
                if (!PuV.YS_PtypeIsNull(Json.IFFC))
                {
                    createSql = string.Format(
                        " DECLARE " + "@" + "GUID CHAR(36), " +
                        " @DATASRC CHAR(200), " +
                        " @SUBID VARCHAR(15), " +
                        " @GROUPID CHAR(18), " +
                        " @ISODATE CHAR(10), " +
                        " @ISOTIME CHAR(10); " +
                        " " +
                        " SELECT @GUID=NEWID(),@DATASRC='TASK_IFFC',@SUBID='{0}',@GROUPID='{1}' " +
                        " SELECT @ISODATE=CONVERT(CHAR(10),GETDATE(),21) " +
                        " SELECT @ISOTIME=CONVERT(CHAR(10),GETDATE(),108) " +
                        " INSERT A8_SYNC_PUTQ(OID,SRCTYPE,SRCID,HAPPENDATE,HAPPENTIME,UPDATECOUNT,DIRECTION) " +
                        "     VALUES(@GUID,@DATASRC,@SUBID,@ISODATE,@ISOTIME,0,2) " +
                        " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'IFFC','{2}') ", SqlText(BaseUser.SUBID), SqlText(BaseUser.GROUPID), SqlText(Json.IFFC));
                    DbHelperSQL.RunSql(DbName, createSql);
                }

                // Photo handling runs last, after all text batches have been sent. An exception
                // here leaves those batches in place.
                if (!PuV.YS_PtypeIsNull(Json.PHOTO))
                {
                    // PHOTO must be base64 text. Invalid base64 throws FormatException, and bytes
                    // that are not a readable image make Image.FromStream throw. Both exceptions
                    // leave the method.
                    Image img = Image.FromStream(new MemoryStream(Convert.FromBase64CharArray(Json.PHOTO.ToCharArray(), 0, Json.PHOTO.Length)));

                    // The target folder is the mapped uploadPicture setting plus uploadpic and
                    // today's yyyyMMdd, so files are grouped by the server's local date.
                    string path = HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["uploadPicture"]) + "uploadpic\\" + DateTime.Now.ToString("yyyyMMdd");
                    // The folder is created on the first photo of the day.
                    // Directory.CreateDirectory also builds any missing parent folders.
                    if (!Directory.Exists(path))
                    {
                        DirectoryInfo fileDirectory = Directory.CreateDirectory(path);
                    }
                    // The file name is PTYPE plus .jpg in the same day folder. A second upload for
                    // the same PTYPE on the same day writes to the same path.
                    string uri = string.Format("{0}{1}", HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["uploadPicture"]), @"uploadpic\" + DateTime.Now.ToString("yyyyMMdd") + "\\" + Json.PTYPE + ".jpg");
                    // Rejects a PTYPE whose resolved path leaves the day folder. For example, a
                    // PTYPE of ..\x under D:\pics\day resolves to D:\pics\x.jpg, which fails the
                    // check. The image is released before the ArgumentException is thrown.
                    if (!IsInsideFolder(path, uri))
                    {
                        img.Dispose();
                        throw new ArgumentException("PTYPE");
                    }
                    // Writes the decoded image to the checked path. The file is then read back
                    // below to get the bytes for the database.
                    img.Save(uri);
                    img.Dispose();

                    // Rebuilds the same path as uri from the same parts, and opens it to read the
                    // file just saved.
                    string strFile = HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["uploadPicture"]) + "uploadpic\\" + DateTime.Now.ToString("yyyyMMdd") + "\\" + Json.PTYPE + ".jpg";

                    // FileMode.Open needs the file to exist, which the Save call above ensures.
                    FileStream fs = new FileStream(strFile, FileMode.Open);
                    // Convert.ToInt32 throws OverflowException for files over int.MaxValue bytes.
                    // StreamToBytes returns the array that replaces the one allocated here.
                    byte[] pic = new byte[Convert.ToInt32(fs.Length)];
                    pic = StreamToBytes(fs, Convert.ToInt32(fs.Length));//将流读入到字节数组中  
                    try
                    {
                        // This second FBM_PTYPE entry carries only PTYPE and a PHOTO path built
                        // from PTYPE. The image bytes travel separately in the next call.
                        createSql = string.Format(
                       " DECLARE " + "@" + "GUID CHAR(36), " +
                       " @DATASRC CHAR(200), " +
                       " @SUBID VARCHAR(15), " +
                       " @GROUPID CHAR(18), " +
                       " @ISODATE CHAR(10), " +
                       " @ISOTIME CHAR(10); " +
                       " " +
                       " SELECT @GUID=NEWID(),@DATASRC='FBM_PTYPE',@SUBID='{0}',@GROUPID='{1}' " +
                       " SELECT @ISODATE=CONVERT(CHAR(10),GETDATE(),21) " +
                       " SELECT @ISOTIME=CONVERT(CHAR(10),GETDATE(),108) " +
                       " INSERT A8_SYNC_PUTQ(OID,SRCTYPE,SRCID,HAPPENDATE,HAPPENTIME,UPDATECOUNT,DIRECTION) " +
                       "     VALUES(@GUID,@DATASRC,@SUBID,@ISODATE,@ISOTIME,0,2) " +
                       " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'PTYPE','{2}') " +
                       " INSERT A8_SYNC_YH_PUTQ(PGUID,FIELDNAME,CONTENT) VALUES(@GUID,'PHOTO','JCP_YAO/{3}.jpg') "
                      , SqlText(BaseUser.SUBID), SqlText(BaseUser.GROUPID), SqlText(Json.PTYPE), SqlText(Json.PTYPE));

                        // The SQL and the file bytes are passed together to dALa8.UpdatePtypeA8.
                        // Its returned count is not checked here.
                        int ROW = dALa8.UpdatePtypeA8(DbName, createSql, pic);
                    }
                    catch (Exception ex)
                    {
                        // A bare throw keeps the original stack trace.
                        throw;
                    }
                }
            }
            catch (Exception e)
            { throw; }

            // Reached only when no step threw. The DB_SUCCESS setting is passed through
            // PuV.YS_ReturnPtypeIsNull to form the reply.
            return PuV.YS_ReturnPtypeIsNull(ConfigurationManager.AppSettings["DB_SUCCESS"]);

        }

        /// <summary>
        /// Prepares a value for use inside a single-quoted SQL literal.
        /// </summary>
        private static string SqlText(object value)
        {
            // Each apostrophe is doubled, so O'Brien becomes O''Brien. Null stays null, and
            // string.Format then renders it as empty.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Tells whether file resolves to a path under folder, after both are made absolute.
        /// </summary>
        private static bool IsInsideFolder(string folder, string file)
        {
            // Path.GetFullPath collapses .. segments. Trailing separators are trimmed and then
            // exactly one is added, so D:\pics\day does not match D:\pics\day2\a.jpg.
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The comparison ignores case, matching Windows path rules.
            return Path.GetFullPath(file).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

    }
}
