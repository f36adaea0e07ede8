/*
 * Records inspection and line-entry details against an existing production record, then attaches
 * an optional inspection-correction photo. UpdatePtype reads a JSON request and runs two existence
 * checks. It then writes up to three Odet columns and stamps an order value on the correction row.
 * If a Base64 photo is supplied, it writes the photo to disk and upserts its bytes into Thelun.
 * SafeSql escapes every value placed into the SQL text, and IsInsideFolder limits where the photo
 * file may be written.
 */
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Web;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 关联整机
    /// </summary>
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        #region 更新生产噢

        /// <summary>
        /// 更新生产噢
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BelratorValue"></param>
        public override string UpdatePtype(string DbName,string BelratorValue)
        {
            string returnMsg = "";
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            // Parsing happens before the try block, so a malformed payload throws to the caller
            // instead of producing the failure message.
            UpdateP pJson = JsonConvert.DeserializeObject<UpdateP>(BelratorValue);
            var dicttt = new Dictionary<string, object>();

                try
                {
                    //判断生产噢是否已存在
                    string[] StrArray = { "select count(*) from Odet where Odet_Opcd='", SafeSql(pJson.Woolint), "' and Odet_Wgpo='", SafeSql(pJson.Union), "' and Odet_Fusg=3626" };
                    // The Odet row is matched on both the Woolint and Union values plus the fixed
                    // Fusg code, so both values must already exist together.
                    string str = string.Concat(StrArray);
                    // A request with no matching row is rejected before anything is written.
                    if (int.Parse(DbClass.SqlHelper.Query(DbName, str).Tables[0].Rows[0][0].ToString()) == 0)
                    {
                        return "编织工艺(缺少生产噢)";
                    }

                    //判断整机通线时间
                    string[] StrArray2 = { "select count(*) from Laofl where Laofl_Wgpo='", SafeSql(pJson.Union), "' and Laofl_Pdty=4546" };
                    str = string.Concat(StrArray2);
                    // A Union with no Laofl row of the fixed Pdty code stops the request before
                    // any update runs.
                    if (int.Parse(DbClass.SqlHelper.Query(DbName, str).Tables[0].Rows[0][0].ToString()) == 0)
                    {
                        return "整机没有通线时间!";
                    }

                    //验货生成
                    if (Convert.ToString(pJson.Woolint) != "")
                    {
                        // Each of these updates targets every Odet row for the Union with the same
                        // Fusg code, not only the row matched by Woolint above.
                        string[] StrArray5 = { "update Odet set Odet_Yhsc='", SafeSql(pJson.Woolint), "' where Odet_Wgpo='", SafeSql(pJson.Union), "' and Odet_Fusg=3626" };
                        string str5 = string.Concat(StrArray5);
                        int rs = DbClass.SqlHelper.ExecuteSql(DbName, str5);
                    }

                    //通线
                    if (Convert.ToString(pJson.Ptype) != "")
                    {
                        string[] StrArray6 = { "update Odet set Odet_Txsj='", SafeSql(pJson.Ptype), "' where Odet_Wgpo='", SafeSql(pJson.Union), "' and Odet_Fusg=3626" };
                        string str6 = string.Concat(StrArray6);
                        int rs = DbClass.SqlHelper.ExecuteSql(DbName, str6);
                    }

                    //验货修正
                    if (Convert.ToString(pJson.Pname) != "")
                    {
                        string[] StrArray7 = { "update Odet set Odet_Yhxz='", SafeSql(pJson.Pname), "' where Odet_Wgpo='", SafeSql(pJson.Union), "' and Odet_Fusg=3626" };
                        string str7 = string.Concat(StrArray7);
                        int rs = DbClass.SqlHelper.ExecuteSql(DbName, str7);
                    }

                    // Failures from here on are swallowed, so the Odet updates above stay applied
                    // and the method returns an empty string.
                    try
                    {
                        #region 公共变量
                        dicttt = new Dictionary<string, object>();
                        ToolHelper.CusDictionaryAdds(dicttt, Global.Dretsf, Global.TableWorkOder);
                        ToolHelper.CusDictionaryAdds(dicttt, Global.Lretin, "");
                        DataTable dt2 = new DataTable();
                        // The first cell of this lookup supplies the order value; an empty result
                        // makes Rows[0] throw into the inner catch.
                        dt2 = DbClass.SqlHelper.GetDataTable(DbName, SqlConst.PhotoManageGetOrder, dt2, dicttt);
                        #endregion

                        string[] StrArray8 = { "update Odet set Odet_Order='", SafeSql(dt2.Rows[0][0].ToString()), "' where Odet_Wgpo='", SafeSql(pJson.Union), "' and Odet_Opcd='验货修正'" };
                        string str8 = string.Concat(StrArray8);
                        int upCont = DbClass.SqlHelper.ExecuteSql(DbName, str8);

                        #region 图片
                        if (!string.IsNullOrEmpty(pJson.Photo))
                        {
                            Image oNew = ToolHelper.Base64ToImaAudio64(pJson.Photo);
                            string HappenT = ToolHelper.SavePFolderPath() + "验货修正";
                            if (!Directory.Exists(HappenT))
                                Directory.CreateDirectory(HappenT);

                            // The file name joins Ptype and Woolint directly, e.g. "0801" and
                            // "A12" give "0801A12_验货修正.jpg".
                            string[] rPaTh = { ToolHelper.SavePFolderPath(), "验货修正\\", pJson.Ptype, pJson.Woolint, "_验货修正.jpg" };
                            string MoryShszPath = string.Concat(rPaTh);
                            string relativePath = string.Concat("\\验货修正\\", pJson.Ptype, pJson.Woolint, "_验货修正.jpg");
                            // Both locations are checked, since either value may contain path
                            // segments such as "..\" that would leave the target folder.
                            if (!IsInsideFolder(HappenT, MoryShszPath)
                                || !IsInsideFolder(AppDomain.CurrentDomain.BaseDirectory + "\\验货修正", AppDomain.CurrentDomain.BaseDirectory + relativePath))
                            {
                                // The decoded image is released before throwing so the rejected
                                // request does not hold it open.
                                oNew.Dispose();
                                throw new ArgumentException("照片文件名无效");
                            }

                            ToolHelper.SavePhotoKaifian(oNew, AppDomain.CurrentDomain.BaseDirectory + relativePath);
                            oNew.Dispose();

                            byte[] ns1 = ToolHelper.FileToCYTE(File.Open(MoryShszPath, FileMode.Open, FileAccess.Read, FileShare.Read));

                            // An existing Thelun row for this Union and group is overwritten;
                            // otherwise a new row is inserted with sort 0 and the current local
                            // time.
                            string ssa = string.Format("select * from Thelun where Thelun_Fund='{0}' and Thelun_Groupio='{1}'", SafeSql(pJson.Union), "验货修正");
                            if (DbClass.SqlHelper.Query(DbName, ssa).Tables[0].Rows.Count > 0)
                            {
                                ssa = string.Format("update Thelun set Thelun_Photo=@fs where Thelun_Fund='{0}' and Thelun_Groupio='{1}'", SafeSql(pJson.Union), "验货修正");
                            }
                            else
                            {
                                DateTime now = DateTime.Now;
                                ssa = string.Format("insert into Thelun(Thelun_Fund,Thelun_Sort,Thelun_Date,Thelun_Photo,Thelun_Groupio) values('{0}',{1},'{2}',@fs,'{3}')", SafeSql(pJson.Union), 0, now.ToString(), "验货修正");
                            }
                            // The file bytes go with the statement as the value for its @fs
                            // placeholder.
                            int insCont = DbClass.SqlHelper.ExecuteSql(DbName, ssa, ns1);
                        }
                        #endregion

                        returnMsg = "交货成功！";
                    }
                    catch { }
                }
                catch
                {
                    returnMsg = "修改工序维护失败！";
                }

            // Returns the success text, one of the two early rejection messages, the failure
            // message, or an empty string when the inner block failed.
            return returnMsg;
        }

        #endregion

        private static string SafeSql(string value)
        {
            // Doubles single quotes so values stay inside their SQL literals, e.g. O'Neil becomes
            // O''Neil; null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // Trimming and then adding one separator stops a sibling such as "验货修正2" from matching
            // the prefix. For example, "C:\app\验货修正\..\x.jpg" resolves to "C:\app\x.jpg", which
            // fails.
            string baseFull = Path.GetFullPath(folder).TrimEnd('\\', '/') + "\\";
            return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
    }
}
