/*
 * Decides how a review request for one bill is carried out and returns a flag for the outcome. The
 * single method queries the named database several times, using SQL text assembled from table
 * strings and escaped caller values. It then either hands the work to TongbuStat or calls a stored
 * procedure directly through DbHelperSQL.NonQuery with six parameters. TongbuStat receives the
 * bill, type, operator, explanation, status and a procedure-name string. Which path runs depends
 * on the row counts of the lookups and on whether a looked-up first cell equals one fixed table
 * string. The result starts from a constant and is overwritten only on paths that reach a final
 * action, so any other path returns that starting value.
 */
using System;
using System.Data;
using System.Web;
using System.IO;
using System.Text;
using System.Data.SQLite;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using DBUtility;
using Support;
namespace DBUtility.PhoneInterface
{
    partial class PhoneBillAuditor : BTypeSaleReportProvider2
    {

        //审核
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            // Default result. It reaches the return unchanged on every path where no lookup
            // matches and no action runs, for example when filtering leaves the step list empty.
            bool flag = IntConstants.GetIndex(179500) != 0;

            string sBillIndexType = "";
            // The escaped copy is taken before the type is normalized below. So every SQL string
            // built here embeds the caller's original type value, while TongbuStat and the stored
            // procedure receive the normalized BillIndexType.
            sBillIndexType = EscapeSqlText(BillIndexType);
            string strBook = "";

            // Any audit status other than this one table string ends the call at once with its own
            // constant result, before any database access.
            if (AudStat != StringTable.GetString(12982))
            {
                flag = IntConstants.GetIndex(179504) != 0;
                return flag;
            }

            // Two pairs of type values are each folded onto one value. For example, either table
            // string 2215 or 615 becomes 615, so later code needs to handle only the second form.
            if ((BillIndexType == StringTable.GetString(2215)) || (BillIndexType == StringTable.GetString(615)))
            {
                BillIndexType = StringTable.GetString(615);
            }
            if ((BillIndexType == StringTable.GetString(2222)) || (BillIndexType == StringTable.GetString(639)))
            {
                BillIndexType = StringTable.GetString(639);
            }

            // The same table string is also the stored procedure name used in the direct calls
            // below, so TongbuStat and those calls are handed the same name.
            strBook = StringTable.GetString(1776877);

            // Lookup keyed by operator, the escaped original type and the bill id.
            string SPSql = string.Concat(new string[] { StringTable.GetString(1630847), EscapeSqlText(OperatorId), StringTable.GetString(1630987), sBillIndexType, StringTable.GetString(1631022), EscapeSqlText(nBillID), StringTable.GetString(75) });

            // Any returned row sends the whole request to TongbuStat and skips all the step and
            // flow logic below.
            if (DbHelperSQL.getDataBase(DbName).Query(SPSql).Tables[IntConstants.GetIndex(179540)].Rows.Count > IntConstants.GetIndex(179544))
            {
                flag = this.TongbuStat(DbName, nBillID, BillIndexType, OperatorId, AudExplain, strBook, AudStat);
            }
            else
            {
                // Lookup keyed only by type. Its row count selects the multi-row branch, the
                // exact-count branch further down, or neither.
                string strTypeSql = string.Concat(StringTable.GetString(1631053), sBillIndexType, StringTable.GetString(3626));
                DataTable dtAdui = DbHelperSQL.getDataBase(DbName).Query(strTypeSql).Tables[IntConstants.GetIndex(179548)];
                if (dtAdui.Rows.Count > IntConstants.GetIndex(179552))
                {
                    // This test and the one after this block compare the same count with separate
                    // constants. They are not chained with else, so each is evaluated on its own.
                    if (dtAdui.Rows.Count > IntConstants.GetIndex(179556))
                    {
                        // Step rows for this operator, type and bill. They are filtered in place
                        // before the first remaining row drives the next decision.
                        string strStepSql = string.Concat(new string[] { StringTable.GetString(1631152), EscapeSqlText(OperatorId), StringTable.GetString(1631326), sBillIndexType, StringTable.GetString(1631361), EscapeSqlText(nBillID), StringTable.GetString(151464) });
                        DataTable dtSteps = DbHelperSQL.getDataBase(DbName).Query(strStepSql).Tables[IntConstants.GetIndex(179592)];
                        if (dtSteps.Rows.Count > IntConstants.GetIndex(179596))
                        {
                            // Index that walks the step table while rows are removed from it.
                            int icounti = IntConstants.GetIndex(179600);
                            while (icounti < dtSteps.Rows.Count)
                            {
                                // Built from two columns of the current step row, inserted as
                                // their ToString text.
                                string strOperatorSql = string.Concat(new string[] {
                                    StringTable.GetString(1631396),
                                    dtSteps.Rows[icounti][StringTable.GetString(1631497)].ToString(),
                                    StringTable.GetString(1631516),
                                    dtSteps.Rows[icounti][StringTable.GetString(1631551)].ToString(),
                                    StringTable.GetString(1631566) });
                                // Only steps for which this lookup returns rows are tested
                                // further; all other steps are kept.
                                if (DbHelperSQL.getDataBase(DbName).Query(strOperatorSql).Tables[IntConstants.GetIndex(179628)].Rows.Count > IntConstants.GetIndex(179632))
                                {
                                    string strFlagSql = string.Concat(new string[] {
                                        StringTable.GetString(1631609),
                                        dtSteps.Rows[icounti][StringTable.GetString(1631497)].ToString(),
                                        StringTable.GetString(1631745),
                                        dtSteps.Rows[icounti][StringTable.GetString(1568006)].ToString(),
                                        StringTable.GetString(1631780),
                                        dtSteps.Rows[icounti][StringTable.GetString(1631551)].ToString(),
                                        StringTable.GetString(1631811) });
                                    // Parses the first cell of the result as an integer and drops
                                    // the step when the value reaches the threshold. int.Parse
                                    // throws on text that is not an integer, which ends the whole
                                    // review call with an exception.
                                    if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(strFlagSql).Tables[IntConstants.GetIndex(179668)].Rows[IntConstants.GetIndex(179672)][IntConstants.GetIndex(179676)].ToString()) >= IntConstants.GetIndex(179680))
                                    {
                                        // After RemoveAt the next row moves into the same index,
                                        // so continue skips the increment. Incrementing here would
                                        // skip that row.
                                        dtSteps.Rows.RemoveAt(icounti);
                                        continue;
                                    }
                                }
                                // Advances only when the current row is kept.
                                icounti += IntConstants.GetIndex(179684);
                            }
                        }
                        // Guards the reads of the first step row below. When filtering removed
                        // every step, no action runs and the default result is returned.
                        if (dtSteps.Rows.Count > 0)
                        {
                        // Looks for an existing record for this type, this bill and the first cell
                        // of the first remaining step.
                        string strCheckSql = string.Concat(new string[] {
                            StringTable.GetString(1631846),
                            sBillIndexType,
                            StringTable.GetString(1631990),
                            EscapeSqlText(nBillID),
                            StringTable.GetString(1632025),
                            dtSteps.Rows[IntConstants.GetIndex(179716)][IntConstants.GetIndex(179720)].ToString(),
                            StringTable.GetString(75) });
                        // Rows found here lead straight to the direct procedure call, without
                        // consulting the flow definition.
                        if (DbHelperSQL.getDataBase(DbName).Query(strCheckSql).Tables[IntConstants.GetIndex(179728)].Rows.Count > IntConstants.GetIndex(179732))
                        {
                            // Current local time, formatted with a table format string and passed
                            // to the procedure as text.
                            DateTime dtNow = DateTime.Now;
                            string strAuditTime = ScopedHolder101.Format(ref dtNow, StringTable.GetString(94773));
                            // The parameters have the same names and order in all three direct
                            // procedure calls: a fixed table value, the bill id, the normalized
                            // type, the operator, the timestamp and the explanation. Caller values
                            // go in as parameters rather than into SQL text.
                            IDataParameter[] parametersAdu = new IDataParameter[] {
                                ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(7942)),
                                ParameterFactory.Create(StringTable.GetString(1630413), nBillID),
                                ParameterFactory.Create(StringTable.GetString(1567595), BillIndexType),
                                ParameterFactory.Create(StringTable.GetString(1567635), OperatorId),
                                ParameterFactory.Create(StringTable.GetString(1630432), strAuditTime),
                                ParameterFactory.Create(StringTable.GetString(1630447), AudExplain) };
                            // Runs the procedure named by the same string held in strBook against
                            // the named database's connection string. A non-zero and a zero return
                            // value each map to their own constant result.
                            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DbName).connectionString, CommandType.StoredProcedure, StringTable.GetString(1776877), parametersAdu) != 0)
                            {
                                flag = IntConstants.GetIndex(179764) != 0;
                            }
                            else
                            {
                                flag = IntConstants.GetIndex(179768) != 0;
                            }
                        }
                        else
                        {
                            // Without an existing record, the flow definition for the type and the
                            // first step's key decides the route.
                            string strFlowSql = string.Concat(new string[] {
                                StringTable.GetString(1632056),
                                sBillIndexType,
                                StringTable.GetString(1632163),
                                dtSteps.Rows[IntConstants.GetIndex(179792)][IntConstants.GetIndex(179796)].ToString(),
                                StringTable.GetString(3626) });
                            DataTable dtFlow = DbHelperSQL.getDataBase(DbName).Query(strFlowSql).Tables[IntConstants.GetIndex(179804)];
                            // An empty flow result leaves the default result in place.
                            if (dtFlow.Rows.Count > IntConstants.GetIndex(179808))
                            {
                                // A first cell equal to this table string hands the work to
                                // TongbuStat. The same comparison string is used at every such
                                // branch in the method.
                                if (dtFlow.Rows[IntConstants.GetIndex(179812)][IntConstants.GetIndex(179816)].ToString() == StringTable.GetString(39499))
                                {
                                    flag = this.TongbuStat(DbName, nBillID, BillIndexType, OperatorId, AudExplain, strBook, AudStat);
                                }
                                else
                                {
                                    // Otherwise a per-bill lookup for the same operator, type,
                                    // bill and step key is made, and the same hand-off test is
                                    // applied to its first cell.
                                    string strNextSql = string.Concat(new string[] {
                                        StringTable.GetString(1632192),
                                        EscapeSqlText(OperatorId),
                                        StringTable.GetString(1632386),
                                        sBillIndexType,
                                        StringTable.GetString(1632461),
                                        EscapeSqlText(nBillID),
                                        StringTable.GetString(1632163),
                                        dtSteps.Rows[IntConstants.GetIndex(179856)][IntConstants.GetIndex(179860)].ToString(),
                                        StringTable.GetString(75) });
                                    DataTable dtNext = DbHelperSQL.getDataBase(DbName).Query(strNextSql).Tables[IntConstants.GetIndex(179868)];
                                    // An empty result here also leaves the default result in
                                    // place.
                                    if (dtNext.Rows.Count > IntConstants.GetIndex(179872))
                                    {
                                        if (dtNext.Rows[IntConstants.GetIndex(179876)][IntConstants.GetIndex(179880)].ToString() == StringTable.GetString(39499))
                                        {
                                            flag = this.TongbuStat(DbName, nBillID, BillIndexType, OperatorId, AudExplain, strBook, AudStat);
                                        }
                                        else
                                        {
                                            // Same direct procedure call as in the existing-record
                                            // branch, with a freshly taken timestamp.
                                            DateTime dtNow = DateTime.Now;
                                            string strNextTime = ScopedHolder101.Format(ref dtNow, StringTable.GetString(94773));
                                            IDataParameter[] parametersNext = new IDataParameter[] {
                                                ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(7942)),
                                                ParameterFactory.Create(StringTable.GetString(1630413), nBillID),
                                                ParameterFactory.Create(StringTable.GetString(1567595), BillIndexType),
                                                ParameterFactory.Create(StringTable.GetString(1567635), OperatorId),
                                                ParameterFactory.Create(StringTable.GetString(1630432), strNextTime),
                                                ParameterFactory.Create(StringTable.GetString(1630447), AudExplain) };
                                            // Same mapping of the NonQuery return value to the two
                                            // constant results as above.
                                            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DbName).connectionString, CommandType.StoredProcedure, StringTable.GetString(1776877), parametersNext) != 0)
                                            {
                                                flag = IntConstants.GetIndex(179912) != 0;
                                            }
                                            else
                                            {
                                                flag = IntConstants.GetIndex(179916) != 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        }
                    }
                    // Exact-count branch on the type lookup. It reads the type's flow without a
                    // step key, then a per-bill lookup, and repeats the two-level hand-off test.
                    if (dtAdui.Rows.Count == IntConstants.GetIndex(179920))
                    {
                        // Shares its leading text with the flow query above but ends with a
                        // different suffix, so no step key is inserted.
                        string strFirstSql = string.Concat(StringTable.GetString(1632056), sBillIndexType, StringTable.GetString(1632498));
                        DataTable dtFirst = DbHelperSQL.getDataBase(DbName).Query(strFirstSql).Tables[IntConstants.GetIndex(179924)];
                        // No flow row means neither TongbuStat nor the procedure runs from this
                        // branch.
                        if (dtFirst.Rows.Count > IntConstants.GetIndex(179928))
                        {
                            if (dtFirst.Rows[IntConstants.GetIndex(179932)][IntConstants.GetIndex(179936)].ToString() == StringTable.GetString(39499))
                            {
                                flag = this.TongbuStat(DbName, nBillID, BillIndexType, OperatorId, AudExplain, strBook, AudStat);
                            }
                            else
                            {
                                // Same prefix and key order as strNextSql, but it ends with a
                                // fixed suffix instead of a step key.
                                string strFirstStepSql = string.Concat(new string[] {
                                    StringTable.GetString(1632192),
                                    EscapeSqlText(OperatorId),
                                    StringTable.GetString(1632386),
                                    sBillIndexType,
                                    StringTable.GetString(1632461),
                                    EscapeSqlText(nBillID),
                                    StringTable.GetString(1632533) });
                                DataTable dtFirstStep = DbHelperSQL.getDataBase(DbName).Query(strFirstStepSql).Tables[IntConstants.GetIndex(179972)];
                                if (dtFirstStep.Rows.Count > IntConstants.GetIndex(179976))
                                {
                                    if (dtFirstStep.Rows[IntConstants.GetIndex(179980)][IntConstants.GetIndex(179984)].ToString() == StringTable.GetString(39499))
                                    {
                                        flag = this.TongbuStat(DbName, nBillID, BillIndexType, OperatorId, AudExplain, strBook, AudStat);
                                    }
                                    else
                                    {
                                        // Direct procedure call with the same parameters as the
                                        // other two.
                                        DateTime dtNow = DateTime.Now;
                                        string strFirstTime = ScopedHolder101.Format(ref dtNow, StringTable.GetString(94773));
                                        IDataParameter[] parametersFirst = new IDataParameter[] {
                                            ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(7942)),
                                            ParameterFactory.Create(StringTable.GetString(1630413), nBillID),
                                            ParameterFactory.Create(StringTable.GetString(1567595), BillIndexType),
                                            ParameterFactory.Create(StringTable.GetString(1567635), OperatorId),
                                            ParameterFactory.Create(StringTable.GetString(1630432), strFirstTime),
                                            ParameterFactory.Create(StringTable.GetString(1630447), AudExplain) };
                                        if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DbName).connectionString, CommandType.StoredProcedure, StringTable.GetString(1776877), parametersFirst) != 0)
                                        {
                                            flag = IntConstants.GetIndex(180016) != 0;
                                        }
                                        else
                                        {
                                            flag = IntConstants.GetIndex(180020) != 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Holds the value from whichever branch last assigned it, or the default set at the
            // top.
            return flag;
        }
    }
}
