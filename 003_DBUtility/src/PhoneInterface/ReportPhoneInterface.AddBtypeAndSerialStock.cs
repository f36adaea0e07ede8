/*
 * Partial class members that register a new business unit from phone input and read stock and
 * serial-number data into DataTables. AddBtype fills a field-to-value dictionary, saves it to
 * bill_btype and runs SQL to get an id. It then passes that id to the edition-specific interface,
 * the GIS update and the driver-list insert. The read methods build SQL text and run it through
 * the DButil helpers for the given DbName. EscapeSqlText and ToQuotedIdList are shared by these
 * methods to place caller strings inside quoted SQL literals.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using System.IO.Compression;
using DBUtility;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Net.Sockets;
using Model;
using DBUtility.PhoneInterface;





namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface:BasePhoneInterface
    {
        /// <summary>
        /// Returns the id produced after saving, or an empty string when the save returns no rows.
        /// Failures in the follow-up steps after the id is obtained do not change the returned
        /// value.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // The dictionary maps bill_btype field names to values for the single Upd call. The
            // DataTable starts empty and is replaced by whatever Upd returns.
            Dictionary<string, object> _param = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            //父类别id
            BaseMethod.AddModeltoDicOnlyValue(_param, "ParentId", Parid);
            //类别编号
            BaseMethod.AddModeltoDicOnlyValue(_param, "Number", "");
            //名称
            BaseMethod.AddModeltoDicOnlyValue(_param, "FullName", FullName);
            //ShortName 简称
            BaseMethod.AddModeltoDicOnlyValue(_param, "c26", FullName);
            //默认编码
            BaseMethod.AddModeltoDicOnlyValue(_param, "Theme", UserCode);
            //联系电话
            BaseMethod.AddModeltoDicOnlyValue(_param, "c4", LinkTel1);
            //地址
            BaseMethod.AddModeltoDicOnlyValue(_param, "c32", TelAndAddress);
            // Fields the caller does not supply are still added, with an empty string or "0",
            // instead of being left out of the dictionary.
            BaseMethod.AddModeltoDicOnlyValue(_param, "HyType", "");
            //联系人
            BaseMethod.AddModeltoDicOnlyValue(_param, "HySort", LinkMan1);
            //座机联系人
            BaseMethod.AddModeltoDicOnlyValue(_param, "Quit", "");
            //所属地区
            BaseMethod.AddModeltoDicOnlyValue(_param, "c24", "");

            ////纳税主体
            BaseMethod.AddModeltoDicOnlyValue(_param, "EGroup", "0");
            //规模
            BaseMethod.AddModeltoDicOnlyValue(_param, "KhKind", "0");
            //备注
            BaseMethod.AddModeltoDicOnlyValue(_param, "Remark", LinkComment1);

            // Like the other fixed entries, c33 gets an empty string whatever the input.
            BaseMethod.AddModeltoDicOnlyValue(_param, "c33", "");
            //价格类型id
            BaseMethod.AddModeltoDicOnlyValue(_param, "PriGroup", "");
            //供应商汇总类型id
            BaseMethod.AddModeltoDicOnlyValue(_param, "c36", GatherBTypeID);
            //详情
            BaseMethod.AddModeltoDicOnlyValue(_param, "c37", "");
            //隐私模式
            BaseMethod.AddModeltoDicOnlyValue(_param, "c38", "");


            //客户类型id
            string cusertypeid = "";
            //供应商类型
            if (pricetype.Equals("进价"))
            {
                cusertypeid = "14008";
            }
            //职员类型
            else if (pricetype.Equals("零售价"))
            {
                cusertypeid = "14197";
            }
            //客户类型
            else if (pricetype.Equals("销售一"))
            {
                cusertypeid = "889";
            }
            else if (pricetype.Equals("销售二"))
            {
                cusertypeid = "1217111";
            }
            else if (pricetype.Equals("在线交易"))
            {
                cusertypeid = "677";
            }
            else if (pricetype.Equals("加盟底价"))
            {
                cusertypeid = "2378";
            }
            else if (pricetype.Equals("加盟高价"))
            {
                cusertypeid = "2338";
            }

            // The pricetype text is matched exactly against the seven labels above, and the first
            // match picks the id. Any other text, including different spacing, leaves CTypeId as
            // an empty string.
            BaseMethod.AddModeltoDicOnlyValue(_param, "CTypeId", cusertypeid);
            //经办人
            BaseMethod.AddModeltoDicOnlyValue(_param, "c39", "0");
            //上级ID
            BaseMethod.AddModeltoDicOnlyValue(_param, "Number1", "0");
            //客户性质ID
            BaseMethod.AddModeltoDicOnlyValue(_param, "c40", "0");
            //客户规模ID
            BaseMethod.AddModeltoDicOnlyValue(_param, "c41", "0");
            //开户银行
            BaseMethod.AddModeltoDicOnlyValue(_param, "c42", "");
            //银行账号
            BaseMethod.AddModeltoDicOnlyValue(_param, "c43", "");
            //报单是否仅填制员工或本人ID可见
            BaseMethod.AddModeltoDicOnlyValue(_param, "c44", "");
            //员工性别
            BaseMethod.AddModeltoDicOnlyValue(_param, "c45", "");
            //职务类型ID
            BaseMethod.AddModeltoDicOnlyValue(_param, "c46", "");
            //部门ID
            BaseMethod.AddModeltoDicOnlyValue(_param, "c47", "0");
            //电话号码
            BaseMethod.AddModeltoDicOnlyValue(_param, "Type", LinkMobile1);
            //启用仓库权限(是/否)
            BaseMethod.AddModeltoDicOnlyValue(_param, "c48", "");
            //员工生日 
            BaseMethod.AddModeltoDicOnlyValue(_param, "c49", "");
            //员工毕业学校
            BaseMethod.AddModeltoDicOnlyValue(_param, "c50", "");
            //员工职务
            BaseMethod.AddModeltoDicOnlyValue(_param, "Leader", "");
            //员工身份证号码
            BaseMethod.AddModeltoDicOnlyValue(_param, "Alias", "");
            //提示信息
            BaseMethod.AddModeltoDicOnlyValue(_param, "PrintCount", "");
            //员工学历id
            BaseMethod.AddModeltoDicOnlyValue(_param, "c51", "");
            //扩展
            BaseMethod.AddModeltoDicOnlyValue(_param, "c52", "");
            BaseMethod.AddModeltoDicOnlyValue(_param, "c53", "");

            // Upd receives the table name, the empty DataTable and the filled dictionary. Only the
            // row count of its result is used below.
            dt = DButil.SqlHelperInstance(DbName).Upd("bill_btype", dt, _param);

            // Stays empty unless the save returned at least one row, so callers get "" in that
            // case.
            string newid = "";

            if (dt.Rows.Count > 0)
            {
                if (dt.Rows.Count > 0)
                {
                    DbHelperSQL helper = DButil.SqlHelperInstance(DbName);
                    // UserCode and FullName go through EscapeSqlText before being joined into the
                    // SQL text. For example, a'b becomes a''b.
                    string sql = "" + EscapeSqlText(UserCode) + "" + EscapeSqlText(FullName) + "'";
                    // The value returned by execSql becomes the id used by every later step and
                    // the method's return value.
                    newid = helper.execSql(sql, 0);
                }

                // Any exception from the steps below is caught and ignored, so newid is still
                // returned.
                try
                {
                    // A result of "0" skips the auxiliary, GIS and driver-list steps. The "0" is
                    // still returned to the caller.
                    if (!newid.Equals("0"))
                    {
                        // The interface object is chosen by editionname, so the existence check
                        // and the update below run that edition's implementation.
                        BasePhoneInterface phoneIntReflect = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        // If the id already exists, the edition's update is called. The result of
                        // that update is not used.
                        if (phoneIntReflect.UpdateCustomerifexists(DbName, newid))
                        {
                            if (!phoneIntReflect.UpdateCustomerupdate(DbName, newid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {

                            }
                        }
                        else
                        {
                            // When the id is not found, the same contact, image, location and line
                            // data are written through the auxiliary table helper instead.
                            // TelAndAddress is passed twice here, in the same way as in the update
                            // call above.
                            bool reerer = BELBERIACommon.WriteToAuxiliaryTable(this, DbName, "", newid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // The GIS point is written only when Longitude is non-empty. Latitude is
                        // passed as given without its own check.
                        if (BaseMethod.ObjectToString(Longitude) != "")
                        {
                            bool flag = BaseMethod.UpdateGisPointNew(this, DbName, newid, Longitude, Latitude);
                        }
                        if (!BaseMethod.IsNullOrEmpty(LineID))
                        {
                            // Adds the new id to the list for LineID, using loginid as the
                            // operator.
                            bool flag = BaseMethod.InsertDriverBtypeList(this, DbName, newid, LineID, loginid);
                        }
                    }
                }
                catch
                {
                }
                return newid;
            }
            return newid;
        }




        /// <summary>
        /// Each id list is comma-separated. A blank or whitespace-only argument adds no filter for
        /// that type.
        /// </summary>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {

            DataTable result = new DataTable();
            string str = "";
            StringBuilder strlist = new StringBuilder();
            if (BaseMethod.ObjectToString(PTypeid).Trim() != "")
            {
                // The product filter carries the GROUP BY, so the grouping is present only when
                // PTypeid is given.
                str = str + " and b.Id in (" + ToQuotedIdList(PTypeid) + ")" + " GROUP BY d.ptypeid ";
            }

            if (BaseMethod.ObjectToString(KTypeid).Trim() != "")
            {
                // The warehouse filter is put in front of the existing text so that it comes
                // before any GROUP BY. For example, KTypeid "5" with PTypeid "1,2" gives " and
                // c.Id in ('5') and b.Id in ('1','2') GROUP BY d.ptypeid ".
                str = " and c.Id in (" + ToQuotedIdList(KTypeid) + ")" + str;
            }

            strlist.Append("SELECT DISTINCT d.ptypeid,Number,");
            strlist.Append("FullName,weight,packqty,");
            strlist.Append("IFNULL");
            strlist.Append("(");
            strlist.Append("SUM");
            strlist.Append("(");
            strlist.Append("CQty = 0.0,0");
            strlist.Append("CQty =- 0.0,0,CQty)");
            strlist.Append(")");
            strlist.Append("aqty,IFNULL");
            strlist.Append("(SUM(CQty= 0.0,0,CQty=- 0.0,0,CQty)) Qty ");
            strlist.Append("FROM tb_stocklog d join bill_ptype b on d.ptypeId=b.Id ");
            strlist.Append("JOIN bill_ktype C ON d.ktypeid = C.id ");
            // The joined filter text is added after the fixed IsDeleted condition on bill_ktype.
            strlist.Append("where c.IsDeleted = 0 " + str);

            // The built text is first passed through ConvertPageSql, and then the query is run by
            // the DataTable helper for DbName.
            result = DButil.DateTableInstance(DbName).Query(DButil.SqlHelperInstance(DbName).ConvertPageSql(BaseMethod.ObjectToString(strlist)));

            return result;
        }

        public override DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            DataTable result = new DataTable();

            string strinmc = "";
            if (KtypeId != "")
            {
                // The "from " prefix is added here and removed again below when KtypeId is set.
                // This order means the Substring call always finds that prefix.
                strinmc = strinmc + "from " + EscapeSqlText(KtypeId) + "ids";
            }

            if (STypeID_ != "")
            {
                // The STypeID_ part is added after any KtypeId part, and its ids are quoted one by
                // one through ToQuotedIdList.
                strinmc = strinmc + " inner JOIN tb_serialstock e on b.id = e.ktypeid where e.stypeid in (" + ToQuotedIdList(STypeID_) + ")" + "ids";
            }

            string strinmc1 = "";
            if (KtypeId != "")
            {
                strinmc1 = " and ( " + "ktypeid = '" + EscapeSqlText(KtypeId) + "'";
                // This removes exactly the five characters of "from " added above, leaving the
                // escaped KtypeId at the start of the text.
                strinmc = strinmc.Substring("from ".Length);
            }

            // The second branch of the union adds qty for rows with IsBack=0 and subtracts it for
            // rows with IsBack=1, per ptypeid. It keeps only totals other than zero, so 5 received
            // and 2 returned gives 3.
            string lstrsql = "select ktypeid,ptypeid,number pnumber ,fullname,'0' num ,m.standard,m.model,m.brand,m.classid  "
                + " from bill_ptype where ptypeid in (select ptypeid from TB_SerialTrackOfStock" + EscapeSqlText(PtypeId) + "'" + strinmc1 + ") union all  select b.Id ktypeid,a.ptypeid,'' pnumber,'' fullname,a.qty num ,'' standard,'' model,'' brand,'' classid from (select ptypeid,ktypeid,qty from (SELECT '0' as Id,ptypeid,'0' as ktypeid,IFNULL(Sum(case when IsBack=0 then qty"
                + " when IsBack=1 then -qty end),0)  qty from tb_serialstock where isdeleted = 0 group by ptypeid) as c where qty <> 0) a" + EscapeSqlText(PtypeId) + "'" + strinmc;
            // The helper's Query runs the text with the empty result table passed in. Its return
            // value is handed straight back to the caller.
            return DButil.SqlHelperInstance(DbName).Query(BaseMethod.ObjectToString(lstrsql), result);
        }

        /// <summary>
        /// A null value becomes an empty string, and each single quote is doubled so the value can
        /// sit inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Splits on commas, trims each part, drops empty parts, and quotes and escapes the rest.
        /// For example, " 3, ,x'y" gives "'3','x''y'", and null or "" gives an empty string.
        /// </summary>
        private static string ToQuotedIdList(string ids)
        {
            List<string> items = new List<string>();
            foreach (string id in (ids ?? "").Split(','))
            {
                string item = id.Trim();
                if (item != "")
                {
                    items.Add("'" + EscapeSqlText(item) + "'");
                }
            }
            return string.Join(",", items.ToArray());
        }



        public override DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
        {
            DataTable result = new DataTable();

            // The serial number is escaped inline in the same way as EscapeSqlText, and null is
            // treated as an empty string.
            string lstrsql = "select * from TB_Serial where PTypeSerial " + "= '" + (PTypeSerial ?? "").Replace("'", "''") + "'";
            return DButil.SqlHelperInstance(DbName).Query(BaseMethod.ObjectToString(lstrsql), result);
        }
    }
}
