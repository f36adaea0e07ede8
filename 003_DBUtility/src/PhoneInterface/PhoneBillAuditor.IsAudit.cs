/*
 * Decides whether a phone bill of a given type can be audited, and carries out that audit, against
 * the database named by DbName. After two bill-type names are normalised, the method builds SQL
 * text by joining string-table fragments with escaped inputs, runs the queries one after another,
 * and branches on how many rows come back and on the first cell of each result. Each branch ends
 * in one of two ways: it hands the work to CMAuditing, or it calls a stored procedure through
 * DbHelperSQL.NonQuery and maps the affected-row count to the result. Every query opens its own
 * database handle through DbHelperSQL.getDataBase, so no state is shared between steps except the
 * local variables.
 */
using System.Data;
using System.Text;
using System;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class PhoneBillAuditor : BTypeSaleReportProvider2
    {
        /// <summary>
        /// 审核 BillType 自由套餐为vip
        /// </summary>
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
            bool editionIsEmpty = string.Concat(BillType, EditionName).Trim() == "";
            // The default result comes from a constant lookup and is returned unchanged whenever
            // no branch below assigns it, for example when every lookup query comes back empty.
            bool ReturnBool = IntConstants.GetIndex(180024) != 0;
            // The bill type is renamed before any SQL is built, so every query, the CMAuditing
            // calls and the stored-procedure parameters all see the normalised name. For example,
            // "自由套餐" is queried as "VIP客户" and "其他资料费" as "资料费".
            if (BillType == "自由套餐") BillType = "VIP客户";
            if (BillType == "其他资料费") BillType = "资料费";
            // This variable is never reassigned and is passed unchanged as the last argument of
            // every CMAuditing call in this method.
            string A20151102 = "";
            // The query is assembled in slot order: text fragments from the string table alternate
            // with the operator id, bill type and bill number. Each of those inputs goes through
            // EscapeSqlText because it is spliced directly into the SQL text.
            string[] ArrUpPara = new string[IntConstants.GetIndex(180028)];
            ArrUpPara[IntConstants.GetIndex(180032)] = StringTable.GetString(1654088);
            ArrUpPara[IntConstants.GetIndex(180036)] = EscapeSqlText(OperatorId);
            ArrUpPara[IntConstants.GetIndex(180040)] = StringTable.GetString(1630987);
            ArrUpPara[IntConstants.GetIndex(180044)] = EscapeSqlText(BillType);
            ArrUpPara[IntConstants.GetIndex(180048)] = StringTable.GetString(1631022);
            ArrUpPara[IntConstants.GetIndex(180052)] = EscapeSqlText(BillNumberId);
            ArrUpPara[IntConstants.GetIndex(180056)] = StringTable.GetString(75);
            string strSelectVip = string.Concat(ArrUpPara);
            // The first table of the result set is used. If it has more rows than the threshold
            // checked next, the whole audit is delegated to CMAuditing and none of the later
            // lookups run.
            DataTable dt_SelectVip = DbHelperSQL.getDataBase(DbName).Query(strSelectVip).Tables[IntConstants.GetIndex(180060)];
            if (dt_SelectVip.Rows.Count > IntConstants.GetIndex(180064))
            {
                ReturnBool = this.CMAuditing(DbName, BillNumberId, BillType, OperatorId, A20151102);
            }
            else
            {
                // When the first lookup finds nothing, a second query keyed only on the bill type
                // decides which audit path follows. Its row count is compared against two separate
                // thresholds further down.
                string strSelectVer_Id = string.Concat(StringTable.GetString(1631053), EscapeSqlText(BillType), StringTable.GetString(3626));
                DataTable dt_Ver_Id = DbHelperSQL.getDataBase(DbName).Query(strSelectVer_Id).Tables[IntConstants.GetIndex(180068)];
                if (dt_Ver_Id.Rows.Count > IntConstants.GetIndex(180072))
                {
                    // These locals are shared by the branches below, and the current time is only
                    // captured right before a stored-procedure call that needs it.
                    string strUpADate_DocNumberID1;
                    DataTable dt_UpADate_DocNumberID1;
                    string strCheckItem, strDateNow;
                    IDataParameter[] UpADate_Parameters_DocNumberID;
                    DateTime dt_System_Now;
                    // This block and the equality check further down test the same row count
                    // independently, not as an if/else. Whether one or both run depends only on
                    // the two threshold constants.
                    if (dt_Ver_Id.Rows.Count >= IntConstants.GetIndex(180076))
                    {
                        string[] docNumberParts = new string[IntConstants.GetIndex(180080)];
                        docNumberParts[IntConstants.GetIndex(180084)] = StringTable.GetString(1636500);
                        docNumberParts[IntConstants.GetIndex(180088)] = EscapeSqlText(BillType);
                        docNumberParts[IntConstants.GetIndex(180092)] = StringTable.GetString(1631361);
                        docNumberParts[IntConstants.GetIndex(180096)] = EscapeSqlText(BillNumberId);
                        docNumberParts[IntConstants.GetIndex(180100)] = StringTable.GetString(3626);
                        // This query finds the bill's related record by bill type and bill number,
                        // and its first cell feeds the next two queries.
                        strUpADate_DocNumberID1 = string.Concat(docNumberParts);
                        dt_UpADate_DocNumberID1 = DbHelperSQL.getDataBase(DbName).Query(strUpADate_DocNumberID1).Tables[IntConstants.GetIndex(180104)];
                        // The guard compares against a literal zero rather than a looked-up
                        // threshold. It keeps the row indexing below from failing on an empty
                        // result; with no rows, this whole branch is skipped and the default
                        // result stands.
                        if (dt_UpADate_DocNumberID1.Rows.Count > 0)
                        {

                        string[] checkParts = new string[IntConstants.GetIndex(180108)];
                        checkParts[IntConstants.GetIndex(180112)] = StringTable.GetString(1631846);
                        checkParts[IntConstants.GetIndex(180116)] = EscapeSqlText(BillType);
                        checkParts[IntConstants.GetIndex(180120)] = StringTable.GetString(1631990);
                        checkParts[IntConstants.GetIndex(180124)] = EscapeSqlText(BillNumberId);
                        checkParts[IntConstants.GetIndex(180128)] = StringTable.GetString(1632025);
                        // A value read from the previous query's first row is inserted unescaped
                        // into the SQL text, between two string-table fragments.
                        checkParts[IntConstants.GetIndex(180132)] = dt_UpADate_DocNumberID1.Rows[IntConstants.GetIndex(180136)][IntConstants.GetIndex(180140)].ToString();
                        checkParts[IntConstants.GetIndex(180144)] = StringTable.GetString(75);
                        strCheckItem = string.Concat(checkParts);
                        DataTable dt_CheckItem = DbHelperSQL.getDataBase(DbName).Query(strCheckItem).Tables[IntConstants.GetIndex(180148)];
                        // If the check query finds rows, the method skips the package and customer
                        // lookups and goes straight to the stored-procedure audit.
                        if (dt_CheckItem.Rows.Count > IntConstants.GetIndex(180152))
                        {
                            dt_System_Now = DateTime.Now;
                            strDateNow = DateFormatter.Format(ref dt_System_Now);
                            UpADate_Parameters_DocNumberID = new IDataParameter[IntConstants.GetIndex(180156)];
                            // The stored procedure receives six parameters in this order: a value
                            // taken from the string table, the bill number, the bill type, the
                            // operator, the formatted current time, and an empty string. The same
                            // layout is rebuilt in each of the three audit-by-procedure branches.
                            UpADate_Parameters_DocNumberID[IntConstants.GetIndex(180160)] = ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(1654054));
                            UpADate_Parameters_DocNumberID[IntConstants.GetIndex(180164)] = ParameterFactory.Create(StringTable.GetString(1630413), BillNumberId);
                            UpADate_Parameters_DocNumberID[IntConstants.GetIndex(180168)] = ParameterFactory.Create(StringTable.GetString(1567595), BillType);
                            UpADate_Parameters_DocNumberID[IntConstants.GetIndex(180172)] = ParameterFactory.Create(StringTable.GetString(1567635), OperatorId);
                            UpADate_Parameters_DocNumberID[IntConstants.GetIndex(180176)] = ParameterFactory.Create(StringTable.GetString(1630432), strDateNow);
                            UpADate_Parameters_DocNumberID[IntConstants.GetIndex(180180)] = ParameterFactory.Create(StringTable.GetString(1630447), "");
                            // These values are passed as raw parameters rather than escaped text.
                            // Any non-zero affected-row count from NonQuery counts as success.
                            bool IsResult_ExecuteSql_DocNumber = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DbName).connectionString, CommandType.StoredProcedure, StringTable.GetString(1654057), UpADate_Parameters_DocNumberID) != 0;
                            // Success and failure each map to a looked-up constant rather than to
                            // a literal true or false.
                            ReturnBool = IsResult_ExecuteSql_DocNumber ? IntConstants.GetIndex(180404) != 0 : IntConstants.GetIndex(180408) != 0;
                        }
                        else
                        {
                            // When the check query is empty, the package record is looked up by
                            // bill type plus the same value from the related record.
                            string[] packageParts = new string[IntConstants.GetIndex(180184)];
                            packageParts[IntConstants.GetIndex(180188)] = StringTable.GetString(1632056);
                            packageParts[IntConstants.GetIndex(180192)] = EscapeSqlText(BillType);
                            packageParts[IntConstants.GetIndex(180196)] = StringTable.GetString(1632163);
                            packageParts[IntConstants.GetIndex(180200)] = dt_UpADate_DocNumberID1.Rows[IntConstants.GetIndex(180204)][IntConstants.GetIndex(180208)].ToString();
                            packageParts[IntConstants.GetIndex(180212)] = StringTable.GetString(3626);
                            string strPackage = string.Concat(packageParts);
                            DataTable dt_Package = DbHelperSQL.getDataBase(DbName).Query(strPackage).Tables[IntConstants.GetIndex(180216)];
                            if (dt_Package.Rows.Count > IntConstants.GetIndex(180220))
                            {
                                // If the package's first cell equals the string-table value used
                                // as the delegation marker, the audit goes to CMAuditing.
                                // Otherwise the customer-level lookup decides.
                                if (dt_Package.Rows[IntConstants.GetIndex(180224)][IntConstants.GetIndex(180228)].ToString() == StringTable.GetString(39499))
                                {
                                    ReturnBool = this.CMAuditing(DbName, BillNumberId, BillType, OperatorId, A20151102);
                                }
                                else
                                {
                                    // The customer query combines the operator, bill type and bill
                                    // number. It uses the same leading fragments as the query in
                                    // the single-version branch below, but ends with a different
                                    // closing fragment.
                                    string[] customerParts = new string[IntConstants.GetIndex(180232)];
                                    customerParts[IntConstants.GetIndex(180236)] = StringTable.GetString(1632192);
                                    customerParts[IntConstants.GetIndex(180240)] = EscapeSqlText(OperatorId);
                                    customerParts[IntConstants.GetIndex(180244)] = StringTable.GetString(1632386);
                                    customerParts[IntConstants.GetIndex(180248)] = EscapeSqlText(BillType);
                                    customerParts[IntConstants.GetIndex(180252)] = StringTable.GetString(1632461);
                                    customerParts[IntConstants.GetIndex(180256)] = EscapeSqlText(BillNumberId);
                                    customerParts[IntConstants.GetIndex(180260)] = StringTable.GetString(1632533);
                                    string strCustomer = string.Concat(customerParts);
                                    // An empty customer result leaves the result at its default,
                                    // because neither audit path runs.
                                    DataTable dt_Customer = DbHelperSQL.getDataBase(DbName).Query(strCustomer).Tables[IntConstants.GetIndex(180264)];
                                    if (dt_Customer.Rows.Count > IntConstants.GetIndex(180268))
                                    {
                                        // The same marker comparison as for the package is used
                                        // here: a match delegates to CMAuditing, and anything else
                                        // triggers the stored procedure.
                                        if (dt_Customer.Rows[IntConstants.GetIndex(180272)][IntConstants.GetIndex(180276)].ToString() == StringTable.GetString(39499))
                                        {
                                            ReturnBool = this.CMAuditing(DbName, BillNumberId, BillType, OperatorId, A20151102);
                                        }
                                        else
                                        {
                                            // The time is taken again here rather than reused, so
                                            // the audit date reflects the moment of this call.
                                            dt_System_Now = DateTime.Now;
                                            string strAuditDate = DateFormatter.Format(ref dt_System_Now);
                                            IDataParameter[] auditParameters = new IDataParameter[IntConstants.GetIndex(180280)];
                                            auditParameters[IntConstants.GetIndex(180284)] = ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(1654054));
                                            auditParameters[IntConstants.GetIndex(180288)] = ParameterFactory.Create(StringTable.GetString(1630413), BillNumberId);
                                            auditParameters[IntConstants.GetIndex(180292)] = ParameterFactory.Create(StringTable.GetString(1567595), BillType);
                                            auditParameters[IntConstants.GetIndex(180296)] = ParameterFactory.Create(StringTable.GetString(1567635), OperatorId);
                                            auditParameters[IntConstants.GetIndex(180300)] = ParameterFactory.Create(StringTable.GetString(1630432), strAuditDate);
                                            auditParameters[IntConstants.GetIndex(180304)] = ParameterFactory.Create(StringTable.GetString(1630447), "");
                                            // This is the same procedure and parameter layout as
                                            // in the check-query branch, so changes to the
                                            // procedure's signature must be made in all three
                                            // places.
                                            bool IsResult_ExecuteSql_Audit = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DbName).connectionString, CommandType.StoredProcedure, StringTable.GetString(1654057), auditParameters) != 0;
                                            ReturnBool = IsResult_ExecuteSql_Audit ? IntConstants.GetIndex(180404) != 0 : IntConstants.GetIndex(180408) != 0;
                                        }
                                    }
                                }
                            }
                        }
                        }
                    }
                    // This path handles the case where the version lookup returned exactly the
                    // threshold count. It skips the related-record and package queries and looks
                    // at an item record keyed only on the bill type.
                    if (dt_Ver_Id.Rows.Count == IntConstants.GetIndex(180308))
                    {
                        string stritem = string.Concat(StringTable.GetString(1654234), EscapeSqlText(BillType), StringTable.GetString(1632533));
                        DataTable dt_item = DbHelperSQL.getDataBase(DbName).Query(stritem).Tables[IntConstants.GetIndex(180312)];
                        if (dt_item.Rows.Count > IntConstants.GetIndex(180316))
                        {
                            // A first cell equal to the delegation marker sends the audit to
                            // CMAuditing, just as in the package and customer checks.
                            if (dt_item.Rows[IntConstants.GetIndex(180320)][IntConstants.GetIndex(180324)].ToString() == StringTable.GetString(39499))
                            {
                                ReturnBool = this.CMAuditing(DbName, BillNumberId, BillType, OperatorId, A20151102);
                            }
                            else
                            {
                                // This builds the operator/bill-type/bill-number query with a
                                // closing fragment that differs from the customer query above. The
                                // two must not be treated as interchangeable.
                                string[] Select_Data_DocNumberAll_Scrstr = new string[IntConstants.GetIndex(180328)];
                                Select_Data_DocNumberAll_Scrstr[IntConstants.GetIndex(180332)] = StringTable.GetString(1632192);
                                Select_Data_DocNumberAll_Scrstr[IntConstants.GetIndex(180336)] = EscapeSqlText(OperatorId);
                                Select_Data_DocNumberAll_Scrstr[IntConstants.GetIndex(180340)] = StringTable.GetString(1632386);
                                Select_Data_DocNumberAll_Scrstr[IntConstants.GetIndex(180344)] = EscapeSqlText(BillType);
                                Select_Data_DocNumberAll_Scrstr[IntConstants.GetIndex(180348)] = StringTable.GetString(1632461);
                                Select_Data_DocNumberAll_Scrstr[IntConstants.GetIndex(180352)] = EscapeSqlText(BillNumberId);
                                Select_Data_DocNumberAll_Scrstr[IntConstants.GetIndex(180356)] = StringTable.GetString(1632498);
                                string strDataDocNumberAll_Scrstr = string.Concat(Select_Data_DocNumberAll_Scrstr);
                                DataTable dt_Data_DocNumberAll_Scrstr = DbHelperSQL.getDataBase(DbName).Query(strDataDocNumberAll_Scrstr).Tables[IntConstants.GetIndex(180360)];
                                // An empty result here again leaves the default result untouched.
                                if (dt_Data_DocNumberAll_Scrstr.Rows.Count > IntConstants.GetIndex(180364))
                                {
                                    if (dt_Data_DocNumberAll_Scrstr.Rows[IntConstants.GetIndex(180368)][IntConstants.GetIndex(180372)].ToString() == StringTable.GetString(39499))
                                    {
                                        ReturnBool = this.CMAuditing(DbName, BillNumberId, BillType, OperatorId, A20151102);
                                    }
                                    else
                                    {
                                        // A fresh timestamp is formatted for the audit date
                                        // parameter of the final stored-procedure call.
                                        dt_System_Now = DateTime.Now;
                                        string strItemDate = DateFormatter.Format(ref dt_System_Now);
                                        IDataParameter[] UpADate_Parameters_ItemABook = new IDataParameter[IntConstants.GetIndex(180376)];
                                        UpADate_Parameters_ItemABook[IntConstants.GetIndex(180380)] = ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(1654054));
                                        UpADate_Parameters_ItemABook[IntConstants.GetIndex(180384)] = ParameterFactory.Create(StringTable.GetString(1630413), BillNumberId);
                                        UpADate_Parameters_ItemABook[IntConstants.GetIndex(180388)] = ParameterFactory.Create(StringTable.GetString(1567595), BillType);
                                        UpADate_Parameters_ItemABook[IntConstants.GetIndex(180392)] = ParameterFactory.Create(StringTable.GetString(1567635), OperatorId);
                                        UpADate_Parameters_ItemABook[IntConstants.GetIndex(180396)] = ParameterFactory.Create(StringTable.GetString(1630432), strItemDate);
                                        UpADate_Parameters_ItemABook[IntConstants.GetIndex(180400)] = ParameterFactory.Create(StringTable.GetString(1630447), "");
                                        // This has the same success mapping as the other procedure
                                        // branches, written as an if/else. A zero affected-row
                                        // count selects the failure constant.
                                        if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DbName).connectionString, CommandType.StoredProcedure, StringTable.GetString(1654057), UpADate_Parameters_ItemABook) != 0)
                                        {
                                            ReturnBool = IntConstants.GetIndex(180404) != 0;
                                        }
                                        else
                                        {
                                            ReturnBool = IntConstants.GetIndex(180408) != 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The result reflects only the last branch that assigned it. If both row-count blocks
            // ran, the later single-version branch can overwrite the earlier outcome.
            return ReturnBool;
        }
    }
}
