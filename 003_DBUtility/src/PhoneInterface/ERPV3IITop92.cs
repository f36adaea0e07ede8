/*
 * Serves the phone interface's report, lookup and customer-creation calls against the database
 * that DbHelperSQL.getDataBase picks by DbName, overriding methods of ERPV3IITop91. GetCostReport
 * first runs Fuchsia.Load, then reads one value with a lookup query. It builds the report query in
 * a StringBuilder from table fragments and splices in the caller's account, salesperson, dates and
 * a per-user permission filter. AddBtype fills a named-parameter dictionary, runs a stored
 * procedure to insert a customer, and then looks up the customer's code. It passes that code to
 * the edition's phone interface for update or approval, location and line matching. The remaining
 * methods run a fixed query, or remap a bill type and call a stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Adds no fields of its own; the count fields passed to Fuchsia.Load by ref and EditionName
    /// come from the base chain.
    /// </summary>
    public class ERPV3IITop92 : ERPV3IITop91
    {
        public ERPV3IITop92()
        {
        }
        /*************销售费用报表****/
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum)
        {
            // The whole report query is assembled as plain text in sbSql, so the order of the
            // Append calls below is the order of the SQL clauses.
            StringBuilder sbSql = new StringBuilder();
            // Load runs first and takes ANum by ref, so the ANum test below sees whatever Load
            // left there, not necessarily the caller's value.
            Fuchsia.Load(this, DbName, loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            string strtypeid = "", CSign = "", ESign = "";
            System.Data.DataTable dt;
            string sql = "";
            string BTypePurchase2 = "";
            // Chooses the permission filter. A loginid equal to one table entry, or an ANum equal
            // to another, gets an unrestricted type filter and an empty CSign. Any other user gets
            // a restricted filter and a CSign built around their loginid.
            if (loginid == StringTable.GetString(28256))
            {
                strtypeid = StringTable.GetString(3600);
                CSign = "";
            }
            else if (ANum == StringTable.GetString(12982))
            {
                strtypeid = StringTable.GetString(6021);
                CSign = "";
            }
            else
            {
                strtypeid = StringTable.GetString(1228498);
                // loginid goes through EscapeSql before it is spliced, since CSign is pasted
                // straight into the cost subquery.
                CSign = string.Concat(StringTable.GetString(1228597), EscapeSql(loginid), StringTable.GetString(4546));
            }
            // ATypeID_ is escaped once here and reused in each of its five splices below. An empty
            // value is replaced by a default entry, so those splices never receive an empty
            // account.
            ATypeID_ = EscapeSql(ATypeID_);
            if (ATypeID_ == "")
            {
                ATypeID_ = StringTable.GetString(661033);
            }
            ESign = "";
            BTypePurchase2 = "";

            dt = new DataTable();
            // Runs a separate lookup before the report query; its first cell becomes
            // BTypePurchase2, which is later spliced between two fragments.
            sql = StringTable.GetString(1228798);
            dt = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(186292)];
            // When the lookup returns no more rows than the threshold, BTypePurchase2 stays empty
            // and the report is built with an empty value in its place.
            if (dt.Rows.Count > IntConstants.GetIndex(186296))
            {
                BTypePurchase2 = dt.Rows[IntConstants.GetIndex(186300)][IntConstants.GetIndex(186304)].ToString();
            }
            // An empty salesperson id selects one fixed filter. Otherwise the id is wrapped
            // between two fragments, so ESign always holds some filter text.
            if (Etypeid_ == "")
            {
                ESign = StringTable.GetString(1228917);
            }
            else
            {
                ESign = string.Concat(StringTable.GetString(1229016), Etypeid_, StringTable.GetString(1229186));
            }

            sbSql.Append(StringTable.GetString(1229275));
            sbSql.Append(StringTable.GetString(1229699));
            sbSql.Append(StringTable.GetString(1229991));

            // string.Concat over the array joins the slots in index order; any slot left
            // unassigned is null and Concat treats it as empty text.
            string[] typeParts = new string[IntConstants.GetIndex(186308)];
            typeParts[IntConstants.GetIndex(186312)] = StringTable.GetString(1230082);
            typeParts[IntConstants.GetIndex(186316)] = ATypeID_;
            typeParts[IntConstants.GetIndex(186320)] = StringTable.GetString(1230113);
            typeParts[IntConstants.GetIndex(186324)] = ATypeID_;
            typeParts[IntConstants.GetIndex(186328)] = StringTable.GetString(1230156);
            sbSql.Append(string.Concat(typeParts));

            sbSql.Append(StringTable.GetString(1230229));
            sbSql.Append(string.Concat(StringTable.GetString(1230254), ATypeID_, StringTable.GetString(1230327)));
            sbSql.Append(StringTable.GetString(1230366));
            // The value read by the lookup query narrows this part of the report.
            sbSql.Append(string.Concat(StringTable.GetString(1230379), BTypePurchase2, StringTable.GetString(1230430)));

            // Places StartTime and EndTime between fixed fragments as the report's period bounds;
            // both are used exactly as passed.
            string[] periodParts = new string[IntConstants.GetIndex(186332)];
            periodParts[IntConstants.GetIndex(186336)] = StringTable.GetString(1901721);
            periodParts[IntConstants.GetIndex(186340)] = StartTime;
            periodParts[IntConstants.GetIndex(186344)] = StringTable.GetString(1231741);
            periodParts[IntConstants.GetIndex(186348)] = EndTime;
            periodParts[IntConstants.GetIndex(186352)] = StringTable.GetString(1230707);
            sbSql.Append(string.Concat(periodParts));

            sbSql.Append(StringTable.GetString(1230738));
            sbSql.Append(StringTable.GetString(1230837));
            // strtypeid, chosen by the permission branch above, becomes the type restriction of
            // this clause.
            sbSql.Append(StringConcatenator3.Concat(StringTable.GetString(1901828), strtypeid));
            // ESign is wrapped here, so whichever salesperson filter was chosen lands at this
            // point of the query.
            sbSql.Append(string.Concat(StringTable.GetString(1230971), ESign, StringTable.GetString(1230998)));
            sbSql.Append(StringTable.GetString(1231081));
            sbSql.Append(string.Concat(StringTable.GetString(1231219), ATypeID_, StringTable.GetString(1231282)));
            sbSql.Append(StringTable.GetString(1901919));
            sbSql.Append(StringTable.GetString(1902201));

            // The cost subquery repeats the period and account, and inserts CSign right after its
            // first fragment. For the unrestricted users CSign is empty and adds nothing there.
            string[] costParts = new string[IntConstants.GetIndex(186356)];
            costParts[IntConstants.GetIndex(186360)] = StringTable.GetString(1902339);
            costParts[IntConstants.GetIndex(186364)] = CSign;
            costParts[IntConstants.GetIndex(186368)] = StringTable.GetString(1902380);
            costParts[IntConstants.GetIndex(186372)] = StartTime;
            costParts[IntConstants.GetIndex(186376)] = StringTable.GetString(1231741);
            costParts[IntConstants.GetIndex(186380)] = EndTime;
            costParts[IntConstants.GetIndex(186384)] = StringTable.GetString(1902473);
            costParts[IntConstants.GetIndex(186388)] = ATypeID_;
            costParts[IntConstants.GetIndex(186392)] = StringTable.GetString(1231907);
            sbSql.Append(string.Concat(costParts));

            // The closing fragment must come last, since nothing is appended after it before the
            // text is run.
            sbSql.Append(StringTable.GetString(1231922));

            // QueryDataTable fills and returns this new table; SingletonHolder116.ToText turns the
            // builder into the query text.
            System.Data.DataTable result = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sbSql), result);
        }

        /*添加客户***/
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress
            , string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype
            , string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance
            , string LineID, string loginid, string GatherBTypeID)
        {
            // Each entry pairs a table-supplied parameter name with a value; many fields are sent
            // as empty text or fixed table entries rather than caller input.
            Dictionary<string, object> param = new Dictionary<string, object>();

            DataTable dt = new DataTable();
            Holder0542.Add(param, StringTable.GetString(1235337), Parid);
            Holder0542.Add(param, StringTable.GetString(1235348), StringTable.GetString(1174334));
            Holder0542.Add(param, StringTable.GetString(29095), UserCode);
            Holder0542.Add(param, StringTable.GetString(29112), FullName);
            // Names longer than the limit are cut with Substring to a fixed start and length.
            // FullName must not be null here, because Length is read without a null check.
            Holder0542.Add(param, StringTable.GetString(1226581), FullName.Length <= IntConstants.GetIndex(186396) ? FullName : FullName.Substring(IntConstants.GetIndex(186400), IntConstants.GetIndex(186404)));
            Holder0542.Add(param, StringTable.GetString(1226616), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235361), TelAndAddress);
            Holder0542.Add(param, StringTable.GetString(1235388), string.Empty);
            Holder0542.Add(param, StringTable.GetString(96117), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1227470), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235405), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235432), StringTable.GetString(39499));
            Holder0542.Add(param, StringTable.GetString(1235451), StringTable.GetString(39499));
            Holder0542.Add(param, StringTable.GetString(29375), LinkComment1);

            Holder0542.Add(param, StringTable.GetString(1235470), StringTable.GetString(12982));
            Holder0542.Add(param, StringTable.GetString(1235483), StringTable.GetString(5324));
            Holder0542.Add(param, StringTable.GetString(1235498), StringTable.GetString(1235521));
            Holder0542.Add(param, StringTable.GetString(1235530), StringTable.GetString(1235521));
            Holder0542.Add(param, StringTable.GetString(1235555), LinkTel1);
            Holder0542.Add(param, StringTable.GetString(1235564), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235573), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235582), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235589), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235600), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235607), string.Empty);

            Holder0542.Add(param, StringTable.GetString(1235616), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235633), LinkMan1);
            Holder0542.Add(param, StringTable.GetString(1235650), StringTable.GetString(12982));
            Holder0542.Add(param, StringTable.GetString(1235667), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235694), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235711), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235730), string.Empty);

            Holder0542.Add(param, StringTable.GetString(1235747), LinkMobile1);
            Holder0542.Add(param, StringTable.GetString(1235770), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235791), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235810), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235835), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235860), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235877), StringTable.GetString(12982));
            Holder0542.Add(param, StringTable.GetString(1235894), StringTable.GetString(1235921));
            Holder0542.Add(param, StringTable.GetString(1235960), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1235977), string.Empty);

            Holder0542.Add(param, StringTable.GetString(1235996), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1236013), string.Empty);

            Holder0542.Add(param, StringTable.GetString(1236036), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1236057), string.Empty);
            Holder0542.Add(param, StringTable.GetString(1236076), string.Empty);

            Holder0542.Add(param, StringTable.GetString(1236101), string.Empty);

            // The current local time is formatted by DateFormatter and sent as one parameter.
            DateTime now = DateTime.Now;
            Holder0542.Add(param, StringTable.GetString(1236126), DateFormatter.Format(ref now));
            Holder0542.Add(param, StringTable.GetString(1236147), StringTable.GetString(12982));
            Holder0542.Add(param, StringTable.GetString(1236166), StringTable.GetString(12982));
            // A short name is derived from FullName by SingletonHolder131.GetShortName, not taken
            // from the caller.
            Holder0542.Add(param, StringTable.GetString(1236183), SingletonHolder131.GetShortName(FullName));
            Holder0542.Add(param, StringTable.GetString(1236196), StringTable.GetString(39499));
            Holder0542.Add(param, StringTable.GetString(1236207), "");
            Holder0542.Add(param, StringTable.GetString(1236228), StringTable.GetString(39499));
            Holder0542.Add(param, StringTable.GetString(96891), "");
            Holder0542.Add(param, StringTable.GetString(1236243), StringTable.GetString(39499));
            Holder0542.Add(param, StringTable.GetString(1236260), "");
            Holder0542.Add(param, StringTable.GetString(1236279), "");
            Holder0542.Add(param, StringTable.GetString(1236304), "");
            Holder0542.Add(param, StringTable.GetString(1236337), StringTable.GetString(39499));
            // GatherBTypeID is passed through to the procedure and also decides below whether the
            // code update runs.
            Holder0542.Add(param, StringTable.GetString(1236362), GatherBTypeID);
            Holder0542.Add(param, StringTable.GetString(1236389), StringTable.GetString(39499));
            Holder0542.Add(param, StringTable.GetString(1236414), StringTable.GetString(39499));
            Holder0542.Add(param, StringTable.GetString(1492011), "");
            // Runs the insert procedure with the dictionary. The returned table's row count
            // decides whether any follow-up work happens.
            dt = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1236437), dt, param));

            //门店编码
            string CustomerCode = "";

            if (dt.Rows.Count > IntConstants.GetIndex(186408))
            {
                DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                // UserCode and FullName are null-guarded and have single quotes doubled before
                // being spliced into the code lookup.
                string[] codeParts = new string[IntConstants.GetIndex(186412)];
                codeParts[IntConstants.GetIndex(186416)] = StringTable.GetString(1236458);
                codeParts[IntConstants.GetIndex(186420)] = (UserCode ?? "").Replace("'", "''");
                codeParts[IntConstants.GetIndex(186424)] = StringTable.GetString(1227901);
                codeParts[IntConstants.GetIndex(186428)] = (FullName ?? "").Replace("'", "''");
                codeParts[IntConstants.GetIndex(186432)] = StringTable.GetString(3626);
                // Convert.ToString turns a null or DBNull result from GetSingle into an empty
                // string, so CustomerCode is never null.
                CustomerCode = Convert.ToString(helper.GetSingle(string.Concat(codeParts), IntConstants.GetIndex(186436)));

                // Only when no GatherBTypeID was given does the stored customer code get updated.
                // That statement inserts CustomerCode in two places.
                if (GatherBTypeID == "")
                {
                    DbHelperSQL updateHelper = DbHelperSQL.getDataBase(DbName);
                    string[] updateParts = new string[IntConstants.GetIndex(186440)];
                    updateParts[IntConstants.GetIndex(186444)] = StringTable.GetString(1236541);
                    updateParts[IntConstants.GetIndex(186448)] = CustomerCode;
                    updateParts[IntConstants.GetIndex(186452)] = StringTable.GetString(1236608);
                    updateParts[IntConstants.GetIndex(186456)] = CustomerCode;
                    updateParts[IntConstants.GetIndex(186460)] = StringTable.GetString(1236643);
                    int rtn = updateHelper.ExecuteNonQuery(string.Concat(updateParts));
                }
                // Every failure from here on is swallowed by the empty catch, so the code is still
                // returned even if the update, approval, location or line step throws.
                try
                {
                    // Follow-up steps are skipped when the code equals one particular table entry.
                    if (!(CustomerCode == StringTable.GetString(3519)))
                    {
                        // The phone interface is picked by editionname; an existing customer is
                        // updated, and otherwise an approval record is written. The update's
                        // boolean result is not acted on.
                        BasePhoneInterface phoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        if (phoneInterface.UpdateCustomerifexists(DbName, CustomerCode))
                        {
                            if (phoneInterface.UpdateCustomerupdate(DbName, CustomerCode, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {
                            }
                        }
                        else
                        {
                            #region 记录审批

                            // TelAndAddress is passed twice and loginid twice, matching the
                            // repeated arguments given to UpdateCustomerupdate above.
                            SharedSlot047.InvalidUserCodeApprove(this, DbName, "", CustomerCode, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);

                            #endregion
                        }

                        // A location note is written only when Longitude converts to non-empty
                        // text; Latitude is not checked separately.
                        if (SingletonHolder116.ToText(Longitude) != "")
                        {
                            LocationUpdater.GeoNote(this, DbName, CustomerCode, Longitude, Latitude);
                        }

                        // Line matching runs only when a LineID was supplied.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            ScopedHolder012.MatchLinesCustomer(this, DbName, CustomerCode, LineID, loginid);
                        }
                    }
                }
                catch
                { }

                // Both branches return CustomerCode; it is empty when the insert returned no rows.
                return CustomerCode;
            }
            else
            {
                return CustomerCode;
            }
        }
        /***费用草原***/
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            // Runs one fixed query from the table and returns the filled table; the query text
            // does not take strWhere into it.
            DataTable dt = new DataTable();
            string strSql = "";
            strSql = StringTable.GetString(1490567);

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
        }
        /***客户草原***/
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            // Same pattern as GetFeiYongCYList with a different fixed query; strWhere is not
            // spliced in.
            DataTable dt = new DataTable();
            string strSql = "";
            strSql = StringTable.GetString(1496227);

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
        }
        /********费用 返利 付款*******/
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {

            // A null BillTypeID becomes empty only when BillTypeID plus EditionName trims to
            // nothing. With a non-empty EditionName, a null BillTypeID is kept as null.
            if (string.Concat(BillTypeID, EditionName).Trim() == "")
            {
                if (BillTypeID == null)
                {
                    BillTypeID = "";

                }
            }

            // These are separate if statements, not else-if, so each test sees the value left by
            // the ones above it. Incoming type ids are rewritten to the ids the procedure expects.
            if (BillTypeID == StringTable.GetString(805))
            {
                BillTypeID = StringTable.GetString(2255);
            }
            if (BillTypeID == StringTable.GetString(2341))
            {
                BillTypeID = StringTable.GetString(2222);
            }
            if (BillTypeID == StringTable.GetString(921))
            {
                BillTypeID = StringTable.GetString(921);
            }
            if (BillTypeID == StringTable.GetString(665))
            {
                BillTypeID = StringTable.GetString(665);
            }
            if (BillTypeID == StringTable.GetString(2338))
            {
                BillTypeID = StringTable.GetString(2215);
            }
            if (BillTypeID == StringTable.GetString(2590))
            {
                BillTypeID = StringTable.GetString(2262);
            }
            if (BillTypeID == StringTable.GetString(1243598))
            {
                BillTypeID = StringTable.GetString(2269);
            }
            // Seven named parameters are built in a fixed slot order. The BillTypeID sent is the
            // rewritten value from the tests above.
            IDataParameter[] parm = new IDataParameter[IntConstants.GetIndex(186464)];
            parm[IntConstants.GetIndex(186468)] = ParameterFactory.Create(StringTable.GetString(1243406), OperatorId);
            parm[IntConstants.GetIndex(186472)] = ParameterFactory.Create(StringTable.GetString(1243605), StartDate);
            parm[IntConstants.GetIndex(186476)] = ParameterFactory.Create(StringTable.GetString(1243626), EndDate);
            parm[IntConstants.GetIndex(186480)] = ParameterFactory.Create(StringTable.GetString(1243643), BillCode);
            parm[IntConstants.GetIndex(186484)] = ParameterFactory.Create(StringTable.GetString(1243662), BillTypeID);
            parm[IntConstants.GetIndex(186488)] = ParameterFactory.Create(StringTable.GetString(1243702), Comment);
            parm[IntConstants.GetIndex(186492)] = ParameterFactory.Create(StringTable.GetString(1243719), AudState);

            DataTable dt = new DataTable();
            // Uses the static RunProcite with the selected database's connection string and fills
            // dt with the procedure's result.
            return DbHelperSQL.RunProcite(DbHelperSQL.getDataBase(DbName).connectionString, StringTable.GetString(1243738), parm, dt);
        }
    }
}
