/*
 * Records one reviewer's decision on a workflow bill and moves the bill on to its next step. A
 * preferential-reject status returns straight away. Otherwise the view type is normalised and
 * mapped to a next-stage category, and the bill's workflow rows are looked up. When more than one
 * row exists and a current workflow is confirmed, the code marks the receive, transact and
 * processing rows, writes the audit result onto the bill, and then takes one of three routes. It
 * either returns early, hands off through SubmitToNodeExamine, or creates a new bill code and
 * advances the workflow through SubmitWfNext. The bool result stays false unless one of those
 * calls or PreferentialConfig.Set supplies it.
 */
using System;
using System.Data;
using System.Linq;
using Model;
using Newtonsoft.Json;
using System.Web;
using System.Security.Cryptography;

namespace DBUtility.PhoneInterface
{
    partial class BTypeSaleReportProvider2 : PhoneReportService
    {

        /// <summary>
        /// Returns true only when a hand-off or bill-code step reports success, or when
        /// PreferentialConfig.Set returns true. Every path that finds no usable workflow returns
        /// false. DbName selects the database for every query, and nBillID is the bill being
        /// reviewed.
        /// </summary>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            bool bStatus = false;
            // Keeps the caller's original type, because BillIndexType may be overwritten below.
            // The receive, transact and completion queries use this original value, while the
            // continuation and update queries use the remapped one.
            string strDesBillIndexType = "";
            strDesBillIndexType = BillIndexType;
            // Stays empty unless one of the view checks below matches. An empty value later sends
            // control to the bill-code branch instead of SubmitToNodeExamine.
            var nextCatCode = "";

            // A preferential reject bypasses the whole workflow. No workflow rows are read or
            // changed, and the result is just what PreferentialConfig.Set returns.
            if (AudStat == Model.OrganConfig.PREFERENTIAL_REJECT)
            {
                bStatus = PreferentialConfig.Set(DbName);
                return bStatus;

            }
            //学校点评
            if (BillIndexType == PageConstant.MB_SCHOOL_COMMENT_VIEW)
            {
                // The school-comment view is folded into the business-review code. Every later
                // comparison and query keyed on BillIndexType sees the remapped value.
                BillIndexType = PageConstant.MB_COMMIT_BUSINESS_REVIEW_CODE;
            }
            // The checks run in sequence on the possibly remapped value, so the remap above
            // decides which of them can still match.
            if (BillIndexType == PageConstant.MB_COMMIT_BUSINESS_REVIEW_VIEW)
            {
                BillIndexType = PageConstant.MB_COMMIT_BUSINESS_REVIEW_CODE;
            }
            if (BillIndexType == PageConstant.MB_COMMIT_NORMAL_REVIEW_VIEW)
            {
                // Each view type from here down picks the category that SubmitToNodeExamine
                // receives. For example, MB_COMMIT_NORMAL_REVIEW_VIEW leads to
                // MB_YJ_BUSINESS_EXAMINE.
                nextCatCode = Model.PageConstant.MB_YJ_BUSINESS_EXAMINE;
            }
            if (BillIndexType == PageConstant.MB_COMMIT_COMMENT_REVIEW_VIEW)
            {
                nextCatCode = Model.PageConstant.MB_YJ_BUSINESS_COMMENT;
            }
            if (BillIndexType == PageConstant.MB_COMMIT_PRECHECK_REVIEW_VIEW)
            {
                nextCatCode = Model.PageConstant.MB_YJ_COMMIT_PRECHECK;
            }
            if (BillIndexType == PageConstant.MB_COMMIT_AUDIT_REVIEW_VIEW)
            {
                nextCatCode = Model.PageConstant.MB_YJ_COMMIT_AUDIT;
            }
            if (BillIndexType == PageConstant.MB_COMMIT_SEALING_REVIEW_VIEW)
            {
                nextCatCode = Model.PageConstant.MB_YJ_COMMIT_SEALING;
            }
            if (BillIndexType == PageConstant.MB_COMMIT_FINANCE_REVIEW_VIEW)
            {
                nextCatCode = Model.PageConstant.MB_YJ_COMMIT_FINANCE_COMMENTS;
            }
            if (BillIndexType == PageConstant.MB_COMMIT_CHANGE_REVIEW_VIEW)
            {
                nextCatCode = Model.PageConstant.MB_YJ_COMMIT_CHANGEC;
            }
            // Both values go through GetGoodSql before being formatted into the stored SQL text.
            // The number of rows returned decides whether processing continues.
            string ContinueSql = SqlStrings.GetSqlStr(SqlKey.DBUtility_PhoneInterface_CMBV160_1, MyStringUtil.GetGoodSql(nBillID), MyStringUtil.GetGoodSql(BillIndexType));
            DataTable ContinueDt = SqlString.ExecuteDataTable(DbName, ContinueSql);
            // No rows means nothing is updated, and control falls through to the final return of
            // false.
            if (ContinueDt.Rows.Count > 0)
            {
                WfCont contff = new WfCont(OperatorId);
                // The current workflow must also exist for the remapped type. If it does not, the
                // method falls through and returns false.
                if (contff.IsExitsCurrentWflow(BillIndexType, nBillID))
                {
                    // Exactly one row is not enough: that case returns false at the else branch
                    // without touching anything.
                    if (ContinueDt.Rows.Count > 1)
                    {
                        // Selects this operator's receive-stage rows that match the decision and
                        // the original type. Each row's id is then updated using the remapped
                        // type.
                        string WfBillSql = SqlStrings.GetSqlStr(SqlKey.DBUtility_PhoneInterface_CMBV160_2, MyStringUtil.GetGoodSql(nBillID), MyStringUtil.GetGoodSql(OperatorId), PageConstant.MB_RECEIVE, MyStringUtil.GetGoodSql(AudStat), MyStringUtil.GetGoodSql(strDesBillIndexType));
                        DataTable dtWf = SqlString.ExecuteDataTable(DbName, WfBillSql);
                        if (dtWf.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtWf.Rows.Count; i++)
                            {

                                // The id is read by column name, so the CMBV160_2 query must
                                // return a column called id.
                                string strisUpdateSql = SqlStrings.GetSqlStr(SqlKey.DBUtility_PhoneInterface_CMBV160_3, MyStringUtil.GetGoodSql(BillIndexType), MyStringUtil.GetGoodSql(OperatorId), CommUtil.GetPropValue(dtWf.Rows[i], "id"));
                                int intisUpdate = SqlString.ExecuteNonQuery(DbName, strisUpdateSql);
                            }
                        }
                        
                        // Repeats the pattern for transact-stage rows, this time without filtering
                        // on AudStat.
                        string WfBillSql_Send = SqlStrings.GetSqlStr(SqlKey.DBUtility_PhoneInterface_CMBV160_4, MyStringUtil.GetGoodSql(nBillID), MyStringUtil.GetGoodSql(OperatorId), PageConstant.MB_TRANSACT, MyStringUtil.GetGoodSql(strDesBillIndexType));
                        DataTable dtWf_Send = SqlString.ExecuteDataTable(DbName, WfBillSql_Send);
                        if (dtWf_Send.Rows.Count > 0)
                        {
                            for (var j = 0; j < dtWf_Send.Rows.Count; j++)
                            {

                                string strisUpdateSql = SqlStrings.GetSqlStr(SqlKey.DBUtility_PhoneInterface_CMBV160_5, MyStringUtil.GetGoodSql(BillIndexType), MyStringUtil.GetGoodSql(OperatorId), CommUtil.GetPropValue(dtWf_Send.Rows[j], "id"));
                                int intisUpdate = SqlString.ExecuteNonQuery(DbName, strisUpdateSql);
                            }

                        }
                        // Finds processing-stage rows for the bill. Each one is then moved to
                        // MB_DONE.
                        string contSql = SqlStrings.GetSqlStr(SqlKey.DBUtility_PhoneInterface_CMBV160_6, MyStringUtil.GetGoodSql(BillIndexType), MyStringUtil.GetGoodSql(nBillID), PageConstant.MB_PROCESSING);
                        DataTable dtCont = SqlString.ExecuteDataTable(DbName, contSql);
                        if (dtCont.Rows.Count > 0)
                        {
                            if (CommUtil.IsNonEmptyDataTable(dtCont))
                            {
                                for (var k = 0; k < dtCont.Rows.Count; k++)
                                {
                                    // Column 1 and column 0 are read by position. Changing the
                                    // column order of the CMBV160_6 query would swap the values
                                    // passed to CMBV160_7.
                                    var upToMarkSql = SqlStrings.GetSqlStr(SqlKey.DBUtility_PhoneInterface_CMBV160_7, MyStringUtil.GetGoodSql(dtCont.Rows[k][1]), PageConstant.MB_DONE, MyStringUtil.GetGoodSql(dtCont.Rows[k][0]));
                                    SqlString.ExecuteDataTable(DbName, upToMarkSql);

                                }
                            }

                        }

                        //是否更新审批单状态
                        string contSqlYw = SqlStrings.GetSqlStr(SqlKey.DBUtility_PhoneInterface_CMBV160_8, MyStringUtil.GetGoodSql(BillIndexType), MyStringUtil.GetGoodSql(nBillID));
                        // Only the first row of this result is read below, for the creator code,
                        // the target table name and upOperatorId.
                        DataTable dtYw = SqlString.ExecuteDataTable(DbName, contSqlYw);

                        // On a reject, bStatus is set here but the updates still run. This value
                        // survives only if no later step reassigns it, for example through the
                        // early return for a normal-review reject.
                        if (AudStat == OrganConfig.Audit_State_Reject)
                        {
                            bStatus = PreferentialConfig.Set(DbName);
                        }
                        if (CommUtil.IsNonEmptyDataTable(dtYw))
                        {
                            //变更中心自己变更
                            if (CommUtil.GetPropValue(dtYw.Rows[0], PageConstant.CREATECODE) == OperatorId
                                && BillIndexType == PageConstant.MB_COMMIT_CHANGE_REVIEW_VIEW
                                && AudStat == OrganConfig.Audit_State_Submit)
                            {
                                // The value is used as a bill id, both in preBillId_int and in
                                // billId_int below.
                                var upOperatorId = CommUtil.GetPropValue(dtYw.Rows[0], "upOperatorId");
                                
                                SingleValueObject changeObj = new SingleValueObject();
                                {
                                    // The change bill linked through preBillId_int is marked
                                    // AuditStat '1' and given a fresh input date.
                                    changeObj.Table = "office_amoneychangebill";
                                    changeObj.Columns = "AuditStat = '1',datInputDate = now()";
                                    changeObj.Wheres = "preBillId_int = @preBillId_int";
                                }
                                changeObj.WherePars.Add(ParameterType.BIGINT, "@preBillId_int", upOperatorId);
                                var returnObjs = SingleValueObject.UpdateSingleValue(DbName, changeObj);
                                // Two successive updates are made to the state column of the
                                // wf_opreate rows matched by MB_CHANGE_INFO and upOperatorId. The
                                // second runs after the first, using the value pair it is given.
                                returnObjs = SingleValueObject.Update(DbName, "wf_opreate", "state", new[] {
                                    "C",
                                    "processing|pending"}, "desBillIndexCode_, billId_int", PageConstant.MB_CHANGE_INFO, upOperatorId);
                                returnObjs = SingleValueObject.Update(DbName, "wf_opreate", "state", new[] {
                                    "1",
                                    OrganConfig.Audit_State_Submit}, "desBillIndexCode_, billId_int", PageConstant.MB_CHANGE_INFO, upOperatorId);

                                if (AudStat == OrganConfig.Audit_State_Submit)
                                {
                                    // The id of the change-info workflow row is looked up so it
                                    // can be linked back to this bill. The code expects at least
                                    // one matching row.
                                    DataTable wfDt = SingleValueObject.ExecuteDataTable(DbName, GetSqlStr.Select(
                                        SqlTables.WF_OPREATE,
                                        SqlColumns.ID,
                                        SqlWheres.DESBILLINDEXCODE_ + SqlWheres.AND + SqlWheres.BILLID_INT,
                                        PageConstant.MB_CHANGE_INFO,
                                        upOperatorId
                                    ), ParameterType.VARCHAR);
                                    var wfId = wfDt.Rows[0][strid];
                                    // Stores nBillID in that row's RetreatID_Int, tying the change
                                    // workflow to the reviewed bill.
                                    var nextWfObj = SingleValueObject.Update(DbName, "wf_opreate", "RetreatID_Int", nBillID, "ID", wfId);
                                }

                            }
                            else
                            {
                                // The target table is taken from the desBillIndexCode_ column of
                                // the row, so the update goes to whichever table that data names.
                                // The row is chosen by id equal to nBillID.
                                SingleValueObject props = new SingleValueObject();
                                props.Wheres = "id=@id";
                                props.WherePars.Add(ParameterType.Int, "@id", nBillID);
                                props.Table = CommUtil.GetPropValue(dtYw.Rows[0], "desBillIndexCode_");

                                // The decision, operator and explanation are bound as parameters
                                // rather than formatted into the text. The audit time is set by
                                // the database through now().
                                props.Columns = strAuditStat+ "@AudStat" +
                                    ",strOperatorID_Audit = @OperatorId" +
                                    ",AuditExplain = @AudExplain" +
                                    ",datAuditTime_Date = now()";

                                props.WherePars.Add(ParameterType.VARCHAR, "@AudStat", AudStat);
                                props.WherePars.Add(ParameterType.VARCHAR, "@OperatorId", OperatorId);
                                props.WherePars.Add(ParameterType.VARCHAR, "@AudExplain", AudExplain);
                                // An extra condition is added to the update: datInputDate must not
                                // be after datAuditTime_Date, and rawAppId must be 0.
                                props.SetsWhere = " datInputDate<=datAuditTime_Date and rawAppId=0 ";
                                SqlString.UpdateSingleValues(DbName, props);
                            }
                        }


                        // A rejected normal review stops here and returns the bStatus value set
                        // from PreferentialConfig.Set above.
                        if (AudStat == OrganConfig.Audit_State_Reject && BillIndexType == PageConstant.MB_COMMIT_NORMAL_REVIEW_VIEW)
                        {
                            return bStatus;
                        }
                        if (AudStat == OrganConfig.Audit_State_Review_NoReject && BillIndexType == PageConstant.MB_COMMIT_NORMAL_REVIEW_VIEW)
                        {
                            // A normal review that is not rejected hands off using the
                            // MB_YJ_BUSINESS_EXAMINE category chosen at the start.
                            bStatus = SubmitToNodeExamine(DbName, nBillID, BillIndexType, OperatorId, AudExplain, nextCatCode, AudStat);
                        }
                        else
                        {
                            // Counts outstanding receive and processing rows for the original
                            // type. The arguments shown are the type and stage constants plus "0";
                            // nBillID is not among them.
                            var recContSql = SqlStrings.GetSqlStr(SqlKey.DBUtility_PhoneInterface_CMBV160_9, PageConstant.MB_RECEIVE, MyStringUtil.GetGoodSql(strDesBillIndexType), PageConstant.MB_PROCESSING,"0");
                            DataTable recContDt = SqlString.ExecuteDataTable(DbName, recContSql);
                            //审批单是否全部修改为已阅
                            if (CommUtil.GetPropValue(recContDt.Rows[0],0) == "0")
                            {
                                string upToMarkBillSql = SqlStrings.GetSqlStr(SqlKey.DBUtility_PhoneInterface_CMBV160_10, PageConstant.MB_DONE, MyStringUtil.GetGoodSql(strDesBillIndexType), MyStringUtil.GetGoodSql(nBillID));
                                var upToMarkBillDt = SqlString.ExecuteDataTable(DbName, upToMarkBillSql);
                            }

                            if (nextCatCode != "")
                            {
                                // Any view type that was mapped to a category at the start is
                                // handed off here. Such calls skip bill-code generation entirely.
                                bStatus = SubmitToNodeExamine(DbName, nBillID, BillIndexType, OperatorId, AudExplain, nextCatCode, AudStat);
                            }
                            else//运营审批单不用跳转新页面
                            {
                                // If no return code is supplied, the default ExamineCatCode is
                                // used. Either value must have the form "category|suffix".
                                var param = strReturnBillCode == null ? ReviewCollection.ExamineCatCode :
                                    ReviewCollection.GetExamineValue(strReturnBillCode);

                                var catArr = param.Split('|');
                                // Anything other than exactly two parts skips code generation. In
                                // that case bStatus keeps its earlier value, which is false unless
                                // set by the reject step.
                                if (catArr.Length == 2)
                                {
                                    // A new bill code is requested for the category part. Nothing
                                    // below runs unless the returned status equals
                                    // REQUEST_PARAM_STATUS_Start.
                                    var returnObj = CommUtil.ProduceBillCode(DbName, OperatorId, catArr[0]);
                                    if (CommUtil.GetPropValue(returnObj, REQUEST_PARAM_STATUS) == REQUEST_PARAM_STATUS_Start)
                                    {
                                        // Part 0 of the result is the new code, and part 1 is
                                        // split again by CommUtil.Slit. For example, "N001|tail"
                                        // gives "N001" and "tail".
                                        var returnValue = CommUtil.GetPropValue(returnObj, REQUEST_RESULT).Split('|');

                                        // The link between nBillID, the new code and the category
                                        // is inserted before any code update, to keep a log of
                                        // generated bills.
                                        string strAddSql = SqlStrings.GetSqlStr(SqlKey.DBUtility_PhoneInterface_CMBV160_11, MyStringUtil.GetGoodSql(nBillID), MyStringUtil.GetGoodSql(returnValue[0]), MyStringUtil.GetGoodSql(catArr[0]));
                                        //记录单子生成日志
                                        SqlString.ExecuteNonQuery(DbName, strAddSql);

                                        var nextCodeArr = returnValue[1].Split(CommUtil.Slit);

                                        // The value of param is compared with each review constant
                                        // in turn. Each match picks the next code from nextCodeArr
                                        // and writes it with the matching view type. If nothing
                                        // matches, no code is written, but the workflow still
                                        // advances.
                                        if (param == ReviewCollection.SalesReview)
                                        {
                                            var nextCode = GetNextBillCode(nextCodeArr, ReviewCollection.SalesReview);
                                            this.UpdateBillCode(DbName, nextCode, nBillID, PageConstant.MB_COMMIT_BUSINESS_REVIEW_VIEW);
                                        }
                                        if (param == ReviewCollection.PreCheckReview)
                                        {
                                            var nextCode = GetNextBillCode(nextCodeArr, ReviewCollection.PreCheckReview);
                                            this.UpdateBillCode(DbName, nextCode, nBillID, PageConstant.MB_COMMIT_PRECHECK_REVIEW_VIEW);
                                        }
                                        if (param == ReviewCollection.AuditReview)
                                        {
                                            var nextCode = GetNextBillCode(nextCodeArr, ReviewCollection.AuditReview);
                                            this.UpdateBillCode(DbName, nextCode, nBillID, PageConstant.MB_COMMIT_AUDIT_REVIEW_VIEW);
                                        }
                                        if (param == ReviewCollection.SealingReview)
                                        {
                                            var nextCode = GetNextBillCode(nextCodeArr, ReviewCollection.SealingReview);
                                            this.UpdateBillCode(DbName, nextCode, nBillID, PageConstant.MB_COMMIT_SEALING_REVIEW_VIEW);
                                        }
                                        if (param == ReviewCollection.FinanceReview)
                                        {
                                            var nextCode = GetNextBillCode(nextCodeArr, ReviewCollection.FinanceReview);
                                            this.UpdateBillCode(DbName, nextCode, nBillID, PageConstant.MB_COMMIT_FINANCE_REVIEW_VIEW);
                                        }
                                        if (param == ReviewCollection.CommentReview)
                                        {
                                            var nextCode = GetNextBillCode(nextCodeArr, ReviewCollection.CommentReview);
                                            this.UpdateBillCode(DbName, nextCode, nBillID, PageConstant.MB_COMMIT_COMMENT_REVIEW_VIEW);
                                        }
                                        if (param == ReviewCollection.ChangeReview)
                                        {
                                            var nextCode = GetNextBillCode(nextCodeArr, ReviewCollection.ChangeReview);
                                            this.UpdateBillCode(DbName, nextCode, nBillID, PageConstant.MB_COMMIT_CHANGE_REVIEW_VIEW);
                                        }

                                        // In this branch nextCatCode is always empty, because
                                        // non-empty values took the earlier hand-off. Both the
                                        // remapped type and the original type are passed on.
                                        SubmitWfNext(DbName, OperatorId, returnValue[0], nextCatCode,
                                            nBillID, BillIndexType, strDesBillIndexType,true);

                                        // Success is reported once SubmitWfNext has been called,
                                        // whatever that call produces.
                                        bStatus = true;

                                    }
                                }

                            }

                        }

                        // Returns the value from whichever route ran. On the paths above that set
                        // nothing, this is false, or the reject result if a reject set it.
                        return bStatus;

                    }
                    else
                    {
                        // Reached when only one workflow row exists. In that case no workflow or
                        // bill update has run.
                        return bStatus;
                    }

                }
            }

            // Reached when the continuation query returns no rows, or when no current workflow
            // exists.
            return bStatus;
        }

    }
}
