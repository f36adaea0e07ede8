/*
 * Processes one JSON request (BelratorValue) against the DbName database. The payload becomes an
 * InsertP and a px session call runs first; its result may trigger cleanup of an item sequence,
 * and then the repair-out, item-posting, deactivation, completion and data-extension stages follow
 * in a fixed order. The three private helpers prepare values for splicing into SQL text: SqlText
 * doubles single quotes, SqlLiteral wraps that result in quotes, and SqlColumnList admits only a
 * restricted character set. Stages are gated by whether InId, InPtype and pList are set, by
 * configuration switches read through ComFunction, and by the integer value of PtypeName. The
 * status updates queued in list4 execute only in the PtypeName 0 or 1 branch. Exceptions inside
 * the try blocks are discarded, while those raised elsewhere leave the method; the result is the
 * last UDialog message or an empty string.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IITop96 : ERPV3IITop95
    {
        
        public ERPV3IITop96()
        {
        }

        /// <summary>
        /// Makes any value usable inside a T-SQL single-quoted literal: null becomes the empty
        /// string and each ' is doubled, so it's becomes it''s. Callers supply the surrounding
        /// quotes themselves or go through SqlLiteral.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Produces a complete quoted literal from SqlText's result, so 42 becomes '42' and null
        /// becomes ''. Numeric columns compared against it therefore rely on SQL Server converting
        /// the quoted text.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return "'" + SqlText(value) + "'";
        }

        /// <summary>
        /// Returns the text unchanged only when every character is a letter, digit, space,
        /// underscore, dot, comma, square bracket or asterisk; a single other character empties the
        /// whole result. For example ",l.PartNo,[l].Qty" passes as is, while ",l.PartNo;x" yields
        /// "". Null and empty input both yield "".
        /// </summary>
        private static string SqlColumnList(object value)
        {
            string text = value == null ? "" : value.ToString();
            foreach (char c in text)
            {
                if (!char.IsLetterOrDigit(c) && " _.,[]*".IndexOf(c) < 0)
                {
                    return "";
                }
            }
            return text;
        }

        
        /// <summary>
        /// Runs the request in stages whose order matters. The px session call and its possible
        /// cleanup come first. Repair-out handling keyed by InId follows, then the
        /// Clean_ProcessTestExt call, then per-item InsertPtype session calls that also queue
        /// list4. After that come the config-gated deactivation, the PtypeName branches that
        /// execute list4, the item-seq migration, and finally the InPtype data-extension inserts
        /// and process-card updates. The returned msg is assigned only inside the per-item loop.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            string msg = "";
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            DataTable dataTable = new DataTable();
            // BelratorValue must deserialize to an InsertP: every later step dereferences obj
            // directly, and the null checks below cover only pList.
            Model.JsonClass.InsertP obj = (Model.JsonClass.InsertP)JsonHelper.DynamicJsonToObject(BelratorValue, typeof(Model.JsonClass.InsertP));
            // Named parameters for the px session call, mixing request fields with fixed values.
            // Dictionary.Add throws ArgumentException on a repeated key, so every key in this list
            // must stay distinct, including keys that differ only in spelling.
            Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
            dictionary2.Add("@PTypeId", "");
            dictionary2.Add("@ProcessTypeId", "");
            dictionary2.Add("@EmployeeId", "");
            dictionary2.Add("@InId", "");
            dictionary2.Add("@ptype", "Wx");
            dictionary2.Add("@pList", obj.pList);
            dictionary2.Add("@OpName", obj.OpName);
            dictionary2.Add("@InterID", obj.InterID);
            dictionary2.Add("@IsComplet", obj.IsComplet);
            dictionary2.Add("@Qty", obj.Qty);
            dictionary2.Add("@WorkTime", obj.WorkTime);
            dictionary2.Add("@EquiptId", obj.EquiptId);
            dictionary2.Add("@DepartmentId", obj.DepartmentId);
            dictionary2.Add("@EmpolyeeId", obj.EmpolyeeId);
            dictionary2.Add("@depart", obj.depart);
            dictionary2.Add("@PTypeName", obj.PTypeName);
            dictionary2.Add("@PTypeCode", obj.PTypeCode);
            dictionary2.Add("@PBarCode", obj.PBarCode);
            dictionary2.Add("@InPtype", obj.InPtype);
            dictionary2.Add("@BatchPair", obj.BatchPair);
            dictionary2.Add("@BatchPairNo", obj.BatchPairNo);
            dictionary2.Add("@GiveQty", obj.GiveQty);
            dictionary2.Add("@Employename", obj.Employename);
            dictionary2.Add("@EmpoloyeeId", obj.EmpoloyeeId);
            dictionary2.Add("@equipCode", obj.equipCode);
            dictionary2.Add("@aff_v", "0.0");
            dictionary2.Add("@aff_i", "0");
            dictionary2.Add("@aff_s", "Null");
            dictionary2.Add("@ddd", "Null");
            dictionary2.Add("@bb", "Null");
            dictionary2.Add("@fff", "");
            dictionary2.Add("@abcdefg", "");
            dictionary2.Add("@YieldQty", "0");
            dictionary2.Add("@agin", false);
            dictionary2.Add("@source", "Null");
            dictionary2.Add("@DpartNo", obj.DepartId);
            dictionary2.Add("@cnn", "Test_061319");
            dictionary2.Add("@tooling2", "Null");
            string text = JsonHelper.CreateJsonParameters(dictionary2);
            DataTable dt = this.DalSet.Session(DbName, "px", "px", text, 3600000);
            // A HeadFlag of "1" on the first result row triggers cleanup of the item sequence
            // recorded for the returned header. HeadMsg is read as a byte array and decoded as
            // ASCII, and that text is matched exactly against T_PDriftHeadData.HeadData.
            if (dt.FirstRowColDt("HeadFlag") == "1")
            {
                string @string = Encoding.ASCII.GetString((byte[])dt.FirstRowColDt("HeadMsg"));
                // Rows[0] requires the lookup to find at least one row. An empty result raises an
                // exception that nothing here catches, which ends the method before any later
                // stage runs.
                string text2 = this.DalSet.GetSql(DbName, "select d.CrProcessCardItemSeq from dbo.T_PDriftHeadData d where d.[HeadData]='" + SqlText(@string) + "'").Rows[0][0].ToString();
                List<string> list = new List<string>();
                // Nine deletes keyed by the same sequence value remove the item and its extension,
                // log and header rows. All nine are passed together in a single ExecuteSqlTran
                // call.
                list.Add("delete dbo.T_CrProcessCardItem where  CrProcessCardItemSeq='" + SqlText(text2) + "'");
                list.Add("delete dbo.T_CrProcessCardItemExt where CrProcessCardItemSeq='" + SqlText(text2) + "' ");
                list.Add("delete dbo.T_CrProcessCardItemDataExt where CrProcessCardItemSeq='" + SqlText(text2) + "'");
                list.Add("delete dbo.T_CrProcessCardItemPKGExt where CrProcessCardItemSeq='" + SqlText(text2) + "'");
                list.Add("delete dbo.T_CrProcessCardItemExportExt where CrProcessCardItemSeq='" + SqlText(text2) + "'");
                list.Add("delete dbo.T_CrProcessCardOutPutExt where CrProcessCardItemSeq='" + SqlText(text2) + "'");
                list.Add("delete  dbo.R_LogData where CrProcessCardItemSeq='" + SqlText(text2) + "' ");
                list.Add("delete  dbo.R_PDriftLogData where CrProcessCardItemSeq='" + SqlText(text2) + "' ");
                list.Add("delete  dbo.T_PDriftHeadData where [CrProcessCardItemSeq]='" + SqlText(text2) + "'");
                this.DalSet.ExecuteSqlTran(DbName, list);
            }
            // Repair-out stage, run only when the GetSbParameter56 value of InId is non-empty. It
            // looks up T_CrFWInRepairOut rows whose ProcessCardRootID equals that value, and does
            // nothing further when none exist or pList is null.
            if (ComFunction.GetSbParameter56(obj.InId, "") != "")
            {
                string text3 = string.Format(" select * from dbo.T_CrFWInRepairOut where ProcessCardRootID={0}", SqlLiteral(ComFunction.GetSbParameter56(obj.InId, "")));
                DataTable dataTable2 = this.DalSet.GetSql(DbName, text3);
                // pList must also hold at least one element, because pList[0] is read next; an
                // empty list throws ArgumentOutOfRangeException.
                if (dataTable2.Rows.Count > 0 && obj.pList != null)
                {
                    List<string> list2 = new List<string>();
                    // The first column of the first repair-out row is spliced in without quotes,
                    // so its text must parse as a bare value in the EXEC. The other arguments come
                    // from InId, the first pList entry and FinishTime, and the same InId value is
                    // passed for ProcessTypeID, @cnn and @hh.
                    list2.Add("EXEC dbo.Clean_ProcessTest @ProcessTestSeq = " + dataTable2.Rows[0][0].ToString() + ", @"
                               + string.Concat(new string[]
                        {
                            "ProcessTypeID=",
                            SqlLiteral(ComFunction.GetSbParameter56(obj.InId, "")),
                            ",@OutPutItem=",
                            SqlLiteral(obj.pList[0].OuptPutItemCode),
                            ",@FinishTime='",
                            SqlText(obj.FinishTime),
                            "',@cnn=",
                            SqlLiteral(ComFunction.GetSbParameter56(obj.InId, "")),
                            ",@hh=",
                            SqlLiteral(ComFunction.GetSbParameter56(obj.InId, "")),
                            ",@m=0"
                        }));
                    this.DalSet.ExecuteSqlTran(DbName, list2);
                    // Stamps the VirtualCard and the current time on the active Mode 1 progress
                    // row of the first pList entry. DateTime.Now.ToString() uses the current
                    // culture, so the CardInDate text follows that culture's format.
                    string sql = "update dbo.T_CrProcessCardOutPutProg set VirtualCard='" + SqlText(obj.pList[0].VirtualCard) + "',CardInDate='"
                        + DateTime.Now.ToString() + "' where PTypeID=" + SqlLiteral(obj.pList[0].OuptPutID)
                        + " and Mode=1 and ProcessCardID=" + SqlLiteral(obj.pList[0].ProcessCardID) + " and IsActive=1";
                    this.DalSet.ExecuteSqlNotR(DbName, sql);
                    // The repair-out rows are queried again after the procedure and the update
                    // have run, so the cleanup below depends on rows still existing at this point.
                    string cmdText = "select dateinxz,VirtualCard,OutPutItemCode,PTypeCode from T_CrFWInRepairOut where ProcessCardRootID="
                        + SqlLiteral(ComFunction.GetSbParameter56(obj.InId, ""));
                    DataTable dataTable3 = this.DalSet.GetSql(DbName, cmdText);
                    if (dataTable3.Rows.Count > 0)
                    {
                        List<string> list3 = new List<string>();
                        // This is the same nine-table delete as the HeadFlag cleanup, but keyed by
                        // OpName, which the method uses as a CrProcessCardItemSeq value
                        // throughout.
                        list3.Add("delete dbo.T_CrProcessCardItem where  CrProcessCardItemSeq='" + SqlText(obj.OpName) + "'");
                        list3.Add("delete dbo.T_CrProcessCardItemExt where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "' ");
                        list3.Add("delete dbo.T_CrProcessCardItemDataExt where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "'");
                        list3.Add("delete dbo.T_CrProcessCardItemPKGExt where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "'");
                        list3.Add("delete dbo.T_CrProcessCardItemExportExt where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "'");
                        list3.Add("delete dbo.T_CrProcessCardOutPutExt where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "'");
                        list3.Add("delete  dbo.R_LogData where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "' ");
                        list3.Add("delete  dbo.R_PDriftLogData where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "' ");
                        list3.Add("delete  dbo.T_PDriftHeadData where [CrProcessCardItemSeq]='" + SqlText(obj.OpName) + "'");
                        this.DalSet.ExecuteSqlTran(DbName, list3);
                        // Only rows that already have a TranSin and still have IsDispose=0 are
                        // marked disposed; rows without a TranSin keep IsDispose=0.
                        string sql2 = "update dbo.T_CrFWInRepairOut set TranSin='" + DateTime.Now.ToString() + "',IsDispose=1 where TranSin is not null and IsDispose=0 and ProcessCardRootID="
                            + SqlLiteral(ComFunction.GetSbParameter56(obj.InId, ""));
                        this.DalSet.ExecuteSqlNotR(DbName, sql2);
                    }
                }
            }
            // Ext cleanup for the InPtype card root. It needs pList for the first output item
            // code, passes fixed values @cnn=0 and @m=0, and uses the InPtype value as both the
            // root ID and @hh.
            if (ComFunction.GetSbParameter56(obj.InPtype, "") != "" && obj.pList != null)
            {
                if (!string.IsNullOrWhiteSpace(obj.PtypeidList))
                {
                    ComFunction.GetLeibie(obj.InPtype);
                }
                string sql3 = string.Concat(new string[]
                {
                    "EXEC dbo.Clean_ProcessTestExt @OutPutItem=",
                    SqlLiteral(obj.pList[0].OuptPutItemCode),
                    ",@cnn=0,@ProcessCardRootID=",
                    SqlLiteral(ComFunction.GetSbParameter56(obj.InPtype, "")),
                    ",@hh=",
                    SqlLiteral(ComFunction.GetSbParameter56(obj.InPtype, "")),
                    ",@m=0"
                });
                this.DalSet.ExecuteSqlTran(DbName, sql3);
            }
            // list4 collects status updates here but runs only inside the PtypeName 0 or 1 branch
            // further down. With any other PtypeName the queued statements never execute, and with
            // a null pList the list stays empty.
            List<string> list4 = new List<string>();
            if (obj.pList != null)
            {
                for (int i = 0; i < obj.pList.Count; i++)
                {
                    // Items with IsNoNeedAdd set to true are skipped entirely, including their
                    // session call.
                    if (obj.pList[i].IsNoNeedAdd.Equals(false))
                    {
                        // dictionary3 holds the InsertPtype session parameters for item i.
                        // Item-specific values come from pList[i] and the rest from the request,
                        // plus fixed values such as Type 2 and AppType 40.
                        Dictionary<string, object> dictionary3 = new Dictionary<string, object>();
                        Dictionary<string, object> dictionary4 = new Dictionary<string, object>();
                        dictionary3.Add("@ProcessCardID", ComFunction.GetSbParameter56(obj.pList[i].ProcessCardID, ""));
                        dictionary3.Add("@PTypeID", ComFunction.GetSbParameter56(obj.pList[i].OuptPutID, ""));
                        dictionary3.Add("@ProcessTypeID", ComFunction.GetSbParameter56(obj.pList[i].ProcessTypeID, ""));
                        dictionary3.Add("@MESModFlag", obj.pList[i].MESModFlag);
                        dictionary3.Add("@Type", 2);
                        dictionary3.Add("@CheckEqptType", "0");
                        dictionary3.Add("@AppType", 40);
                        dictionary3.Add("@UserId", ComFunction.GetSbParameter56(obj.depart, ""));
                        dictionary3.Add("@EqptId", "");
                        dictionary3.Add("@OutPutCnt", ComFunction.GetSbParameter56(obj.Qty, ""));
                        dictionary3.Add("@QualifiedCnt", ComFunction.GetSbParameter56(obj.GiveQty, ""));
                        dictionary3.Add("@RejectCnt", "0");
                        dictionary3.Add("@ProcessCardSeq", "");
                        dictionary3.Add("@CrProcessCardItemSeq", obj.OpName);
                        dictionary3.Add("@PackagingUnitSeq", "1");
                        dictionary3.Add("@VirtualCard2", "-999999999");
                        dictionary3.Add("@Data2", "-999999999");
                        dictionary3.Add("@Data1", "Null");
                        dictionary3.Add("@QFJP", obj.BatchPair);
                        dictionary3.Add("@ExtPTypeID", ComFunction.GetSbParameter56(obj.InPtype, ""));
                        dictionary3.Add("@qctest", "0");
                        dictionary3.Add("@OutPutEmployeeCode", obj.DepartId);
                        dictionary3.Add("@CrProcessCardItemSeq2", ComFunction.GetSbParameter56(obj.error, ""));
                        dictionary3.Add("@AuditData1", ComFunction.GetSbParameter56(obj.pList[i].VirtualCard, ""));
                        dictionary3.Add("@AuditData3", "Null");
                        dictionary3.Add("@WorkTime", ComFunction.GetSbParameter56(obj.WorkTime, ""));
                        dictionary3.Add("@WorkNo", ComFunction.GetSbParameter56(obj.pList[i].WorkNo, ""));
                        string text4 = JsonHelper.CreateJsonParameters(dictionary3);
                        // Each qualifying item gets its own InsertPtype session call. The Message
                        // column of the first result row decides whether the follow-up dialogs
                        // run.
                        string text5 = this.DalSet.Session(DbName, "ErpDocking201909_01", "InsertPtype", text4, 3600000).FirstRowColDt("Message");
                        // Only a reply exactly 15 characters long leads to the UDialog calls; a
                        // reply of any other length leaves msg unchanged for this item.
                        if (text5.Length == 15)
                        {
                            int num = text5.IndexOf("pong");
                            int num2 = text5.Substring(num + 4).LastIndexOf('l');
                            text5.Substring(num + 4).Substring(0, num2).Replace("*", ",");
                            dictionary4.Clear();
                            dictionary4.Add("HY", ComFunction.GetSbParameter56(obj.depart, ""));
                            dictionary4.Add("key", "ERP_startGongxu_FanXiu");
                            Dictionary<string, object> dictionary5 = dictionary4;
                            string ptypeidList = obj.PtypeidList;
                            char[] separator = new char[]
                            {
                                ','
                            };
                            // A null PtypeidList yields no entries. An empty string yields one
                            // empty entry, so UDialog still runs once with "".
                            string[] array = ptypeidList == null ? new string[0] : ptypeidList.Split(separator);
                            for (int j = 0; j < array.Length; j++)
                            {
                                string ptypeId = array[j];
                                string str = ",";
                                // msg is overwritten on each call, so the method returns the
                                // result of the last UDialog call across all items and entries.
                                // For example, with two qualifying items and PtypeidList "5,7",
                                // msg ends up holding the result for 7 from the second item.
                                msg = ComFunction.UDialog(ptypeId, str, " and pk.IsActive=1 and ONeedInspectQty>PickQty", "");
                            }
                        }
                    }
                }
                // The four list4 statements use the GetSbParameter56 value of the literal "cnn" as
                // their key; two quote it and two splice it unquoted. They are added once per
                // request, after the loop, whenever pList is non-null.
                list4.Add("update dbo.T_CrSPSubContract set Status=1 where CrSPSubContractSeq='" + ComFunction.GetSbParameter56("cnn", "") + "'");
                list4.Add("update dbo.T_CrProcessCardOutPutRepairRecordExt set IsTransaction=1 where TransactionID is not null and IsTransaction=0 and CrProcessCardOutPutRepairRecordSeq=" + ComFunction.GetSbParameter56("cnn", "") + "");
                // Format "U" writes the universal full date/time pattern of the current culture,
                // which differs from the plain ToString() used for TranSin elsewhere.
                list4.Add("update dbo.T_CrFWInRepairOut set TranSin='" + DateTime.Now.ToString("U") + "',IsDispose=1 where CrFWInRepairOutSeq='" + ComFunction.GetSbParameter56("cnn", "") + "'");
                list4.Add("update dbo.T_CrSPSubContractDetail set OutsourcingStatus=2,Status=2 where CrSPSubContractSeq='" + ComFunction.GetSbParameter56("cnn", "") + "'");
            }
            // flag is true only when the qctestonoff setting reads "false" and either both qctest
            // and FLAG read "false" or Other reads "false"; each comparison ignores case. Example:
            // qctestonoff false, qctest true and Other false give true, while qctestonoff true
            // gives false whatever the other settings are.
            bool flag = ComFunction.GetqctestonoffFromWebConfig().ToString().ToLower() == "false" && ((ComFunction.GetqctestFromWebConfig().ToString().ToLower() == "false" && ComFunction.GetFLAGFromWebConfig().ToLower() == "false") || ComFunction.GetOtherFromWebConfig().ToString().ToLower() == "false");
            if (flag && obj.pList != null)
            {
                // Looks for the Mode 1 program row of the first pList entry with a matching
                // VirtualCard. The selected column is the VirtualCard text before its first '-',
                // but only the row count is used.
                string text8 = string.Format("select  substring(VirtualCard,1,CHARINDEX('-',VirtualCard)-1) ProcessCardID from dbo.T_CrProcessCardOutPutProg where ProcessCardID={0} and PTypeID={1} and  VirtualCard='{2}' and  Mode=1 and CrProgramSeq is not null", new object[]
                {
                    SqlLiteral(ComFunction.GetSbParameter56(obj.pList[0].ProcessCardID, "")),
                    SqlLiteral(ComFunction.GetSbParameter56(obj.pList[0].OuptPutID, "")),
                    SqlText(ComFunction.GetSbParameter56(obj.pList[0].VirtualCard, ""))
                });
                DataTable dataTable4 = this.DalSet.GetSql(DbName, text8);
                if (dataTable4.Rows.Count > 0)
                {
                    // Deactivates that same row: IsActive and IsQC go to 0, ProduceType and both
                    // keep-time columns go to -1, FinishedTime becomes today's yyyy-MM-dd, and the
                    // jig reference is cleared.
                    string text9 = string.Concat(new string[]
                    {
                        "update T_CrProcessCardOutPutProg set IsActive=0,IsQC = 0,ProduceType=-1,FinishedTime='",
                        DateTime.Now.ToString("yyyy-MM-dd"),
                        "' ,WorkDisKeepTime=-1,WorkKeepTime=-1, modifieruser=105,ModifiedDate=getdate(),JigUsedID=null where ProcessCardID=",
                        SqlLiteral(ComFunction.GetSbParameter56(obj.pList[0].ProcessCardID, "")),
                        " and PTypeID=",
                        SqlLiteral(ComFunction.GetSbParameter56(obj.pList[0].OuptPutID, "")),
                        " and VirtualCard='",
                        SqlText(ComFunction.GetSbParameter56(obj.pList[0].VirtualCard, "")),
                        "' and  Mode=1 and CrProgramSeq is not null"
                    });
                    this.DalSet.ExecuteSqlNotR(DbName, text9);
                    // Clean_UpdateJigService receives the unquoted GetSbParameter56 value of
                    // "cnn", the same key the list4 statements use.
                    int num3 = this.DalSet.ExecuteSqlNotR(DbName, "EXEC dbo.Clean_UpdateJigService @cnn=" + ComFunction.GetSbParameter56("cnn", "") + "");
                }
            }
            // Convert.ToInt32 turns a null PtypeName into 0, so a missing value takes this branch.
            // Text that is not an integer throws FormatException here, outside any try.
            if (Convert.ToInt32(obj.PtypeName) == 0)
            {
                try
                {
                    // Closes the Mode 0 row for the InId record with today's date and the
                    // XiuchajiTime and WorkTime values, then runs the queued list4 statements. Any
                    // exception is swallowed, and a failed update also skips list4.
                    string sql4 = string.Concat(new string[]
                    {
                        "update dbo.T_CrProcessCardOutPutProg set FinishedTime='",
                        DateTime.Now.ToString("yyyy-MM-dd"),
                        "',WorkDisKeepTime=",
                        SqlLiteral(obj.XiuchajiTime),
                        ",WorkKeepTime=",
                        SqlLiteral(obj.WorkTime),
                        " where ProcessCardRecordID=",
                        SqlLiteral(obj.InId),
                        " and Mode=0"
                    });
                    this.DalSet.ExecuteSqlNotR(DbName, sql4);
                    this.DalSet.ExecuteSqlTran(DbName, list4);
                }
                catch
                {
                }
            }
            // Branch 1 forces WorkKeepTime to 0 without touching WorkDisKeepTime, and it runs
            // Clean_T_CrProcessCardOutPutRepairRecord after list4. Because the 0 and 1 branches
            // are exclusive, list4 runs at most once.
            if (Convert.ToInt32(obj.PtypeName) == 1)
            {
                try
                {
                    string sql5 = string.Concat(new string[]
                    {
                        "update dbo.T_CrProcessCardOutPutProg set FinishedTime='",
                        DateTime.Now.ToString("yyyy-MM-dd"),
                        "',WorkKeepTime=0 where  ProcessCardRecordID=",
                        SqlLiteral(obj.InId),
                        " and Mode=0"
                    });
                    this.DalSet.ExecuteSqlNotR(DbName, sql5);
                    this.DalSet.ExecuteSqlTran(DbName, list4);
                    List<string> list5 = new List<string>();
                    // The InId value is passed as @CrEQOEEQuoteSeq. This call is reached only if
                    // the update and list4 both succeed.
                    list5.Add("EXEC dbo.Clean_T_CrProcessCardOutPutRepairRecord @CrEQOEEQuoteSeq=" + SqlLiteral(ComFunction.GetSbParameter56(obj.InId, "")));
                    this.DalSet.ExecuteSqlTran(DbName, list5);
                }
                catch
                {
                }
            }
            string belrator = ComFunction.GetBelratorValueFromJson(BelratorValue);
            try
            {
                // Item-seq migration stage, again gated on a non-empty InId. Every step sits in a
                // try with an empty catch, so a failed query or statement silently skips the rest
                // of its block.
                if (ComFunction.GetSbParameter56(obj.InId, "") != "")
                {
                    // Looks up the item seq of a Mode 1 progress row linked through the OpName
                    // item. Only the CrProcessCardItemSeq of the first returned row is kept, and
                    // it becomes the target seq for the log copy below.
                    string text10 = " select s.CrProcessCardItemSeq from dbo.T_CrProcessCardOutPutProg p join dbo.T_CrProcessCardItem s on s.CrProcessCardItemSeq=p.CrProcessCardItemSeq where p.ProcessCardRecordID in (\r\n            SELECT dbo.ReturnInProcessCardID(c.'HYCODE', '09', c.'EVENT', 0, c.'HMI', 0, c.'doorknob')\r\n             FROM Shell where c.ID=(select x.SeqIDD from Shell x where x.CrProcessCardItemSeq='" + SqlText(obj.OpName) + "')\r\n             ) and p.Mode=1  and len(dbo.ReturnInProcessCardID(c.'HYCODE', '09',       c.'EVENT', 0, c.'HMI', 0, c.'doorknob'))>0";
                    DataTable sql6 = this.DalSet.GetSql(DbName, text10);
                    if (sql6.Rows.Count > 0)
                    {
                        string crProcessCardItemSeq = sql6.Rows[0]["CrProcessCardItemSeq"].ToString();
                        // Takes the most recently created item (top 1 by CreatedDate descending)
                        // with a matching ProcessCardID; its seq is the key for the extension
                        // upsert.
                        string text11 = "select top 1 CrProcessCardItemSeq from dbo.T_CrProcessCardItem where ProcessCardID=(SELECT dbo.ReturnInProcessCardID(c.'HYCODE', '09',       c.'EVENT', 0, c.'HMI', 0, c.'doorknob'))  order by CreatedDate desc ";
                        DataTable sql7 = this.DalSet.GetSql(DbName, text11);
                        if (sql7.Rows.Count > 0)
                        {
                            try
                            {
                                // A new ordinal ID is fetched for T_CrProcessCardItemSeq and is
                                // used only as CrProcessCardItemSeqExt when the insert path
                                // applies.
                                string ordinalID = ComFunction.GetOrdinalID("T_CrProcessCardItemSeq");
                                List<string> list6 = new List<string>();
                                List<string> list7 = list6;
                                // Slots 4 and 5 are never assigned. string.Concat treats null
                                // array entries as empty strings, so the update text runs straight
                                // from the TAStartTime value to the MuldataCoe assignment.
                                string[] array2 = new string[9];
                                array2[0] = "if exists (select p.SeqId from dbo.T_CrProcessCardItemExt p   where p.CrProcessCardItemSeq='";
                                int num4 = 1;
                                string[] array3 = array2;
                                array3[num4] = SqlText(sql7.Rows[0]["CrProcessCardItemSeq"].ToString());
                                array3[2] = "') update dbo.T_CrProcessCardItemExt set TAStartTime='";
                                array3[3] = SqlText(obj.XiuchajiTime);
                                array3[6] = "',MuldataCoe = '";
                                array3[7] = SqlText(obj.CrProcessCardItemSeq2);
                                array3[8] = "'";
                                list7.Add(string.Concat(array3));
                                // The if-exists update and the if-not-exists insert test the same
                                // seq, so exactly one of them takes effect. Both go in one
                                // ExecuteSqlTran call, with the update first.
                                list6.Add(string.Concat(new string[] { "if not exists (select p.SeqId from dbo.T_CrProcessCardItemExt p where p.CrProcessCardItemSeq='" + SqlText(sql7.Rows[0]["CrProcessCardItemSeq"].ToString()) + "') insert into dbo.T_CrProcessCardItemExt(CrProcessCardItemSeq,CrProcessCardItemSeqExt,TARecordWorktime,TAStartTime,MuldataCoe) values('", SqlText(sql7.Rows[0]["CrProcessCardItemSeq"].ToString()), "','", SqlText(ordinalID), "','", SqlText(obj.XiuchajiTime), "','", SqlText(obj.VirtualCard), "','", SqlText(obj.CrProcessCardItemSeq2), "')" }));
                                this.DalSet.ExecuteSqlTran(DbName, list6);
                            }
                            catch
                            {
                            }

                            try
                            {
                                // Copies the OpName item's R_PDriftLogData rows that have
                                // CrProcessCardItemSeqExt=1 into R_LogData, under the target seq
                                // from the first lookup and with 1 as CrProcessCardItemSeqExt. The
                                // copy must come before the deletes in the same list, because the
                                // eighth delete removes those source rows.
                                List<string> list8 = new List<string>();
                                List<string> list9 = list8;
                                // Only slots 0 to 8 of the 40-element array are filled; the
                                // remaining slots are null and add nothing to the concatenated
                                // statement.
                                string[] array4 = new string[40];
                                array4[0] = "insert into R_LogData(	CrProcessCardItemSeq,CrProcessCardItemSeqExt	,CreateDate,Pressure1,Pressure2,Pressure3,Pressure4,Pressure5,Pressure6" +
                                ",Temp1,Temp2,Temp3,Temp4,Temp5,Temp6,TempMax,TempMin,LoadMax,LoadMin" +
                               ",Time1min,Time2min,Time3min,time3max,time5max,LoadMax)";
                                array4[1] = " select '";
                                int num5 = 2;
                                string[] array5 = array4;
                                array5[num5] = SqlText(crProcessCardItemSeq);
                                array5[3] = "',1";
                                array5[4] = ",CreateDate,Pressure1,Pressure2";
                                array5[5] = ",Pressure3,Pressure4,Pressure5";
                                array5[6] = ",Pressure6,Temp1,Temp2,Temp3,Temp4";
                                array5[7] = ",Temp5,Temp6,TempMax,TempMin,LoadMax,LoadMin";
                                array5[8] = ",Time1min,Time2min,Time3min,time3max,time5max,LoadMax from R_PDriftLogData where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "' and CrProcessCardItemSeqExt=1";
                                list9.Add(string.Concat(array5));

                                // Removes the OpName item afterwards. Unlike the earlier cleanups,
                                // the R_PDriftLogData delete here is limited to
                                // CrProcessCardItemSeqExt=1.
                                list8.Add("delete dbo.T_CrProcessCardItem where  CrProcessCardItemSeq='" + SqlText(obj.OpName) + "'");
                                list8.Add("delete dbo.T_CrProcessCardItemExt where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "' ");
                                list8.Add("delete dbo.T_CrProcessCardItemDataExt where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "'");
                                list8.Add("delete dbo.T_CrProcessCardItemPKGExt where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "'");
                                list8.Add("delete dbo.T_CrProcessCardItemExportExt where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "'");
                                list8.Add("delete dbo.T_CrProcessCardOutPutExt where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "'");
                                list8.Add("delete  dbo.R_LogData where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "' ");
                                list8.Add("delete  dbo.R_PDriftLogData where CrProcessCardItemSeq='" + SqlText(obj.OpName) + "' and CrProcessCardItemSeqExt=1");
                                list8.Add("delete  dbo.T_PDriftHeadData where [CrProcessCardItemSeq]='" + SqlText(obj.OpName) + "'");
                                this.DalSet.ExecuteSqlTran(DbName, list8);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // InPtype stage: reads the progress rows for the InPtype record and builds one
            // T_CrProcessCardItemDataExt insert for each leading row that lacks a LocusNo.
            if (ComFunction.GetSbParameter56(obj.InPtype, "") != "")
            {
                // {0} follows the InjectionLeaveDate column directly, so a KeyArray that passes
                // SqlColumnList must start with a comma to add columns, as in ",l.PartNo"; an
                // empty string adds none. {1} is the quoted InPtype value matched against
                // ProcessCardRecordID. When l.Employeeid is numeric and fn_CheckEmployee returns
                // 0, Employeeid is replaced from vw_Employee, highest LeaveTotalDay first, by the
                // entry whose three-letter Abbr equals a suffix of the text before '#'. spt_values
                // rows of type 'p' supply the suffix lengths.
                string text12 = string.Format("select p.CrProcessCardItemSeq, p.*,l.LocusNo,l.PartNo,l.Qty as Num,l.PtypeCode,l.Pcode,(convert(varchar(50),case when isnumeric(l.Employeeid)=1 then(select case when dbo.fn_CheckEmployee(l.Employeeid) = 0 then(select top 1 Employeeid from ERPV3IIData.dbo.vw_Employee where abbr in(select right(left(l.Employeeid, charindex('#', l.Employeeid) - 1), number from master..spt_values where type = 'p' and number <= len(l.Employeeid)) and len(Abbr) = 3 order by LeaveTotalDay desc) else Employeeid end) else null end)) Employeeid,(select case when dbo.fn_CheckEmployee(l.Employeeid)= 0 then(select top 1 abbr from ERPV3IIData.dbo.vw_Employee where abbr in (select right(left(l.Employeeid, charindex('#', l.Employeeid) - 1), number from master..spt_values where type = 'p' and number <= len(l.Employeeid)) and len(Abbr) = 3 order by LeaveTotalDay desc) else l.OpName end) OpName,dbo.fn_NoInjectionLeaveDate(l.LocusNoStartTime,l.LocusNoStopTime) InjectionLeaveDate {0} from (select p.CrProcessCardItemSeq,p.ProcessCardRecordID from dbo.T_CrProcessCardOutPutProg p join dbo.T_CrProcessCardItem s on s.CrProcessCardItemSeq = p.CrProcessCardItemSeq and p.Mode = 1 where p.ProcessCardRecordID = {1} and p.PtypeID = left(p.LetteringCode, charindex(';', p.LetteringCode) - 1) and p.Qty > 0) p left join (select CrProcessCardItemSeq,od.PtypeCode,od.Pcode,isnull(od.x_city, '') LocusNo,od.Partno,od.ProcessStartTime LocusNoStartTime,isnull(od.ProcessFinishTime, '') LocusNoStopTime,isnull(od.Qty, '') Qty,isnull(od.ManHour, '') Qty1,od.Employeeid,od.OpName FROM T_CrProcessCardItem spod INNER JOIN T_CrProcessCardOutPutProg od on spod.CrProcessCardItemSeq = od.CrProcessCardItemSeq where spod.Status != 3 and od.Mode = 1) l on p.CrProcessCardItemSeq = l.CrProcessCardItemSeq", new object[]
                {
                    SqlColumnList((obj.KeyArray == null) ? "" : obj.KeyArray),
                    SqlLiteral(ComFunction.GetSbParameter56(obj.InPtype, ""))
                });
                DataTable dataTable5 = this.DalSet.GetSql(DbName, text12);
                if (dataTable5.Rows.Count > 0)
                {
                    int num6 = 0;
                    // LocusNo comes from the left-joined subquery, where x_city is wrapped in
                    // isnull, so it is DBNull only for progress rows with no matching l row. The
                    // loop stops at the first row that has a LocusNo, so later rows are not
                    // processed even if they lack one.
                    while (num6 < dataTable5.Rows.Count && DBNull.Value.Equals(dataTable5.Rows[num6]["LocusNo"]))
                    {
                        string crProcessCardItemSeq2 = dataTable5.Rows[num6]["CrProcessCardItemSeq"].ToString();
                        // The column list grows conditionally. Data4 is added when the result has
                        // a FastStartFlag column, Data6 and Data2 when Employeeid is 4 or 5
                        // characters long, PartsToolingID when the row's item seq is non-empty,
                        // and Data5 further below when FastStartFlag has a value.
                        string text13 = "insert dbo.T_CrProcessCardItemDataExt(CrProcessCardItemPKGExtSeq,CrProcessCardItemSeq,SeqID,ProcessCardID,PTypeID,QCPassQty,CreatedUserID,CreatedDate,ModifiedUserID,ModifiedDate,CreatedDefUserID,IsActive,IsSpare,Data8,Data3";
                        if (dataTable5.Columns.Contains("FastStartFlag"))
                        {
                            text13 += ",Data4";
                        }
                        if (dataTable5.Rows[num6]["Employeeid"].ToString().Length == 4 || dataTable5.Rows[num6]["Employeeid"].ToString().Length == 5)
                        {
                            text13 += ",Data6,Data2";
                        }
                        if (dataTable5.Rows[num6]["CrProcessCardItemSeq"].ToString() != "")
                        {
                            text13 += ",PartsToolingID";
                        }
                        string text14 = " values(";
                        // The first value is getdate() in style 121 (yyyy-mm-dd hh:mi:ss.mmm) with
                        // ':', '-', '.', spaces and 'v' removed. That gives 17 digits of the form
                        // yyyymmddhhmissmmm, which is followed by '-' and the item seq text from
                        // GetCityDBStr.
                        text14 += "convert(varchar(21),replace(replace(replace(replace(replace(ltrim(rtrim(convert(varchar(21),getdate(), 121))), ':', ''), '-', ''), '.', ''), ' ', ''), 'v', '')) + '-' + ";
                        text14 = text14 + Util.GetCityDBStr(crProcessCardItemSeq2) + ",";
                        // SeqID, and Employeeid further down, are spliced without quotes, so their
                        // text must parse as bare values in the statement.
                        text14 = text14 + Util.GetCityDBStr(crProcessCardItemSeq2) + "," + dataTable5.Rows[num6]["SeqID"] + ",";
                        text14 = text14 + Util.GetCityDBStr("-") + ",'" + SqlText(dataTable5.Rows[num6]["ProcessCardID"]) + "'";
                        text14 = text14 + ",'" + SqlText(dataTable5.Rows[num6]["PTypeID"]) + "'";
                        // An empty Qty becomes '0'; any other Qty is quoted as text.
                        text14 = text14 + ",'" + ((dataTable5.Rows[num6]["Qty"].ToString() == "") ? "0" : SqlText(dataTable5.Rows[num6]["Qty"])) + "'";
                        text14 = text14 + ",'" + SqlText(dataTable5.Rows[num6]["Employeeid"]) + "'";
                        text14 = text14 + ",getdate(),";
                        text14 = text14 + "" + dataTable5.Rows[num6]["Employeeid"] + "";
                        text14 = text14 + ",getdate()," + dataTable5.Rows[num6]["Employeeid"] + ",1,0,1";
                        text14 += ",";
                        if (dataTable5.Columns.Contains("FastStartFlag"))
                        {
                            // A non-empty FastStartFlag adds two values: Data8 from the row, or
                            // 'A' when Data8 is empty, and a Data5 value built from ModPressure1
                            // and the flag.
                            if (!string.IsNullOrEmpty(dataTable5.Rows[num6]["FastStartFlag"].ToString()))
                            {
                                if (dataTable5.Rows[num6]["Data8"] != null && dataTable5.Rows[num6]["Data8"].ToString() != "")
                                {
                                    text14 = text14 + "'" + SqlText(dataTable5.Rows[num6]["Data8"].ToString()) + "'";
                                }
                                else
                                {
                                    text14 = text14 + "'" + "A" + "'";
                                }
                                text13 += ",Data5";
                                if (dataTable5.Rows[num6]["ModPressure1"] != null && dataTable5.Rows[num6]["ModPressure1"].ToString() != "")
                                {
                                    // ModPressure1 is parsed as base-2 text and the decimal result
                                    // is joined with the flag text: ModPressure1 "101" and
                                    // FastStartFlag "1" give 5, then "51". Characters other than 0
                                    // and 1 throw FormatException, which leaves the method because
                                    // this stage has no try.
                                    text14 = text14 + ",'" + SqlText(Convert.ToString(Convert.ToInt32(dataTable5.Rows[num6]["ModPressure1"].ToString(), 2) + dataTable5.Rows[num6]["FastStartFlag"].ToString())) + "'";
                                }
                                else
                                {
                                    text14 = text14 + ",'" + SqlText(dataTable5.Rows[num6]["FastStartFlag"].ToString()) + "'";
                                }
                                text14 += ",";
                            }
                        }
                        // Employeeid lengths of 5 and 4 each append the Employeeid twice, matching
                        // the Data6 and Data2 columns added earlier; any other length appends
                        // neither.
                        if (dataTable5.Rows[num6]["Employeeid"].ToString().Length == 5)
                        {
                            text14 = text14 + "'" + SqlText(dataTable5.Rows[num6]["Employeeid"]) + "','" + SqlText(dataTable5.Rows[num6]["Employeeid"]) + "'";
                            text14 += ",";
                        }
                        if (dataTable5.Rows[num6]["Employeeid"].ToString().Length == 4)
                        {
                            text14 = text14 + "'" + SqlText(dataTable5.Rows[num6]["Employeeid"]) + "'";
                            text14 += ",";
                            text14 = text14 + "'" + SqlText(dataTable5.Rows[num6]["Employeeid"]) + "'";
                            text14 += ",";
                        }
                        // Here the final column name, the values and the item seq as the last
                        // value are joined into one statement.
                        if (dataTable5.Rows[num6]["CrProcessCardItemSeq"].ToString() != "")
                        {
                            text13 = string.Concat(new string[]
                            {
                                text13,
                                ",CrProcessCardItemSeq) ",
                                text14,
                                ",'",
                                SqlText(dataTable5.Rows[num6]["CrProcessCardItemSeq"].ToString()),
                                "')"
                            });
                        }
                        // list10 always holds exactly one statement, the one just built for this
                        // row.
                        List<string> list10 = new List<string>();
                        list10.Clear();
                        list10.Add(text13);
                        Dictionary<string, object> dictionary6 = new Dictionary<string, object>();
                        dictionary6.Add("HY", "");
                        dictionary6.Add("key", "FindTransactionPG");
                        dictionary6.Add("Data2", "");
                        Dictionary<string, object> parameter = dictionary6;
                        // The InPtype query runs again for every row, and the batching loop below
                        // proceeds only if it still returns rows.
                        DataTable sql8 = this.DalSet.GetSql(DbName, text12);
                        int num7 = 0;
                        // Statements accumulate in Data2 and are sent to FindTransactionPG
                        // whenever the count reaches a multiple of 100 or the last entry is
                        // reached. With 250 entries the sends happen at indexes 99, 199 and 249;
                        // with this single entry the send happens at index 0.
                        while (num7 < list10.Count && sql8.Rows.Count > 0)
                        {
                            parameter["Data2"] += list10[num7];
                            if ((num7 + 1) % 100 == 0 || num7 == list10.Count - 1)
                            {
                                string text15 = this.DalSet.Session(DbName, "ERPV3IICfm_01", "FindTransactionPG", JsonHelper.CreateJsonParameters(parameter), 360000).FirstRowColDt("backMessage");
                                // Data2 is reset only after a 15-character reply. Otherwise it
                                // keeps its text, so a later send in the same loop would carry the
                                // earlier statements again.
                                if (text15.Length == 15)
                                {
                                    int num8 = text15.IndexOf("pong");
                                    string value = text15.Substring(num8 + 4).LastIndexOf('l').ToString();
                                    int num9 = Convert.ToInt32(value);
                                    string str5 = text15.Substring(num8 + 4).Substring(0, num9).Replace("*", ",");
                                    parameter["Data2"] = "";
                                }
                            }
                            num7++;
                        }
                        num6++;
                    }
                }
                // Process-card update stage, which needs a non-blank VirtualCard on the first
                // pList entry. PtypeName values 1, 0 and 2 pass "1", "0" and "2" as the last
                // UPDATEProcessCard argument and run the returned text through
                // ComFunction.ExecuteSqlNotR; other values do nothing.
                if (obj.pList != null && !string.IsNullOrWhiteSpace(obj.pList[0].VirtualCard))
                {
                    if (Convert.ToInt32(obj.PtypeName) == 1)
                    {
                        try
                        {
                            string strMesg34 = ComFunction.UPDATEProcessCard("", obj.FinishTime, obj.pList[0].VirtualCard, "1");
                            int num10 = ComFunction.ExecuteSqlNotR(DbName, strMesg34);
                            // The FindRecord calls are made only when the update changed at least
                            // one row.
                            if (num10 > 0)
                            {
                                List<string> list11 = new List<string>();
                                Dictionary<string, object> dictionary7 = new Dictionary<string, object>();
                                dictionary7.Add("@PTypeID", obj.pList[0].OuptPutID);
                                dictionary7.Add("@ProcessCardRecordId", obj.InId);
                                dictionary7.Add("@CreatedDate", obj.FinishTime);
                                dictionary7.Add("@ProcessCardID", obj.pList[0].ProcessCardID);
                                dictionary7.Add("@CreatedDefUserID", obj.depart);
                                List<Dictionary<string, object>> list12 = new List<Dictionary<string, object>>();
                                Dictionary<string, object> dictionary8 = new Dictionary<string, object>();
                                dictionary8.Add("HY", obj.depart);
                                dictionary8.Add("key", "FindRecord");
                                Dictionary<string, object> dictionary9 = dictionary8;
                                // Each of the five parameters is sent in its own FindRecord call.
                                // list12 is cleared and refilled with a single one-pair
                                // dictionary, and the same list instance is stored under "list"
                                // each time, so every request carries only the current key and
                                // value.
                                foreach (KeyValuePair<string, object> current in dictionary7)
                                {
                                    list12.Clear();
                                    list12.Add(new Dictionary<string, object> { { current.Key, current.Value } });
                                    dictionary9["list"] = list12;
                                    string text16 = this.DalSet.Session(DbName, "ERPV3IICfm_01", "FindRecord", JsonHelper.CreateJsonParameters(dictionary9), 3600000).FirstRowColDt("backMessage");
                                    if (text16.Length == 15)
                                    {
                                        int num11 = text16.IndexOf("pong");
                                        string value2 = text16.Substring(num11 + 4).LastIndexOf('l').ToString();
                                        int num12 = Convert.ToInt32(value2);
                                        text16.Substring(num11 + 4).Substring(0, num12).Replace("*", ",");
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if (Convert.ToInt32(obj.PtypeName) == 0)
                    {
                        try
                        {
                            string text17 = ComFunction.UPDATEProcessCard("", obj.FinishTime, obj.pList[0].VirtualCard, "0");
                            // Branch 0 runs the update without checking the affected-row count,
                            // and branch 2 below does the same.
                            ComFunction.ExecuteSqlNotR(DbName, text17);
                        }
                        catch
                        {
                        }
                    }
                    else if (Convert.ToInt32(obj.PtypeName) == 2)
                    {
                        try
                        {
                            string text18 = ComFunction.UPDATEProcessCard("", obj.FinishTime, obj.pList[0].VirtualCard, "2");
                            ComFunction.ExecuteSqlNotR(DbName, text18);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Returns the last UDialog result from the per-item loop, or "" when no qualifying
            // item received a 15-character reply.
            return msg;
        }
    }
}
