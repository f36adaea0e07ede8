/*
 * Decides whether an operator may audit one bill and, on some paths, runs an audit stored
 * procedure. It first folds two bill-type codes into others and picks a display name for the type.
 * A check query on operator, type and bill number then either hands the decision to CMAuditing or
 * leads into the flow lookup. In the flow lookup, the rows found for the bill type choose between
 * a multi-step path (line, next step, previous step, approval) and a single-step path (line,
 * approval). Each path ends in CMAuditing or the stored procedure. Every query runs through
 * DbHelperSQL against the database named by DbName.
 */
using System;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// DbName selects the database for every query and for the stored procedure call. The other
        /// string arguments go into SQL text through EscapeSqlLiteral, or into procedure parameters
        /// through ParameterFactory.
        /// </summary>
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
            bool editionEmpty = string.Concat(BillType, EditionName).Trim() == "";
            // This is the default result, converted from a configured integer. It is returned
            // unchanged on any path that neither calls CMAuditing nor takes the last
            // stored-procedure branch.
            bool IsAudit = IntConstants.GetIndex(161292) != 0;
            // The two remappings must come before the name lookup and the queries, because every
            // later comparison and filter uses the remapped BillType.
            if (BillType == StringTable.GetString(2215))
            {
                BillType = StringTable.GetString(615);
            }
            if (BillType == StringTable.GetString(2222))
            {
                BillType = StringTable.GetString(639);
            }
            // Each comparison below is a separate if rather than an else chain. If two table
            // entries were equal, the later assignment would win. With no match the name stays
            // empty and is passed on that way to CMAuditing.
            string BillTypeName = "";
            if (BillType == StringTable.GetString(601))
            {
                BillTypeName = StringTable.GetString(1630553);
            }
            if (BillType == StringTable.GetString(665))
            {
                BillTypeName = StringTable.GetString(1630495);
            }
            if (BillType == StringTable.GetString(677))
            {
                BillTypeName = StringTable.GetString(1630520);
            }
            if (BillType == StringTable.GetString(695))
            {
                BillTypeName = StringTable.GetString(1630580);
            }
            if (BillType == StringTable.GetString(639))
            {
                BillTypeName = StringTable.GetString(1630615);
            }
            if (BillType == StringTable.GetString(615))
            {
                BillTypeName = StringTable.GetString(1630652);
            }
            if (BillType == StringTable.GetString(889))
            {
                BillTypeName = StringTable.GetString(1630687);
            }
            if (BillType == StringTable.GetString(921))
            {
                BillTypeName = StringTable.GetString(1630724);
            }
            if (BillType == StringTable.GetString(941))
            {
                BillTypeName = StringTable.GetString(1630804);
            }
            if (BillType == StringTable.GetString(985))
            {
                BillTypeName = StringTable.GetString(1630757);
            }
            // The array length and every slot index come from IntConstants, so the constants must
            // agree with each other. Any slot left unfilled is null, which string.Concat treats as
            // empty.
            string[] checkParts = new string[IntConstants.GetIndex(161296)];
            checkParts[IntConstants.GetIndex(161300)] = StringTable.GetString(1654088);
            // Operator, bill type and bill number pass through EscapeSqlLiteral before being
            // spliced between the fixed fragments from StringTable.
            checkParts[IntConstants.GetIndex(161304)] = EscapeSqlLiteral(OperatorId);
            checkParts[IntConstants.GetIndex(161308)] = StringTable.GetString(1630987);
            checkParts[IntConstants.GetIndex(161312)] = EscapeSqlLiteral(BillType);
            checkParts[IntConstants.GetIndex(161316)] = StringTable.GetString(1631022);
            checkParts[IntConstants.GetIndex(161320)] = EscapeSqlLiteral(BillNumberId);
            checkParts[IntConstants.GetIndex(161324)] = StringTable.GetString(75);
            string checkSql = string.Concat(checkParts);
            // A single table is taken from the returned DataSet by a configured index. Every Query
            // call below selects its table the same way.
            DataTable dtCheck = DbHelperSQL.getDataBase(DbName).Query(checkSql).Tables[IntConstants.GetIndex(161328)];
            // When the check query finds enough rows, the whole flow lookup is skipped, and the
            // result comes only from CMAuditing.
            if (dtCheck.Rows.Count > IntConstants.GetIndex(161332))
            {
                IsAudit = this.CMAuditing(DbName, BillNumberId, BillType, OperatorId, BillTypeName);
            }
            else
            {
                // The flow query is filtered by bill type alone. Its row count, not its contents,
                // decides which of the two blocks below runs.
                string flowSql = string.Concat(StringTable.GetString(1631053), EscapeSqlLiteral(BillType), StringTable.GetString(3626));
                DataTable dt = DbHelperSQL.getDataBase(DbName).Query(flowSql).Tables[IntConstants.GetIndex(161336)];
                if (dt.Rows.Count > IntConstants.GetIndex(161340))
                {
                    // This block and the equality test after it are evaluated one after the other,
                    // not as if/else. Which of them runs depends only on dt.Rows.Count and the
                    // configured constants.
                    if (dt.Rows.Count >= IntConstants.GetIndex(161344))
                    {
                        // The line query filters by both bill type and bill number, to find where
                        // this bill currently stands.
                        string[] lineParts = new string[IntConstants.GetIndex(161348)];
                        lineParts[IntConstants.GetIndex(161352)] = StringTable.GetString(1636500);
                        lineParts[IntConstants.GetIndex(161356)] = EscapeSqlLiteral(BillType);
                        lineParts[IntConstants.GetIndex(161360)] = StringTable.GetString(1631361);
                        lineParts[IntConstants.GetIndex(161364)] = EscapeSqlLiteral(BillNumberId);
                        lineParts[IntConstants.GetIndex(161368)] = StringTable.GetString(3626);
                        string lineSql = string.Concat(lineParts);
                        DataTable dtLineNo = DbHelperSQL.getDataBase(DbName).Query(lineSql).Tables[IntConstants.GetIndex(161372)];
                        // The guard keeps everything below from reading a row of dtLineNo when the
                        // line query returned nothing. In that case neither the next-step query
                        // nor the previous-step query runs.
                        if (dtLineNo.Rows.Count > 0)
                        {

                        // The next-step query embeds the cell read from the line result as text,
                        // next to the escaped bill type and bill number.
                        string[] nextParts = new string[IntConstants.GetIndex(161376)];
                        nextParts[IntConstants.GetIndex(161380)] = StringTable.GetString(1631846);
                        nextParts[IntConstants.GetIndex(161384)] = EscapeSqlLiteral(BillType);
                        nextParts[IntConstants.GetIndex(161388)] = StringTable.GetString(1631990);
                        nextParts[IntConstants.GetIndex(161392)] = EscapeSqlLiteral(BillNumberId);
                        nextParts[IntConstants.GetIndex(161396)] = StringTable.GetString(1632025);
                        nextParts[IntConstants.GetIndex(161400)] = dtLineNo.Rows[IntConstants.GetIndex(161404)][IntConstants.GetIndex(161408)].ToString();
                        nextParts[IntConstants.GetIndex(161412)] = StringTable.GetString(75);
                        string nextSql = string.Concat(nextParts);
                        DataTable dtNext = DbHelperSQL.getDataBase(DbName).Query(nextSql).Tables[IntConstants.GetIndex(161416)];
                        // If a next step exists, the audit procedure is called directly, with no
                        // approval check.
                        if (dtNext.Rows.Count > IntConstants.GetIndex(161420))
                        {
                            // DateFormatter.Format takes its DateTime by ref, so the current time
                            // is first stored in a local.
                            DateTime dateTime = DateTime.Now;
                            string auditDate = DateFormatter.Format(ref dateTime);

                            // Parameters are built through ParameterFactory rather than
                            // concatenated into SQL. The first parameter takes a fixed StringTable
                            // value, and the last one is always an empty string.
                            IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(161424)];
                            parameters[IntConstants.GetIndex(161428)] = ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(1654054));
                            parameters[IntConstants.GetIndex(161432)] = ParameterFactory.Create(StringTable.GetString(1630413), BillNumberId);
                            parameters[IntConstants.GetIndex(161436)] = ParameterFactory.Create(StringTable.GetString(1567595), BillType);
                            parameters[IntConstants.GetIndex(161440)] = ParameterFactory.Create(StringTable.GetString(1567635), OperatorId);
                            parameters[IntConstants.GetIndex(161444)] = ParameterFactory.Create(StringTable.GetString(1630432), auditDate);
                            parameters[IntConstants.GetIndex(161448)] = ParameterFactory.Create(StringTable.GetString(1630447), "");
                            // The procedure runs through DbHelperSQL.NonQuery on the connection
                            // string of the DbName database. This call is separate from the Query
                            // helper used for the selects.
                            bool resu = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DbName).connectionString, CommandType.StoredProcedure, StringTable.GetString(1654057), parameters) != 0;
                        }
                        else
                        {
                            // With no next step, the previous-step query uses the same line value
                            // to look at the step before the current one.
                            string[] prevParts = new string[IntConstants.GetIndex(161452)];
                            prevParts[IntConstants.GetIndex(161456)] = StringTable.GetString(1632056);
                            prevParts[IntConstants.GetIndex(161460)] = EscapeSqlLiteral(BillType);
                            prevParts[IntConstants.GetIndex(161464)] = StringTable.GetString(1632163);
                            prevParts[IntConstants.GetIndex(161468)] = dtLineNo.Rows[IntConstants.GetIndex(161472)][IntConstants.GetIndex(161476)].ToString();
                            prevParts[IntConstants.GetIndex(161480)] = StringTable.GetString(3626);
                            string prevSql = string.Concat(prevParts);
                            DataTable dtPrev = DbHelperSQL.getDataBase(DbName).Query(prevSql).Tables[IntConstants.GetIndex(161484)];
                            if (dtPrev.Rows.Count > IntConstants.GetIndex(161488))
                            {
                                // If the previous-step cell equals the StringTable entry used as a
                                // marker throughout this method, the decision goes to CMAuditing.
                                if (dtPrev.Rows[IntConstants.GetIndex(161492)][IntConstants.GetIndex(161496)].ToString() == StringTable.GetString(39499))
                                {
                                    IsAudit = this.CMAuditing(DbName, BillNumberId, BillType, OperatorId, BillTypeName);
                                }
                                else
                                {
                                    // The approval query filters by the escaped operator, bill
                                    // type and bill number.
                                    string[] approvalParts = new string[IntConstants.GetIndex(161500)];
                                    approvalParts[IntConstants.GetIndex(161504)] = StringTable.GetString(1632192);
                                    approvalParts[IntConstants.GetIndex(161508)] = EscapeSqlLiteral(OperatorId);
                                    approvalParts[IntConstants.GetIndex(161512)] = StringTable.GetString(1632386);
                                    approvalParts[IntConstants.GetIndex(161516)] = EscapeSqlLiteral(BillType);
                                    approvalParts[IntConstants.GetIndex(161520)] = StringTable.GetString(1632461);
                                    approvalParts[IntConstants.GetIndex(161524)] = EscapeSqlLiteral(BillNumberId);
                                    approvalParts[IntConstants.GetIndex(161528)] = StringTable.GetString(1632533);
                                    string approvalSql = string.Concat(approvalParts);
                                    DataTable dtApproval = DbHelperSQL.getDataBase(DbName).Query(approvalSql).Tables[IntConstants.GetIndex(161532)];
                                    if (dtApproval.Rows.Count > IntConstants.GetIndex(161536))
                                    {
                                        // The same marker comparison as above. A match delegates
                                        // to CMAuditing; otherwise the audit procedure runs.
                                        if (dtApproval.Rows[IntConstants.GetIndex(161540)][IntConstants.GetIndex(161544)].ToString() == StringTable.GetString(39499))
                                        {
                                            IsAudit = this.CMAuditing(DbName, BillNumberId, BillType, OperatorId, BillTypeName);
                                        }
                                        else
                                        {
                                            // These parameters repeat the next-step branch
                                            // exactly, including the procedure name and the empty
                                            // final parameter.
                                            DateTime dateTime = DateTime.Now;
                                            string auditDate = DateFormatter.Format(ref dateTime);

                                            IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(161548)];
                                            parameters[IntConstants.GetIndex(161552)] = ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(1654054));
                                            parameters[IntConstants.GetIndex(161556)] = ParameterFactory.Create(StringTable.GetString(1630413), BillNumberId);
                                            parameters[IntConstants.GetIndex(161560)] = ParameterFactory.Create(StringTable.GetString(1567595), BillType);
                                            parameters[IntConstants.GetIndex(161564)] = ParameterFactory.Create(StringTable.GetString(1567635), OperatorId);
                                            parameters[IntConstants.GetIndex(161568)] = ParameterFactory.Create(StringTable.GetString(1630432), auditDate);
                                            parameters[IntConstants.GetIndex(161572)] = ParameterFactory.Create(StringTable.GetString(1630447), "");
                                            bool resu = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DbName).connectionString, CommandType.StoredProcedure, StringTable.GetString(1654057), parameters) != 0;
                                        }
                                    }
                                }
                            }
                        }
                        }
                    }
                    // The single-step branch, for a flow row count equal to this constant.
                    if (dt.Rows.Count == IntConstants.GetIndex(161576))
                    {
                        // Unlike the multi-step line query, this one filters only by bill type and
                        // not by bill number.
                        string SQLLineNo = string.Concat(StringTable.GetString(1654234), EscapeSqlLiteral(BillType), StringTable.GetString(1632533));
                        DataTable dtLineNo = DbHelperSQL.getDataBase(DbName).Query(SQLLineNo).Tables[IntConstants.GetIndex(161580)];
                        if (dtLineNo.Rows.Count > IntConstants.GetIndex(161584))
                        {
                            // As in the multi-step path, a cell equal to the marker entry sends
                            // the decision to CMAuditing.
                            if (dtLineNo.Rows[IntConstants.GetIndex(161588)][IntConstants.GetIndex(161592)].ToString() == StringTable.GetString(39499))
                            {
                                IsAudit = this.CMAuditing(DbName, BillNumberId, BillType, OperatorId, BillTypeName);
                            }
                            else
                            {
                                // This is built like the multi-step approval query, but it closes
                                // with a different trailing fragment.
                                string[] approvalParts = new string[IntConstants.GetIndex(161596)];
                                approvalParts[IntConstants.GetIndex(161600)] = StringTable.GetString(1632192);
                                approvalParts[IntConstants.GetIndex(161604)] = EscapeSqlLiteral(OperatorId);
                                approvalParts[IntConstants.GetIndex(161608)] = StringTable.GetString(1632386);
                                approvalParts[IntConstants.GetIndex(161612)] = EscapeSqlLiteral(BillType);
                                approvalParts[IntConstants.GetIndex(161616)] = StringTable.GetString(1632461);
                                approvalParts[IntConstants.GetIndex(161620)] = EscapeSqlLiteral(BillNumberId);
                                // This slot differs from the multi-step approval query, which
                                // closes with another table entry.
                                approvalParts[IntConstants.GetIndex(161624)] = StringTable.GetString(1632498);
                                string approvalSql = string.Concat(approvalParts);
                                DataTable dtApproval = DbHelperSQL.getDataBase(DbName).Query(approvalSql).Tables[IntConstants.GetIndex(161628)];
                                if (dtApproval.Rows.Count > IntConstants.GetIndex(161632))
                                {
                                    if (dtApproval.Rows[IntConstants.GetIndex(161636)][IntConstants.GetIndex(161640)].ToString() == StringTable.GetString(39499))
                                    {
                                        IsAudit = this.CMAuditing(DbName, BillNumberId, BillType, OperatorId, BillTypeName);
                                    }
                                    else
                                    {
                                        DateTime dateTime = DateTime.Now;
                                        string auditDate = DateFormatter.Format(ref dateTime);

                                        IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(161644)];
                                        parameters[IntConstants.GetIndex(161648)] = ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(1654054));
                                        parameters[IntConstants.GetIndex(161652)] = ParameterFactory.Create(StringTable.GetString(1630413), BillNumberId);
                                        parameters[IntConstants.GetIndex(161656)] = ParameterFactory.Create(StringTable.GetString(1567595), BillType);
                                        parameters[IntConstants.GetIndex(161660)] = ParameterFactory.Create(StringTable.GetString(1567635), OperatorId);
                                        parameters[IntConstants.GetIndex(161664)] = ParameterFactory.Create(StringTable.GetString(1630432), auditDate);
                                        parameters[IntConstants.GetIndex(161668)] = ParameterFactory.Create(StringTable.GetString(1630447), "");
                                        // The procedure's non-zero or zero return picks one of two
                                        // configured constants. Both are converted to bool the
                                        // same way as the default on entry.
                                        if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DbName).connectionString, CommandType.StoredProcedure, StringTable.GetString(1654057), parameters) != 0)
                                        {
                                            IsAudit = IntConstants.GetIndex(161672) != 0;
                                        }
                                        else
                                        {
                                            IsAudit = IntConstants.GetIndex(161676) != 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The result is the default from entry, unless a CMAuditing call or the single-step
            // procedure branch assigned it.
            return IsAudit;
        }
    }
}
