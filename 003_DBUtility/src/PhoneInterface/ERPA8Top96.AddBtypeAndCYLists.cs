/*
 * Adds a customer record from caller-supplied fields and serves three lookup lists: expense items,
 * account cycles and departments. AddBtype fills a parameter dictionary and passes it to
 * BasePhoneInterface.GetColumn under "ERP_AddCustom". If rows come back, it looks up the new
 * record's id by code and name. That id then drives an extra statement, an edition-specific update
 * or insert of contact details, a coordinate save and a line assignment. Each list method builds
 * one query against DbName and fills a fresh DataTable through erp2DBUtility.GetTable.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SQLite;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top96 : ERPA8Top95
    {
        // 客户资料管理：增加客户
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3
            , string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // Keys are the parameter names handed to GetColumn, and Dictionary.Add throws on a
            // duplicate key, so no two keys here, including the ones resolved through StringTable,
            // may coincide.
            Dictionary<string, object> sqlParam = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            sqlParam.Add("FUpID", Parid);
            sqlParam.Add("FRelationTypes", (int)EnumSupplyRelationType.客户);
            sqlParam.Add("FNumber", UserCode);
            sqlParam.Add("FName", FullName);
            // The short name keeps at most the first 30 characters; a 45-character name is cut to
            // characters 0–29. FullName must not be null, because Length is read here.
            sqlParam.Add("FShortName", FullName.Length <= 30 ? FullName : FullName.Substring(0, 30));
            sqlParam.Add("FTaxNo", string.Empty);
            sqlParam.Add("FAccountName", TelAndAddress);
            sqlParam.Add("FVendorBank", string.Empty);
            sqlParam.Add("FContact", string.Empty);
            sqlParam.Add("FPhone", string.Empty);
            sqlParam.Add("FTaxPrice", string.Empty);
            sqlParam.Add("FAccountNo", StringTable.GetString(39499));
            sqlParam.Add("FAccountTreatingID", StringTable.GetString(39499));
            sqlParam.Add("FNote", LinkComment1);
            sqlParam.Add("FFormID", 80);
            sqlParam.Add("FRulesID", "BOS2000000010");
            sqlParam.Add("FCreateBy", 40874);
            sqlParam.Add("FUpdateBy", 40874);
            sqlParam.Add("FAccountCode", LinkTel1);
            sqlParam.Add("FClayee", string.Empty);
            sqlParam.Add("FAccName1", string.Empty);
            sqlParam.Add("FAccountNo1", string.Empty);
            sqlParam.Add("FBankCode", string.Empty);
            sqlParam.Add("FBank", string.Empty);
            sqlParam.Add("FVendorBank1", string.Empty);
            sqlParam.Add("FBankCode1", string.Empty);
            sqlParam.Add("FLinkMan1", LinkMan1);
            sqlParam.Add("FCreditState", StringTable.GetString(12982));
            sqlParam.Add("FOperatorIds", string.Empty);
            sqlParam.Add(StringTable.GetString(1235694), string.Empty);
            sqlParam.Add(StringTable.GetString(1235711), string.Empty);
            sqlParam.Add(StringTable.GetString(1235730), string.Empty);
            sqlParam.Add("FLinkMobile1", LinkMobile1);
            sqlParam.Add(StringTable.GetString(1235770), string.Empty);
            sqlParam.Add(StringTable.GetString(1235791), string.Empty);
            sqlParam.Add(StringTable.GetString(1235810), string.Empty);
            sqlParam.Add(StringTable.GetString(1235835), string.Empty);
            sqlParam.Add(StringTable.GetString(1235860), string.Empty);
            sqlParam.Add(StringTable.GetString(1235877), StringTable.GetString(12982));
            sqlParam.Add("FLastOrderDate", "1899-12-30.0");
            sqlParam.Add(StringTable.GetString(1235960), string.Empty);
            sqlParam.Add(StringTable.GetString(1235977), string.Empty);
            sqlParam.Add(StringTable.GetString(1235996), string.Empty);
            sqlParam.Add(StringTable.GetString(1236013), string.Empty);
            sqlParam.Add(StringTable.GetString(1236036), string.Empty);
            sqlParam.Add(StringTable.GetString(1236057), string.Empty);
            sqlParam.Add(StringTable.GetString(1236076), string.Empty);
            sqlParam.Add(StringTable.GetString(1236101), string.Empty);
            // ToString uses the current thread culture, so the stored text format depends on the
            // machine's culture settings.
            sqlParam.Add("FCreateDate", DateTime.Now.ToString());
            sqlParam.Add("FIsKeyManagePlat", StringTable.GetString(12982));
            sqlParam.Add("FOrgBaseID", StringTable.GetString(12982));
            // The mnemonic code is computed from the full name, so it follows any change to
            // FullName.
            sqlParam.Add("FMnemCode", MnemonicHelper.GetMnemonic(FullName));
            sqlParam.Add(StringTable.GetString(1236196), StringTable.GetString(39499));
            sqlParam.Add(StringTable.GetString(1236207), "");
            sqlParam.Add(StringTable.GetString(1236228), StringTable.GetString(39499));
            sqlParam.Add(StringTable.GetString(96891), "");
            sqlParam.Add(StringTable.GetString(1236243), StringTable.GetString(39499));
            sqlParam.Add(StringTable.GetString(1236260), "");
            sqlParam.Add(StringTable.GetString(1236279), "");
            sqlParam.Add(StringTable.GetString(1236304), "");
            sqlParam.Add(StringTable.GetString(1236337), StringTable.GetString(39499));
            sqlParam.Add("FGatherBTypeID", GatherBTypeID);
            sqlParam.Add(StringTable.GetString(1236389), StringTable.GetString(39499));
            sqlParam.Add(StringTable.GetString(1236414), StringTable.GetString(39499));
            sqlParam.Add(StringTable.GetString(1492011), StringTable.GetString(12982));
            sqlParam.Add(StringTable.GetString(1496959), StringTable.GetString(12982));

            // Success is judged only by whether any row comes back; with no rows, r stays "" and
            // is returned unchanged.
            dt = BasePhoneInterface.GetColumn(DbName, "ERP_AddCustom", sqlParam);
            var r = "";
            if (dt.Rows.Count > 0)
            {
                var dbHelperSQL = DbHelperSQL.CreateHelper(DbName);
                // Single quotes are doubled so the code and name can sit inside SQL string
                // literals. A null UserCode becomes empty, while FullName gets no such guard.
                // Column 0 of the first result becomes the id r used by every later step.
                r = dbHelperSQL.FindColumn(string.Concat(StringTable.GetString(1236458), (UserCode ?? string.Empty).Replace("'", "''"), StringTable.GetString(1227901), FullName.Replace("'", "''"), StringTable.GetString(3626)), 0);
                // This runs only for an exact empty string; a null GatherBTypeID does not match
                // and skips this statement, which embeds r twice.
                if (GatherBTypeID == "")
                {
                    var gatherSQLHelper = DbHelperSQL.CreateHelper(DbName);
                    gatherSQLHelper.ExecuteNonQuery(string.Concat(StringTable.GetString(1236541), r, StringTable.GetString(1236608), r, StringTable.GetString(1236643)));
                }


                // Exceptions in the follow-up steps are caught and dropped, so a failure there
                // still returns the id found above.
                try
                {
                    // An id of "0" skips every follow-up step.
                    if (r != "0")
                    {
                        // The edition name picks which interface does the lookup and update.
                        // UpdateCustomerifexists decides between updating an existing entry and
                        // inserting a new one.
                        BasePhoneInterface editionInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        if (editionInterface.UpdateCustomerifexists(DbName, r))
                        {
                            // TelAndAddress fills two consecutive arguments and LinkMobile1 is
                            // passed twice, matching the callee's parameter order.
                            editionInterface.UpdateCustomerupdate(DbName, r, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3
            , Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype);
                        }
                        else
                        {
                            // The insert goes through this class's own method with loginid in two
                            // positions; its result is not read.
                            var issuc = UpdateCustomerinsertdatashenhe(DbName, "", r, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3
            , Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Coordinates are saved only when Longitude is non-empty; Latitude is not
                        // checked. A null Longitude throws here and is absorbed by the catch
                        // below.
                        if (!"".Equals(Longitude.ToString()))
                        {
                            var issuc = savedata(DbName, r, Longitude, Latitude);
                        }
                        // A route line is attached only when LineID has text.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            var issuc = insertnewbtypeid(DbName, r, LineID, loginid);
                        }
                    }
                }
                catch { }

            }
            // Returns "" when the add returned no rows; otherwise returns the looked-up id, which
            // may be "0".
            return r;
        }


        /// <summary>
        /// Lists expense items that are flagged as expenses, not deleted and have a non-zero
        /// FUpNumber, ordered by FPanel.
        /// </summary>
        public override DataTable GetFeiYongCYList(string DbName,string strWhere)
        {
            DataTable dt = new DataTable();
            string strsql = "";
            strsql = "Select FNumber,FName from Expense where FIsExpense=1 and FDeleted=0 and FUpNumber != 0.0 order by FPanel";
            return erp2DBUtility.GetTable(DbHelperSQL.CreateHelper(DbName), strsql.ToString(), dt);
        }
        /// <summary>
        /// Returns code and name for every AccountCycle row, with no filter or ordering.
        /// </summary>
        public override DataTable GetATypeCYList(string DbName,string strWhere)
        {
            DataTable dt = new DataTable();
            string strsql = "";
            strsql = "Select FCode,FName from AccountCycle";

            return erp2DBUtility.GetTable(DbHelperSQL.CreateHelper(DbName), strsql.ToString(), dt);
        }


        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strsql = new StringBuilder();

            string strWhereDep = "";
            strWhereDep = "and FDeleted=0";

            // The clause "1=1" lets both appended fragments start with "and". strWhere is inserted
            // verbatim, so it must be empty or begin with "and". At most 300 rows are returned.
            // FName1 shows the name with its number in parentheses, for example "Sales(001)".
            strsql.AppendFormat("Select top 300 FNumber,FName+'('+FNumber+')' as FName1, FName, FUpNumber, FLevel from {0} where 1=1 {1} {2}  Order By FPanel", "Department", strWhereDep, strWhere);

            return erp2DBUtility.GetTable(DbHelperSQL.CreateHelper(DbName), strsql.ToString(), dt);
        }
    }
}
