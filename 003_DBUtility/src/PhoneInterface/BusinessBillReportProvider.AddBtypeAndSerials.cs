/*
 * Builds a customer record from the arguments and saves it through a stored procedure, then looks
 * up the saved record's ID and runs follow-up updates for contact details, map position and line
 * assignment. Two query methods read serial-number stock and serial-number history. Caller values
 * placed inside SQL text pass through EscapeSqlLiteral first, while the stored procedure takes its
 * values from a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Support;


namespace DBUtility.PhoneInterface
{
    partial class BusinessBillReportProvider : PhoneBillAuditor
    {
        #region 添加供应商

        /// <summary>
        /// 添加供应商
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode,string FullName,string TelAndAddress,string LinkMan1,string LinkMobile1,string LinkTel1,string LinkComment1,string pricetype,string ETypeID,string UpdateReason,string Image1,string Image2,string Image3,string Longitude,string Latitude,string Distance,string LineID,string loginid,string GatherBTypeID)
        {

            // Each entry becomes a named parameter of the stored procedure; fields with no
            // matching argument are sent as empty strings or a shared default value rather than
            // left out.
            Dictionary<string, object> keyValue = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            keyValue.Add("Parid", Parid);
            keyValue.Add("ManageType", "普通往来");
            keyValue.Add("SortName", FullName);//研发新增目前是用全称代替
            keyValue.Add("FullName", FullName);
            keyValue.Add("BillNo", UserCode);
            keyValue.Add("LinkTel", LinkTel1);
            keyValue.Add("Address", TelAndAddress);
            keyValue.Add("Fax", "");
            keyValue.Add("LinkMan", LinkMan1);
            keyValue.Add("LegalMan", "");
            keyValue.Add("BankName", "");
            // Dictionary.Add throws ArgumentException on a repeated key, so each key resolved from
            // StringTable here must differ from all the others.
            keyValue.Add(StringTable.GetString(1235432), StringTable.GetString(39499));
            keyValue.Add(StringTable.GetString(1235451), StringTable.GetString(39499));
            keyValue.Add("Remark", LinkComment1);
            keyValue.Add(StringTable.GetString(1554287), "");
            keyValue.Add("State", StringTable.GetString(12982));
            keyValue.Add("SaleTypeID", GatherBTypeID);
            keyValue.Add("SaleInPerson", "");
            keyValue.Add("SaleInPersonPhone", "");
            string ClientType = string.Empty;
            // Maps the price-type label to the ClientType code stored with the record; for example
            // "批发客户" yields "Wholesale", and any label not listed leaves ClientType empty.
            if (pricetype == "零售客户")
            {
                ClientType = "Retail";
            }
            else if (pricetype == "批发客户")
            {
                ClientType = "Wholesale";
            }
            else if (pricetype == "合伙人")
            {
                ClientType = "Partners";
            }
            else if (pricetype == "团购客户")
            {
                ClientType = "Groupon";
            }
            else if (pricetype == "代理客户")
            {
                ClientType = "Agent";
            }
            else if (pricetype == "VIP客户")
            {
                ClientType = "VIPCustomer";
            }
            else if (pricetype == "批发产品")
            {
                ClientType = "wholeProducts";
            }
            keyValue.Add("ClientType", ClientType);   //客户类型
            keyValue.Add(StringTable.GetString(1559477), StringTable.GetString(39499));
            keyValue.Add(StringTable.GetString(1559498), StringTable.GetString(39499));
            keyValue.Add(StringTable.GetString(1559513), StringTable.GetString(39499));
            keyValue.Add(StringTable.GetString(200863), StringTable.GetString(39499));
            keyValue.Add(StringTable.GetString(1559524), "");
            keyValue.Add(StringTable.GetString(1235589), "");
            keyValue.Add(StringTable.GetString(1559545), "");
            keyValue.Add(StringTable.GetString(1559560), StringTable.GetString(39499));
            keyValue.Add(StringTable.GetString(1559577), "");
            keyValue.Add(StringTable.GetString(1559590), "");
            keyValue.Add(StringTable.GetString(96147), LinkMobile1);
            keyValue.Add(StringTable.GetString(1758779), StringTable.GetString(39499));
            keyValue.Add(StringTable.GetString(1555009), "");
            keyValue.Add(StringTable.GetString(1555026), "");
            keyValue.Add(StringTable.GetString(1555043), "");
            keyValue.Add(StringTable.GetString(1555060), "");
            keyValue.Add(StringTable.GetString(1555077), "");
            keyValue.Add(StringTable.GetString(1555094), "");
            keyValue.Add(StringTable.GetString(1555111), "");
            keyValue.Add(StringTable.GetString(1555128), "");
            keyValue.Add(StringTable.GetString(1761109), StringTable.GetString(39499));
            keyValue.Add(StringTable.GetString(1559609), "");
            keyValue.Add(StringTable.GetString(1778191), StringTable.GetString(1778206));




            string rtn = "";
            // dt starts empty and is replaced by the table ProcedureExecutor.Execute returns from
            // the procedure run; the row-count checks below decide whether the ID lookup happens.
            dt = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1559628), dt, keyValue));

                if (dt.Rows.Count > IntConstants.GetIndex(181804))
                {
                    if (dt.Rows.Count > IntConstants.GetIndex(181808))
                    {
                        DbHelperSQL dbhelpersql = DbHelperSQL.getDataBase(DbName);

                        // The lookup text is joined from these array slots in index order, so the
                        // IntConstants indices decide where the column names, escaped values and
                        // trailing fragment fall.
                        string[] _strWhere = new string[IntConstants.GetIndex(181812)];
                        _strWhere[IntConstants.GetIndex(181816)] = "parid";
                        _strWhere[IntConstants.GetIndex(181820)] = EscapeSqlLiteral(UserCode);
                        _strWhere[IntConstants.GetIndex(181824)] = "fullname";
                        _strWhere[IntConstants.GetIndex(181828)] = EscapeSqlLiteral(FullName);
                        _strWhere[IntConstants.GetIndex(181832)] = StringTable.GetString(3626);

                        // GetSingle yields one scalar; Convert.ToString turns a null result into
                        // an empty string, which is then what rtn holds.
                        rtn = Convert.ToString(dbhelpersql.GetSingle(string.Concat(_strWhere), IntConstants.GetIndex(181836)));

                    }

                    // Any exception from the follow-up updates is caught and discarded, so the
                    // saved record's ID is still returned even if those steps stop partway.
                    try
                    {
                        // Follow-up steps run only when rtn differs from the StringTable value it
                        // is compared with.
                        if (rtn != StringTable.GetString(3519))
                        {
                            BasePhoneInterface api = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);

                            // An existing detail record is updated through the edition-specific
                            // interface; otherwise SharedSlot047.Add creates one from the same
                            // contact, image and position values.
                            if (api.UpdateCustomerifexists(DbName, rtn))
                            {
                                if (api.UpdateCustomerupdate(DbName, rtn, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                                {
                                }
                            }
                            else
                            {
                                bool b = SharedSlot047.Add(this, DbName, "", rtn, loginid,  TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid,FullName,LinkMobile1 );
                            }

                            // Position is written only when Longitude converts to non-empty text;
                            // Latitude is not checked on its own.
                            if (SingletonHolder116.ToText(Longitude) != "" )
                            {
                                bool b = LocationUpdater.Update(this, DbName, rtn, Longitude,Latitude);
                            }

                            // Line assignment changes only when a LineID is given; null and empty
                            // both skip it.
                            if (!string.IsNullOrEmpty(LineID))
                            {
                                bool b = ScopedHolder012.Modify(this, DbName, rtn, LineID, loginid);
                            }
                        }

                    }
                    catch
                    { }
                    // Both branches return rtn, so the caller gets an empty string when the
                    // row-count checks prevent the lookup.
                    return rtn;
                }
                else
                {
                    return rtn;
                }
            

        }

        #endregion

        #region 取得库存序列号
        /// <summary>
        /// 取得库存序列号
        /// </summary>
        public override DataTable GetSerialStock(string DbName, string STypeID_,string KtypeId,string PtypeId)
        {
            DataTable NRecord = new DataTable();

            string strSqlover = "";
            // Each filter is appended only for an ID other than the empty string; a null ID still
            // passes this check, and because EscapeSqlLiteral returns null and string.Concat
            // treats null as empty, it adds the fragment with no value.
            if (STypeID_ != "")
            {
                strSqlover = string.Concat(strSqlover, StringTable.GetString(1560618), EscapeSqlLiteral(STypeID_), StringTable.GetString(75));
            }

            if (KtypeId != "")
            {
                strSqlover += string.Concat(StringTable.GetString(1778215), EscapeSqlLiteral(KtypeId), StringTable.GetString(75));
            }

            StringBuilder objSql = new StringBuilder();

            // The filter text from above goes into the query template with the escaped product ID;
            // when both IDs are empty, strSqlover stays "" and only the product ID fills the
            // template.
            objSql.Append(InstanceHolder012.FormatCommand(StringTable.GetString(1778250), EscapeSqlLiteral(PtypeId), strSqlover));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(objSql.ToString(), NRecord);

        }


        #endregion


        #region 序列号追踪

        /// <summary>
        /// 序列号追踪
        /// </summary>
        public override DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
        {
            DataTable NRecord = new DataTable();

            // The escaped serial number is placed between two fixed fragments to form the whole
            // query.
            string strRtn = string.Concat(StringTable.GetString(1779818), EscapeSqlLiteral(PTypeSerial), StringTable.GetString(1564697));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strRtn, NRecord);
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal; for example
        /// a'b becomes a''b, and null is returned as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
