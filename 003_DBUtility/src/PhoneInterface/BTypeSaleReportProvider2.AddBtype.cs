/*
 * Registers a customer by filling a name-to-value parameter dictionary and running the stored
 * procedure PU_BaseEditionNo_Info against the database named by DbName. If that returns rows, a
 * single value is looked up by user code and full name and used as the customer key for the later
 * calls. With that key the method either updates the customer through the BasePhoneInterface
 * chosen by editionname or calls SharedSlot047.AuditedSuccess, then optionally saves location and
 * line data. The key string is returned on every path, and exceptions from the follow-up calls are
 * swallowed.
 */
namespace DBUtility.PhoneInterface
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using Support;

    internal partial class BTypeSaleReportProvider2 : PhoneReportService
    {
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // The dictionary keys are the procedure's parameter names. dbParamers starts empty and
            // is replaced by the result table of the procedure call below.
            var dictionary = new Dictionary<string, object>();
            DataTable dbParamers = new DataTable();
            Holder0542.AddDicByList(dictionary, "@Unitcode", Parid);
            Holder0542.AddDicByList(dictionary, "@ShortName", "");
            Holder0542.AddDicByList(dictionary, "@FullName", FullName);
            // @Beginning receives the full name as well as @FullName.
            Holder0542.AddDicByList(dictionary, "@Beginning", FullName);
            Holder0542.AddDicByList(dictionary, "@MnemonicCode", UserCode);
            Holder0542.AddDicByList(dictionary, "@Tel", LinkTel1);
            Holder0542.AddDicByList(dictionary, "@address", TelAndAddress);
            Holder0542.AddDicByList(dictionary, "@ContactPerson", "");
            Holder0542.AddDicByList(dictionary, "@Linkman", LinkMan1);
            Holder0542.AddDicByList(dictionary, "@DeliverAddress", "");
            Holder0542.AddDicByList(dictionary, "@Bank", "");
            Holder0542.AddDicByList(dictionary, "@Account", "");
            Holder0542.AddDicByList(dictionary, "@BankAccount", "");
            Holder0542.AddDicByList(dictionary, "@Remark", LinkComment1);
            Holder0542.AddDicByList(dictionary, "@UpdateDate", "");
            Holder0542.AddDicByList(dictionary, "@UpdatedBy", "1");
            Holder0542.AddDicByList(dictionary, "@GatherBTypeID", GatherBTypeID);
            Holder0542.AddDicByList(dictionary, "@UpdateReason", "");
            Holder0542.AddDicByList(dictionary, "@IDNumber", "");
            // Maps the price type name to a price system ID string. A name matching none of the
            // branches leaves str empty, so @PriceSystemID is sent as an empty string. For
            // example, "地市价" yields "13871".
            string str = "";
            if (pricetype.Equals("零售价"))
            {
                str = "13742";
            }
            else if (pricetype.Equals("县区公司价格"))
            {
                str = "14219";
            }
            else if (pricetype.Equals("地市价"))
            {
                str = "13871";
            }
            else if (pricetype.Equals("邯郸市"))
            {
                str = "9627";
            }
            else if (pricetype.Equals("石家庄市"))
            {
                str = "9347";
            }
            else if (pricetype.Equals("保定市"))
            {
                str = "7121";
            }
            else if (pricetype.Equals("唐山市"))
            {
                str = "6466";
            }
            Holder0542.AddDicByList(dictionary, "@PriceSystemID", str);
            Holder0542.AddDicByList(dictionary, "@CreatedBy", "1");
            Holder0542.AddDicByList(dictionary, "@Approver", "1");
            Holder0542.AddDicByList(dictionary, "@Contract", "");
            Holder0542.AddDicByList(dictionary, "@Updatedate", "");
            Holder0542.AddDicByList(dictionary, "@Approvetype", "");
            Holder0542.AddDicByList(dictionary, "@RegType", "");
            // These parameter names come from StringTable lookups rather than literals.
            Holder0542.AddDicByList(dictionary, StringTable.GetString(1559545), "");
            Holder0542.AddDicByList(dictionary, StringTable.GetString(1559560), StringTable.GetString(39499));
            Holder0542.AddDicByList(dictionary, StringTable.GetString(1559577), "");
            Holder0542.AddDicByList(dictionary, StringTable.GetString(1559590), "");
            Holder0542.AddDicByList(dictionary, "@Mobile", LinkMobile1);
            Holder0542.AddDicByList(dictionary, "@PromotionPriceID", "");
            Holder0542.AddDicByList(dictionary, "@MonitorPriceFlag", "");
            Holder0542.AddDicByList(dictionary, "@CouncilFlag", "");
            Holder0542.AddDicByList(dictionary, "@DMQRevision", "");
            Holder0542.AddDicByList(dictionary, "@WMSArea", "");
            Holder0542.AddDicByList(dictionary, "@WMSZone", "");
            Holder0542.AddDicByList(dictionary, "@HFSearchClass", "");
            Holder0542.AddDicByList(dictionary, "@Other1", "");
            Holder0542.AddDicByList(dictionary, "@Other2", "");
            Holder0542.AddDicByList(dictionary, "@Other3", "");
            Holder0542.AddDicByList(dictionary, "@Other4", "");
            // The procedure result, passed through ProcedureExecutor.Execute, decides whether the
            // key lookup and follow-up steps run at all.
            dbParamers = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure("PU_BaseEditionNo_Info", dbParamers, dictionary));
            string str2 = "";
            // With no rows, nothing else runs and the initial empty string is returned.
            if (dbParamers.Rows.Count > 0)
            {
                // The lookup runs only when the row count exceeds the IntConstants threshold. Its
                // SQL text is built by joining StringTable fragments around the escaped user code
                // and full name.
                if (dbParamers.Rows.Count > IntConstants.GetIndex(176856))
                {
                    DbHelperSQL helpdb = DbHelperSQL.getDataBase(DbName);
                    string[] textArray1 = new string[IntConstants.GetIndex(176860)];
                    textArray1[IntConstants.GetIndex(176864)] = StringTable.GetString(1236458);
                    textArray1[IntConstants.GetIndex(176868)] = EscapeSqlText(UserCode);
                    textArray1[IntConstants.GetIndex(176872)] = StringTable.GetString(1227901);
                    textArray1[IntConstants.GetIndex(176876)] = EscapeSqlText(FullName);
                    textArray1[IntConstants.GetIndex(176880)] = StringTable.GetString(3626);
                    // Convert.ToString turns a null scalar into an empty string, so str2 is never
                    // null after this line.
                    str2 = Convert.ToString(helpdb.GetSingle(string.Concat(textArray1), 0));
                }
                try
                {
                    // "0" is treated as no match. Any other value, including the empty string left
                    // when the lookup was skipped, runs the follow-up calls.
                    if (!str2.Equals("0"))
                    {
                        BasePhoneInterface edition = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        // When the edition reports an existing customer for this key, it updates
                        // that record. Otherwise the data goes to SharedSlot047.AuditedSuccess.
                        if (edition.UpdateCustomerifexists(DbName, str2))
                        {
                            if (edition.UpdateCustomerupdate(DbName, str2, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {
                            }
                        }
                        else
                        {
                            bool flag = SharedSlot047.AuditedSuccess(this, DbName, "", str2, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Location data is stored only when the longitude text is non-empty.
                        if (SingletonHolder116.ToText(Longitude) != "")
                        {
                            bool flag2 = LocationUpdater.MonitoringData(this, DbName, str2, Longitude, Latitude);
                        }
                        // The line assignment is saved only when a LineID is supplied.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            bool flag3 = ScopedHolder012.DBPersonnelAreaSave(this, DbName, str2, LineID, loginid);
                        }
                    }
                    // The boolean results of the follow-up calls do not affect what is returned.
                    return str2;
                }
                catch
                {
                    return str2;
                }
            }
            return str2;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL string literal, so
        /// O'Neil becomes O''Neil. Null is passed through unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
