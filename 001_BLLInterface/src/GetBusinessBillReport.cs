/*
 * Builds a list of bill report records for one edition and database. GetList picks the phone
 * interface version by EditionName and resolves the bill type ID, falling back to the caller's ID
 * when no mapping exists. It asks that interface for the report, serializes the result with
 * Json.NET, and gets back a DataSet from PubOperation.GetServerSetColumnSetButo. It then adds any
 * missing optional columns to the first table and, for each row, may overwrite one cell with a
 * name looked up by telephone. Finally it copies each row's cells, by column names taken from
 * StringMessage, into the flat string-only BusinessBillReport class.
 */
using DBUtility.PhoneInterface;
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace BLL.Interface
{
   /// <summary>
   /// Holds no fields, so each GetList call builds its own DataSet and list and shares no state
   /// with other calls.
   /// </summary>
   public class GetBusinessBillReport
    {
        public GetBusinessBillReport()
        { }

        /// <summary>
        /// DbName, sortid, IsBusiness and BillNumberID pass unchanged to the interface. EditionName
        /// also drives the bill type mapping, the column setup and the customized lookup branch.
        /// The result has one item per row of the first table, in table order, and is empty when
        /// that table has no rows. Any exception outside the per-row lookup reaches the caller and
        /// aborts the whole call, including a row read by a column name the table lacks.
        /// </summary>
        public List<BusinessBillReport> GetList(string EditionName, string sortid, string IsBusiness, string BillTypeID, string BillNumberID, String DbName)
        {
            // The same EditionName selects this interface and is passed again to the bill type
            // mapping and the column setup call. All three therefore refer to the same edition.
            BasePhoneInterface BaseInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);

            List<BusinessBillReport> res = new List<BusinessBillReport>();
           
            DataTable table = new DataTable();
                table = new BLL.SysOptions.sys_options().GetList("PKeyID='SelectedPColumnSet'").Tables[0];



            // The mapping turns the caller's bill type into the ID this edition's interface
            // expects.
            string isup = DBUtility.Billtype.GetBillTypeid(BillTypeID, EditionName);
            // The null-coalescing test treats null and an empty string alike. For example, if the
            // mapping returns null for a BillTypeID of "X", isup becomes "X" and the report is
            // requested with the raw ID.
            if ((isup ?? "") == "")
            {
                isup = BillTypeID;
            }

            // The interface's report object is turned into JSON and handed, together with the
            // edition name, to the column-setup call, which returns the DataSet. Everything after
            // this reads only Tables[0], so the returned DataSet must contain at least one table.
            DataSet ds = PubOperation.GetServerSetColumnSetButo(EditionName, JsonConvert.SerializeObject(BaseInterface.GetBusinessBillReport(DbName, sortid, IsBusiness, isup, BillNumberID)));

            //扩展列添加
            if (!ds.Tables[0].Columns.Contains("Commnet"))//备注
            {
                // Each optional column is added only when absent, because DataColumnCollection.Add
                // throws DuplicateNameException for a name already present. A column the server
                // already supplied keeps its own type and data. An added column is string-typed
                // and holds DBNull in every existing row, and Convert.ToString turns DBNull into
                // an empty string when rows are copied below.
                DataColumn Column = ds.Tables[0].Columns.Add("Commnet", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("PStandard"))//规格型号
            {
                DataColumn Column = ds.Tables[0].Columns.Add("PStandard", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("PType"))//产品类型
            {
                DataColumn Column = ds.Tables[0].Columns.Add("PType", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("Explain"))//产品说明
            {
                DataColumn Column = ds.Tables[0].Columns.Add("Explain", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("UnitID1"))//计量1
            {
                DataColumn Column = ds.Tables[0].Columns.Add("UnitID1", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("UnitID2"))//计量2
            {
                DataColumn Column = ds.Tables[0].Columns.Add("UnitID2", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("UnitID3"))//计量3
            {
                DataColumn Column = ds.Tables[0].Columns.Add("UnitID3", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("UnitID2"))//计量2
            {
                DataColumn Column = ds.Tables[0].Columns.Add("UnitID2", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("Contract"))//合同号
            {
                DataColumn Column = ds.Tables[0].Columns.Add("Contract", typeof(System.String));
            }


            // The vehicle and work-time columns follow the same add-if-missing rule, so a report
            // that lacks them still yields empty strings rather than failing.
            if (!ds.Tables[0].Columns.Contains("Plate"))//车牌
            {
                DataColumn Column = ds.Tables[0].Columns.Add("Plate", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("CarModel"))//车辆品牌
            {
                DataColumn Column = ds.Tables[0].Columns.Add("CarModel", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("InWorkTime"))//进车工时
            {
                DataColumn Column = ds.Tables[0].Columns.Add("InWorkTime", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("OutWorkTime"))//出车时间
            {
                DataColumn Column = ds.Tables[0].Columns.Add("OutWorkTime", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("WorkTime"))//施工周期
            {
                DataColumn Column = ds.Tables[0].Columns.Add("WorkTime", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("WorkPrice"))//单车工时费
            {
                DataColumn Column = ds.Tables[0].Columns.Add("WorkPrice", typeof(System.String));
            }
            // RowTotal and Balance are added as string columns. Any numeric value the server
            // already sent in these columns keeps its original type, because an existing column is
            // never replaced.
            if (!ds.Tables[0].Columns.Contains("RowTotal"))//金额
            {
                DataColumn Column = ds.Tables[0].Columns.Add("RowTotal", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("Balance"))//余额
            {
                DataColumn Column = ds.Tables[0].Columns.Add("Balance", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("KTypeID"))//仓库
            {
                DataColumn Column = ds.Tables[0].Columns.Add("KTypeID", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("KTypeName"))//仓库名称
            {
                DataColumn Column = ds.Tables[0].Columns.Add("KTypeName", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("KTypeID2"))//转入仓库
            {
                DataColumn Column = ds.Tables[0].Columns.Add("KTypeID2", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("KTypeName2"))//转入仓库名称
            {
                DataColumn Column = ds.Tables[0].Columns.Add("KTypeName2", typeof(System.String));
            }
            // This column name comes from the message table, not from a literal. It is the same
            // key (6050) that later fills STypeID, so adding it here ensures that read finds the
            // column even when the server omits it.
            if (!ds.Tables[0].Columns.Contains(StringMessage.GetInstance().GetMessage(6050)))
            {
                DataColumn Column = ds.Tables[0].Columns.Add(StringMessage.GetInstance().GetMessage(6050), typeof(System.String));
            }
            // The handler and bill identity columns below are added the same way. Their later
            // reads use message keys, so they only help when those keys resolve to these literal
            // names.
            if (!ds.Tables[0].Columns.Contains("CheckID"))//经手人
            {
                DataColumn Column = ds.Tables[0].Columns.Add("CheckID", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("CheckName"))//经手人名称
            {
                DataColumn Column = ds.Tables[0].Columns.Add("CheckName", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("BillType"))//单据类型
            {
                DataColumn Column = ds.Tables[0].Columns.Add("BillType", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("BillID"))//单据ID
            {
                DataColumn Column = ds.Tables[0].Columns.Add("BillID", typeof(System.String));
            }

            if (!ds.Tables[0].Columns.Contains("KTypeID2"))//转入仓库
            {
                DataColumn Column = ds.Tables[0].Columns.Add("KTypeID2", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("KTypeName"))//客户名称
            {
                DataColumn Column = ds.Tables[0].Columns.Add("KTypeName", typeof(System.String));
            }

            if (!ds.Tables[0].Columns.Contains("STypeID"))//业务员
            {
                DataColumn Column = ds.Tables[0].Columns.Add("STypeID", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("STypeName"))//业务员名称
            {
                DataColumn Column = ds.Tables[0].Columns.Add("STypeName", typeof(System.String));
            }
            if (!ds.Tables[0].Columns.Contains("CarModel"))//车辆品牌
            {
                DataColumn Column = ds.Tables[0].Columns.Add("CarModel", typeof(System.String));
            }
            // BillImage is added to the table, but the copy loop below never reads it into the
            // record.
            if (!ds.Tables[0].Columns.Contains("BillImage"))//单据图像
            {
                DataColumn Column = ds.Tables[0].Columns.Add("BillImage", typeof(System.String));
            }


            // columnCount holds the number of rows in the first table. The loop runs k from 1 to
            // that count and reads row k - 1, covering rows 0 through count - 1. For 3 rows it
            // reads rows 0, 1 and 2, and for 0 rows it returns the empty list.
            int columnCount = ds.Tables[0].Rows.Count;
            for (int k = 1; k <= columnCount; k = k + 1)
            {
                // Only the name lookup is wrapped. Any exception from it, or from writing the
                // value into the row, is discarded, so the row is still copied below with whatever
                // value its cell held before.
                try
                {
                    // For the raldalin edition the lookup runs for every row, even when the key
                    // cell (message 5428) is empty. Every other edition only looks up rows whose
                    // key cell is non-empty.
                    if (EditionName == DBUtility.CustomizeData.CustomizeKey.raldalin)
                    {
                        string values = BLL.CRM.CompanyCustomerInfo.GetLastNameBytel(Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5428)]));
                        // The looked-up value is written into the column keyed by message 6088.
                        // That is the same column later copied into SumTotal, so after a
                        // successful lookup SumTotal carries this value instead of the server's.
                        ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6088)] = values;
                        // AcceptChanges commits the edit and marks every row in the table as
                        // Unchanged. It runs once per edited row, and the row values are read the
                        // same way afterwards.
                        ds.Tables[0].AcceptChanges();
                    }
                    else if (!string.IsNullOrEmpty(Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5428)])))
                    {
                        // This branch performs the same lookup as the raldalin branch. It is
                        // reached only when the key cell converts to a non-empty string, so DBNull
                        // and empty cells are skipped.
                        string values = BLL.CRM.CompanyCustomerInfo.GetLastNameBytel(Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5428)]));
                        ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6088)] = values;
                        ds.Tables[0].AcceptChanges();
                    }

                }
                catch { }


                // Each record is filled purely by copying cells through Convert.ToString, so every
                // property is a string and a DBNull cell becomes an empty string. Column names
                // come from StringMessage at each read, so the table's column headers must match
                // the message texts for these keys.
                BusinessBillReport res_item = new BusinessBillReport();
                res_item.BTypeName = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5835)]);
                res_item.ETypeName = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(3023)]);
                res_item.KTypeName = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6141)]);
                res_item.DTypeName = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6160)]);
                res_item.BillCode = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5223)]);
                res_item.SumQty = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6107)]);
                // SumTotal reads the column the lookup above may have overwritten, so its value
                // depends on whether that lookup ran and succeeded.
                res_item.SumTotal = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6088)]);
                res_item.ReTotal = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6067)]);
                res_item.FreeTotal = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5053)]);
                res_item.PayMoneyAccount = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6179)]);
                res_item.BillTotal = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(2051)]);
                // The ID properties with a trailing underscore are read from their own message
                // keys, separately from the matching name properties above.
                res_item.BTypeID_ = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(898)]);
                res_item.PayATypeID_ = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6194)]);
                res_item.AtypeName = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6207)]);
                res_item.AtypeUserCode = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5882)]);
                res_item.AtypeTotal = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6224)]);

                res_item.Preferential = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6243)]);
                res_item.BillID = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6262)]);
                res_item.BillType = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5999)]);
                res_item.KTypeID_ = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6016)]);
                res_item.KTypeID2_ = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6033)]);
                // This read relies on the message 6050 column, which is guaranteed to exist
                // because it is added above when missing.
                res_item.STypeID = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(6050)]);
                res_item.ETypeID_ = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5982)]);
                res_item.DTypeID_ = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(930)]);
                res_item.PType = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5961)]);
                res_item.VipCardID = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(4776)]);
                res_item.isUsed = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(4776)]);
                res_item.CheckID = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5942)]);
                res_item.Commnet = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5242)]);
                res_item.Explain = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5848)]);
                res_item.AtypeID = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5867)]);
                res_item.KTypeName2 = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(2773)]);
                res_item.CheckName = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5914)]);
                res_item.STypeName = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5927)]);
                res_item.VipCardNO = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5895)]);
                res_item.BillDate = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5803)]);
                res_item.PStandard = Convert.ToString(ds.Tables[0].Rows[k - 1][StringMessage.GetInstance().GetMessage(5822)]);

                // Items are appended in row order, so the list order matches the table's row order
                // as returned by the column setup call.
                res.Add(res_item);
            }

            return res;
        }

        /// <summary>
        /// Flat record returned to callers, holding one report row as strings. GetList assigns most
        /// properties, but it never sets ToDate, BillImage or PreferenceMoney, so those stay null
        /// in every item it returns.
        /// </summary>
        public class BusinessBillReport
        {

            /// <summary>
            /// 往来单位可修改参数
            /// </summary>
            public string BTypeName
            {
                get;
                set;
            }
            /// <summary>
            /// 业务员可修改列
            /// </summary>
            public string ETypeName
            {
                get;
                set;
            }
            /// <summary>
            /// 高级业务员
            /// </summary>
            public string DTypeName
            {
                get;
                set;
            }
            /// <summary>
            /// 仓库
            /// </summary>
            public string KTypeName
            {
                get;
                set;
            }
            /// <summary>
            /// 备注列
            /// </summary>
            public string Commnet
            {
                get;
                set;
            }
            /// <summary>
            /// 规格型号
            /// </summary>
            public string PStandard
            {
                get;
                set;
            }
            /// <summary>
            /// 产品类型
            /// </summary>
            public string PType
            {
                get;
                set;
            }
            /// <summary>
            /// 说明
            /// </summary>
            public string Explain
            {
                get;
                set;
            }

            /// <summary>
            /// 单据编号
            /// </summary>
            public string BillCode
            {
                get;
                set;
            }
            /// <summary>
            /// 日期
            /// </summary>
            public string BillDate
            {
                get;
                set;
            }
            /// <summary>
            /// 总数量
            /// </summary>
            public string SumQty
            {
                get;
                set;
            }
            /// <summary>
            /// 结算金额
            /// </summary>
            public string SumTotal
            {
                // Set from the message 6088 column, which may hold the lookup result written by
                // GetList rather than the server's original value.
                get;
                set;
            }
            /// <summary>
            /// 本次付款
            /// </summary>
            public string PayMoneyAccount
            {
                get;
                set;
            }
            /// <summary>
            /// 欠款金额
            /// </summary>
            public string FreeTotal
            {
                get;
                set;
            }
            /// <summary>
            /// 账户分摊
            /// </summary>
            public string BillTotal
            {
                // BillTotal is read from message key 2051, which is separate from the 6088 column
                // that SumTotal reads.
                get;
                set;
            }
            /// <summary>
            /// 折后金额
            /// </summary>
            public string ReTotal
            {
                get;
                set;
            }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string BTypeID_
            {
                get;
                set;
            }
            /// <summary>
            /// 业务员ID
            /// </summary>
            public string ETypeID_
            {
                get;
                set;
            }
            /// <summary>
            /// 仓库ID
            /// </summary>
            public string KTypeID_
            {
                // KTypeID_ and KTypeID2_ are read from message keys 6016 and 6033, not from the
                // literal KTypeID and KTypeID2 columns added when missing.
                get;
                set;
            }
            /// <summary>
            /// 部门ID
            /// </summary>
            public string DTypeID_
            {
                get;
                set;
            }
            /// <summary>
            /// 汇款账户编号
            /// </summary>
            public string AtypeID
            {
                get;
                set;
            }
            /// <summary>
            /// 账户编号
            /// </summary>
            public string AtypeUserCode
            {
                get;
                set;
            }
            /// <summary>
            /// 账户名称
            /// </summary>
            public string AtypeName
            {
                get;
                set;
            }
            /// <summary>
            /// 账户余额
            /// </summary>
            public string AtypeTotal
            {
                get;
                set;
            }
            /// <summary>
            /// 优惠扣点
            /// </summary>
            public string Preferential
            {
                get;
                set;
            }
            /// <summary>
            /// 仓库2
            /// </summary>
            public string KTypeID2_
            {
                get;
                set;
            }
            /// <summary>
            /// 仓库2名称
            /// </summary>
            public string KTypeName2
            {
                get;
                set;
            }
            /// <summary>
            /// 经手人名称
            /// </summary>
            public string CheckName
            {
                get;
                set;
            }
            /// <summary>
            /// 经手人编号
            /// </summary>
            public string CheckID
            {
                get;
                set;
            }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType
            {
                get;
                set;
            }
            /// <summary>
            /// 单据ID
            /// </summary>
            public string BillID
            {
                get;
                set;
            }
            /// <summary>
            /// 客户
            /// </summary>
            public string STypeID
            {
                // STypeID is filled from the message 6050 column, which GetList adds when the
                // server table lacks it, so this property is never left unread for a missing
                // column.
                get;
                set;
            }
            /// <summary>
            /// 客户名称
            /// </summary>
            public string STypeName
            {
                get;
                set;
            }
            /// <summary>
            /// 截至日期
            /// </summary>
            public string ToDate
            {
                // ToDate is never assigned by GetList, so it is null in the records GetList
                // returns.
                get;
                set;
            }
            /// <summary>
            /// 单据图像
            /// </summary>
            public string BillImage
            {
                // The BillImage column is added to the table in GetList, but this property is
                // never assigned there, so it stays null.
                get;
                set;
            }
            /// <summary>
            /// 账户id
            /// </summary>
            public string PayATypeID_
            {
                get;
                set;
            }
            /// <summary>
            /// 消费账户标识
            /// </summary>
            public string isUsed
            {
                get;
                set;
            }
            /// <summary>
            /// 使用优惠卡的优惠金额
            /// </summary>
            public string PreferenceMoney
            {
                // PreferenceMoney is never assigned by GetList and stays null in its results.
                get;
                set;
            }
            /// <summary>
            /// 优惠卡ID
            /// </summary>
            public string VipCardID
            {
                // VipCardID is read from the column keyed by message 4776.
                get;
                set;
            }
            /// <summary>
            /// 优惠卡卡号
            /// </summary>
            public string VipCardNO
            {
                get;
                set;
            }
        }
    }
}
