/*
 * Handles a dealer's upload of storefront images, keeping at most three slots per dealer as files
 * named from the dealer id plus a slot number (1 to 3) under /EvtaViaImg. The dealer's stored row
 * from DealerEditionService.GetSavePath shows which of the three image columns are filled, and
 * that count decides where the new images go. When the slots would overflow, older files are
 * deleted or renamed down to lower slots first, so the newest images end up in the highest slots.
 * Each image that is written is then recorded through SaveFirstImg with its slot number, and the
 * result message is returned as JSON.
 */
using BLL;
using Model;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 修改及编辑
    /// </summary>
    public partial class DealerEditionController : BaseController
    {
        #region 更换商家首页显示图片

        /// <summary>
        /// 更换商家首页显示图片
        /// </summary>
        /// <returns></returns>

        public ActionResult UplodaFirstImg()
        {
            try
            {
                // The number of posted form fields is used as the number of uploaded images, so
                // any extra field in the form changes which branch runs below.
                int count = Request.Form.Count;//图片数量
                //获取商家已有的首页图片信息
                DataTable saveDataPath = new DealerEditionService(ConnectionString).GetSavePath(DealerId);
                // Only a null table is rejected here; an empty table fails at Rows[0] below and
                // its exception message is returned by the catch.
                if (saveDataPath == null)
                {
                    return Json("请先注册充电桩并且充电桩处于在线状态!");
                }
                // Counts the filled image columns, giving 0 to 3 occupied slots. Only non-empty
                // values count, so a gap (slot 2 filled, slot 1 empty) still counts as 1.
                int fs = 0;//记录商家已有的图片数量
                if (!string.IsNullOrEmpty(saveDataPath.Rows[0]["Ma_MerchantImg1"].ToString()))
                {
                    fs += 1;
                }
                if (!string.IsNullOrEmpty(saveDataPath.Rows[0]["Ma_MerchantImg2"].ToString()))
                {
                    fs += 1;
                }
                if (!string.IsNullOrEmpty(saveDataPath.Rows[0]["Ma_MerchantImg3"].ToString()))
                {
                    fs += 1;
                }
                if (!Directory.Exists(Server.MapPath("/EvtaViaImg")))
                {
                    Directory.CreateDirectory(Server.MapPath("/EvtaViaImg"));
                }
                // Three new images, or no existing images, are written straight into slots 1 to
                // count. This check is not part of the else-if chain below, so with fs 0 and a
                // count of 2 or 1 the later branch is also entered, but none of its inner cases
                // match fs 0.
                if (count == 3 || fs == 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        string image = Request.Form["Ma_MerchantPic" + i];
                        if (!string.IsNullOrEmpty(image))
                        {
                            // Drops everything up to and including the first comma, so a data URL
                            // "data:image/png;base64,AAAA" decodes only "AAAA". With no comma
                            // IndexOf gives -1, the start becomes 0, and the whole string is
                            // decoded.
                            MemoryStream ms = new MemoryStream(Convert.FromBase64String(image.Substring(image.IndexOf(',') + 1)));
                            Bitmap imageBm = new Bitmap(ms);
                            // After the "/EvtaViaImg/" string, the dealer id and slot number are
                            // joined as text, not added: id "7" and slot 2 give "72.jpg".
                            string path = Server.MapPath("/EvtaViaImg/" + DealerId + (i + 1) + ".jpg");
                            if (System.IO.File.Exists(path))
                            {
                                System.IO.File.Delete(path);
                            }
                            // Image.Save with only a path writes in the decoded image's own
                            // format, so the .jpg name does not choose the encoder.
                            imageBm.Save(path);
                            ms.Close();
                            // The row is updated once per written image, after its file is saved,
                            // so a later failure leaves earlier slots recorded.
                            new DealerEditionService(ConnectionString).SaveFirstImg(DealerId, i + 1);
                        }
                    }
                }
                if (count == 2)
                {
                    // With one slot used, the two new images go into slots 2 and 3 (i + 2), and
                    // nothing needs to move.
                    if (fs == 1)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            string image = Request.Form["Ma_MerchantPic" + i];
                            if (!string.IsNullOrEmpty(image))
                            {
                                MemoryStream ms = new MemoryStream(Convert.FromBase64String(image.Substring(image.IndexOf(',') + 1)));
                                Bitmap imageBm = new Bitmap(ms);
                                string path = Server.MapPath("/EvtaViaImg/" + DealerId + (i + 2) + ".jpg");
                                if (System.IO.File.Exists(path))
                                {
                                    System.IO.File.Delete(path);
                                }
                                imageBm.Save(path);
                                ms.Close();
                                new DealerEditionService(ConnectionString).SaveFirstImg(DealerId, i + 2);
                            }
                        }
                    }
                    else if (fs == 2)
                    {
                        //删除第一张,第二张移到第一张
                        if (System.IO.File.Exists(Server.MapPath("/EvtaViaImg/" + DealerId + 1 + ".jpg")))
                        {
                            // With two slots used, slot 1 is dropped and slot 2 renamed to slot 1.
                            // This frees slots 2 and 3 for the new pair, so the three files end up
                            // in upload order.
                            System.IO.File.Delete(Server.MapPath("/EvtaViaImg/" + DealerId + 1 + ".jpg"));
                        }
                        if (System.IO.File.Exists(Server.MapPath("/EvtaViaImg/" + DealerId + 2 + ".jpg")))
                        {
                            string oldPath = Server.MapPath("/EvtaViaImg/" + DealerId + 2 + ".jpg");
                            System.IO.File.Move(oldPath, Server.MapPath("/EvtaViaImg/" + DealerId + 1 + ".jpg"));
                        }
                        // Same write step as above: form fields 0 and 1 go to slots 2 and 3, and
                        // any stale file there is deleted first.
                        for (int i = 0; i < count; i++)
                        {
                            string image = Request.Form["Ma_MerchantPic" + i];
                            if (!string.IsNullOrEmpty(image))
                            {
                                MemoryStream ms = new MemoryStream(Convert.FromBase64String(image.Substring(image.IndexOf(',') + 1)));
                                Bitmap imageBm = new Bitmap(ms);
                                string path = Server.MapPath("/EvtaViaImg/" + DealerId + (i + 2) + ".jpg");
                                if (System.IO.File.Exists(path))
                                {
                                    System.IO.File.Delete(path);
                                }
                                imageBm.Save(path);
                                ms.Close();
                                new DealerEditionService(ConnectionString).SaveFirstImg(DealerId, i + 2);
                            }
                        }
                    }
                    else if (fs == 3)
                    {
                        //删除前两张,第三张移到第一张
                        if (System.IO.File.Exists(Server.MapPath("/EvtaViaImg/" + DealerId + 1 + ".jpg")))
                        {
                            // With all three slots used, slots 1 and 2 are deleted. The old slot 3
                            // becomes slot 1, and the two new images then take slots 2 and 3.
                            System.IO.File.Delete(Server.MapPath("/EvtaViaImg/" + DealerId + 1 + ".jpg"));
                        }
                        if (System.IO.File.Exists(Server.MapPath("/EvtaViaImg/" + DealerId + 2 + ".jpg")))
                        {
                            System.IO.File.Delete(Server.MapPath("/EvtaViaImg/" + DealerId + 2 + ".jpg"));
                        }
                        if (System.IO.File.Exists(Server.MapPath("/EvtaViaImg/" + DealerId + 3 + ".jpg")))
                        {
                            string oldPath = Server.MapPath("/EvtaViaImg/" + DealerId + 3 + ".jpg");
                            System.IO.File.Move(oldPath, Server.MapPath("/EvtaViaImg/" + DealerId + 1 + ".jpg"));
                        }
                        for (int i = 0; i < count; i++)
                        {
                            string image = Request.Form["Ma_MerchantPic" + i];
                            if (!string.IsNullOrEmpty(image))
                            {
                                MemoryStream ms = new MemoryStream(Convert.FromBase64String(image.Substring(image.IndexOf(',') + 1)));
                                Bitmap imageBm = new Bitmap(ms);
                                string path = Server.MapPath("/EvtaViaImg/" + DealerId + (i + 2) + ".jpg");
                                if (System.IO.File.Exists(path))
                                {
                                    System.IO.File.Delete(path);
                                }
                                imageBm.Save(path);
                                ms.Close();
                                new DealerEditionService(ConnectionString).SaveFirstImg(DealerId, i + 2);
                            }
                        }
                    }
                }
                else if (count == 1)
                {
                    // A single image is read from the "Ma_MerchantImg" field, not from the indexed
                    // "Ma_MerchantPic" fields. With one or two slots used it is appended to the
                    // next free slot: fs 2 writes slot 3.
                    if (fs == 1 || fs == 2)
                    {
                        string image = Request.Form["Ma_MerchantImg"];
                        if (!string.IsNullOrEmpty(image))
                        {
                            MemoryStream ms = new MemoryStream(Convert.FromBase64String(image.Substring(image.IndexOf(',') + 1)));
                            Bitmap imageBm = new Bitmap(ms);
                            // No existing file is deleted before this save, unlike the multi-image
                            // branches.
                            imageBm.Save(Server.MapPath("/EvtaViaImg/" + DealerId + (fs + 1) + ".jpg"));
                            ms.Close();
                            new DealerEditionService(ConnectionString).SaveFirstImg(DealerId, fs + 1);
                        }
                    }
                    else if (fs == 3)
                    {
                        //删除第一张,后两张依次前移
                        if (System.IO.File.Exists(Server.MapPath("/EvtaViaImg/" + DealerId + 1 + ".jpg")))
                        {
                            // With all three slots used, the oldest file (slot 1) is deleted, and
                            // slots 2 and 3 each shift down by one. This leaves slot 3 free for
                            // the new image.
                            System.IO.File.Delete(Server.MapPath("/EvtaViaImg/" + DealerId + 1 + ".jpg"));
                        }
                        if (System.IO.File.Exists(Server.MapPath("/EvtaViaImg/" + DealerId + 2 + ".jpg")))
                        {
                            string oldPath = Server.MapPath("/EvtaViaImg/" + DealerId + 2 + ".jpg");
                            System.IO.File.Move(oldPath, Server.MapPath("/EvtaViaImg/" + DealerId + 1 + ".jpg"));
                        }
                        if (System.IO.File.Exists(Server.MapPath("/EvtaViaImg/" + DealerId + 3 + ".jpg")))
                        {
                            string oldPath = Server.MapPath("/EvtaViaImg/" + DealerId + 3 + ".jpg");
                            // This rename must come after the 2 to 1 rename, or it would try to
                            // overwrite the slot 2 file that still exists. File.Move fails if the
                            // target exists.
                            System.IO.File.Move(oldPath, Server.MapPath("/EvtaViaImg/" + DealerId + 2 + ".jpg"));
                        }
                        string image = Request.Form["Ma_MerchantImg"];
                        if (!string.IsNullOrEmpty(image))
                        {
                            MemoryStream ms = new MemoryStream(Convert.FromBase64String(image.Substring(image.IndexOf(',') + 1)));
                            Bitmap imageBm = new Bitmap(ms);
                            imageBm.Save(Server.MapPath("/EvtaViaImg/" + DealerId + 3 + ".jpg"));
                            ms.Close();
                            // Here fs is 3, the slot just written, so SaveFirstImg receives the
                            // same slot number as the file.
                            new DealerEditionService(ConnectionString).SaveFirstImg(DealerId, fs);
                        }
                    }
                }
                // Reached even when no branch matched or every image field was empty, so success
                // does not mean a file was written.
                return Json("更新成功");
            }
            catch (Exception ex)
            {
                // Any failure in decoding, file access or the service returns only the exception
                // message. Files already deleted, moved or written before the failure stay as they
                // are.
                return Json(ex.Message);
            }
        }
        #endregion
    }
}
