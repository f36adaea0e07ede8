/*
 * Receives a bill submitted as JSON from a mobile client, checks it against stored bills and
 * stock, saves it, and then runs follow-up synchronisation and stock-total updates. The single web
 * method deserializes the payload into RootObject. It treats the bill as new when its BillFID
 * checks as "0" or is empty, and as an edit otherwise. That decision, together with BillFCode,
 * picks the validation, save and post-save branches. The SubmitBill instance (model) is shared
 * across the whole call, and its Newpkvalue is read after Save_Photo to name the saved bill in
 * later updates and in the response. Every early rejection and every caught exception ends with a
 * JSON array whose ReturnValue carries the reason in Msg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web.Services;
using System.Web.Script.Serialization;
using Model;
using System.Text;
using BLL.Interface;
using PelbebexTools;
namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// Exposed both as a SOAP web method and, through ScriptMethod, as a JSON script call.
        /// BelratorValue is the whole bill JSON and is parsed several times below, once into
        /// RootObject and again into DataTables. The return value is a serialized
        /// List&lt;ReturnValue&gt;. Exceptions raised inside the outer try are turned into a
        /// message item instead of reaching the caller.
        /// </summary>
        [WebMethod(Description = "提交单据")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpLoadBelratorBillServer(string BelratorValue)
        {
            // Response list. Each exit path adds one item to it (a rejection message, the
            // RetureCallBack result or the caught exception text) and then serializes it with
            // JavaScriptSerializer.
            List<ReturnValue> rs = new List<ReturnValue>();
            // "200" is the success marker. The later gates treat "200" or an empty string as
            // success. Any other text, such as the customer-quality text that may replace it after
            // saving, skips the stock-total updates and clears canpush.
            string outMsg = "200";
            
            
            try
            {


                int newbill = 1;//1表示新增；2表示修改；

                // Starts at 1 and is set to 0 in either post-save branch when outMsg no longer
                // reads as success at the stock-update stage.
                int canpush = 1;//1表示能新增或修改；0表示不能新增或修改。
                // Set to 2, together with newbill, in the edit branch. The post-save step tests it
                // alongside the new-bill expression to choose its path.
                int actiontype=1;//1表示新增；2表示修改；

                // Stays empty for new bills. For edits of the ten processing codes it is filled
                // from the stored bill and handed to UpdateBillIndexAndDetail.
                string contactrecord = string.Empty;
                string warehouse = "";
                string mustwarehouse = "";
                string createname = "";
                string remark = "";

                // Parses the payload into the typed root object. BelratorBill supplies the header
                // fields used by every branch below, and DelList.List_ids is passed on to
                // UpdateBillIndexAndDetail. An exception from parsing or from a missing
                // BelratorBill ends in the outer catch.
                Model.JsonClass.RootObject rootobject = (Model.JsonClass.RootObject)JsonHelper.JsonDese(BelratorValue, typeof(Model.JsonClass.RootObject));
                // Stays an empty instance for new bills. For edits it is replaced by the stored
                // index record loaded below, and that record is then passed to the save, the link
                // checks and the header updates.
                Model.Belrator_BillIndex currentitem = new Model.Belrator_BillIndex();
                BLL.Interface.SubmitBill model = new SubmitBill();
                DBUtility.PhoneInterface.Belrator_BillIndex bll = new DBUtility.PhoneInterface.Belrator_BillIndex();
                DBUtility.PhoneInterface.Belrator_BillIndex_List bll_list = new DBUtility.PhoneInterface.Belrator_BillIndex_List();
                // All four lookups are keyed on the bill code alone, not on a particular bill. The
                // warehouse value is what the stock-weight checks for edited bills receive.
                warehouse = SubmitBill.GetSecId(model.Warehouse(rootobject.BelratorBill.BillFCode));
                mustwarehouse = SubmitBill.GetSecId(model.MustWarehouse(rootobject.BelratorBill.BillFCode));
                createname = SubmitBill.GetFZName(model.CreateName(rootobject.BelratorBill.BillFCode));
                remark = SubmitBill.GetBillName(model.Remark(rootobject.BelratorBill.BillFCode));

                // New-bill test. The same expression recurs further down and decides each
                // new-versus-edit branch: an id that checks as "0", or is empty, means no stored
                // bill exists yet.
                if (ObjectHelper.Get_B(rootobject.BelratorBill.BillFID, "0") == "0" || rootobject.BelratorBill.BillFID == "")
                {
                    // For a new bill there is no stored record to read a contact number from, so
                    // the ten listed processing codes keep an empty contact record.
                    if (rootobject.BelratorBill.BillFCode == "P6" || rootobject.BelratorBill.BillFCode == "P9" || rootobject.BelratorBill.BillFCode == "P14" || rootobject.BelratorBill.BillFCode == "P20" || rootobject.BelratorBill.BillFCode == "P15" || rootobject.BelratorBill.BillFCode == "P16" || rootobject.BelratorBill.BillFCode == "P17" || rootobject.BelratorBill.BillFCode == "P18" || rootobject.BelratorBill.BillFCode == "P19" || rootobject.BelratorBill.BillFCode == "P8")    
                    {
                        contactrecord = "";
                    }
                }
                else
                {
                    // For edits of the same ten codes the contact number is read from the stored
                    // bill by its id, with the fallback described in the existing note.
                    if (rootobject.BelratorBill.BillFCode == "P6" || rootobject.BelratorBill.BillFCode == "P9" || rootobject.BelratorBill.BillFCode == "P14" || rootobject.BelratorBill.BillFCode == "P20" || rootobject.BelratorBill.BillFCode == "P15" || rootobject.BelratorBill.BillFCode == "P16" || rootobject.BelratorBill.BillFCode == "P17" || rootobject.BelratorBill.BillFCode == "P18" || rootobject.BelratorBill.BillFCode == "P19" || rootobject.BelratorBill.BillFCode == "P8")
                    {
                        contactrecord = model.GetContactRecord(rootobject.BelratorBill.BillFID);//如果加工明细表中没有联系单号，就在子件表里查找。
                    }
                    // P6 and P7 share one lookup that passes the list "P6,P7". Every other code
                    // passes only its own code when loading the stored index record for this
                    // BillFID.
                    if ((rootobject.BelratorBill.BillFCode  == "P6")||(rootobject.BelratorBill.BillFCode == "P7"))
                    {
                        currentitem = bll.GetBelrator_BillIndexByBillF(rootobject.BelratorBill.BillFID,"","P6,P7");
                    }
                    else
                    {
                        currentitem = bll.GetBelrator_BillIndexByBillF(rootobject.BelratorBill.BillFID, "", rootobject.BelratorBill.BillFCode);
                    }
                    
                }             
              
                // Runs before the new-bill and stock checks below. Its index and detail changes,
                // including the deleted line ids from DelList, are therefore made whether or not
                // those checks later reject the bill.
                model.UpdateBillIndexAndDetail(currentitem, rootobject.BelratorBill.BillFID, rootobject.BelratorBill.BillFCode, contactrecord, rootobject.BelratorBill.BillFRemark,rootobject.BelratorBill.BillFCheckName2,rootobject.DelList.List_ids);

                // Validation for new bills. Each failed check returns a one-item message array at
                // once, so Save_Photo and all later steps are skipped for that request.
                if (ObjectHelper.Get_B(rootobject.BelratorBill.BillFID, "0") == "0" || rootobject.BelratorBill.BillFID == "")
                {
                    if (rootobject.BelratorBill.BillFCode == "P6" || rootobject.BelratorBill.BillFCode == "P7" || rootobject.BelratorBill.BillFCode == "P9" || rootobject.BelratorBill.BillFCode == "P11" || rootobject.BelratorBill.BillFCode == "P13" || rootobject.BelratorBill.BillFCode == "P14"|| rootobject.BelratorBill.BillFCode == "P20" || rootobject.BelratorBill.BillFCode == "P15" || rootobject.BelratorBill.BillFCode == "P16" || rootobject.BelratorBill.BillFCode == "P17" || rootobject.BelratorBill.BillFCode == "P18" || rootobject.BelratorBill.BillFCode == "P19")
                    {
                        // A new bill of these twelve codes is refused when its customer order's
                        // contact sheet is found already issued (HasPushContact) or already
                        // received (HasInputContact). The second argument is the text BillFCode
                        // followed by the same codes.
                        if (model.HasPushContact(rootobject.BelratorBill.BillFCustOrderCode, "BillFCode,P6,P7,P9,P11,P13,P14,P20,P15,P16,P17,P18,P19"))
                        {
                            outMsg = "联系单已发料加工了！";
                            ReturnValue item = new ReturnValue();
                            item.Msg = outMsg;
                            rs.Add(item);
                            return new JavaScriptSerializer().Serialize(rs);
                        }
                        else if (model.HasInputContact(rootobject.BelratorBill.BillFCustOrderCode, "BillFCode,P6,P7,P9,P11,P13,P14,P20,P15,P16,P17,P18,P19"))
                        {
                            outMsg = "联系单已收料加工了！";
                            ReturnValue item2 = new ReturnValue();
                            item2.Msg = outMsg;
                            rs.Add(item2);
                            return new JavaScriptSerializer().Serialize(rs);
                        }
                    }

                    // P8 is checked per order and dye batch (BillFBatchNo) instead of per order.
                    // It must then also pass a release check on the contact sheet.
                    if (rootobject.BelratorBill.BillFCode == "P8")
                    {
                        if (model.HasPushDyNo(rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFBatchNo, "BillFCode,P6,P7,P9,P11,P13,P14,P20,P15,P16,P17,P18,P19"))
                        {
                            outMsg = "订单染色批次已发料加工了！";
                            ReturnValue item3 = new ReturnValue();
                            item3.Msg = outMsg;
                            rs.Add(item3);
                            return new JavaScriptSerializer().Serialize(rs);
                        }
                        else if (model.HasInputDyNo(rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFBatchNo, "BillFCode,P6,P7,P9,P11,P13,P14,P20,P15,P16,P17,P18,P19"))
                        {
                            outMsg = "订单染色批次已收料加工了！";
                            ReturnValue item4 = new ReturnValue();
                            item4.Msg = outMsg;
                            rs.Add(item4);
                            return new JavaScriptSerializer().Serialize(rs);
                        }

                        // This HasPushContact call takes a third argument: the JSON of an array
                        // that holds one default SaleBill.P8. The bill is refused when the call
                        // returns false, which the message describes as the contact sheet not yet
                        // being released as an issue notice.
                        if (!model.HasPushContact(rootobject.BelratorBill.BillFCustOrderCode, "BillFCode", new JavaScriptSerializer().Serialize(new SaleBill.P8[] { new SaleBill.P8() })))//判断下联系单是否已作放行处理
                        {
                            outMsg = "联系单还没有放行作发料通知单处理！";
                            ReturnValue item5 = new ReturnValue();
                            item5.Msg = outMsg;
                            rs.Add(item5);
                            return new JavaScriptSerializer().Serialize(rs);
                        }
                    }
                    // P13 and P11 are checked by their processing number (BillFBelratorNO) instead
                    // of the order. They are refused when that number is already issued under P13
                    // or P11, or already received under U1.
                    if (rootobject.BelratorBill.BillFCode == "P13" || rootobject.BelratorBill.BillFCode == "P11")
                    {
                        if (model.HasPushBelratorNO(rootobject.BelratorBill.BillFBelratorNO, "BillFCode,P13,P11"))
                        {
                            outMsg = "发料加工单已发料加工了！";
                            ReturnValue item6 = new ReturnValue();
                            item6.Msg = outMsg;
                            rs.Add(item6);
                            return new JavaScriptSerializer().Serialize(rs);
                        }
                        else if (model.HasInputBelratorNO(rootobject.BelratorBill.BillFBelratorNO, "BillFCode,U1"))
                        {
                            outMsg = "发料加工单已收料加工了！";
                            ReturnValue item7 = new ReturnValue();
                            item7.Msg = outMsg;
                            rs.Add(item7);
                            return new JavaScriptSerializer().Serialize(rs);
                        }
                    }
                    // P9 needs a P7 or P6 bill related to currentitem. For a new bill, currentitem
                    // is still the empty instance created at the top of the method.
                    if (rootobject.BelratorBill.BillFCode  == "P9")
                    {
                        if (!bll.HasBillCodeElseBill(currentitem, "P7,P6"))
                        {
                            outMsg = "此单还没有针加工物料申请单，无法参加生资生产！";
                            ReturnValue item8 = new ReturnValue();
                            item8.Msg = outMsg;
                            rs.Add(item8);
                            return new JavaScriptSerializer().Serialize(rs);
                        }
                    }
                    // Outbound bills P15 and P17 need a P13 or P14 bill related to currentitem,
                    // otherwise the message says they cannot leave the warehouse.
                    if (rootobject.BelratorBill.BillFCode == "P15" || rootobject.BelratorBill.BillFCode == "P17")
                    {
                        if (!bll.HasBillCodeElseBill(currentitem, "P13,P14"))
                        {
                            outMsg = "此单还没有发料加工单，不能出库！";
                            ReturnValue item9 = new ReturnValue();
                            item9.Msg = outMsg;
                            rs.Add(item9);
                            return new JavaScriptSerializer().Serialize(rs);
                        }
                    }
                }
                else
                {
                    // Edit path. The bill already has an id, so the rules about contact sheets and
                    // batches are skipped and only stock consumption is checked.
                    newbill = 2;
                    actiontype = 2;
                    // For edits of these seven codes the stock behind the bill is checked against
                    // the warehouse and department. The edit is refused when
                    // HasBillWarehouseWeight returns false or HasBillWarehouseWeight2 returns
                    // true, and both cases report the stock as already consumed.
                    if ((rootobject.BelratorBill.BillFCode == "P22") || (rootobject.BelratorBill.BillFCode == "P8") || (rootobject.BelratorBill.BillFCode == "P34") ||(rootobject.BelratorBill.BillFCode == "P15") || (rootobject.BelratorBill.BillFCode == "P17") || (rootobject.BelratorBill.BillFCode == "P16")|| (rootobject.BelratorBill.BillFCode == "P18") )
                    {
                        BLL.Interface.belrator_cusstock currentcusstock =new BLL.Interface.belrator_cusstock();
                        DBUtility.PhoneInterface.belrator_cusstock_list bll_stocklist = new DBUtility.PhoneInterface.belrator_cusstock_list();
                        if (!bll_stocklist.HasBillWarehouseWeight(currentcusstock, rootobject.BelratorBill.BillFID, rootobject.BelratorBill.BillFCode, warehouse,rootobject.BelratorBill.BillFDept)) 
                        {
                            outMsg = "库存已被消耗，不能修改单据！";
                            ReturnValue item10 = new ReturnValue();
                            item10.Msg = outMsg;
                            rs.Add(item10);
                            return new JavaScriptSerializer().Serialize(rs);
                        }
                        else if (bll_stocklist.HasBillWarehouseWeight2(currentcusstock, rootobject.BelratorBill.BillFID, rootobject.BelratorBill.BillFCode, warehouse, rootobject.BelratorBill.BillFDept) )
                        {
                            outMsg = "库存已被消耗，不能单据！";
                            ReturnValue item11 = new ReturnValue();
                            item11.Msg = outMsg;
                            rs.Add(item11);
                            return new JavaScriptSerializer().Serialize(rs);
                        }
                        
                    }
                }

                // Save stage. Part_Dt holds the bill header as a table. The catch below rethrows,
                // so any failure that escapes the inner handlers reaches the outer catch as a
                // message.
                try
                {
                    DataTable Part_Dt = model.JSonToDataTable(BelratorValue, "BelratorBill");

                    // When the configured connection string contains either of two database
                    // markers, the bill is saved with a resized picture attached. Otherwise the
                    // picture column is dropped and only the row is saved.
                    if (System.Configuration.ConfigurationManager.AppSettings["ConnectionString"].ToString().Contains("SLWLT") || System.Configuration.ConfigurationManager.AppSettings["ConnectionString"].ToString().Contains("wintexdb_wl"))
                    {
                        try
                        {
                            try
                            {
                                // Removes any incoming picture column first, so a byte[] column
                                // can be added under that name below. Columns.Remove throws when
                                // the column is absent, and the empty catch ignores that.
                                Part_Dt.Columns.Remove("SanxingInEXcel");
                            }
                            catch
                            {
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Builds the upload paths from the stored name of the bill under
                            // BS/Picture_Path/fileUpload. The sources are tried in order: the path
                            // from GetParPath, then the .png file, then the .jpg file.
                            string strpngPath = HttpRuntime.AppDomainAppPath + "BS/Picture_Path/fileUpload/" + model.GetBillFName(rootobject.BelratorBill.BillFID) + ".png";
                            string strjpgPath = HttpRuntime.AppDomainAppPath + "BS/Picture_Path/fileUpload/" + model.GetBillFName(rootobject.BelratorBill.BillFID) + ".jpg";
                            // Only row 0 is used. Its BillFProdCode selects the part picture path,
                            // and only that row receives the picture bytes. In this branch
                            // BillFPhotoPath is set to the .jpg upload path while the bytes are
                            // read from the part path.
                            if ((!ValidateHelper.IsEmpty(model.GetParPath(rootobject.BelratorBill.BillFID, Part_Dt.Rows[0]["BillFProdCode"].ToString()))) && (File.Exists(model.GetParPath(rootobject.BelratorBill.BillFID, Part_Dt.Rows[0]["BillFProdCode"].ToString()))))
                            {
                                byte[] bt = System.IO.File.ReadAllBytes(model.GetParPath(rootobject.BelratorBill.BillFID, Part_Dt.Rows[0]["BillFProdCode"].ToString()));
                                // Each branch passes the bytes through ArrayHelper.GetBytes_Value
                                // and decodes them with System.Drawing.Image.FromStream. It then
                                // re-encodes them with GetPhotoByte, resizes them, and stores the
                                // result in the new SanXingInEXcel column. A file that is not a
                                // readable image throws into the catch below.
                                MemoryStream ms = new MemoryStream(ArrayHelper.GetBytes_Value(bt));
                                bt = ImageHelper.resizeImage(ImageHelper.Instance.GetPhotoByte(System.Drawing.Image.FromStream(ms)));
                                Part_Dt.Columns.Add("SanXingInEXcel", typeof(System.Byte[]));
                                DataRow dr = Part_Dt.Rows[0];
                                dr.BeginEdit();
                                dr["BillFPhotoPath"] = strjpgPath;
                                dr["SanXingInEXcel"] = bt;
                                dr.EndEdit();
                            }
                            else if (File.Exists(strpngPath))
                            {
                                byte[] bt = System.IO.File.ReadAllBytes(strpngPath);
                                MemoryStream ms = new MemoryStream(ArrayHelper.GetBytes_Value(bt));
                                bt = ImageHelper.resizeImage(ImageHelper.Instance.GetPhotoByte(System.Drawing.Image.FromStream(ms)));
                                Part_Dt.Columns.Add("SanXingInEXcel", typeof(System.Byte[]));
                                DataRow dr = Part_Dt.Rows[0];
                                dr.BeginEdit();
                                dr["BillFPhotoPath"] = strpngPath;
                                dr["SanXingInEXcel"] = bt;
                                dr.EndEdit();
                            }
                            else if (File.Exists(strjpgPath))
                            {
                                byte[] bt = System.IO.File.ReadAllBytes(strjpgPath);
                                MemoryStream ms = new MemoryStream(ArrayHelper.GetBytes_Value(bt));
                                bt = ImageHelper.resizeImage(ImageHelper.Instance.GetPhotoByte(System.Drawing.Image.FromStream(ms)));
                                Part_Dt.Columns.Add("SanXingInEXcel", typeof(System.Byte[]));
                                DataRow dr = Part_Dt.Rows[0];
                                dr.BeginEdit();
                                dr["BillFPhotoPath"] = strjpgPath;
                                dr["SanXingInEXcel"] = bt;
                                dr.EndEdit();
                            }
                            // Saves whether or not a picture was found. The second argument is
                            // "Imports_" followed by the current Newpkvalue.
                            int instr = model.Save_Photo(Part_Dt, "Imports_" + model.Newpkvalue.ToString());
                        }
                        catch
                        {
                            // If any picture step or the first save throws, the picture and
                            // photo-path columns are dropped and the save is retried with the
                            // plain row. The BillFPhotoPath removal is not guarded, so an
                            // exception from it goes up through the rethrow to the outer catch.
                            try
                            {
                                Part_Dt.Columns.Remove("SanxingInEXcel");
                            }
                            catch
                            {
                            }
                            Part_Dt.Columns.Remove("BillFPhotoPath");
                            int instr = model.Save_Photo(Part_Dt, "Imports_" + model.Newpkvalue.ToString());
                        }
                    }
                    else
                    {
                        // Databases without the markers never get a picture. A missing picture
                        // column is ignored and the row is saved directly.
                        try
                        {
                            Part_Dt.Columns.Remove("SanxingInEXcel");
                        }
                        catch
                        {
                        }
                        int instr = model.Save_Photo(Part_Dt, "Imports_" + model.Newpkvalue.ToString());

                    }

                }
                catch (Exception ex)
                {
                    // A bare throw keeps the original stack trace. The outer catch reports the
                    // failure by its message, and none of the post-save steps run.
                    throw;
                }

                // Header update after saving. New bills and edits call
                // UpdateBillByRootBelratorBill with the same fields. Edits additionally run the
                // per-id procedure and the accounting-list step.
                if (ObjectHelper.Get_B(rootobject.BelratorBill.BillFID, "0") == "0" || rootobject.BelratorBill.BillFID == "")
                {
                   string  biifvaility = rootobject.BelratorBill.BillFIfValidity;

                   // On two database markers, BillFIfValidity is forced to 是 (yes) whenever
                   // GetString of the bill code against U1P15P17P18 gives a non-empty result.
                   if ((System.Configuration.ConfigurationManager.AppSettings["ConnectionString"].ToString().Contains("rnexdb_zalvofen") || System.Configuration.ConfigurationManager.AppSettings["ConnectionString"].ToString().Contains("alredor")) && (ObjectHelper.GetString(rootobject.BelratorBill.BillFCode, "U1P15P17P18") != ""))
                   {
                       biifvaility = "是";
                   }

                    int count2=bll_list.UpdateBillByRootBelratorBill(currentitem,rootobject.BelratorBill.BillFCode,biifvaility,rootobject.BelratorBill.BillFVersion,rootobject.BelratorBill.BillFID, rootobject.BelratorBill.BillFRemark, rootobject.BelratorBill.BillFValueText);

                   // When BillFErrorMsg is "0", an update number is written. Random.Next excludes
                   // its upper bound, so the key lies between 100 and 998, and 999 is never
                   // produced.
                   if (rootobject.BelratorBill.BillFErrorMsg == "0")
                   {
                       Random ran = new Random();
                       int RandKey = ran.Next(100, 999);
                       bll_list.UpdateBillByUpdateNo(rootobject.BelratorBill.BillFID, RandKey.ToString());
                   }
                }
                else
                {
                    // RootBos holds the root code for this bill code. Only its first cell is read,
                    // once for each id in the loop below.
                    DataTable RootBos = model.GetRootBOIDByBillCode(rootobject.BelratorBill.BillFCode);
                    bll_list.UpdateBillByRootBelratorBill(currentitem, rootobject.BelratorBill.BillFCode, rootobject.BelratorBill.BillFIfValidity,rootobject.BelratorBill.BillFVersion, rootobject.BelratorBill.BillFID, rootobject.BelratorBill.BillFRemark, rootobject.BelratorBill.BillFValueText);
                    
                    try
                    {
                        // Each BillFID value found in the payload becomes a row. Every row is
                        // updated through the procedure call and may be added to the accounting
                        // list. Any failure in this loop, including an empty RootBos table, is
                        // swallowed and the method continues.
                        DataTable IdList = model.ConvertJSonToBasic(BelratorValue, "BillFID");

                        for (int i = 0; i < IdList.Rows.Count; i++)
                        {
                            bll_list.UpdateBillIndexForBelratorBillByProc(bll_list, IdList.Rows[i][0].ToString(), RootBos.Rows[0][0].ToString());

                            // Runs the root code through Check_ids against the fixed list of
                            // codes. The result decides below whether the id enters the accounting
                            // list.
                            string strQABillFCode = StringHelper.Instance.Check_ids(RootBos.Rows[0][0].ToString(), "U1,S1,P13,P11,R12,P34,P10,P9,P15,P17,P20,P22,P37,P40,P43,P44,P31,P32,P14,P19,P23,P25,P27,P28,P49,P50,P51,P40,P59,P55,P56,P57,P58");

                            // On this database marker a longer code list decides the accounting
                            // insert: R1, R10, P40, P59 and P55 to P58. Other databases check only
                            // R1 and R10. In both cases a non-empty result for 废 on
                            // BillFMailWorker first applies GetString with R12 to strQABillFCode.
                            if (System.Configuration.ConfigurationManager.AppSettings["ConnectionString"].ToString().Contains("rnexdb_zalvofen"))
                            {
                                if (ObjectHelper.GetString(rootobject.BelratorBill.BillFMailWorker, "废") != "")
                                {
                                    strQABillFCode = ObjectHelper.GetString(strQABillFCode, "", "R12");
                                }

                                if (ObjectHelper.GetString(strQABillFCode, "R1,R10,P40,P59,P55,P56,P57,P58", "") != "")
                                {
                                    bll_list.InsertAccBillList(bll_list, IdList.Rows[i][0].ToString());
                                }
                            }
                            else
                            {
                                if (ObjectHelper.GetString(rootobject.BelratorBill.BillFMailWorker, "废") != "")
                                {
                                    strQABillFCode = ObjectHelper.GetString(strQABillFCode, "", "R12");
                                }

                                if (ObjectHelper.GetString(strQABillFCode, "R1,R10") != "")
                                {
                                    bll_list.InsertAccBillList(bll_list, IdList.Rows[i][0].ToString());
                                }
                            }
                        }
                    }
                    catch
                    { 
                    }
                }

                // Reads the bill's line rows from the payload. Row 0 of this table supplies the
                // product code, weights and quantities used in the rest of the method.
                DataTable dt = model.GetDataTable(BelratorValue, "Belrator_Billlist");

                // Compares Get_B of the row count against 190 and then tests the converted product
                // code of row 0. The && short-circuits, so row 0 is read only when the count test
                // passes. When both hold, outMsg becomes the customer's quality text, or falls
                // back to "200" if the lookup throws.
                if (ObjectHelper.Get_B((dt.Rows.Count), (float)192) >= (float)190 && (ObjectHelper.GetString(ObjectHelper.Convert_D(dt.Rows[0]["BillFProdCode"].ToString()),"000A") == "000A"))
                {
                    try
                    {
                        outMsg = ValidateHelper.Convert_6To7(bll.GetCustQuality(rootobject.BelratorBill.BillFCustomer));
                    }
                    catch
                    {
                        outMsg = "200";
                    }
                }

                // Post-save work that synchronises the bill and updates stock totals. It is keyed
                // on Newpkvalue rather than on the submitted BillFID.
                if ((ObjectHelper.Get_B(rootobject.BelratorBill.BillFID, "0") == "0" || rootobject.BelratorBill.BillFID == "") || (actiontype == 2))
                {
                    // These twelve codes sync the contact sheet. P16 to P19 are in this outer list
                    // but are excluded by the inner test. A bill whose BillFMailWorker gives a
                    // non-empty result for 废 is not synced.
                    if ((rootobject.BelratorBill.BillFCode == "P6") || (rootobject.BelratorBill.BillFCode == "P7") || (rootobject.BelratorBill.BillFCode == "P9") || (rootobject.BelratorBill.BillFCode == "P11") || (rootobject.BelratorBill.BillFCode == "P13") || (rootobject.BelratorBill.BillFCode == "P14")|| (rootobject.BelratorBill.BillFCode == "P20") || (rootobject.BelratorBill.BillFCode == "P15") || (rootobject.BelratorBill.BillFCode == "P16") || (rootobject.BelratorBill.BillFCode == "P17") || (rootobject.BelratorBill.BillFCode == "P18") || (rootobject.BelratorBill.BillFCode == "P19"))
                    {
                        if ((rootobject.BelratorBill.BillFCode != "P16") && (rootobject.BelratorBill.BillFCode != "P17") && (rootobject.BelratorBill.BillFCode != "P18") && (rootobject.BelratorBill.BillFCode != "P19") && (ObjectHelper.GetString(rootobject.BelratorBill.BillFMailWorker, "废") == ""))
                        {
                            // Passes Newpkvalue twice, on either side of the BillFID that
                            // GetBillFID finds for the department, code, customer order and batch.
                            model.SynchronousContact(rootobject.BelratorBill.BillFCode, model.Newpkvalue.ToString(), model.GetBillFID(rootobject.BelratorBill.BillFDept, rootobject.BelratorBill.BillFCode, rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFBatchNo), model.Newpkvalue.ToString());
                        }
                    }
                    else if (((rootobject.BelratorBill.BillFCode == "P8") || (rootobject.BelratorBill.BillFCode == "P10")))
                    {
                        // P8 and P10 sync the dye batch and machine with the same identifiers as
                        // the contact-sheet sync.
                        model.SynchronousBachDyeMachine(rootobject.BelratorBill.BillFCode, model.Newpkvalue.ToString(), model.GetBillFID(rootobject.BelratorBill.BillFDept, rootobject.BelratorBill.BillFCode, rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFBatchNo), model.Newpkvalue.ToString());
                    }
                    else if ((rootobject.BelratorBill.BillFCode == "P34")||(rootobject.BelratorBill.BillFCode == "P22"))
                    {
                        // P34 and P22 run SynchronousLegoAndCast only when the 废 check on
                        // BillFMailWorker is empty. They also pass the department, order, batch
                        // and BillFOutStockCode.
                        if (ObjectHelper.GetString(rootobject.BelratorBill.BillFMailWorker, "废") == "")
                        {
                            model.SynchronousLegoAndCast(rootobject.BelratorBill.BillFCode, rootobject.BelratorBill.BillFDept, rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFBatchNo, model.Newpkvalue.ToString(), model.GetBillFID(rootobject.BelratorBill.BillFDept, rootobject.BelratorBill.BillFCode, rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFBatchNo), rootobject.BelratorBill.BillFOutStockCode);
                        }
                    }

                    // Stock totals run only while outMsg still reads as success. A quality text
                    // set above skips them and sets canpush to 0.
                    if ((ObjectHelper.Get_B(outMsg, "200") == "200" || outMsg == ""))
                    {
                        // Discharge totals for R12, P10, P31, U1, P40, R4 and R5 use the new key
                        // and the submitted BillFInputStock. P17 instead books stock out by code.
                        if ((rootobject.BelratorBill.BillFCode == "R12") || (rootobject.BelratorBill.BillFCode == "P10") || (rootobject.BelratorBill.BillFCode == "P31") || (rootobject.BelratorBill.BillFCode == "U1") || (rootobject.BelratorBill.BillFCode == "P40") || (rootobject.BelratorBill.BillFCode == "R4") || (rootobject.BelratorBill.BillFCode == "R5"))
                        {
                            model.TheSumDischarge(model.Newpkvalue.ToString(), rootobject.BelratorBill.BillFInputStock);
                        }
                        if (rootobject.BelratorBill.BillFCode == "P17")
                        {
                            model.TheSumInputStockOut(model.Newpkvalue.ToString(), rootobject.BelratorBill.BillFCode, rootobject.BelratorBill.BillFInputStock);
                        }

                        // Same count and product-code test as before the stock updates. This block
                        // is reached only when outMsg read as success, and here outMsg is set
                        // again to the quality text, or to "200" if the lookup throws.
                        if ((ObjectHelper.Get_B((dt.Rows.Count), (float)192) >= (float)190 && (ObjectHelper.GetString(ObjectHelper.Convert_D(dt.Rows[0]["BillFProdCode"].ToString()), "000A") == "000A")))
                        {
                            try
                            {
                                outMsg = ValidateHelper.Convert_6To7(bll.GetCustQuality(rootobject.BelratorBill.BillFCustomer));
                            }
                            catch
                            {
                                outMsg = "200";
                            }
                        }
                    }
                    else
                    {
                        canpush = 0;
                    }

                    // Runs only when BillFErrorMsg is "0" and the code is P19 or P37, or, on the
                    // two database markers, P15 or P36.
                    if (rootobject.BelratorBill.BillFErrorMsg == "0" && ((rootobject.BelratorBill.BillFCode == "P19")||(rootobject.BelratorBill.BillFCode == "P37") || ((System.Configuration.ConfigurationManager.AppSettings["ConnectionString"].ToString().Contains("rnexdb_zalvofen") || System.Configuration.ConfigurationManager.AppSettings["ConnectionString"].ToString().Contains("alredor")) && ((rootobject.BelratorBill.BillFCode == "P15") || (rootobject.BelratorBill.BillFCode == "P36")))))
                    {
                            // Finds the line row whose BillFProdCode equals the new bill's first
                            // product code after Convert_4To6. The value is joined unquoted into
                            // the Select filter. When nothing matches, the whole block is skipped.
                            DataRow[] drs = (DataRow[])dt.Select("BillFProdCode = " + ValidateHelper.Convert_4To6(model.GetFirstProdCode(model.Newpkvalue)[0].ToString()));
                            if (drs.Length != 0)
                            {
                                string vls = drs[0]["BillFSingleWeight"].ToString();
                                Random ran = new Random();
                                int RandKey = ran.Next(100, 999);
                                // Writes an update number between 100 and 998 for the newly saved
                                // key, as in the new-bill header update.
                                bll_list.UpdateBillByUpdateNo(model.Newpkvalue.ToString(), RandKey.ToString());

                                try
                                {
                                    // When the order is synced and row 0's BillFValueText is
                                    // exactly "0.00", P37 writes the matched row's single weight
                                    // to the focus bill, and P18 writes "0". Failures here are
                                    // swallowed.
                                    if ((bll.IsOrderSync(rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFDept, rootobject.BelratorBill.BillFBatchNo) && (dt.Rows[0]["BillFValueText"].ToString() == "0.00")) && (rootobject.BelratorBill.BillFCode == "P37"))
                                    {
                                        bll.Update_FocusBill_By_FactProdCode(rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFDept, rootobject.BelratorBill.BillFBatchNo, FormHelper.GetFirstRowValueStr(bll.Get_FocusBill_By_FactProdCode(dt.Rows[0]["BillFID"].ToString())), vls);
                                    }
                                    else if ((bll.IsOrderSync(rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFDept, rootobject.BelratorBill.BillFBatchNo) && (dt.Rows[0]["BillFValueText"].ToString() == "0.00")) && (rootobject.BelratorBill.BillFCode == "P18"))
                                    {
                                        bll.Update_FocusBill_By_FactProdCode(rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFDept, rootobject.BelratorBill.BillFBatchNo, FormHelper.GetFirstRowValueStr(bll.Get_FocusBill_By_FactProdCode(dt.Rows[0]["BillFID"].ToString())), "0");
                                    }
                                }
                                catch
                                {
                                }
                            }
                    }

                    // The reply for this path carries Newpkvalue as the id and outMsg, which is
                    // "200", an empty string or the quality text.
                    rs.Add(RetureCallBack(model.Newpkvalue.ToString(), outMsg));
                }
                else
                {
                    // Checks a quantity limit for the stored bill before updating its header from
                    // row 0 of the line rows.
                    string ckhyQty = model.CheckCkhy(rootobject.BelratorBill.BillFID);
                    // When Get_B of the check result with "50000" gives "50000", the limit used is
                    // 50000. Example: a stored quantity of 100, a new quantity of 120, code P15
                    // and limit code P32 give 120 > 100 and 120 < 50000, so the bill is refused. A
                    // new quantity of 80 is simply written by UpDateOrderQty.
                    if (ObjectHelper.Get_B(ckhyQty, "50000") == "50000" )
                    {

                        // float.Parse throws on text that is not a number. The exception ends in
                        // the outer catch and no quantity is written.
                        float ptyQty = float.Parse(ObjectHelper.Get_B(model.GetPtyQty(rootobject.BelratorBill.BillFID),"0.00"));
                        float newPtyQty = float.Parse(ObjectHelper.Get_B(dt.Rows[0]["BillFOrderQty"].ToString(), "0.00"));
                        if ((newPtyQty > ptyQty) && (newPtyQty < float.Parse(ObjectHelper.Get_B(ckhyQty, "50000"))) && ((ObjectHelper.IsStrInArray(model.GetBillFCode(rootobject.BelratorBill.BillFID), "P6_P7_P15_P17".Split('_')) && model.GetBillLimitCode(rootobject.BelratorBill.BillFID) == "P32")))
                        {
                            outMsg = "要增加的数量不可以大于此单的限额。";
                            ReturnValue item20 = new ReturnValue();
                            item20.Msg = outMsg;
                            rs.Add(item20);
                            return new JavaScriptSerializer().Serialize(rs);
                        }
                        else
                        {
                            model.UpDateOrderQty(rootobject.BelratorBill.BillFID, dt.Rows[0]["BillFOrderQty"].ToString());
                        }
                    }
                    else
                    {
                        // R12, P31, U1, P40, R4 and R5 skip this step. Other codes take the new
                        // quantity from GetFinalOrderQty, and when that table is empty nothing is
                        // written.
                        if ((rootobject.BelratorBill.BillFCode != "R12") && (rootobject.BelratorBill.BillFCode != "P31") && (rootobject.BelratorBill.BillFCode != "U1") &&(rootobject.BelratorBill.BillFCode != "P40") &&(rootobject.BelratorBill.BillFCode != "R4") && (rootobject.BelratorBill.BillFCode != "R5"))
                        {
                            
                            DataTable dt2 = model.GetFinalOrderQty(rootobject.BelratorBill.BillFID, rootobject.BelratorBill.BillFCode);
                            if (dt2.Rows.Count > 0)
                            {
                                float ptyQty = float.Parse(ObjectHelper.Get_B(model.GetPtyQty(rootobject.BelratorBill.BillFID), "0.00"));
                                float newPtyQty = float.Parse(ObjectHelper.Get_B(dt2.Rows[0]["BillFOrderQty"].ToString(), "0.00"));
                                // Same rule as above, except that the limit is the row's
                                // BillFValueText, with 50000 used through Get_B for an empty
                                // value.
                                if ((newPtyQty > ptyQty) && (newPtyQty < float.Parse(ObjectHelper.Get_B(dt2.Rows[0]["BillFValueText"].ToString(), "50000"))) && ((ObjectHelper.IsStrInArray(model.GetBillFCode(rootobject.BelratorBill.BillFID), "P6_P7_P15_P17".Split('_')) && model.GetBillLimitCode(rootobject.BelratorBill.BillFID) == "P32")))
                                {
                                    outMsg = "要增加的数量不可以大于此单的限额。";
                                    ReturnValue item21 = new ReturnValue();
                                    item21.Msg = outMsg;
                                    rs.Add(item21);
                                    return new JavaScriptSerializer().Serialize(rs);
                                }
                                else
                                {
                                    model.UpDateOrderQty(rootobject.BelratorBill.BillFID, dt2.Rows[0]["BillFOrderQty"].ToString());
                                }
                            }
                           
                        }
                        
                    }

                    // Updates the stored bill using its stored code and product code, together
                    // with row 0's converted product code, single weight and value text.
                    int count2 = bll_list.UpdateBillByBelratorBill(model.GetBillCode(rootobject.BelratorBill.BillFID), model.GetProdCodeByBillFID(rootobject.BelratorBill.BillFID), ValidateHelper.Convert_4To6(dt.Rows[0]["BillFProdCode"].ToString()), dt.Rows[0]["BillFSingleWeight"].ToString(), dt.Rows[0]["BillFValueText"].ToString(), rootobject.BelratorBill.BillFRemark);
                    
                    DataTable RootBos = model.GetRootBOIDByBillCode(rootobject.BelratorBill.BillFCode);
                    try
                    {
                        DataTable IdList = model.ConvertJSonToBasic(BelratorValue, "BillFID");
                        
                        for (int i = 0; i < IdList.Rows.Count;i++)
                        {
                            // Same per-id procedure and accounting-list rule as in the header
                            // update above. Failures are swallowed here too.
                            bll_list.UpdateBillIndexForBelratorBillByProc(bll_list, IdList.Rows[i][0].ToString(), RootBos.Rows[0][0].ToString());

                            string strQABillFCode = StringHelper.Instance.Check_ids(RootBos.Rows[0][0].ToString(), "U1,S1,P13,P11,R12,P34,P10,P9,P15,P17,P20,P22,P37,P40,P43,P44,P31,P32,P14,P19,P23,P25,P27,P28,P49,P50,P51,P40,P59,P55,P56,P57,P58");

                            if (System.Configuration.ConfigurationManager.AppSettings["ConnectionString"].ToString().Contains("rnexdb_zalvofen"))
                            {
                                if (ObjectHelper.GetString(rootobject.BelratorBill.BillFMailWorker, "废") != "")
                                {
                                    strQABillFCode = ObjectHelper.GetString(strQABillFCode, "", "R12");
                                }

                                if (ObjectHelper.GetString(strQABillFCode, "R1,R10,P40,P59,P55,P56,P57,P58", "") != "")
                                {
                                    bll_list.InsertAccBillList(bll_list, IdList.Rows[i][0].ToString());
                                }
                            }
                            else
                            {
                                if (ObjectHelper.GetString(rootobject.BelratorBill.BillFMailWorker, "废") != "")
                                {
                                    strQABillFCode = ObjectHelper.GetString(strQABillFCode, "", "R12");
                                }

                                if (ObjectHelper.GetString(strQABillFCode, "R1,R10") != "")
                                {
                                    bll_list.InsertAccBillList(bll_list, IdList.Rows[i][0].ToString());
                                }
                            }
                        }
                        
                    }
                    catch
                    {
                    }

                    int count3 = 0;
                    // Discharge totals again gate on outMsg. The code list here includes R11 and
                    // P23 but not P10, and exceptions from these calls are swallowed.
                    if (ObjectHelper.Get_B(outMsg, "200") == "200" || outMsg == "")
                    {
                        try
                        {
                            if ((rootobject.BelratorBill.BillFCode == "R12") || (rootobject.BelratorBill.BillFCode == "R11") || (rootobject.BelratorBill.BillFCode == "P23") || (rootobject.BelratorBill.BillFCode == "P31") ||(rootobject.BelratorBill.BillFCode == "U1") || (rootobject.BelratorBill.BillFCode == "P40") || (rootobject.BelratorBill.BillFCode == "R4") || (rootobject.BelratorBill.BillFCode == "R5"))
                            {
                                count3 = model.TheSumDischarge(rootobject.BelratorBill.BillFID, rootobject.BelratorBill.BillFInputStock);

                            }

                            if (rootobject.BelratorBill.BillFCode == "P17")
                            {
                                model.TheSumInputStockOut(rootobject.BelratorBill.BillFID, rootobject.BelratorBill.BillFCode, rootobject.BelratorBill.BillFInputStock);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    else
                    {
                        canpush = 0;
                    }

                    // P19 and P37 with BillFErrorMsg "0" update the focus bill in the same way as
                    // above, keyed on the submitted BillFID. No update number is written, and an
                    // exception here is not caught locally, so it ends in the outer catch.
                    if (((rootobject.BelratorBill.BillFCode == "P19") || (rootobject.BelratorBill.BillFCode == "P37")) && (rootobject.BelratorBill.BillFErrorMsg == "0"))
                    {
                        DataRow[] drs = (DataRow[])dt.Select("BillFProdCode = " + ValidateHelper.Convert_4To6(model.GetFirstProdCode(rootobject.BelratorBill.BillFID)[0].ToString()));
                        if (drs.Length != 0)
                        {
                            string vls = drs[0]["BillFSingleWeight"].ToString();
                            if ((bll.IsOrderSync(rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFDept, rootobject.BelratorBill.BillFBatchNo) && (dt.Rows[0]["BillFValueText"].ToString() == "0.00")) && (rootobject.BelratorBill.BillFCode == "P37"))
                            {
                                bll.Update_FocusBill_By_FactProdCode(rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFDept, rootobject.BelratorBill.BillFBatchNo, FormHelper.GetFirstRowValueStr(bll.Get_FocusBill_By_FactProdCode(dt.Rows[0]["BillFID"].ToString())), vls);
                            }
                            else if ((bll.IsOrderSync(rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFDept, rootobject.BelratorBill.BillFBatchNo) && (dt.Rows[0]["BillFValueText"].ToString() == "0.00")) && (rootobject.BelratorBill.BillFCode == "P18"))
                            {
                                bll.Update_FocusBill_By_FactProdCode(rootobject.BelratorBill.BillFCustOrderCode, rootobject.BelratorBill.BillFDept, rootobject.BelratorBill.BillFBatchNo, FormHelper.GetFirstRowValueStr(bll.Get_FocusBill_By_FactProdCode(dt.Rows[0]["BillFID"].ToString())), "0");
                            }
                        }
                    }
                    // The reply for this path carries the submitted BillFID rather than
                    // Newpkvalue.
                    rs.Add(RetureCallBack(rootobject.BelratorBill.BillFID, outMsg));
                }
               return new JavaScriptSerializer().Serialize(rs);
            }
            catch (Exception ex)
            {
                // Any uncaught or rethrown exception is reported to the client as its message text
                // in a single item, instead of a success reply.
                outMsg = ex.Message;
                ReturnValue item = new ReturnValue();
                item.Msg = outMsg;
                rs.Add(item);

                return new JavaScriptSerializer().Serialize(rs);
            }
        }
    }
}
