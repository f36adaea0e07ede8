/*
 * Adds a customer record and reads stock and serial-number data, each against the database that
 * CommonHelper.getDbValue resolves from DbName. AddBtype fills a field dictionary from getStruct
 * and sends it through GetStructTableNew. It reads two cells back from the result. When the first
 * cell differs from a given value, it runs follow-up updates through the version-specific
 * interface and the location and line helpers. The three query methods build SQL text from
 * StringTable fragments, pass caller values through EscapeSql, and return the resulting DataTable.
 */
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface  //HHII手机平台
    {

        /// <summary>
        /// 新增客户资料
        /// </summary>
        /// <param name="editionname">APP的标识版本好</param>
        /// <param name="Parid">母公司</param>
        /// <param name="FullName">商家名字</param>
        /// <param name="TelAndAddress">商家的一些地址信息</param>
        /// <param name="LinkMan1">联系人</param>
        /// <param name="LinkMobile1">电话号码</param>
        /// <param name="LinkComment1">备注</param>
        /// <param name="pricetype">价格类别</param>
        /// <param name="UpdateReason">备注</param>
        /// <param name="Image1">图片1</param>
        /// <param name="Image2">图片2</param>
        /// <param name="Image3">图片3</param>
        /// <param name="Longitude">经度</param>
        /// <param name="Latitude">纬度</param>
        /// <param name="LineID">线路ID</param>
        /// <param name="loginid">登陆的员工的ID</param>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {

            // _dic collects every field handed to GetStructTableNew below, while _dt is only the
            // table that call fills and returns.
            Dictionary<string, object> _dic = getStruct();
            DataTable _dt = getTable();

            _dic.Set(StringTable.GetString(1235337), Parid);
            _dic.Set(StringTable.GetString(29112), FullName);
            _dic.Set(StringTable.GetString(29095), UserCode);

            // When FullName.Len() returns 100 or less, the name is stored unchanged; any longer
            // value is shortened through hhgetlen(100, 100).
            _dic.Set(StringTable.GetString(1226581), FullName.Len() <= 100 ? FullName : FullName.hhgetlen(100, 100));
            // The initials are built from the full FullName, not from the possibly shortened value
            // set above.
            _dic.Set(StringTable.GetString(2098377), FullName.ToSimpInitials()); //拼音缩写

            _dic.Set(StringTable.GetString(2098390), TelAndAddress); //地址
            _dic.Set(StringTable.GetString(2454810), LinkTel1);
            _dic.Set(StringTable.GetString(1235564), "");
            _dic.Set(StringTable.GetString(2454817), LinkMobile1);
            _dic.Set(StringTable.GetString(2098426), "");
            _dic.Set(StringTable.GetString(1235388), "");
            _dic.Set(StringTable.GetString(96117), LinkMan1); //联系人
            _dic.Set(StringTable.GetString(2454832), "");
            _dic.Set(StringTable.GetString(2454847), "");

            // This key is set only when editionname matches one StringTable value, so other
            // editions send the dictionary without it.
            if (editionname == StringTable.GetString(1865))
            {
                _dic.Set(StringTable.GetString(2454864), "");
            }
            _dic.Set(StringTable.GetString(1235607), "");
            _dic.Set(StringTable.GetString(2454891), "");
            _dic.Set(StringTable.GetString(2098530), "");
            _dic.Set(StringTable.GetString(1235432), StringTable.GetString(39499));
            _dic.Set(StringTable.GetString(1235451), StringTable.GetString(39499));
            _dic.Set(StringTable.GetString(2454916), StringTable.GetString(39499));
            _dic.Set(StringTable.GetString(2454935), StringTable.GetString(39499));
            _dic.Set(StringTable.GetString(2454954), "");
            _dic.Set(StringTable.GetString(2098641), StringTable.GetString(39499));
            _dic.Set(StringTable.GetString(2098650), StringTable.GetString(39499));
            _dic.Set(StringTable.GetString(2454975), "");
            _dic.Set(StringTable.GetString(29375), LinkComment1); //备注
            _dic.Set(StringTable.GetString(2454984), StringTable.GetString(39499));
            _dic.Set(StringTable.GetString(2455003), StringTable.GetString(827));
            _dic.Set(StringTable.GetString(2455024), "");
            _dic.Set(StringTable.GetString(2455035), "");
            _dic.Set(StringTable.GetString(2455054), StringTable.GetString(39499));

            // The returned table replaces _dt, and the two cells are read by IntConstants indexes.
            // The table must have the rows and columns those indexes point to, or the indexing
            // throws before the try block is reached.
            _dt = GetStructTableNew(CommonHelper.getDbValue(DbName), StringTable.GetString(2455067), _dt, _dic);
            string save1 = _dt.Rows[IntConstants.GetIndex(239308)][IntConstants.GetIndex(239312)].ToString().Trim();
            string save2 = _dt.Rows[IntConstants.GetIndex(239316)][IntConstants.GetIndex(239320)].ToString().Trim();
            // Both cells are copied to strings first, so nothing after this line touches the
            // disposed table.
            _dt.DisposeDataTable();
            // Any exception from the follow-up calls is caught and ignored, so the method still
            // returns one of the two values read above.
            try
            {
                // Follow-up work runs only when save1 differs from StringTable value 3519;
                // otherwise the method goes straight to the return.
                if (!save1.Equals(StringTable.GetString(3519)))
                {
                    // The interface chosen for editionname decides whether save1 already exists.
                    // Existing records are updated through that interface, and new ones go to
                    // UpdateCustomerinsertdatashenhe on this instance. TelAndAddress is passed to
                    // two adjacent parameters, and LinkMobile1 is passed twice.
                    BasePhoneInterface a1 = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                    if (a1.UpdateCustomerifexists(DbName, save1))
                    {
                        if (a1.UpdateCustomerupdate(DbName, save1, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                        {
                            
                        }
                    }
                    else
                    {
                        // loginid is passed both as the third argument after save1 and again
                        // before FullName.
                        bool savea = UpdateCustomerinsertdatashenhe(DbName, "", save1, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                    }
                    // Location is saved only when Longitude is not an empty string; Latitude is
                    // not checked on its own.
                    if (Longitude.ToString() != "")
                    {
                        bool savelocation = savedata(DbName, save1, Longitude, Latitude); //保存定位信息
                    }
                    // The record is attached to a line only when LineID holds a value.
                    if (!LineID.IsNullOrEmpty())
                    {
                        bool adsa = insertnewbtypeid(DbName, save1, LineID, loginid);//转移到线路上去
                    }
                }
            }
            catch
            {
            }
            // Returns save2 when save1 equals StringTable value 39499, the same value used as a
            // default for several dictionary fields above; otherwise it returns save1.
            return save1.Equals(StringTable.GetString(39499)) ? save2 : save1;
        }


        /// <summary>
        /// 根据选择的类别 查询相应的库存查询信息
        /// </summary>
        /// <param name="KTypeid">用户选择的类别ID/仓库ID</param>
        /// <param name="PTypeid">商品的ID</param>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {

            DataTable result = getTable();
            string strwherestock = ""; //库存前提条件

            StringBuilder sbStock = new StringBuilder();

            // Each filter is added only when its id is non-blank after Trim, but the escaped value
            // that goes into the SQL is not trimmed. With both ids blank, strwherestock stays
            // empty and the last fragment is appended alone.
            if (PTypeid.ToString().Trim() != "")
            {
                strwherestock = strwherestock + StringTable.GetString(2455102) + EscapeSql(PTypeid) + StringTable.GetString(151464);
            }
            if (KTypeid.ToString().Trim() != "")
            {
                strwherestock = strwherestock + StringTable.GetString(2455139) + EscapeSql(KTypeid) + StringTable.GetString(21808);
            }
            // The query is the fixed fragments in this order, with the filter string appended
            // after the final fragment.
            sbStock.Append(StringTable.GetString(2455178));
            sbStock.Append(StringTable.GetString(2455277));
            sbStock.Append(StringTable.GetString(2455360));
            sbStock.Append(StringTable.GetString(2455485));
            sbStock.Append(StringTable.GetString(2455653));
            sbStock.Append(StringTable.GetString(2455823));
            sbStock.Append(StringTable.GetString(2456163));
            sbStock.Append(StringTable.GetString(2456461));
            sbStock.Append(StringTable.GetString(2456520));
            sbStock.Append(StringTable.GetString(2456635));
            sbStock.Append(StringTable.GetString(195092) + strwherestock);


            // ConnectionFactory.Build runs the text, and the table at the IntConstants index of
            // the returned set is returned.
            return ConnectionFactory.Build(CommonHelper.getDbValue(DbName), sbStock.ToString()).Tables[IntConstants.GetIndex(239324)];
        }


        /// <summary>
        /// 获取序列号的单据信息
        /// </summary>
        /// <param name="STypeID_">单据ID</param>
        public override DataTable GetSerialBill(string DbName, string STypeID_, string BillNumberId, string BillType, string IsBusiness, string PtypeId)
        {
            DataTable result = getTable();
            // IsBusiness selects one of two query families. Any other value returns the empty
            // table from getTable without running a query.
            if (IsBusiness == StringTable.GetString(1198805))
            {
                // Only five of the fifteen slots are filled, and string.Concat treats the null
                // slots as empty. The SQL is therefore prefix, escaped bill id, joiner, escaped
                // product id and suffix, in that order.
                string[] storestr = new string[15];
                storestr[0] = StringTable.GetString(2456773);
                storestr[1] = EscapeSql(BillNumberId);
                storestr[2] = StringTable.GetString(1238874);
                storestr[3] = EscapeSql(PtypeId);
                storestr[4] = StringTable.GetString(3626);
                string sqlbill = string.Concat(storestr);
                CommonHelper.executeDt(CommonHelper.getDbValue(DbName), sqlbill, result);
            }
            else if (IsBusiness == StringTable.GetString(1198824))
            {
                // The three BillType checks are separate ifs, so if more than one matched, the
                // last assignment would decide the text.
                string sqlbill = "";
                //1、如果是出库 销售单、销售票/小票、发货单 都是负库存  
                if (BillType == StringTable.GetString(601) || BillType == StringTable.GetString(695))
                {
                    string[] storestr = new string[15];
                    storestr[0] = StringTable.GetString(2456880);
                    storestr[1] = EscapeSql(BillNumberId);
                    storestr[2] = StringTable.GetString(1238874);
                    storestr[3] = EscapeSql(PtypeId);
                    storestr[4] = StringTable.GetString(75);

                    sqlbill = string.Concat(storestr);
                }
                //3、如果是入库 采购单、入库单 就需要负库存
                if (BillType == StringTable.GetString(665) || BillType == StringTable.GetString(677))
                {
                    // Same five-part shape as the outbound case, with only the prefix fragment
                    // changed.
                    string[] storestr = new string[15];
                    storestr[0] = StringTable.GetString(2456989);
                    storestr[1] = EscapeSql(BillNumberId);
                    storestr[2] = StringTable.GetString(1238874);
                    storestr[3] = EscapeSql(PtypeId);
                    storestr[4] = StringTable.GetString(75);

                    sqlbill = string.Concat(storestr);
                }
                if (BillType == StringTable.GetString(753))
                {
                    // This bill type uses its own prefix, joiner and suffix fragments, so its SQL
                    // differs from the others in all three fixed parts.
                    string[] storestr = new string[15];
                    storestr[0] = StringTable.GetString(2457096);
                    storestr[1] = EscapeSql(BillNumberId);
                    storestr[2] = StringTable.GetString(2457252);
                    storestr[3] = EscapeSql(PtypeId);
                    storestr[4] = StringTable.GetString(2457307);

                    sqlbill = string.Concat(storestr);
                }

                CommonHelper.executeDt(CommonHelper.getDbValue(DbName), sqlbill, result);
            }
            return result;
        }


        /// <summary>
        /// 获取对应的序列号库存信息  用来校验序列号
        /// </summary>
        /// <param name="STypeID_">单据ID</param>
        public override DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            DataTable result = getTable();
            string strwhere = "";
            // Each optional filter is added only when its argument is not exactly an empty string.
            // Unlike GetStockGoodsNumber, there is no Trim, so a value of only spaces still adds a
            // filter.
            if (KtypeId != "")
            {
                strwhere += StringTable.GetString(1560585) + EscapeSql(KtypeId) + StringTable.GetString(75);
            }
            if (STypeID_ != "")
            {
                strwhere += StringTable.GetString(1560618) + EscapeSql(STypeID_) + StringTable.GetString(75);
            }
            // PtypeId is always part of the base condition; with both optional ids empty, the
            // query filters on the product alone.
            string sqlbill = StringTable.GetString(2457451) + EscapeSql(PtypeId) + StringTable.GetString(75) + strwhere;
            return CommonHelper.executeDt(CommonHelper.getDbValue(DbName), sqlbill, result);
        }

        private static string EscapeSql(string value)
        {
            // Null passes through as null; otherwise each single quote is doubled, so a'b becomes
            // a''b before it is concatenated into the query text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
