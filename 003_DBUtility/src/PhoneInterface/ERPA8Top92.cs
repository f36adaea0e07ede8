/*
 * Adds BType records and runs list and unaudited-bill queries for one ERP edition of the phone
 * interface, each against the helper that Utils.DBHelperMySQL returns for the database name.
 * AddBtype fills a column dictionary, inserts it into BType, then runs more SQL built from the new
 * code and full name. If the returned id is not "(error)", it hands that id to the edition's phone
 * interface, location saving and line assignment. The two list queries splice a caller's where
 * clause into fixed SELECT text, and GetNoApproved maps numeric bill types to text codes before
 * calling a stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Support;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Adds no state of its own and overrides four base members; EditionName, savedata and
    /// insertnewbtypeid come from ERPA8Solrarel.
    /// </summary>
    public class ERPA8Top92 : ERPA8Solrarel
    {
        public ERPA8Top92()
        {
        }

        /// <summary>
        /// Returns the id text from the second insert, "(error)" when that insert reports failure,
        /// or "" when the first insert returns no rows. Most column values are fixed defaults, and
        /// only a few come from the arguments.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            DataTable dataTable = new DataTable();
            Utils.dp(dictionary, "ParID", Parid);
            Utils.dp(dictionary, "ETypeID", ETypeID);
            Utils.dp(dictionary, "Code", UserCode);
            Utils.dp(dictionary, "FullName", FullName);
            Dictionary<string, object> shortcodeTarget = dictionary;
            string shortcodeKey = "Shortcode";
            string text;
            // Shortcode holds at most 20 characters of FullName, so a 25-character name keeps only
            // its first 20.
            if (Utils.len(FullName) <= 20)
            {
                text = FullName;
            }
            else
            {
                text = FullName.Substring(0, 20);
            }
            Utils.dp(shortcodeTarget, shortcodeKey, text);
            Utils.dp(dictionary, "Class", string.Empty);
            Utils.dp(dictionary, "TelAndAddress", TelAndAddress);
            Utils.dp(dictionary, "Email", string.Empty);
            Utils.dp(dictionary, "PriceLevel", string.Empty);
            Utils.dp(dictionary, "ArBook", string.Empty);
            Utils.dp(dictionary, "ExceedDays", string.Empty);
            Utils.dp(dictionary, "BTypeID", "0");
            Utils.dp(dictionary, "LastUpdateTime", "0");
            Utils.dp(dictionary, "LinkComment1", LinkComment1);
            Utils.dp(dictionary, "DataStatusID", "1");
            Utils.dp(dictionary, "Tax", "0");
            Utils.dp(dictionary, "TaxNo", StringTable.GetString(1235521));
            Utils.dp(dictionary, "TransactionName", StringTable.GetString(1235521));
            Utils.dp(dictionary, "LinkTel1", LinkTel1);
            Utils.dp(dictionary, "LinkBankName1", string.Empty);
            Utils.dp(dictionary, "LinkBankAccount1", string.Empty);
            Utils.dp(dictionary, "LinkBankTel1", string.Empty);
            Utils.dp(dictionary, "LinkAddress1", string.Empty);
            Utils.dp(dictionary, "LinkTaxNo1", string.Empty);
            Utils.dp(dictionary, "LinkBank1", string.Empty);
            Utils.dp(dictionary, StringTable.GetString(1235616), string.Empty);
            Utils.dp(dictionary, "LinkRemark11", LinkMan1);
            Utils.dp(dictionary, StringTable.GetString(1235650), "1");
            Utils.dp(dictionary, "LinkOperator", string.Empty);
            Utils.dp(dictionary, "LinkLogDate", string.Empty);
            Utils.dp(dictionary, "LinkState", string.Empty);
            Utils.dp(dictionary, "LinkWebSite", string.Empty);
            Utils.dp(dictionary, "LinkMobile1", LinkMobile1);
            Utils.dp(dictionary, "LinkMan1", string.Empty);
            Utils.dp(dictionary, "LinkManMobile1", string.Empty);
            Utils.dp(dictionary, "LinkManTel11", string.Empty);
            Utils.dp(dictionary, "LinkManTel21", string.Empty);
            Utils.dp(dictionary, "LinkManFax1", string.Empty);
            Utils.dp(dictionary, StringTable.GetString(1235877), "1");
            Utils.dp(dictionary, StringTable.GetString(1235894), StringTable.GetString(1235921));
            Utils.dp(dictionary, "LinkManE_mail1", string.Empty);
            Utils.dp(dictionary, "LinkManQQ1", string.Empty);
            Utils.dp(dictionary, "LinkManBP1", string.Empty);
            Utils.dp(dictionary, "LinkManMSN1", string.Empty);
            Utils.dp(dictionary, "LinkManHome1", string.Empty);
            Utils.dp(dictionary, "LinkManDuty1", string.Empty);
            Utils.dp(dictionary, "LinkManPPTLEL1", string.Empty);
            Utils.dp(dictionary, "LinkManSex1", string.Empty);
            Dictionary<string, object> timeTarget = dictionary;
            string timeKey = "LastUpdatetime";
            string result;
            DateTime dateTime = System.DateTime.Now;
            // Stamps the record with the current local time in 24-hour format, for example 2-digit
            // hour 14 rather than 2.
            Utils.dp(timeTarget, timeKey, dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            Utils.dp(dictionary, "LinkDate11", "1");
            Utils.dp(dictionary, "LinkDate21", "1");
            // LinkMan gets FullName passed through Utils.ConvertTopY, not the LinkMan1 argument,
            // which goes to LinkRemark11 above.
            Utils.dp(dictionary, "LinkMan", Utils.ConvertTopY(FullName));
            Utils.dp(dictionary, "AduitDate", "0");
            Utils.dp(dictionary, "DeleteDate", string.Empty);
            Utils.dp(dictionary, "Deletetime", "0");
            Utils.dp(dictionary, "DeleteTransnum", string.Empty);
            Utils.dp(dictionary, StringTable.GetString(1236243), "0");
            Utils.dp(dictionary, StringTable.GetString(1236260), "");
            Utils.dp(dictionary, StringTable.GetString(1236279), "");
            Utils.dp(dictionary, StringTable.GetString(1236304), "");
            Utils.dp(dictionary, StringTable.GetString(1236337), "0");
            Utils.dp(dictionary, StringTable.GetString(1236362), GatherBTypeID);
            Utils.dp(dictionary, StringTable.GetString(1236389), "0");
            Utils.dp(dictionary, StringTable.GetString(1236414), "0");
            Utils.dp(dictionary, StringTable.GetString(1492011), "");
            // The returned table is the only signal of success, and every follow-up step depends
            // on it having at least one row.
            dataTable = DbHelperMySQL.insert(Utils.DBHelperMySQL(DbName), "BType", dataTable, dictionary);
            string text2 = "";

            if (dataTable.Rows.Count > 0)
            {
                DbHelperSQL dbHelperSQL = Utils.DBHelperMySQL(DbName);
                string[] insertParts = new string[5];
                insertParts[0] = StringTable.GetString(1236458);
                // Doubling single quotes lets the code and name sit inside quoted SQL literals, so
                // O'Neil becomes O''Neil, and a null becomes an empty string.
                insertParts[1] = (UserCode ?? "").Replace("'", "''");
                insertParts[2] = StringTable.GetString(1227901);
                insertParts[3] = (FullName ?? "").Replace("'", "''");
                insertParts[4] = StringTable.GetString(3626);
                // The string this returns is treated as the new record's id for the rest of the
                // method and is also the method's result.
                text2 = DbHelperMySQL.insert(dbHelperSQL, string.Concat(insertParts), IntConstants.GetIndex(148080));
                // The extra update runs only when no GatherBTypeID was supplied, and its SQL
                // places the new id in two spots.
                if (Utils.isequal(GatherBTypeID, ""))
                {
                    DbHelperSQL dbHelperSQL2 = Utils.DBHelperMySQL(DbName);
                    string[] updateParts = new string[5];
                    updateParts[0] = StringTable.GetString(1236541);
                    updateParts[1] = text2;
                    updateParts[2] = StringTable.GetString(1236608);
                    updateParts[3] = text2;
                    updateParts[4] = StringTable.GetString(1236643);
                    int num = DbHelperMySQL.update(dbHelperSQL2, string.Concat(updateParts));
                }
                try
                {
                    // Phone-interface, location and line steps are skipped when the id is
                    // "(error)", though that text is still returned to the caller.
                    if (!Utils.isequal(text2, "(error)"))
                    {
                        BasePhoneInterface basePhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        // An existing phone-side record is updated, and otherwise one is added.
                        // The add call passes loginid twice and an empty string where the update
                        // call passes pricetype.
                        if (Utils.BasePhoneInterface_exist(basePhoneInterface, DbName, text2))
                        {
                            bool updated = Utils.BasePhoneInterface_update(basePhoneInterface, DbName, text2, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype);
                        }
                        else
                        {
                            bool added = Utils.BasePhoneInterface_add(this, DbName, "", text2, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Coordinates are saved only when Longitude is non-empty after
                        // Utils.ToStr, and Latitude is not checked separately.
                        if (!Utils.isequal(Utils.ToStr(Longitude), ""))
                        {
                            bool located = savedata(DbName, text2, Longitude, Latitude);
                        }
                        // Line assignment needs a non-null, non-empty LineID.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            bool lineAdded = insertnewbtypeid(DbName, text2, LineID, loginid);
                        }
                    }
                }
                catch
                {
                }
                // Both return paths yield text2, which is still "" when the first insert produced
                // no rows.
                result = text2;
                return result;
            }
            result = text2;
            return result;
        }

        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            string text = "";
            // strWhere is inserted verbatim after "where", so it must be a complete condition. An
            // empty value leaves nothing after "where" and the statement cannot run, so a caller
            // with no filter needs something like 1=1.
            text = string.Format("select No as value,Name as text from [ExpAllot] where {0} order by id", strWhere);
            DataTable dataTable = new DataTable();
            return DbHelperMySQL.Query_T(Utils.DBHelperMySQL(DbName), Utils.ToStr(text), dataTable);
        }

        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            string text = "";
            // Same shape as the expense list above, but it reads Employee and sorts by code
            // instead of id.
            text = string.Format("SELECT No as value,Name as text from [Employee] where {0} order by code", strWhere);
            DataTable dataTable = new DataTable();
            return DbHelperMySQL.Query_T(Utils.DBHelperMySQL(DbName), Utils.ToStr(text), dataTable);
        }

        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // The null-to-empty step runs only when BillTypeID plus EditionName trims to empty,
            // which means it happens only when EditionName is also blank. A null BillTypeID with a
            // non-blank edition stays null.
            if (Utils.isequal(Utils.Trim(BillTypeID + EditionName), ""))
            {
                if (BillTypeID == null)
                {
                    BillTypeID = "";
                }
            }
            // Each test is independent, but no mapped output equals a later test value, so at most
            // one rewrite applies. For example, "6" becomes "DJLXADD", "48" becomes "YF", "14"
            // becomes "YS", and "82" becomes "QTRK". "15", "13" and any unlisted value pass
            // through unchanged.
            if (Utils.isequal(BillTypeID, "6"))
            {
                BillTypeID = "DJLXADD";
            }
            if (Utils.isequal(BillTypeID, "50"))
            {
                BillTypeID = "DJLXDCADD";
            }
            if (Utils.isequal(BillTypeID, "15"))
            {
                BillTypeID = "15";
            }
            if (Utils.isequal(BillTypeID, "13"))
            {
                BillTypeID = "13";
            }
            if (Utils.isequal(BillTypeID, "48"))
            {
                BillTypeID = "YF";
            }
            if (Utils.isequal(BillTypeID, "14"))
            {
                BillTypeID = "YS";
            }
            if (Utils.isequal(BillTypeID, "82"))
            {
                BillTypeID = "QTRK";
            }
            // All eight values are passed as received, and the eighth parameter's name is looked
            // up from StringTable rather than written inline.
            IDataParameter[] parameters = new IDataParameter[8];
            parameters[0] = new SqlParameter("@OperatorId", OperatorId);
            parameters[1] = new SqlParameter("@StartDate", StartDate);
            parameters[2] = new SqlParameter("@EndDate", EndDate);
            parameters[3] = new SqlParameter("@BillCode", BillCode);
            parameters[4] = new SqlParameter("@BillTypeID", BillTypeID);
            parameters[5] = new SqlParameter("@STypeID", STypeID_);
            parameters[6] = new SqlParameter("@Comment", Comment);
            parameters[7] = new SqlParameter(StringTable.GetString(1243719), AudState);
            DataTable dataTable = new DataTable();
            // The stored procedure does the filtering, and the empty table is supplied for
            // RunProcedure to fill and return.
            return DbHelperMySQL.RunProcedure(Utils.DBHelperMySQL(DbName), "P_ERP_MBJJL_NonauditedSelect2", parameters, dataTable);
        }
    }
}
