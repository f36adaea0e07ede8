/*
 * Watches SQL trace events and reacts when a traced statement inserts into certain tables of a
 * watched database. It then sends push notifications and synchronizes reference data.
 * theTracer_TraceUpdated filters events by database name and event class, then runs independent
 * text checks on the upper-cased statement: bill inserts notify the users configured for the bill
 * type, approval-related inserts notify each approver, new store or customer inserts notify the
 * bill maker, and master-data inserts build and execute insert SQL through the Belrator helpers.
 * Pigeon queries supply every row used, and each send goes through a PushHelper kept in a shared
 * static field. theTracer_BackgroundError gathers the error message chain of a finished background
 * worker.
 */
using MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;
using WlgjBLL;
using Maticsoft.DBUtility;
using WlgjDAL;
using XgPushDemo;
using Newtonsoft.Json;
using System.ComponentModel;

namespace CalmeVik.PubClass
{
    /// <summary>
    /// Holds static handlers plus two nested payload models; the public constructor does nothing,
    /// so instances carry no state of their own.
    /// </summary>
    public class PegionDatacs
    {
        /// <summary>
        /// Shared by every call of the static handler. Each push replaces it with a new PushHelper,
        /// so it refers only to the most recent send, and overlapping trace events would write the
        /// same field.
        /// </summary>
        private static XgPushDemo.PushHelper pushDemo;
        public PegionDatacs()
        {
         
        }

        //捕获sql数据包
        public static void theTracer_TraceUpdated(object sender, TraceEventArgs e)
        {
            // Work happens only when the traced database name is contained in PubClass.sqlDtData
            // and the event class is one of the two listed codes; any other event is ignored. The
            // database name also serves as the edition name for every Pigeon lookup.
            MyCode.TraceData e1 = e.EventTraceData;
            //不同的账套下sql语句交易
            if (PubClass.sqlDtData.Contains(e1.DatabaseName))
            {
                //sql语句表中触发
                if (e1.EventClass == "18147" || e1.EventClass == "18174")
                {
                    // The same account-set name fills both DbName and EditionName in payloads and
                    // pushes.
                    string edtionname = e1.DatabaseName;

                    // lst collects the bill payload that is serialized before pushing; lstSH below
                    // collects one entry per approver in the approval section.
                    List<XgModell> lst = new List<XgModell>();
                    List<ShenHeXgModell> lstSH = new List<ShenHeXgModell>();

                    // The sections below are separate ifs, not else-ifs, so one statement can
                    // trigger several; an insert into WLGJ_DINGHUODAN_RK runs both the bill and
                    // the approval notification. Any exception, such as indexing an empty table or
                    // a failed Substring, jumps to the empty catch and skips every later section
                    // for this event.
                    try
                    {
                        //订货单下单并提交
                        if ((e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN_RK]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN_CK]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN_HH]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN_PD]") >= 0) || 
                            (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_CWDINGDAN_JZ]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_CWDINGDAN_YH]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGDAN]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN]") >= 0))
                        {
                            // page decides which IsBusiness flag is chosen later: "0" leads to the
                            // ordinary-operation flag, "HKG1001001" to the finance flags.
                            string page = "0";
                            Pigeon pigeon = new Pigeon();

                            DataTable dateTable = new DataTable();


                            //订货
                            if ((e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN_PD]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN_HH]") >= 0))
                            {
                                page = "0";
                                // Order-type inserts read their bill info through GetOrderBillInfo
                                // and keep page "0".
                                dateTable = pigeon.GetOrderBillInfo(edtionname);
                            }
                            else if (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN_RK]") >= 0)
                            {
                                dateTable = pigeon.GetOURBillInfo(edtionname);

                                // For inbound bills, page stays "0" only when the single row's
                                // FuJian_LX is one of the six listed codes; any other code
                                // switches to "HKG1001001". With zero or several rows page stays
                                // "0", and the notification below is skipped anyway.
                                if (dateTable.Rows.Count == 1)
                                {
                                    if (dateTable.Rows[0]["FuJian_LX"].ToString() == "CW002001"
                                        || dateTable.Rows[0]["FuJian_LX"].ToString() == "CW002002"
                                        || dateTable.Rows[0]["FuJian_LX"].ToString() == "CW002003"
                                        || dateTable.Rows[0]["FuJian_LX"].ToString() == "CW002004"
                                        || dateTable.Rows[0]["FuJian_LX"].ToString() == "CW002005"
                                        || dateTable.Rows[0]["FuJian_LX"].ToString() == "CW002006")
                                    {
                                        page = "0";
                                    }
                                    else { page = "HKG1001001"; }
                                }
                            }
                            else
                            {
                                //订货单下单并提交 财务
                                dateTable = pigeon.GetBillInfo(edtionname);
                                // The remaining tables (CK, JZ, YH, DINGDAN) use GetBillInfo and
                                // always take the finance page.
                                page = "HKG1001001";
                            }

                            // msg is the push title; mesage below is the body naming the maker,
                            // the bill type name and the bill number.
                            string msg = "您的单据系统检测到有发生交易";

                            // Pushes are sent only when exactly one bill row comes back, so an
                            // empty or ambiguous lookup produces no notification.
                            if (dateTable.Rows.Count == 1)
                            {
                                string IsBusiness = "";
                                string mesage = "您有单据待审核，请及时处理~ 来自（" + dateTable.Rows[0]["FWLGJ_Maker"].ToString() + "  " + dateTable.Rows[0]["BillTypeName"].ToString() + "  " + dateTable.Rows[0]["FWLGJ_AutoID"].ToString() + "）";

                                // GetBillIfTui is keyed by the bill's FuJian_LX and BillTypeID and
                                // must also return exactly one row; that row's FWLGJ_FaSong lists
                                // the recipients.
                                DataTable drtuitab = pigeon.GetBillIfTui(dateTable.Rows[0]["FuJian_LX"].ToString(), dateTable.Rows[0]["BillTypeID"].ToString());
                                if (drtuitab.Rows.Count == 1)
                                {
                                    // With a finance page, IsBusiness becomes a pay-apply or
                                    // receive-account flag depending on the configured BillTypeID,
                                    // and stays empty for any other BillTypeID; with page "0" it
                                    // is "IsOperateTrue".
                                    if (page != "0")
                                    {
                                        if (drtuitab.Rows[0]["BillTypeID"].ToString() == "informaltoordinary_PayApply")
                                        {
                                            IsBusiness = "Alranor_other_PayAppIsTrue";
                                        }
                                        else if (drtuitab.Rows[0]["BillTypeID"].ToString() == "informaltoordinary_ReceiveAccount")
                                        {
                                            IsBusiness = "Alranor_other_RecAccIsTrue";
                                        }
                                    }
                                    else if (page == "0")
                                    {
                                        IsBusiness = "IsOperateTrue";
                                    }

                                    // PageKind is "0" here whatever page holds; page only
                                    // influences IsBusiness.
                                    lst.Add(new XgModell()
                                    {
                                        PageKind = "0",
                                        DbName = e1.DatabaseName,
                                        EditionName = edtionname,
                                        IsBusiness = IsBusiness,
                                        BillType = "",
                                        BillTypeID = dateTable.Rows[0]["FuJian_LX"].ToString(),
                                        BillNumberID = dateTable.Rows[0]["FWLGJ_AutoID"].ToString(),
                                        BTypeID = dateTable.Rows[0]["BTypeID"].ToString(),
                                        BillTypeName = dateTable.Rows[0]["BillTypeName"].ToString(),
                                    });

                                    string JsonString = JsonConvert.SerializeObject(lst);

                                    // Recipients are split on single spaces, so "u1  u2" yields
                                    // "u1", "", "u2"; the empty entry is dropped by the Trim check
                                    // below.
                                    string[] bottomuser = drtuitab.Rows[0]["FWLGJ_FaSong"].ToString().Split(' ');
                                    for (int i = 0; i < bottomuser.Length; i++)
                                    {
                                        if (bottomuser[i].ToString().Trim() != "")
                                        {
                                            // One recipient id can map to several device rows, and
                                            // each row gets its own push.
                                            DataTable sendusecidname = pigeon.GetBillPigeonByid(bottomuser[i]);
                                            if (sendusecidname.Rows.Count > 0)
                                            {
                                                for (int sendcount = 0; sendcount < sendusecidname.Rows.Count; sendcount++)
                                                {
                                                    // Each device gets a new PushHelper built from its
                                                    // UserDevCid, with msg as title and mesage as body.
                                                    // DemoPushSingleAccount then receives the bill
                                                    // fields in the same order as the XgModell
                                                    // properties, followed by the device's UserCode.
                                                    pushDemo = new PushHelper(sendusecidname.Rows[sendcount]["UserDevCid"].ToString(), msg, mesage);
                                                    string pushinfoname = pushDemo.DemoPushSingleAccount("0", e1.DatabaseName, edtionname, IsBusiness, "", dateTable.Rows[0]["FuJian_LX"].ToString(), dateTable.Rows[0]["FWLGJ_AutoID"].ToString(), dateTable.Rows[0]["BTypeID"].ToString(), dateTable.Rows[0]["BillTypeName"].ToString(), sendusecidname.Rows[sendcount]["UserCode"].ToString(), msg, mesage).ToString();
                                                }
                                            }
                                        }
                                    }
                                }

                            }


                        }


                        //审核操作
                        string bledtext = e1.TextData.ToString();
                        // This approval section covers six of the tables from the section above
                        // but not WLGJ_DINGDAN or WLGJ_DINGHUODAN, so inserts into those six
                        // notify both the configured recipients and the approvers.
                        if ((e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN_PD]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN_RK]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN_CK]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN_HH]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_CWDINGDAN_JZ]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_CWDINGDAN_YH]") >= 0))
                        {

                            // Approval pushes always use page "ENG1003002", which is also passed
                            // as the push title.
                            string page = "ENG1003002";
                            string out_trade_no = "";
                            Pigeon pigeon = new Pigeon();
                            DataTable dateTable = new DataTable();


                            //订货
                            if ((e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_DINGHUODAN_PD]") >= 0))
                            {
                                // Among the tables admitted above, only WLGJ_DINGHUODAN_PD reaches
                                // GetOrderBillInfo; the others read their bill through
                                // GetBillInfo.
                                dateTable = pigeon.GetOrderBillInfo(edtionname);
                            }
                            else
                            {
                                dateTable = pigeon.GetBillInfo(edtionname);
                            }


                            // Rows[0] is read without a count check, so an empty bill table throws
                            // and ends the handler through the catch. Approvers are looked up by
                            // edition and by the bill's FuJian_LX.
                            DataTable shtab = pigeon.GetShenHe(edtionname, dateTable.Rows[0]["FuJian_LX"].ToString());
                            if (shtab.Rows.Count > 0)
                            {
                                // out_trade_no accumulates. The header is added once, and then
                                // each approver's line is appended just before that approver's
                                // push.
                                out_trade_no = out_trade_no + "您有单据待审核，请及时处理~ 来自（" + dateTable.Rows[0]["BillTypeName"].ToString() + "）";
                                for (int i = 0; i < shtab.Rows.Count; i++)
                                {
                                    lstSH.Add(new ShenHeXgModell()
                                    {
                                        PageKind = "ENG1003002",
                                        BillNumberID = dateTable.Rows[0]["FWLGJ_AutoID"].ToString(),
                                        BillTypeID = dateTable.Rows[0]["FuJian_LX"].ToString(),
                                        ETypeID = shtab.Rows[i]["ETypeID"].ToString(),
                                        DbName = e1.DatabaseName,
                                        EditionName = edtionname,
                                    });
                                    string JsonString = JsonConvert.SerializeObject(lst);



                                    // Because the text grows inside the loop, approver i receives
                                    // the header plus the lines of approvers 0 through i. With
                                    // approvers A then B, A's push lists A, and B's push lists A
                                    // and B.
                                    out_trade_no = out_trade_no + "\n\n 申核人:  " + shtab.Rows[i]["ETypeName"].ToString() + shtab.Rows[i]["FWLGJ_Operator"].ToString() + "";
                                    // Devices for each approver come from GetPigeonByid on its
                                    // ETypeID; each device row receives one push.
                                    DataTable sndDatatable = new Pigeon().GetPigeonByid(shtab.Rows[i]["ETypeID"].ToString());
                                    if (sndDatatable.Rows.Count > 0)
                                    {
                                        for (int sendcount = 0; sendcount < sndDatatable.Rows.Count; sendcount++)
                                        {
                                            pushDemo = new PushHelper(sndDatatable.Rows[sendcount]["UserDevCid"].ToString(), page, out_trade_no);
                                            // In place of the BTypeID and bill type name used by
                                            // the bill push, this call passes the approver's
                                            // ETypeID twice, and it passes FuJian_LX in two
                                            // positions as well.
                                            string pushinfoname = pushDemo.DemoPushSingleAccount("ENG1003002", e1.DatabaseName, edtionname, "", dateTable.Rows[0]["FuJian_LX"].ToString(), dateTable.Rows[0]["FuJian_LX"].ToString(), dateTable.Rows[0]["FWLGJ_AutoID"].ToString(), shtab.Rows[i]["ETypeID"].ToString(), shtab.Rows[i]["ETypeID"].ToString(), sndDatatable.Rows[sendcount]["UserCode"].ToString(), page, out_trade_no).ToString();
                                        }
                                    }
                                }
                            }

                        }

                        //新门店/新客户添加
                        if ((e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_SHIJIANXIANG]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_SHIJIANXIANG_1]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_GYSCPZ]") >= 0))
                        {


                            // using_city and userareaname are cut out of the raw statement text;
                            // they stay empty when the edition name is in none of the three lists
                            // below.
                            string using_city = "";
                            string userareaname = "";


                            if (edtionname == "IxdaNia" || edtionname == "SelsaRia" || edtionname == "Torrara" || edtionname == "EvroLin" || edtionname == "TorsaVo")
                            {
                                // Markers are searched case-sensitively in the original text.
                                // "using_city" has 10 characters, so +11 also skips the next one:
                                // for text such as using_city='BJ',OperateField='A',MaketDate the
                                // cut gives 'BJ', which becomes BJ once quotes and commas are
                                // removed. OperateField has 12 characters, so +14 yields A. A
                                // missing marker makes IndexOf return -1 and Substring throw.
                                using_city = e1.TextData.ToString().Substring(e1.TextData.ToString().IndexOf("using_city") + 11, 
                                e1.TextData.ToString().IndexOf("OperateField")- (e1.TextData.ToString().IndexOf("using_city") + 11)).Replace("'","").Replace(",", "");

                                userareaname = e1.TextData.ToString().Substring(e1.TextData.ToString().IndexOf("OperateField") + 14, 
                                    e1.TextData.ToString().IndexOf("MaketDate") - (e1.TextData.ToString().IndexOf("OperateField") + 14)).Replace("'", "") .Replace(",", "");
                            }
                            else if(edtionname == "NorroRen" || edtionname == "JalsaBex" || edtionname == "TalnoZo" 
                                || edtionname == "AldaBex" || edtionname == "BrameLor" 
                                || edtionname == "Selmevan" || edtionname == "NorroRenKuCe" || edtionname == "IxvaVoZhengZhi" || edtionname == "JallaRia"
                                || edtionname == "EvdeRex" || edtionname == "IxvaVoKuCe" || edtionname == "Alranor")
                            {
                                // For this group the city runs from 11 past using_city up to
                                // FWLGJ_INCODE, and the area name from 14 past FWLGJ_INCODE up to
                                // using_city. A missing marker or a negative length makes
                                // Substring throw, and the catch then ends this event's handling.
                                using_city = e1.TextData.ToString().Substring(e1.TextData.ToString().IndexOf("using_city") + 11,
                                e1.TextData.ToString().IndexOf("FWLGJ_INCODE") - (e1.TextData.ToString().IndexOf("using_city") + 11)).Replace("'", "").Replace(",", "");
                                userareaname = e1.TextData.ToString().Substring(e1.TextData.ToString().IndexOf("FWLGJ_INCODE") + 14,
                                    e1.TextData.ToString().IndexOf("using_city") - (e1.TextData.ToString().IndexOf("FWLGJ_INCODE") + 14)).Replace("'", "").Replace(",", "");
                            }
                            else if(edtionname == "LorraVan" || edtionname == "ElriVel" || edtionname == "TestNorroRen" 
                                || edtionname == "GarveVio")
                            {
                                // Uses the same cutting rule as the previous group of edition
                                // names.
                                using_city = e1.TextData.ToString().Substring(e1.TextData.ToString().IndexOf("using_city") + 11,
                                e1.TextData.ToString().IndexOf("FWLGJ_INCODE") - (e1.TextData.ToString().IndexOf("using_city") + 11)).Replace("'", "").Replace(",", "");
                                userareaname = e1.TextData.ToString().Substring(e1.TextData.ToString().IndexOf("FWLGJ_INCODE") + 14,
                                    e1.TextData.ToString().IndexOf("using_city") - (e1.TextData.ToString().IndexOf("FWLGJ_INCODE") + 14)).Replace("'", "").Replace(",", "");
                            }



                            Pigeon pigeon = new Pigeon();
                           
                            // Three lookups follow: the approver name by area, the maker and bill
                            // type name by city, and the ERP city by both values.
                            DataTable shtab = pigeon.GetShenHeName(edtionname, userareaname);
                            DataTable pingtab = pigeon.GetZhiDanrenId(edtionname, using_city);

                            DataTable datatable = pigeon.GetBillState(edtionname, using_city, userareaname);

                            string page = "ENG1003002";

                            // Rows[0] of each lookup is read without a count check, so any empty
                            // result throws before a push is sent.
                            string out_trade_no = "新增资料提醒:" + pingtab.Rows[0]["BillTypeName"].ToString() + " " + shtab.Rows[0]["ETypeName"].ToString() + "审核成功并传到 " + datatable.Rows[0]["UseErpCity"].ToString();



                            // Only the maker named in pingtab is notified, once per registered
                            // device.
                            DataTable sendusecidname = pigeon.GetPigeonByid(pingtab.Rows[0]["FWLGJ_Maker"].ToString());
                            if (sendusecidname.Rows.Count > 0)
                            {
                                for (int sendcount = 0; sendcount < sendusecidname.Rows.Count; sendcount++)
                                {
                                    pushDemo = new PushHelper(sendusecidname.Rows[sendcount]["UserDevCid"].ToString(), page, out_trade_no);
                                    // Most bill fields are passed empty here; only the page,
                                    // database, edition, bill type name, user code and text are
                                    // filled.
                                    string pushinfoname = pushDemo.DemoPushSingleAccount(page, e1.DatabaseName, edtionname, "", "", "", "", "", pingtab.Rows[0]["BillTypeName"].ToString(), sendusecidname.Rows[sendcount]["UserCode"].ToString(), page, out_trade_no).ToString();
                                }
                            }




                        }

                        //同步智能进销存基础资料

                        //智能进销存商品类型
                        if ((e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_SHOUZHIXIANG_12]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_CANGKUNAME]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_KEHUMINGCHENG]") >= 0))
                        {
                            // Each sync block appends SQL only when its Get...Data query returns
                            // rows, then hands the collected string to DbHelperSQL.ExecuteSql
                            // whether or not anything was added.
                            string sql = "";

                            // Product types sync on inserts into SHOUZHIXIANG_12, CANGKUNAME or
                            // KEHUMINGCHENG.
                            Belrator_PType Belrator_PType = new Belrator_PType();
                            DataTable PTypeTable = Belrator_PType.GetInsertData(edtionname);
                            if (PTypeTable.Rows.Count > 0)
                            {
                                sql += Belrator_PType.InsertStrsql(edtionname, PTypeTable);
                            }
                            DbHelperSQL.ExecuteSql(sql);
                        }

                        //智能进销存供应商客户分类
                        if ((e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_SHOUZHIXIANG_12]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_KEHUMINGCHENG]") >= 0))
                        {
                            string sql = "";
                            // Supplier and customer categories use Belrator_BtypeLode and sync on
                            // inserts into SHOUZHIXIANG_12 or KEHUMINGCHENG.
                            Belrator_BtypeLode Belrator_BtypeLode = new Belrator_BtypeLode();
                            DataTable BtypeTable = Belrator_BtypeLode.GetInsertData(edtionname);
                            if (BtypeTable.Rows.Count > 0)
                            {
                                sql += Belrator_BtypeLode.InsertStrsql(edtionname, BtypeTable);
                            }
                            int count = DbHelperSQL.ExecuteSql(sql);

                        }

                        //智能进销存仓库
                        if ((e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_SHOUZHIXIANG_12]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_CANGKUNAME]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_SHOUZHIXIANG_12]") >= 0))
                        {
                            string sql = "";
                            // Warehouses reuse Belrator_PType through its stock-specific query and
                            // SQL builder.
                            Belrator_PType Belrator_PType = new Belrator_PType();
                            DataTable PTypeTable = Belrator_PType.GetInsertStockData(edtionname);
                            if (PTypeTable.Rows.Count > 0)
                            {
                                sql += Belrator_PType.InsertStockStrsql(edtionname, PTypeTable);
                            }
                            int count = DbHelperSQL.ExecuteSql(sql);


                        }

                        //智能进销存职员
                        if ((e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_SHOUZHIXIANG_12]") >= 0) || (e1.TextData.ToString().ToUpper().IndexOf("INSERT INTO [WLGJ_BUMENMCH]") >= 0))
                        {
                            string sql = "";
                            // Staff records sync on SHOUZHIXIANG_12 or BUMENMCH inserts. An insert
                            // into SHOUZHIXIANG_12 therefore runs all four sync blocks, in this
                            // order.
                            Belrator_PType Belrator_PType = new Belrator_PType();
                            DataTable PTypeTable = Belrator_PType.GetInsertAtypeData(edtionname);
                            if (PTypeTable.Rows.Count > 0)
                            {
                                sql += Belrator_PType.InsertAtypeStrsql(edtionname, PTypeTable);
                            }
                            int count = DbHelperSQL.ExecuteSql(sql);
                        }

                    }
                    catch (Exception ce)
                    { 
                    }

                }
            }
        }


        /// <summary>
        /// Payload for bill notifications. One instance per bill is built and serialized to JSON,
        /// and its values match the arguments later passed to DemoPushSingleAccount.
        /// </summary>
        public class XgModell
        {
            public string PageKind { get; set; }//页面
            public string BillTypeName { get; set; }//单据作用名称
            public string BTypeID { get; set; }//单据id
            public string BillNumberID { get; set; }//当前单据单号
            public string BillTypeID { get; set; }//单据类型
            public string BillType { get; set; }//单据名称
            public string IsBusiness { get; set; }//值类型
            public string DbName { get; set; }//账套
            public string EditionName { get; set; }//版本
        }

        /// <summary>
        /// Payload for approval notifications, with one instance added per approver row and
        /// carrying that approver's ETypeID.
        /// </summary>
        public class ShenHeXgModell
        {
            public string PageKind { get; set; }//页面类型
            public string BillNumberID { get; set; }//单号
            public string BillTypeID { get; set; }//单据编号            
            public string ETypeID { get; set; }//操作员类型
            public string DbName { get; set; }//账套
            public string EditionName { get; set; }//版本
        }

        /// <summary>
        /// Collects the error text of a completed background worker: the top-level message, then
        /// each nested InnerException message on its own line. An outer "A" with inner "B" and
        /// innermost "C" gives "A\nB\nC". The as-cast yields null for any other event-args type,
        /// and a null Error also makes the member access throw.
        /// </summary>
        public static void theTracer_BackgroundError(object sender, EventArgs e)
        { 
            RunWorkerCompletedEventArgs e1 = e as RunWorkerCompletedEventArgs;
            string message = (e as RunWorkerCompletedEventArgs).Error.Message;
            Exception innerException = e1.Error.InnerException;
            // Walks down the InnerException chain until it reaches null, appending one message per
            // level.
            for (;innerException!=null; innerException = innerException.InnerException)
            {
                message = message + "\n" + innerException.Message;
            }

        }
    }
}
