/*
 * Records a fitting repair entry sent by a phone client as JSON. The payload is deserialized into
 * a Model.JsonClass.InsertP, passed field by field to the BillTemplateSelectInfo stored procedure,
 * and then used to look up the matching fitting_repair_down row. When that row exists, the method
 * goes on to add a faultdispose row, find or create suppliers and queue fitting_supplier links,
 * and upsert each base64 image into fitting_repair_down_img and file_info. SQL text is built by
 * concatenation, with payload values passed through EscapeSqlAndBackslash, while image bytes
 * travel as the @img parameter. The row ID is returned, or an empty string when no row matched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Derives from ERPA8Top97 and overrides InsertPtype. EscapeSqlAndBackslash and FileNamePart
    /// are called unqualified but not declared here, so they come from the base chain.
    /// </summary>
    public class ERPA8Top98 : ERPA8Top97
    {
        public ERPA8Top98()
        {
        }
        /// 数据处理，保存P
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            DataTable dt = new DataTable();
            // BelratorValue is the JSON body. JsonHelper deserializes it and the cast assumes an
            // InsertP comes back. Every later step reads fields of jsonclass.
            Model.JsonClass.InsertP jsonclass = (Model.JsonClass.InsertP)JsonHelper.DeserializeJsonToObject(BelratorValue, typeof(Model.JsonClass.InsertP));
            // parm2 maps stored procedure parameter names to values. Dictionary.Add throws on a
            // repeated key, so each name below may appear only once.
            Dictionary<string, object> parm2 = new Dictionary<string, object>();

            // Parameters mix fixed values ("0", "1", "" or the constant device type text) with
            // payload fields. Some payload fields feed more than one parameter: code fills both
            // the Instruction and Price entries, and remark4 fills both GoalSparePartProject_Text
            // and Keypoint_39.
            parm2.Add("GoalSparePartID_Text", "");
            parm2.Add("GoalSparePartBareA_Text", "");
            parm2.Add("GoalSparePartID_Text1", "");
            parm2.Add("GoalSparePartID_Text2", "");
            parm2.Add("GoalSparePartType_Text", "手持等离子切割机");
            parm2.Add("GoalSparePartUnitID_Text", jsonclass.company);
            parm2.Add("GoalSparePartQuantity_Text", jsonclass.belratorno);
            parm2.Add("GoalSparePartInstruction_Text", jsonclass.code);
            parm2.Add("GoalSparePartName_Text", jsonclass.name);
            parm2.Add("GoalSparePartPrice_Text", jsonclass.code);
            parm2.Add("GoalSparePartReceiveTime_Text", jsonclass.remark);
            parm2.Add("GoalSparePartProject_Text", jsonclass.remark4);
            parm2.Add("GoalSparePartRemark_Text", jsonclass.date);
            parm2.Add("GoalSparePartCheck_Text", "1");
            parm2.Add("GoalSparePartMode_Text", "0");
            parm2.Add("GoalSparePartSpec_Text", "0");
            parm2.Add("GoalSparePartBareID_Text", "0");
            parm2.Add("GoalSparePartBareUnitID_Text", "0");
            parm2.Add("GoalSparePartBareQuantity_Text", jsonclass.unit);
            // Keypoint_7 through Keypoint_25 carry mostly the same payload fields that are later
            // inserted into faultdispose, for example remark3, remark7, pmode, opperson and model.
            parm2.Add("Keypoint_0_0_0_Text", "0");
            parm2.Add("Keypoint_1_0_0_Text", "0");
            parm2.Add("Keypoint_2_0_0_Text", jsonclass.remark2);
            parm2.Add("Keypoint_3_0_0_Text", "0");
            parm2.Add("Keypoint_4_0_0_Text", "0");
            parm2.Add("Keypoint_5_0_0_Text", "0");
            parm2.Add("Keypoint_6_0_0_Text", "");
            parm2.Add("Keypoint_7_0_0_Text", jsonclass.remark3);
            parm2.Add("Keypoint_8_0_0_Text", jsonclass.remark7);
            parm2.Add("Keypoint_9_0_0_Text", jsonclass.pmode);
            parm2.Add("Keypoint_10_0_0_Text", jsonclass.opperson);
            parm2.Add("Keypoint_11_0_0_Text", jsonclass.model);
            parm2.Add("Keypoint_12_0_0_Text", jsonclass.mtype);
            parm2.Add("Keypoint_13_0_0_Text", jsonclass.purposeno);
            parm2.Add("Keypoint_14_0_0_Text", jsonclass.mby3);
            parm2.Add("Keypoint_15_0_0_Text", jsonclass.fx1);
            parm2.Add("Keypoint_16_0_0_Text", jsonclass.fx2);
            parm2.Add("Keypoint_17_0_0_Text", jsonclass.bd1);
            parm2.Add("Keypoint_18_0_0_Text", jsonclass.bd2);
            parm2.Add("Keypoint_19_0_0_Text", jsonclass.barname);
            parm2.Add("Keypoint_20_0_0_Text", jsonclass.barcode);
            parm2.Add("Keypoint_21_0_0_Text", jsonclass.pramir);
            parm2.Add("Keypoint_22_0_0_Text", jsonclass.meno);
            parm2.Add("Keypoint_23_0_0_Text", jsonclass.etype);
            parm2.Add("Keypoint_24_0_0_Text", jsonclass.fault);
            parm2.Add("Keypoint_25_0_0_Text", jsonclass.fault2);
            parm2.Add("Keypoint_26_0_0_Text", "");
            parm2.Add("Keypoint_27_0_0_Text", "");
            parm2.Add("Keypoint_28_0_0_Text", "");
            parm2.Add("Keypoint_29_0_0_Text", "");
            parm2.Add("Keypoint_30_0_0_Text", "");
            parm2.Add("Keypoint_31_0_0_Text", "");
            parm2.Add("Keypoint_32_0_0_Text", "0");
            parm2.Add("Keypoint_33_0_0_Text", "");
            parm2.Add("Keypoint_34_0_0_Text", "0");
            // buyer is the only payload field here with a null fallback, so a missing buyer is
            // sent as an empty string.
            parm2.Add("Keypoint_35_0_0_Text", jsonclass.buyer ?? "");
            parm2.Add("Keypoint_36_0_0_Text", "");
            parm2.Add("Keypoint_37_0_0_Text", "0");
            parm2.Add("Keypoint_38_0_0_Text", "0");
            parm2.Add("Keypoint_39_0_0_Text", jsonclass.remark4);
            parm2.Add("Keypoint_40_0_0_Text", "1");
            parm2.Add("Keypoint_41_0_0_Text", "1");
            parm2.Add("Keypoint_42_0_0_Text", "1");
            parm2.Add("Keypoint_43_0_0_Text", "1");
            parm2.Add("Keypoint_44_0_0_Text", "");
            parm2.Add("Keypoint_45_0_0_Text", "");
            parm2.Add("Keypoint_46_0_0_Text", "0");
            // The _IsShow entries are fixed flags sent unchanged on every call; none depends on
            // the payload.
            parm2.Add("SparePartName_IsShow", "0");
            parm2.Add("SparePartName1_IsShow", "1");
            parm2.Add("SparePartName2_IsShow", "1");
            parm2.Add("SparePartName3_IsShow", "0");
            parm2.Add("DevicePartName_IsShow", "2");
            parm2.Add("FittingName_IsShow", "0");
            parm2.Add("FittingName1_IsShow", "0");
            parm2.Add("FittingName2_IsShow", "1");
            parm2.Add("FittingName3_IsShow", "1");
            parm2.Add("FaultName_IsShow", "0");
            parm2.Add("FaultName1_IsShow", "0");
            parm2.Add("FaultName2_IsShow", "0");
            parm2.Add("ReportName_IsShow", "0");
            parm2.Add("ReportName1_IsShow", "0");
            // kk holds the FittingRepairDown_ID found below and is the method's return value. It
            // stays empty when no matching fitting_repair_down row exists, and in that case
            // nothing after the stored procedure call writes to the database.
            string kk = "";
            // The stored procedure runs with all the parameters above before the lookup, whatever
            // the lookup later finds.
            dt = MySqlerHelper.ExecuteDataTable(DbName, "BillTemplateSelectInfo", dt, parm2);

            // The lookup SQL is built from five pieces. With belratorno W7 and code A1 it reads
            // ...WHERE PartWoolineID = 'W7' AND FittingID_Text = 'A1'. Both values go through
            // EscapeSqlAndBackslash because they sit inside quoted literals.
            string[] s16 = new string[5];
            s16[0] = "SELECT FittingRepairDown_ID FROM fitting_repair_down WHERE PartWoolineID = '";
            s16[1] = EscapeSqlAndBackslash(jsonclass.belratorno);
            s16[2] = "' AND FittingID_Text = '";
            s16[3] = EscapeSqlAndBackslash(jsonclass.code);
            s16[4] = "'";
            DataTable dts;
            string sql16 = string.Concat(s16);
            dts = MySqlerHelper.ExecuteDataTable(DbName, sql16);
            // Only the first matching row is used; further rows with the same PartWoolineID and
            // code are ignored.
            if (dts.Rows.Count > 0)
            {
                kk = dts.Rows[0][0].ToString();
                // The 35-slot array alternates values and "','" separators. Slot 0 holds the
                // INSERT header, the odd slots hold the 17 values in column order, and slot 34
                // closes the list. The first value is the looked-up ID, not payload text, so it is
                // not passed through EscapeSqlAndBackslash; the other 16 are.
                string[] s40 = new string[35];
                s40[0] = "INSERT INTO `faultdispose` (`FittingRepairDown_ID`, `ModelNo_text`, `ApplyID_Text`, `FaultDescription_Text`, `OpperID_Text`, `DeviceType_Text`, `FaultCheck_Text`, `OtherRemark_Text`, `MainFile_text`, `AttachFile_Text`, `SolutionRemark_Text`, `ProductInspection_Text`, `FaultProcess_Text`, `HandleOpinion_Text`, `FaultSure_Text`, `FaultMode_Text`, `FaultOther_Text`) VALUES ('";
                s40[1] = dts.Rows[0][0].ToString();
                s40[2] = "','";
                s40[3] = EscapeSqlAndBackslash(jsonclass.remark3);
                s40[4] = "','";
                s40[5] = EscapeSqlAndBackslash(jsonclass.remark7);
                s40[6] = "','";
                s40[7] = EscapeSqlAndBackslash(jsonclass.pmode);
                s40[8] = "','";
                s40[9] = EscapeSqlAndBackslash(jsonclass.opperson);
                s40[10] = "','";
                s40[11] = EscapeSqlAndBackslash(jsonclass.model);
                s40[12] = "','";
                s40[13] = EscapeSqlAndBackslash(jsonclass.purposeno);
                s40[14] = "','";
                s40[15] = EscapeSqlAndBackslash(jsonclass.mby3);
                s40[16] = "','";
                s40[17] = EscapeSqlAndBackslash(jsonclass.fx1);
                s40[18] = "','";
                s40[19] = EscapeSqlAndBackslash(jsonclass.fx2);
                s40[20] = "','";
                s40[21] = EscapeSqlAndBackslash(jsonclass.bd1);
                s40[22] = "','";
                s40[23] = EscapeSqlAndBackslash(jsonclass.bd2);
                s40[24] = "','";
                s40[25] = EscapeSqlAndBackslash(jsonclass.barname);
                s40[26] = "','";
                s40[27] = EscapeSqlAndBackslash(jsonclass.etype);
                s40[28] = "','";
                s40[29] = EscapeSqlAndBackslash(jsonclass.fault);
                s40[30] = "','";
                s40[31] = EscapeSqlAndBackslash(jsonclass.mtype);
                s40[32] = "','";
                s40[33] = EscapeSqlAndBackslash(jsonclass.fault2);
                s40[34] = "')";
                string insert40 = string.Concat(s40);
                // This insert runs on every successful lookup, and the code does not check for an
                // existing faultdispose row first.
                int res40 = MySqlerHelper.ExecuteNonQuery(DbName, insert40);
                // sql1263 collects the fitting_supplier inserts from the brand, supplie and wwtype
                // sections so they run as one batch after all three. The brand section assigns it
                // and the other two append to its current text, which is why brand must be handled
                // first.
                string sql1263 = "";
                DataTable dtImg;
                // For brand, an existing supplier with that exact name is reused. Otherwise one is
                // inserted with the brand as both name and remark, then read back by name to get
                // its Supplier_ID. In either case the fitting row's supplier columns are set to
                // that ID and a link with an empty third value is queued.
                if (jsonclass.brand != "")
                {
                    string sel41 = "SELECT Supplier_ID FROM supplier WHERE Supplier_Name = '" + EscapeSqlAndBackslash(jsonclass.brand) + "'";
                    DataTable dt41 = MySqlerHelper.ExecuteDataTable(DbName, sel41);
                    if (dt41.Rows.Count > 0)
                    {
                        // The same Supplier_ID is written into five columns. The WHERE clause
                        // repeats the PartWoolineID and code pair from the lookup, so it targets
                        // the same fitting row.
                        string[] s41 = new string[15];
                        s41[0] = "UPDATE `fitting_repair_down` SET `FittingBrand_Text` = '";
                        s41[1] = dt41.Rows[0]["Supplier_ID"].ToString();
                        s41[2] = "', `Manufacturer_Text` = '";
                        s41[3] = dt41.Rows[0]["Supplier_ID"].ToString();
                        s41[4] = "', `SupplierName_Text` = '";
                        s41[5] = dt41.Rows[0]["Supplier_ID"].ToString();
                        s41[6] = "', `OpeningsUnit_Text` = '";
                        s41[7] = dt41.Rows[0]["Supplier_ID"].ToString();
                        s41[8] = "', `Craftsman_Text` = '";
                        s41[9] = dt41.Rows[0]["Supplier_ID"].ToString();
                        s41[10] = "' WHERE `PartWoolineID` = '";
                        s41[11] = EscapeSqlAndBackslash(jsonclass.belratorno);
                        s41[12] = "' AND FittingID_Text = '";
                        s41[13] = EscapeSqlAndBackslash(jsonclass.code);
                        s41[14] = "';";
                        string update41 = string.Concat(s41);
                        int res41 = MySqlerHelper.ExecuteNonQuery(DbName, update41);
                        string[] s42 = new string[5];
                        // The link insert names no columns, so it depends on fitting_supplier
                        // having four columns in this order, with NULL given for the first. It is
                        // only stored in sql1263 here, not executed.
                        s42[0] = "INSERT INTO `fitting_supplier` VALUES (NULL, '";
                        s42[1] = dts.Rows[0][0].ToString();
                        s42[2] = "', '";
                        s42[3] = dt41.Rows[0]["Supplier_ID"].ToString();
                        s42[4] = "', '');";
                        sql1263 = string.Concat(s42);
                    }
                    else
                    {
                        string[] s45 = new string[5];
                        s45[0] = "INSERT INTO `supplier` (`Supplier_Name`, `Supplier_Remark`) VALUES ('";
                        s45[1] = EscapeSqlAndBackslash(jsonclass.brand);
                        s45[2] = "','";
                        s45[3] = EscapeSqlAndBackslash(jsonclass.brand);
                        s45[4] = "')";
                        string insert45 = string.Concat(s45);
                        int res45 = MySqlerHelper.ExecuteNonQuery(DbName, insert45);
                        // Reading the new supplier back by name supplies its Supplier_ID; if
                        // several suppliers share the name, the first returned row is used.
                        string sel46 = "SELECT Supplier_ID FROM supplier WHERE Supplier_Name = '" + EscapeSqlAndBackslash(jsonclass.brand) + "'";
                        DataTable dt46 = MySqlerHelper.ExecuteDataTable(DbName, sel46);
                        if (dt46.Rows.Count > 0)
                        {
                            string[] s46 = new string[5];
                            s46[0] = "INSERT INTO `fitting_supplier` VALUES (NULL, '";
                            s46[1] = dts.Rows[0][0].ToString();
                            s46[2] = "', '";
                            s46[3] = dt46.Rows[0]["Supplier_ID"].ToString();
                            s46[4] = "', '');";
                            sql1263 = string.Concat(s46);
                            // On this newly created supplier path the update also sets
                            // Voltage_Text, one column more than the existing-supplier path above.
                            string[] s47 = new string[17];
                            s47[0] = "UPDATE `fitting_repair_down` SET `FittingBrand_Text` = '";
                            s47[1] = dt46.Rows[0]["Supplier_ID"].ToString();
                            s47[2] = "', `Manufacturer_Text` = '";
                            s47[3] = dt46.Rows[0]["Supplier_ID"].ToString();
                            s47[4] = "', `SupplierName_Text` = '";
                            s47[5] = dt46.Rows[0]["Supplier_ID"].ToString();
                            s47[6] = "', `OpeningsUnit_Text` = '";
                            s47[7] = dt46.Rows[0]["Supplier_ID"].ToString();
                            s47[8] = "', `Craftsman_Text` = '";
                            s47[9] = dt46.Rows[0]["Supplier_ID"].ToString();
                            s47[10] = "', `Voltage_Text` = '";
                            s47[11] = dt46.Rows[0]["Supplier_ID"].ToString();
                            s47[12] = "' WHERE PartWoolineID = '";
                            s47[13] = EscapeSqlAndBackslash(jsonclass.belratorno);
                            s47[14] = "' AND FittingID_Text = '";
                            s47[15] = EscapeSqlAndBackslash(jsonclass.code);
                            s47[16] = "';";
                            string update47 = string.Concat(s47);
                            int res47 = MySqlerHelper.ExecuteNonQuery(DbName, update47);
                        }
                    }
                }
                // Supplier handling follows the brand pattern of finding or creating by name, but
                // it makes no fitting_repair_down update, and the link's third value is lxr. An
                // empty lxr is stored as "0".
                if (jsonclass.supplie != "")
                {
                    if (jsonclass.lxr == "")
                    {
                        jsonclass.lxr = "0";
                    }
                    string sel50 = "SELECT Supplier_ID FROM supplier WHERE Supplier_Name = '" + EscapeSqlAndBackslash(jsonclass.supplie) + "'";
                    DataTable dt50 = MySqlerHelper.ExecuteDataTable(DbName, sel50);
                    if (dt50.Rows.Count > 0)
                    {
                        // Slot 0 carries the statements already queued, so this link is appended
                        // after any brand link. The batch then holds two INSERT statements,
                        // separated by the first one's trailing semicolon.
                        string[] s50 = new string[8];
                        s50[0] = sql1263;
                        s50[1] = "INSERT INTO `fitting_supplier` VALUES (NULL, '";
                        s50[2] = dts.Rows[0][0].ToString();
                        s50[3] = "', '";
                        s50[4] = dt50.Rows[0]["Supplier_ID"].ToString();
                        s50[5] = "', '";
                        s50[6] = EscapeSqlAndBackslash(jsonclass.lxr);
                        s50[7] = "');";
                        sql1263 = string.Concat(s50);
                    }
                    else
                    {
                        string[] s51 = new string[5];
                        s51[0] = "INSERT INTO `supplier` (`Supplier_Name`, `Supplier_Remark`) VALUES ('";
                        s51[1] = EscapeSqlAndBackslash(jsonclass.supplie);
                        s51[2] = "','";
                        s51[3] = EscapeSqlAndBackslash(jsonclass.supplie);
                        s51[4] = "')";
                        string insert51 = string.Concat(s51);
                        int res51 = MySqlerHelper.ExecuteNonQuery(DbName, insert51);
                        string sel52 = "SELECT Supplier_ID FROM supplier WHERE Supplier_Name = '" + EscapeSqlAndBackslash(jsonclass.supplie) + "'";
                        DataTable dt52 = MySqlerHelper.ExecuteDataTable(DbName, sel52);
                        if (dt52.Rows.Count > 0)
                        {
                            string[] s52 = new string[8];
                            s52[0] = sql1263;
                            s52[1] = "INSERT INTO `fitting_supplier` VALUES (NULL, '";
                            s52[2] = dts.Rows[0][0].ToString();
                            s52[3] = "', '";
                            s52[4] = dt52.Rows[0]["Supplier_ID"].ToString();
                            s52[5] = "', '";
                            s52[6] = EscapeSqlAndBackslash(jsonclass.lxr);
                            s52[7] = "');";
                            sql1263 = string.Concat(s52);
                        }
                    }
                }
                // wwtype is handled the same way, with lxfs (empty becomes "0") as the link's
                // third value. Its insert is appended last, so a call that supplies brand, supplie
                // and wwtype queues three fitting_supplier inserts in that order.
                if (jsonclass.wwtype != "")
                {
                    if (jsonclass.lxfs == "")
                    {
                        jsonclass.lxfs = "0";
                    }
                    string sel60 = "SELECT Supplier_ID FROM supplier WHERE Supplier_Name = '" + EscapeSqlAndBackslash(jsonclass.wwtype) + "'";
                    DataTable dt60 = MySqlerHelper.ExecuteDataTable(DbName, sel60);
                    if (dt60.Rows.Count > 0)
                    {
                        string[] s60 = new string[8];
                        s60[0] = sql1263;
                        s60[1] = "INSERT INTO `fitting_supplier` VALUES (NULL, '";
                        s60[2] = dts.Rows[0][0].ToString();
                        s60[3] = "', '";
                        s60[4] = dt60.Rows[0]["Supplier_ID"].ToString();
                        s60[5] = "', '";
                        s60[6] = EscapeSqlAndBackslash(jsonclass.lxfs);
                        s60[7] = "');";
                        sql1263 = string.Concat(s60);
                    }
                    else
                    {
                        string[] s61 = new string[5];
                        s61[0] = "INSERT INTO `supplier` (`Supplier_Name`, `Supplier_Remark`) VALUES ('";
                        s61[1] = EscapeSqlAndBackslash(jsonclass.wwtype);
                        s61[2] = "','";
                        s61[3] = EscapeSqlAndBackslash(jsonclass.wwtype);
                        s61[4] = "')";
                        string insert61 = string.Concat(s61);
                        int res61 = MySqlerHelper.ExecuteNonQuery(DbName, insert61);
                        string sel62 = "SELECT Supplier_ID FROM supplier WHERE Supplier_Name = '" + EscapeSqlAndBackslash(jsonclass.wwtype) + "'";
                        DataTable dt62 = MySqlerHelper.ExecuteDataTable(DbName, sel62);
                        if (dt62.Rows.Count > 0)
                        {
                            string[] s62 = new string[8];
                            s62[0] = sql1263;
                            s62[1] = "INSERT INTO `fitting_supplier` VALUES (NULL, '";
                            s62[2] = dts.Rows[0][0].ToString();
                            s62[3] = "', '";
                            s62[4] = dt62.Rows[0]["Supplier_ID"].ToString();
                            s62[5] = "', '";
                            s62[6] = EscapeSqlAndBackslash(jsonclass.lxfs);
                            s62[7] = "');";
                            sql1263 = string.Concat(s62);
                        }
                    }
                }
                // The queued batch is sent as a single ExecuteNonQuery, so the helper's connection
                // must accept several semicolon-separated statements. When brand, supplie and
                // wwtype are all empty, sql1263 is still the empty string here.
                int st1263 = MySqlerHelper.ExecuteNonQuery(DbName, sql1263);
                dtImg = new DataTable();
                // Everything from parsing imglist onward sits in this try. Malformed imglist JSON,
                // or an uncaught failure while decoding or doing file I/O, stops processing of the
                // remaining images while kk is still returned. The inner catches cover only the
                // two database upserts for each image.
                try
                {
                    // imglist is a JSON array whose objects carry img (base64 image data) and
                    // type. Json.NET builds a DataTable with columns named after those properties,
                    // so a missing img or type column makes the row access throw.
                    dtImg = JsonConvert.DeserializeObject<DataTable>(jsonclass.imglist);
                    int j = 0;
                    while (j < dtImg.Rows.Count)
                    {
                        // Rows with a blank img are skipped but still advance j, so numbering
                        // follows array position: the third entry gets 3 even if the second was
                        // blank.
                        if (!string.IsNullOrEmpty(dtImg.Rows[j]["img"].ToString().Trim()))
                        {
                            // Decoding and loading happen before any file is touched, so invalid
                            // base64 or bytes that are not an image throw here and end the loop
                            // through the outer catch.
                            Bitmap img = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(dtImg.Rows[j]["img"].ToString().Trim())));
                            // The upload directory is created on first use; later calls find it
                            // and skip the creation.
                            string dirPath = HttpRuntime.AppDomainAppPath + "UploadFile\\FittingImg";
                            if (!System.IO.Directory.Exists(dirPath))
                            {
                                DirectoryInfo di = Directory.CreateDirectory(dirPath);
                            }
                            // imgpath and imgurl name the same file two ways: a physical path
                            // under the application root for reading back, and an app-relative URL
                            // that Server.MapPath resolves for saving. The name is code +
                            // belratorno + position + ".jpg", passed through FileNamePart; code
                            // A1, belratorno W7 and j = 0 give A1W71.jpg before FileNamePart. A
                            // later call with the same values writes over that file.
                            string imgpath = string.Concat(new object[] { HttpRuntime.AppDomainAppPath, "UploadFile\\FittingImg\\", FileNamePart(string.Concat(new object[] { jsonclass.code, jsonclass.belratorno, j + 1, ".jpg" })) });
                            string imgurl = string.Concat(new object[] { "~/UploadFile/FittingImg/", FileNamePart(string.Concat(new object[] { jsonclass.code, jsonclass.belratorno, j + 1, ".jpg" })) });
                            // Image.Save with only a path keeps the image's own format, so the
                            // .jpg name alone does not re-encode the decoded data.
                            img.Save(HttpContext.Current.Server.MapPath(imgurl));
                            // The bitmap is disposed before the file is reopened for reading.
                            img.Dispose();

                            // The saved file is read back whole into txtByte. These bytes, not the
                            // original base64 text, are what both tables store, and
                            // Convert.ToInt32 limits the read to files under 2 GB.
                            FileStream picture = new FileStream(imgpath, FileMode.Open);
                            Byte[] txtByte = new Byte[picture.Length];
                            txtByte = new BinaryReader(picture).ReadBytes(Convert.ToInt32(picture.Length));
                            picture.Close();
                            // The image row is upserted with a select followed by an update or an
                            // insert. An existing fitting_repair_down_img row for this ID and the
                            // entry's type is updated in place. Otherwise a row is inserted with
                            // TypeValue set to position j + 1 and the current time as text. The
                            // bytes go in as @img in both cases, and a failure here is ignored so
                            // the file_info step still runs.
                            string sql43;
                            try
                            {
                                string[] s43 = new string[5];
                                s43[0] = "SELECT * FROM fitting_repair_down_img WHERE FittingRepairDown_ID = '";
                                s43[1] = kk;
                                s43[2] = "' AND TypeValue = '";
                                s43[3] = EscapeSqlAndBackslash(dtImg.Rows[j]["type"].ToString());
                                s43[4] = "'";
                                sql43 = string.Concat(s43);
                                if (MySqlerHelper.ExecuteDataTable(DbName, sql43).Rows.Count > 0)
                                {
                                    string[] s44 = new string[5];
                                    s44[0] = "UPDATE fitting_repair_down_img SET FittingRepairDownImg = @img WHERE FittingRepairDown_ID = '";
                                    s44[1] = kk;
                                    s44[2] = "' AND TypeValue = '";
                                    s44[3] = EscapeSqlAndBackslash(dtImg.Rows[j]["type"].ToString());
                                    s44[4] = "'";
                                    sql43 = string.Concat(s44);
                                }
                                else
                                {
                                    sql43 = string.Format("INSERT INTO `fitting_repair_down_img` (`FittingRepairDown_ID`, `TypeValue`, `FittingRepairDownImg`, `ImgTime`) VALUES ('{0}', '{1}', @img, '{2}')", kk, j + 1, DateTime.Now.ToString());
                                }
                                int st43 = MySqlerHelper.ExecuteNonQuery(DbName, sql43, txtByte);
                            }
                            catch
                            {
                            }
                            // file_info is upserted the same way. An existing row for this ID and
                            // File_Type gets its File_FileSize replaced with the new bytes;
                            // otherwise a row is inserted with kk as File_TableID.
                            try
                            {
                                string sql2965 = string.Concat("SELECT File_ID FROM file_info WHERE File_TableID = '", kk, "' AND File_Type = '", EscapeSqlAndBackslash(dtImg.Rows[j]["type"].ToString().Trim()), "'");
                                DataTable dt2965 = MySqlerHelper.ExecuteDataTable(DbName, sql2965);
                                if (dt2965.Rows.Count > 0)
                                {
                                    string[] s2965 = new string[5];
                                    s2965[0] = "UPDATE file_info SET File_FileSize = @img WHERE File_TableID = '";
                                    s2965[1] = kk;
                                    s2965[2] = "' AND File_ID = '";
                                    s2965[3] = dt2965.Rows[0]["File_ID"].ToString().Trim();
                                    s2965[4] = "'";
                                    sql2965 = string.Concat(s2965);
                                }
                                else
                                {
                                    // In this insert, File_Src is this object's ToString text plus
                                    // .jpg, and File_Size is the byte count of the file read back.
                                    // File_URL is the escaped code plus the current time in
                                    // yyyy_MM_dd_HH_mm_ss form, with dashes, the space and colons
                                    // turned into underscores, followed by .jpg.
                                    string insert2965 = "INSERT INTO `file_info`(`File_TableID`, `File_Src`, `File_Size`, `File_URL`, `File_FileSize`) VALUES ('{0}', '{1}', '{2}', '{3}', @img)";
                                    object[] parm2965 = new object[4];
                                    parm2965[0] = kk;
                                    parm2965[1] = this.ToString() + ".jpg";
                                    parm2965[2] = txtByte.Length;
                                    parm2965[3] = EscapeSqlAndBackslash(jsonclass.code) + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '_').Replace(' ', '_').Replace(':', '_') + ".jpg";
                                    sql2965 = string.Format(insert2965, parm2965);
                                }
                                int st2965 = MySqlerHelper.ExecuteNonQuery(DbName, sql2965, txtByte);
                            }
                            catch
                            {
                            }
                        }
                        // j advances outside the img check, so each row, blank or not, is visited
                        // once.
                        j++;
                    }
                }
                catch
                {
                }
            }
            // Returns the fitting_repair_down ID as text, or "" when the lookup found nothing, in
            // which case only the stored procedure call was made.
            return kk;
        }
    }
}
