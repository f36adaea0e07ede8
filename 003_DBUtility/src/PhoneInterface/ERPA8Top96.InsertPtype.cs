/*
 * Saves one weighbridge P record from a JSON request. The payload is deserialized into InsertP,
 * copied into a key/value table, and written as a new PD_PCHANGE row. A chain of follow-up
 * statements, lookups and background threads then adjusts that row and related tables. The
 * generated PNO is stored back into the shared Hashtable_Insert1, and most later steps key on it.
 * Work is split into separate try blocks, so a failure is logged and the next block still runs.
 * The method returns the PNO only when the last statement count recorded in check is at least 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Model.JsonClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;
using static System.Byte;
using Newtonsoft.Json.Bson;
using System.Runtime.Remoting.Messaging;
using System.Security.Policy;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 过磅称重写入
    /// </summary>
    public partial class ERPA8Top96 : ERPA8Top95
    {
        /// <summary>
        /// 过磅称重 P单
        /// </summary>
        /// <returns></returns>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // Used only once below, to request a P number from a copy of the fields gathered so
            // far.
            var passbll = new DBUtility.PhoneInterface.InPassData();

            // Nothing here is inside a try block. A payload that deserializes to null makes the
            // first field read throw, and the exception leaves the method instead of being logged.
            InsertP InsertPs = JsonConvert.DeserializeObject<InsertP>(BelratorValue);
            //获取
            Dictionary<string, object> Di_Insert = new Dictionary<string, object>();
            // The creator and modifier fields are empty strings, so the user columns are written
            // empty. The modify date is the local time in a fixed text format, and it is reused as
            // Createdate in every related table below.
            Di_Insert.Add("T_CREATEUSERIDOLD", "");
            Di_Insert.Add("T_CREATENAME", "");
            Di_Insert.Add("T_MODIFYUSERIDOLD", "");
            Di_Insert.Add("T_MODIFYNAME", "");
            Di_Insert.Add("T_MODIFYDATE", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Di_Insert.Add("PSTYPE", "PW6005");
            Di_Insert.Add("WEIGHERID", InsertPs.WeightNo);//串口号    
            Di_Insert.Add("WEIGHERNAME", InsertPs.WeightName);//主机名
            Di_Insert.Add("VEHPICTURE", InsertPs.CarPic);//车辆照片
            Di_Insert.Add("PACKAGE1", InsertPs.RouteGood);
            Di_Insert.Add("VEHNO", InsertPs.Vehno);
            // CREDATE holds the Supervisor value, the same as SUPERNAME. The store lookup and the
            // v_planerp query further down read CREDATE.
            Di_Insert.Add("CREDATE", InsertPs.Supervisor);
            Di_Insert.Add("PCTIME1", InsertPs.Wconfirmtime);//确认称重时间
            Di_Insert.Add("PCTIME2", InsertPs.Confirmtime);//确认时间
            Di_Insert.Add("WEIGHT1", InsertPs.Wconfirm);//确认称重            
            Di_Insert.Add("WEIGHT2", InsertPs.Confirm);//确认           
            Di_Insert.Add("V1", InsertPs.Overtime);//估计结束时间
            Di_Insert.Add("AREAID", InsertPs.Aggpersonon);//码单            
            Di_Insert.Add("AREANAME", InsertPs.Movestockid); //库存转移单号           
            Di_Insert.Add("BRANDID", InsertPs.Brand);  //成份
            Di_Insert.Add("BRANDNAME", InsertPs.BrandName);  //成份名称
            Di_Insert.Add("SUPERFUND", InsertPs.Totalamount); //过磅结余
            Di_Insert.Add("SUPERTEL", "");  //码单结余
            Di_Insert.Add("COLOR", InsertPs.Color); //颜色
            Di_Insert.Add("COLORNAME", InsertPs.ColorName); //颜色名称  
            Di_Insert.Add("SUPERNAME", InsertPs.Supervisor); //过磅供应商名称             
            Di_Insert.Add("WHOLESALE", InsertPs.Promain);
            Di_Insert.Add("WTIME", InsertPs.Btime);
            // The Hashtable constructor copies the entries, so this call sees neither PACKAGE2 nor
            // PACKAGE4, and its changes do not reach Di_Insert. Its return value is discarded.
            passbll.getpchangeno(InsertPs.Vehno, 0, Hashtable.Synchronized(new Hashtable(Di_Insert)));
            Di_Insert.Add("PACKAGE2", InsertPs.Consumer);
            Di_Insert.Add("PACKAGE4", InsertPs.Broker);
            // This table is the working record for the rest of the method. Keys never added here,
            // such as WEIGHT3, WEIGHT8 and Indracrew, read back as null. EscapeSqlValue and
            // Convert.ToString turn those nulls into empty strings.
            Hashtable Hashtable_Insert1 = Hashtable.Synchronized(new Hashtable(Di_Insert));
            string SQL_Insert = "";
            // Holds the count of the most recent statement that assigns it. That count decides the
            // return value and gates the scheduling-time update in the store branch.
            int check = 0;
            DataTable dtCountList = new DataTable();
            DataTable dtID = new DataTable();
            // Each array pairs a statement from ERPLocalSQLInfo with its values, and the array is
            // passed to the data layer serialized as JSON. The arrays are built before the insert,
            // so the run values use the time at this point.
            string[] StrSQL1 = new string[2] {
                        new ERPLocalSQLInfo(8).GetSQL(8003),
                        this.GetRunValue(15, DateTime.Now, "")
                    };
            string[] StrSQL2 = new string[3] {
                        new ERPLocalSQLInfo(8).GetSQL(8003),
                        this.GetRunValue(15, DateTime.Now, ""),
                        Convert.ToString(InsertPs.Wconfirm)
                    };

            // One variable is reused for every background thread. Each started thread runs on its
            // own, and the variable only holds the latest one.
            Thread threadgo;
            DataTable dtDateTable = new DataTable();
            try
            {
                // The assignment inside the argument list stores the new PNO into the table as the
                // first argument. Arguments evaluate left to right, so it exists before any later
                // read. Placeholders {1} and {2} fill both the creator and the modifier columns.
                // VEHPICTURE, EID, PACKAGE2 and PACKAGE4 are written as empty strings here; the
                // PACKAGE2 and PACKAGE4 values are passed on later through UpdatePanDuan.
                SQL_Insert = string.Format(
                      @"INSERT  INTO PD_PCHANGE     
                        (PNO, T_CREATEUSERIDOLD, T_CREATENAME, T_CREATEDATE, T_MODIFYUSERIDOLD, T_MODIFYNAME, T_MODIFYDATE, PSTYPE, LINESTATU, ONSTATU,
                         PNOTYPEID, WEIGHERID, WEIGHERNAME, VEHPICTURE, CLIENTID, PACKAGE1,VEHNO,CREDATE,PCTIME1,PCTIME2,TIME1,
                         TIME2,TIME3,TIME4,V1,WEIGHT3,AREAID,AREANAME,BRANDID,BRANDNAME,WEIGHT8,SUPERFUND,SUPERTEL, COLOR, COLORNAME, SUPERNAME,EID,WEIGHT1,WEIGHT2,PACKAGE2,PACKAGE4,WHOLESALE,WTIME) 
                    VALUES           
                       ('{0}'                 --P单号              P_NVID
                       ,'{1}'                   --修改人            P_MODIFYUSERIDOLD
                       ,'{2}'                   --修改人姓名    P_MODIFYNAME
                       ,GETDATE()            --创建日期              P_CREATEDATE 
                       ,'{1}'                     --修改人ID          P_MODIFYUSERIDOLD                
                       ,'{2}'                     --修改人姓名    P_MODIFYNAME
                       ,'{3}'                     --修改日期           P_MODIFYDATE
                       ,'PW6005'                 --过磅类型       PSTYPE
                       ,'0'                           --铁路状态        LINESTATU  
                       ,'100'                      --看板状态        ONSTATU  
                       ,'2'                          --P单类型           PNOTYPEID  
                       ,'{4}'                       --磅号        WEIGHERID
                       ,'{5}'                    --磅名       WEIGHERNAME
                       ,'{6}'                     --车辆照片        VEHPICTURE
                       ,'0'                           --客户编码        CLIENTID 
                       ,'{7}'                       --贷物名称       PACKAGE1     
                       ,'{8}'                        --车牌              VEHNO
                       ,'{9}'                        --供应商名称   CREDATE
                       ,'{10}'                       --确认称重时间  PCTIME1
                       ,'{11}'                       --确认时间      PCTIME2
                       ,GETDATE()              --开始磅值时间    TIME1
                       ,GETDATE()              --开始秤噪时间    TIME2
                       ,GETDATE()              --结束磅值时间    TIME3
                       ,GETDATE()              --结束秤噪时间    TIME4
                       ,'{12}'                      --估计结束时间        V1
                       ,'{13}'                      --码单            WEIGHT3
                       ,'{14}'                      --码单号          AREAID
                       ,'{15}'                      --码单            AREANAME
                       ,'{16}'                      --成份ID          BRANDID
                       ,'{17}'                      --成份            BRANDNAME
                       ,'{18}'                      --码单结余       WEIGHT8
                       ,'{19}'                      --过磅结余          SUPERFUND
                       ,'{20}'                      --码单结余        SUPERTEL
                       ,'{21}'                      --颜色            COLOR                      
                       ,'{22}'                      --颜色名称         COLORNAME    
                       ,'{23}'                      --振动供应商名称        SUPERNAME                      
                       ,'{24}'                      --EID 
                       ,'{25}'                      --确认毛重      WEIGHT1
                       ,'{26}'                      --确认皮重        WEIGHT2
                       ,'{27}'                      --料仓        PACKAGE2
                       ,'{28}'                      --重车等级        PACKAGE4    
                       ,'{29}'                      --批发市场 
                       ,'{30}'                      --备货时间       
                       ) "
                     , Hashtable_Insert1["PNO"] = getpchangeno(InsertPs.Vehno, 0, Hashtable_Insert1)//P单号
                     , EscapeSqlValue(Hashtable_Insert1["T_MODIFYUSERIDOLD"]) //修改人ID
                     , EscapeSqlValue(Hashtable_Insert1["T_MODIFYNAME"]) //修改人姓名
                     , EscapeSqlValue(Hashtable_Insert1["T_MODIFYDATE"])//修改日期
                     , EscapeSqlValue(Hashtable_Insert1["WEIGHERID"]) //磅号     
                     , EscapeSqlValue(Hashtable_Insert1["WEIGHERNAME"]) //磅名    
                     , string.Empty //车辆照片                  
                     , EscapeSqlValue(Hashtable_Insert1["PACKAGE1"]) //贷物名称   
                     , EscapeSqlValue(Hashtable_Insert1["VEHNO"]) //车牌   
                     , EscapeSqlValue(Hashtable_Insert1["CREDATE"]) //供应商名称
                     , EscapeSqlValue(Hashtable_Insert1["PCTIME1"]) //确认称重时间       
                     , EscapeSqlValue(Hashtable_Insert1["PCTIME2"]) //确认时间    
                     , EscapeSqlValue(Hashtable_Insert1["V1"])//估计结束时间               
                     , EscapeSqlValue(Hashtable_Insert1["WEIGHT3"])//码单
                     , EscapeSqlValue(Hashtable_Insert1["AREAID"])//码单
                     , EscapeSqlValue(Hashtable_Insert1["AREANAME"]) //库存转移单号
                     , EscapeSqlValue(Hashtable_Insert1["BRANDID"])//成份ID
                     , EscapeSqlValue(Hashtable_Insert1["BRANDNAME"])//成份
                     , EscapeSqlValue(Hashtable_Insert1["WEIGHT8"])//码单结余
                     , EscapeSqlValue(Hashtable_Insert1["SUPERFUND"])
                     , EscapeSqlValue(Hashtable_Insert1["SUPERTEL"])//码单结余
                     , EscapeSqlValue(Hashtable_Insert1["COLOR"])//颜色
                     , EscapeSqlValue(Hashtable_Insert1["COLORNAME"])//颜色名称
                     , EscapeSqlValue(Hashtable_Insert1["SUPERNAME"])//供应商名称
                     , string.Empty//EID
                     , EscapeSqlValue(Hashtable_Insert1["WEIGHT1"])//确认毛重
                     , EscapeSqlValue(Hashtable_Insert1["WEIGHT2"])//确认皮重
                     , string.Empty//料仓
                     , string.Empty//重车检查等级
                     , EscapeSqlValue(Hashtable_Insert1["WHOLESALE"])
                     , EscapeSqlValue(Hashtable_Insert1["WTIME"])
                     );

                // If no row is inserted, the method returns at once. All follow-up work is
                // skipped, including the board refresh and the lasttimes update.
                int sqlresult = OperaSql(DbName, SQL_Insert);
                if (sqlresult < 1)
                {
                    return string.Empty;
                }

                // Run value 14 is written into pctype only when Indracrew is 1.
                string check1 = SQLHelp.GetRunValueForElrilix(DbName, 14);
                string strcheck = "";
                if (InsertPs.Indracrew == 1)
                {
                    strcheck = string.Format("update PD_PCHANGE set pctype='{0}' where pno='{1}'", check1, Hashtable_Insert1["PNO"]);
                    SQLHelp.ExecuteNonQuery(DbName, CommandType.Text, strcheck);
                }
                // Finds rows for this vehicle with WEIGHT2 '0' and the same WEIGHT3. More than one
                // match starts UpdataPCMD in the background.
                string SQLPandu =string.Format(@"SELECT  A1.PNO
	                                              FROM PD_PCHANGE A1 
	                                              WHERE (A1.WEIGHT2 ='0')
	                                              AND (A1.WEIGHT3 ='{0}')
	                                              AND A1.VEHNO='{1}'"
                                              ,EscapeSqlValue(Hashtable_Insert1["WEIGHT3"])
                                              ,EscapeSqlValue(Hashtable_Insert1["VEHNO"]));


                    DataTable dtid = SQLHelp.QueryForDataTable(DbName,CommandType.Text,SQLPandu);
                    if (dtid.Rows.Count > 1)
                    {
                        threadgo = new Thread(new ParameterizedThreadStart(UpdataPCMD));
                        threadgo.Name = "修改重复码单";
                        threadgo.IsBackground = true;
                        // ParameterizedThreadStart takes a single object, so the database, PNO and
                        // WEIGHT3 are joined into one string with '&'. Because the thread is a
                        // background thread, it does not keep the process alive.
                        threadgo.Start(DbName + "&" + Hashtable_Insert1["PNO"] + "&" + Convert.ToString(Hashtable_Insert1["WEIGHT3"]));
                    }


                // Takes the first value of the query named by run value 16 with the V1 field. That
                // value becomes the second element of StrSQL3.
                string result = this.GetOneValue(SQLHelp.QueryForDataTable(DbName,CommandType.Text,this.GetRunValueForElrilix(DbName,16, DateTime.Now, Hashtable_Insert1["V1"].ToString())));

                string[] StrSQL3 = new string[6] {
                      new ERPLocalSQLInfo(8).GetSQL(8004),result,
                        Convert.ToString(Hashtable_Insert1["T_MODIFYUSERIDOLD"]),
                        Hashtable_Insert1["T_MODIFYNAME"].ToString(),
                        Hashtable_Insert1["T_MODIFYDATE"].ToString(),
                        ""
                    };

                // Row 0 of this result supplies NOTENo and NOTEType for the rating record. An
                // empty result makes Rows[0] throw, which skips everything up to the catch,
                // including the rating insert.
                dtID = OperaDataTable(DbName, JsonConvert.SerializeObject(StrSQL2));


                // check is overwritten by each statement, so only the last assignment to run
                // counts toward the return value.
                check = this.OperaSql(DbName, JsonConvert.SerializeObject(StrSQL3));
                check = this.OperaSql(DbName, JsonConvert.SerializeObject(StrSQL1));

                // Uses the raw PACKAGE2 value, because this runs before the conversion in the next
                // try block overwrites it.
                SQL_Insert = UpdatePanDuan("PD_PCHANGE.pctype", Hashtable_Insert1["PNO"].ToString(), Hashtable_Insert1["PACKAGE2"].ToString());
                check = OperaSql(DbName, SQL_Insert);

                SQL_Insert = UpdatePanDuan("PD_PCHANGE.PACKAGE3", Hashtable_Insert1["PNO"].ToString(), Hashtable_Insert1["PACKAGE4"].ToString());
                check = OperaSql(DbName, SQL_Insert);

                // The (int) cast unboxes, so it requires the first column to be an Int32.
                // Convert.ToInt32 on WEIGHERID throws when the scale number is not numeric.
                ERP_NOTERating score = new ERP_NOTERating()
                {
                    Detio = 1,
                    NOTEClass = 1,
                    PNOID = 0,
                    PNO = Hashtable_Insert1["PNO"].ToString(),
                    NOTENo = (int)dtID.Rows[0][0],
                    NOTEType = Convert.ToString(dtID.Rows[0][1]),
                    VEHNO = Hashtable_Insert1["VEHNO"].ToString(),
                    Createman= Hashtable_Insert1["T_MODIFYUSERIDOLD"].ToString(),
                    Createdate= Hashtable_Insert1["T_MODIFYDATE"].ToString(),
                    PACKAGE1= Hashtable_Insert1["PACKAGE1"].ToString(),
                    VEHPICTURE = Hashtable_Insert1["VEHPICTURE"].ToString(),
                    SUPERNAME = "",
                    WEIGHT3 = Convert.ToString(Hashtable_Insert1["WEIGHT3"]),
                    WEIGHER = Convert.ToInt32(Hashtable_Insert1["WEIGHERID"]),
                    WEIGHERNAME = Hashtable_Insert1["WEIGHERNAME"].ToString(),
                };

                // The result of the rating insert is ignored and does not change check.
                string strSQL=QueryInsertScore(score);
                OperaSql(DbName, strSQL);

            }
            catch (Exception ex)
            {
                // The PD_PCHANGE row already inserted stays in place. Only the remaining steps of
                // this block are lost before execution continues.
                writelog(string.Format("磅单保存 InsertP 错误信息 ex: {0}", ex.ToString()));
            }
           
            try
            {
                // Empty, missing or "小件" values are skipped; a missing key also reads as an empty
                // string.
                if (Convert.ToString(Hashtable_Insert1["PACKAGE2"]) != "" && Convert.ToString(Hashtable_Insert1["PACKAGE2"]) != "小件")
                {
                    // Overwrites the table entry, so the ClientName inserted below is the
                    // converted value, not the original.
                    Hashtable_Insert1["PACKAGE2"] = GetMachineIdandConvert(Hashtable_Insert1["PACKAGE2"].ToString().Trim());
                    string[] StrSQL5Old = StrSQL5Old = new string[]{
                        "SELECT * from "+QuoteSqlIdentifier(DbName)+".[DBO].[obviZo_clients] where Remark='"+EscapeSqlValue(Hashtable_Insert1["PACKAGE2"].ToString().Trim())+"'"
                        };
                    // The query runs on the ERPDBName connection but names the table through the
                    // bracketed DbName, so it reads another database by three-part name.
                    dtDateTable = OperaDataTable(settingconfig.ERPDBName, JsonConvert.SerializeObject(StrSQL5Old));
                    // id is 0 when no client row matches. Only a positive id triggers the insert,
                    // which then reassigns check.
                    Int32 id = dtDateTable.Rows.Count > 0 ? Convert.ToInt32(dtDateTable.Rows[0]["ID"]) : 0;

                    string[] StrSQL5 = new string[]{
                        "INSERT INTO "+QuoteSqlIdentifier(DbName)+".DBO.[PhoneB1_PCHANGELIST_Angle]  (PNO, ClientID, ClientName, CreateMan, Createdate) VALUES  ('"+EscapeSqlValue(Hashtable_Insert1["PNO"])+"',"+Convert.ToString(id)+",'"+EscapeSqlValue(Hashtable_Insert1["PACKAGE2"])+"','"+EscapeSqlValue(Hashtable_Insert1["T_MODIFYUSERIDOLD"])+"','"+EscapeSqlValue(Hashtable_Insert1["T_MODIFYDATE"])+"')"
                        };

                    if (id > 0)
                    {
                        check = OperaSql(settingconfig.ERPDBName, JsonConvert.SerializeObject(StrSQL5));
                    }

                }

                // Same client linking as for PACKAGE2, applied to PACKAGE4.
                if (Convert.ToString(Hashtable_Insert1["PACKAGE4"]) != "" && Convert.ToString(Hashtable_Insert1["PACKAGE4"]) != "小件")
                {
                    Hashtable_Insert1["PACKAGE4"] = GetMachineIdandConvert(Hashtable_Insert1["PACKAGE4"].ToString().Trim());
                    string[] StrSQL5Old = StrSQL5Old = new string[]{
                        "SELECT * from "+QuoteSqlIdentifier(DbName)+".[DBO].[obviZo_clients] where Remark='"+EscapeSqlValue(Hashtable_Insert1["PACKAGE4"].ToString().Trim())+"'"
                        };
                    dtDateTable = OperaDataTable(settingconfig.ERPDBName, JsonConvert.SerializeObject(StrSQL5Old));
                    Int32 id = dtDateTable.Rows.Count > 0 ? Convert.ToInt32(dtDateTable.Rows[0]["ID"]) : 0;

                    string[] StrSQL5 = new string[]{
                        "INSERT INTO "+QuoteSqlIdentifier(DbName)+".DBO.[PhoneB1_PCHANGELIST_Angle]  (PNO, ClientID, ClientName, CreateMan, Createdate) VALUES  ('"+EscapeSqlValue(Hashtable_Insert1["PNO"])+"',"+Convert.ToString(id)+",'"+EscapeSqlValue(Hashtable_Insert1["PACKAGE4"])+"','"+EscapeSqlValue(Hashtable_Insert1["T_MODIFYUSERIDOLD"])+"','"+EscapeSqlValue(Hashtable_Insert1["T_MODIFYDATE"])+"')"
                        };

                    if (id > 0)
                    {
                        check = OperaSql(settingconfig.ERPDBName, JsonConvert.SerializeObject(StrSQL5));
                    }
                }

                // When run value 13 is not null, it is written as VEHICLETYPE for the new PNO.
                string check2 = SQLHelp.GetRunValueForElrilix(DbName, 13);

                if (check2 != null)
                {
                    string strcheck = string.Format("update PD_PCHANGE set VEHICLETYPE='{0}' where pno='{1}'", check2, Hashtable_Insert1["PNO"]);
                    SQLHelp.ExecuteNonQuery(DbName, CommandType.Text, strcheck);
                }

                // Reads the cross-type rows for this vehicle. One row or several start the same
                // UpdataCross thread with the same argument, and only the thread name differs;
                // zero rows start nothing.
                string sql = string.Format("select A3.* from ERP_PCHANGECROSSTYPE A3 where A3.VEHNO='{0}'" +
                                                              "", EscapeSqlValue(Hashtable_Insert1["VEHNO"]));
                dtCountList= SQLHelp.QueryForDataTable(DbName, CommandType.Text, sql);



                if (dtCountList.Rows.Count == 1)
                {
                    threadgo = new Thread(new ParameterizedThreadStart(UpdataCross));
                    threadgo.Name = "修改车辆卸载顺序";
                    threadgo.IsBackground = true;
                    threadgo.Start(DbName + "&" + Hashtable_Insert1["PNO"] + "&" + Convert.ToString(Hashtable_Insert1["VEHNO"]));
                }
                else if (dtCountList.Rows.Count > 1)
                {
                    threadgo = new Thread(new ParameterizedThreadStart(UpdataCross));
                    threadgo.Name = "修改重复卸载顺序";
                    threadgo.IsBackground = true;
                    threadgo.Start(DbName + "&" + Hashtable_Insert1["PNO"] + "&" + Convert.ToString(Hashtable_Insert1["VEHNO"]));
                }               


                #region  计划跟汇款超重入车和未装车辆超重预警
                // Stays 0 unless the record's ONSTATU is "99".
                int times = 0;
                if (settingconfig.PLC_Floor == true)
                {
                    string PCTime = string.Format("select * from V_PD_PCHANGE where pno='{0}'", Hashtable_Insert1["PNO"]);
                    DataTable dtTable = new DataTable();
                    // Re-reads the new record through the view. If no row comes back, Rows[0]
                    // throws and the catch below skips the rest of this block.
                    dtTable = SQLHelp.QueryForDataTable(DbName, CommandType.Text, PCTime);

                    if (Convert.ToString(dtTable.Rows[0]["ONSTATU"]) == "99")
                    {

                        // The end time is TIME5 when present, otherwise TIME4, otherwise now. The
                        // start is always TIME2, and the PassTimeSpan result is divided by 60.
                        if (!Convert.IsDBNull(dtTable.Rows[0]["TIME5"]))
                        {
                            times = Convert.ToInt32(PassTimeSpan(dtTable.Rows[0]["TIME2"].ToString(), dtTable.Rows[0]["TIME5"].ToString()) / 60);
                        }
                        else
                        {
                            if (!Convert.IsDBNull(dtTable.Rows[0]["TIME4"]))
                            {
                                times = Convert.ToInt32(PassTimeSpan(dtTable.Rows[0]["TIME2"].ToString(), dtTable.Rows[0]["TIME4"].ToString()) / 60);
                            }
                            else
                            {
                                times = Convert.ToInt32(PassTimeSpan(dtTable.Rows[0]["TIME2"].ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) / 60);
                            }
                        }
                    }
                    //计划入车相关界面车序
                    if (settingconfig.ExitweightSwitch == true && Convert.ToString(dtTable.Rows[0]["ONSTATU"]) != "99" || times > 5)
                    {
                        // Pvno is matched against VEHNO, CREDATE or the Indracrew entry, which
                        // reads as an empty string because that key was never added.
                        // Convert.ToInt32 on WEIGHERID throws for non-numeric values.
                        sql = string.Format("select v_planerp.Pvno from v_planerp where (v_planerp.Pvno='{0}'" +
                                                        " or v_planerp.Pvno='{1}'" +
                                                        " or v_planerp.Pvno='{2}') and v_planerp.Pplanternnumber='{3}' order by Pplantonnage", EscapeSqlValue(Hashtable_Insert1["VEHNO"]), EscapeSqlValue(Hashtable_Insert1["CREDATE"]), EscapeSqlValue(Hashtable_Insert1["Indracrew"]), Convert.ToInt32(Hashtable_Insert1["WEIGHERID"]));
                        dtID = SQLHelp.QueryForDataTable(settingconfig.ERPDBName, CommandType.Text, sql);


                        if (dtID.Rows.Count > 0)
                        {

                            // Records the vehicle in LocalSettings with firstoverweight 0, only
                            // when the plan query returned at least one row.
                            SQL_Insert = string.Format(@"   INSERT INTO dbo.LocalSettings
                                                            (SettingTimer
                                                            ,CreateMan
                                                            ,Createdate
                                                            ,VEHNO
                                                            ,WEIGHT3
                                                            ,DBName
                                                            ,FrmId
                                                            ,firstoverweight
                                                            ,overTime
                                                            )
                                                            VALUES
                                                            ('{0}'
                                                            ,'{1}'
                                                            ,'{2}'
                                                            ,'{3}'
                                                            ,'{4}'
                                                            ,'{5}'
                                                            ,'{6}'
                                                            ,'{7}'
                                                            ,'{8}'
                                                            )"
                                                            , EscapeSqlValue(Hashtable_Insert1["PCTIME2"])
                                                            , EscapeSqlValue(Hashtable_Insert1["T_MODIFYUSERIDOLD"])
                                                            , EscapeSqlValue(Hashtable_Insert1["T_MODIFYDATE"])
                                                            , EscapeSqlValue(Hashtable_Insert1["VEHNO"])
                                                            , EscapeSqlValue(Hashtable_Insert1["WEIGHT3"])
                                                            , EscapeSqlValue(DbName)
                                                            , EscapeSqlValue(settingconfig.FrmId)
                                                            , 0  //1 初次超重过磅;0 正常
                                                            , EscapeSqlValue(Hashtable_Insert1["V1"])
                                                            );



                            int addPass = OperaSql(settingconfig.ERPDBName, SQL_Insert);

                        }
                    }

                    //由于超重需要码单，预先写入排班时间，主要是已装车和入库
                    if (Convert.ToString(Hashtable_Insert1["BRANDID"]) == "1")
                    {

                        // This branch requires BRANDID "1" and a CREDATE of "1" or empty. The
                        // store lookup then uses that same CREDATE as STORECODE.
                        if (Hashtable_Insert1["CREDATE"].ToString() == "1" || Hashtable_Insert1["CREDATE"].ToString() == "")
                        {

                            SQL_Insert = string.Format("select * from STORE_DISTRIBUTOR with (nolock) where STORE_DISTRIBUTOR.STORECODE='{0}'", EscapeSqlValue(Hashtable_Insert1["CREDATE"]));

                            dtCountList = SQLHelp.QueryForDataTable(DbName, CommandType.Text, SQL_Insert);
                            if (dtCountList.Rows.Count > 0)
                            {
                                // STORELOCATION picks the target database for the scheduling
                                // update. The update runs only when the last recorded statement
                                // count is exactly 1.
                                string PZVEH = dtCountList.Rows[0]["STORELOCATION"].ToString();
                                string g1 = BatchConstants.ConnectionStringsPZManageCitySale(PZVEH);
                                SQL_Insert = string.Format(@"UPDATE dbo.VehArrival_ScheduledInfo
                                                    SET FirstSchedulingTime = GETDATE()
                                                    WHERE VehNo = '{0}'", EscapeSqlValue(Hashtable_Insert1["VEHNO"]));
                                if (check == 1)
                                {
                                    if (PZVEH == "SrcGatewayUrl")
                                    {
                                        OperaSql(settingconfig.SrcGatewayDBName, SQL_Insert);
                                    }
                                    else if (PZVEH == "SecGatewayUrl")
                                    {
                                        OperaSql(settingconfig.SecGatewayDBName, SQL_Insert);
                                    }
                                    else
                                    {
                                        OperaSql(settingconfig.SameCityDBName, SQL_Insert);
                                    }
                                }
                            }

                        }
                    }
                }
                #endregion
            }
            catch(Exception ex)
            {
                writelog(string.Format("磅单关闭 666111 错误信息 ex: {0}", ex.ToString()));
            }


            try
            {
                string mm = "";
                // The strategy label and remainder are written only when the options report Open.
                SQl.SystemSettings USysP = getSystemOptions(DbName);

                if (USysP.Open)
                {
                    string optimizationStrategy1 = getCaptainstatus();
                    // Maps the strategy code to the label stored in PACKAGE3. A null value or any
                    // code other than "1" to "3" falls to the default label.
                    switch (optimizationStrategy1)
                    {
                        case "1":
                            mm = "自然序";

                            break;

                        case "2":
                            mm = "袋吨比";

                            break;

                        case "3":
                            mm = "总吨位";

                            break;
                        default:
                            mm = "分别排序";
                            break;
                    }

                    // Writes the configured remainder into WEIGHT8 and the label into PACKAGE3 for
                    // the new PNO.
                    string sql = string.Format("UPDATE pd_pchange SET pd_pchange.WEIGHT8='{0}',pd_pchange.PACKAGE3='{1}'  WHERE pd_pchange.pno='{2}'",USysP.RemainderValue.ToString(),mm,Hashtable_Insert1["PNO"].ToString());

                    OperaSql(DbName, JsonConvert.SerializeObject(sql));
                    
                }
            }
            catch (Exception ex)
            {
                writelog(string.Format("磅单保存 getSystemOptions 错误信息 ex: {0}", ex.ToString()));
            }


            //如果有退款码单，启动
            try
            {

                // Indracrew is used as the flow id. Any open return rows (sstatu 0, stype not 89)
                // start the tuikuan thread.
                string nn = Convert.ToString(InsertPs.Indracrew);
                string strcheck1 = string.Format("select * from erp_stackreturn_sure where sstatu=0 and stype!=89 and flowid ='{0}'", nn);
                DataTable dt1 = SQLHelp.QueryForDataTable(DbName, CommandType.Text, strcheck1);

                if (dt1.Rows.Count > 0)
                {
                    threadgo = new Thread(new ParameterizedThreadStart(tuikuan));
                    threadgo.Name = "退款";
                    threadgo.IsBackground = true;
                    threadgo.Start(DbName + "&" + Hashtable_Insert1["PNO"] + "&" + Convert.ToString(Hashtable_Insert1["VEHNO"]));
                }
            }
            catch (Exception ex)
            {
                writelog(string.Format("磅单保存 启动退款流程异常 666222 错误信息 ex: {0}", ex.ToString()));
            }


            //监听启动
            try
            {
                // A failure here is only logged. The two refresh calls that follow are not
                // wrapped, so their exceptions leave the method.
                Listernlaunch();
            }
            catch (Exception ex)
            { writelog(string.Format("监听启动失败:" + ex.ToString())); }



            //更新看板数
            new phoneController().Procedure(settingconfig.GetHKey(settingconfig.Dbname_erp));

            //更新并行数
            new phoneController().Shift_Paralleldata(this.GetIPNO());

            writelog(string.Format("数据已经刷新 refreshbasat"));

            // Records when the last save finished.
            lasttimes = System.DateTime.Now;

            // If the last OperaSql in the first block returned 1 and no client insert ran later,
            // the PNO is returned. If the first block threw before its statements ran, check stays
            // 0 and an empty string comes back even though the row exists.
            if (check >= 1)
            {
                return Hashtable_Insert1["PNO"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside quoted SQL text, so "a'b" becomes "a''b". null
        /// becomes "".
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Brackets a name and doubles any closing bracket, so "x]y" becomes "[x]]y]".
        /// </summary>
        private static string QuoteSqlIdentifier(string name)
        {
            return "[" + Convert.ToString(name).Replace("]", "]]") + "]";
        }
    }
}
