/*
 * Provides two phone-interface operations on the bill database. The approval operation folds the
 * requested bill type into one of three purchase categories and passes the approval fields to a
 * stored procedure. The sales settlement detail operation first loads the user's permission flags
 * and then builds filter fragments from comma-separated ID lists. It assembles a numbered SELECT
 * over settlement, account and storage tables and hands the SQL text to
 * BillCommon.GetSaleDetailReport. Procedure and parameter names go through
 * RepalceKeyWordHelper.replaceKeyWord with EditionName, and caller strings placed inside SQL
 * literals pass through EscapeSqlString.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        #region 审核接口
        /// <summary>
        /// 获取审核信息
        /// </summary>
        /// <param name="DbName">连接字符串</param>
        /// <param name="STypeID_">账别ID</param>
        /// <param name="OperatorId">当前登陆业务员的id</param>
        /// <param name="nBillID">单据id</param>
        /// <param name="AudStat">审核状态0未审核1审核2弃审</param>
        /// <param name="AudExplain">审核说明</param>
        /// <param name="BillIndexType">要审核的单据类型</param>
        /// <param name="strReturnBillCode">审核后返回的单据号，当单据号可能被系统修改过，需要返回当时提交的单据号时该数据有用</param>
        /// <returns></returns>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            // The incoming database name is replaced by its connection string before anything else
            // uses it.
            DbName = DbHelperSqlTopDJ.GetConnStr(DbName);
            // A bill type for which lanBillNumForTop returns an empty string is first reset to the
            // purchase-receipt type before the grouping below.
            if (BillCommon.lanBillNumForTop(BillIndexType) == "")
            {
                BillIndexType = ((int)EnumBill.BillIndexType.采购进货单).ToString();
            }
            // Direct-shipping, delivery and consignment purchase types are all approved as the
            // purchasing department's ordinary order type, so the procedure receives one of three
            // type codes.
            if (BillIndexType == ((int)EnumBill.BillIndexType.直运采购单).ToString() || BillIndexType == ((int)EnumBill.BillIndexType.送货单).ToString() || BillIndexType == ((int)EnumBill.BillIndexType.委托代销采购单).ToString())
            {
                BillIndexType = ((int)EnumBill.BillIndexType.采购部门普通订单).ToString();
            }
            else if (BillIndexType == ((int)EnumBill.BillIndexType.门店采购单).ToString() || BillIndexType == ((int)EnumBill.BillIndexType.供应商配送订单).ToString() || BillIndexType == ((int)EnumBill.BillIndexType.门店直运采购单).ToString())
            {
                BillIndexType = ((int)EnumBill.BillIndexType.门店普通采购订单).ToString();
            }
            else
            {
                // Every type not listed above, including the reset from the earlier check, is sent
                // as the purchase-receipt type.
                BillIndexType = ((int)EnumBill.BillIndexType.采购进货单).ToString();
            }

            
            SqlParameter[] prams = { 
                                    new SqlParameter(RepalceKeyWordHelper.replaceKeyWord("@FOperatorID",EditionName), OperatorId),
                                    new SqlParameter(RepalceKeyWordHelper.replaceKeyWord("@ffullid",EditionName), nBillID),
                                    new SqlParameter(RepalceKeyWordHelper.replaceKeyWord("@Faudstat",EditionName), AudStat),
                                    new SqlParameter(RepalceKeyWordHelper.replaceKeyWord("@Faudexplain",EditionName), AudExplain),
                                    new SqlParameter(RepalceKeyWordHelper.replaceKeyWord("@FSheetID",EditionName), BillIndexType),
                                    new SqlParameter(RepalceKeyWordHelper.replaceKeyWord("@strReturnBillCode",EditionName), strReturnBillCode),
                                  };

            // Approval counts as successful only when RunCommand returns a value greater than
            // zero; zero or a negative result yields false.
            if (DbHelperSqlTopDJ.RunCommand(DbName, RepalceKeyWordHelper.replaceKeyWord("proc_review_PhoneByKXT", EditionName), prams)>0)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region 获得销售收款明细
        /// <summary>
        /// 获得销售收款明细
        /// </summary>
        /// <param name="DbName">连接字符串</param>
        /// <param name="SortID">排序号</param>
        /// <param name="STypeID_">账别</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="KTypeID_">往来单位类型</param>
        /// <param name="PTypeID_">门店名称ID</param>
        /// <param name="ETypeID">任务ID</param>
        /// <param name="BTypeID_">单据单位类型ID</param>
        /// <param name="UserId">用户ID</param>
        /// <param name="PNum">门店权限控制参数</param>
        /// <param name="BNum">单据单位控制参数</param>
        /// <param name="ENum">任务ID权限控制参数</param>
        /// <param name="NotZreo">是否显示累计应收为0的单据</param>
        /// <returns></returns>
        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            // getUserPower takes PNum, BNum and ENum by ref, so the values the caller passed may
            // be replaced by the user's stored permission settings before the filters below read
            // them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // An empty table that BillCommon.GetSaleDetailReport receives along with the SQL text.
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string strTopPrecTaskID = "";
            string strTopPrecStypeID = "";
            string AccCon = "";
            string strTopPrecForTypeID = "";
            string KTpyeID = "";
            // With an empty account-set list the filter still compares FSTypeID to the empty
            // string, so only rows with an empty FSTypeID can match.
            if (STypeID_.ToString() == "") //保存账别条件
            {
                KTpyeID = string.Format(" And A.FSTypeID = '{0}' ", EscapeSqlString(STypeID_));
            }
            else
            {
                // Example: "1,2,3" builds " And  ( A.FSTypeID = '1'  OR A.FSTypeID = '2'  OR
                // A.FSTypeID = '3' ) ", while a single value "5" builds " And A.FSTypeID = '5' ".
                string[] Stype = STypeID_.Split(',');
                for (int i = 0; i < Stype.Length; i++)
                {
                    // A one-element list has just one iteration, so the whole input is used
                    // without the surrounding parentheses.
                    if (Stype.Length == 1)
                    {
                        KTpyeID = string.Format(" And A.FSTypeID = '{0}' ", EscapeSqlString(STypeID_));
                    }
                    else
                    {
                        if (i == 0)
                        {
                            KTpyeID = KTpyeID + string.Format(" And  ( A.FSTypeID = '{0}' ", EscapeSqlString(Stype[i]));
                        }
                        else if (i == Stype.Length - 1)
                        {
                            KTpyeID = KTpyeID + string.Format(" OR A.FSTypeID = '{0}' ) ", EscapeSqlString(Stype[i]));
                        }
                        else
                        {
                            KTpyeID = KTpyeID + string.Format(" OR A.FSTypeID = '{0}' ", EscapeSqlString(Stype[i]));
                        }
                    }
                }
            }
            // Same OR-group construction as the account-set filter, applied to D.FTypeID; the
            // emptiness test trims first, so whitespace-only input is compared as typed.
            if (KTypeID_.ToString().Trim() == "")//保存往来单位类型
            {
                strTopPrecForTypeID = string.Format(" And  D.FTypeID = '{0}' ", EscapeSqlString(KTypeID_));
            }
            else
            {
                string[] Stype = KTypeID_.Split(',');
                for (int i = 0; i < Stype.Length; i++)
                {
                    if (Stype.Length == 1)
                    {
                        strTopPrecForTypeID = string.Format(" And  D.FTypeID = '{0}' ", EscapeSqlString(KTypeID_));
                    }
                    else
                    {
                        if (i == 0)
                        {
                            strTopPrecForTypeID = strTopPrecForTypeID + string.Format(" And  ( D.FTypeID = '{0}'", EscapeSqlString(Stype[i]));
                        }
                        else if (i == Stype.Length - 1)
                        {
                            strTopPrecForTypeID = strTopPrecForTypeID + string.Format(" OR D.FTypeID = '{0}' ) ", EscapeSqlString(Stype[i]));
                        }
                        else
                        {
                            strTopPrecForTypeID = strTopPrecForTypeID + string.Format(" OR D.FTypeID = '{0}' ", EscapeSqlString(Stype[i]));
                        }
                    }
                }
            }

            #region
            string TPrec = "";
            string DucPrec = "";
            string TPrecDuc = "";
            string SttypeID = "";
            string FOperatorIDID = "";

            // This specific user ID gets unrestricted task and operator subqueries regardless of
            // the permission flags, and the ENum join and its condition stay empty.
            if (UserId == "5589")
            {
                TPrec = "SELECT FID FROM AA_Task WHERE FStatus<>1";
                DucPrec = "SELECT FID FROM AA_Task";
                TPrecDuc = "SELECT FOperatorID FROM KS_Operator";
                SttypeID = " and 1=1";
                FOperatorIDID = "";
            }
            else
            {
                // PNum "0" leaves tasks and operators unrestricted; any other value limits task
                // counting to tasks owned by UserId and excludes rows with FStatus 1.
                if (PNum == "0")
                {
                    TPrec = "SELECT FID FROM AA_Task WHERE FStatus<>1";
                    DucPrec = "SELECT FID FROM AA_Task";
                    TPrecDuc = "SELECT FOperatorID FROM KS_Operator";
                }
                else
                {
                    TPrec = string.Format("SELECT FID FROM AA_Task WHERE FStatus<>1 and FOperatorID='{0}'", EscapeSqlString(UserId));
                    DucPrec = "SELECT FID FROM AA_Task WHERE FStatus<>1";
                    TPrecDuc = "SELECT FOperatorID FROM KS_Operator WHERE FStatus<>1";
                }
                // A nonzero BNum limits settlement operators to those returned by
                // UserOperatorCondition for this user and also excludes operator ID 0.
                if (BNum == "0")
                {
                    SttypeID = " and 1=1";
                    FOperatorIDID = "";
                }
                else
                {
                    SttypeID = string.Format(" and AD.FOperatorID IN (SELECT * FROM UserOperatorCondition('{0}','FOperatorID'))", EscapeSqlString(UserId));
                    FOperatorIDID = " and AD.FOperatorID<>0";
                }
                // The AA_Task join and its AccCon condition are set together because AccCon refers
                // to the alias T that only this join introduces.
                if (ENum == "0")
                {
                    strTopPrecStypeID = "";
                }
                else
                {
                    strTopPrecStypeID = "INNER JOIN AA_Task T ON T.FID=A.FTaskID";
                    AccCon = string.Format(" AND T.FOperatorID='{0}' ", EscapeSqlString(UserId));
                }
            }

            #endregion
                // The inner query is wrapped as derived table fs so row numbers follow FBillID
                // order.
                sb.Append(" select row_number() over(order by fs.FBillID) as rownumber,fs.* from(");
                sb.Append(@"SELECT A.FWorth, F.FName AS FTypeName, X.FSetName, ");
                // FTaskCount is how many rows of the task subquery match this row's item ID, so it
                // is 0 when the task falls outside the user's permitted set.
                sb.Append(string.Format(@"(SELECT count(*) FROM ({0}) P WHERE P.FID=convert(int,AD.FItemID)) AS FTaskCount, ", TPrec));
                sb.Append(@"CONVERT(varchar(10),AD.FSDate,120) AS FTime, AD.FSCode, D.FName AS BDFName, ");
                // FSPTotal holds the rounded FSTotal and FCZTotal the rounded FSPTotal; FZXTotal
                // is their difference, e.g. 150.00 minus 40.50 gives 109.50.
                sb.Append(@"cast(round(AD.FSTotal,2) as decimal(18,2)) AS FSPTotal, cast(round(AD.FSPTotal,2) as decimal(18,2)) AS FCZTotal, ");
                sb.Append(@"cast(round(AD.FSTotal,2) as decimal(18,2))-cast(round(AD.FSPTotal,2) as decimal(18,2)) AS FZXTotal, ");
                sb.Append(@"AD.FID, AD.FBillID, AD.FSID, AD.FSubType, convert(int,AD.FItemID) AS FtaskID, AD.FBillTag ");
                // Account sets are restricted to grade below 2 and set type 1, then grouped so
                // each set, name and account combination joins only once.
                sb.Append(@"FROM GY_Settlement (nolock) AS AD 
                            INNER JOIN (SELECT FSID,FSetName,FAccountID FROM AA_AccountSet WHERE FGradeID<2 AND FSetType=1 GROUP BY FSID,FSetName,FAccountID ) X ON AD.FSID=X.FSID ");
                sb.Append(string.Format(@"INNER JOIN AA_Account A ON A.FID=X.FAccountID {0} ", strTopPrecStypeID));
                sb.Append(@"LEFT JOIN BD_StorageInfo(nolock) D ON AD.FPayID=D.FID 
                            LEFT JOIN BD_StorageInfo(nolock) F ON AD.FTypeID=F.FID ");
                // Settlements whose voucher state is 8 or 1 are excluded, and AccCon is empty
                // unless the ENum join was added.
                sb.Append(" WHERE AD.FVchState Not In (8,1) " + AccCon);
                sb.Append(" AND A.FStatus<>1 AND A.FAmountExact<>0 ");
                // Both date bounds are inclusive and are compared against AD.FTime as the caller
                // supplied them.
                sb.Append(string.Format(" AND AD.FTime >= '{0}' AND AD.FTime <= '{1}' ", EscapeSqlString(BeginDate), EscapeSqlString(EndDate)));
                // Store and bill-unit IDs must match exactly, followed by the unit-type and
                // account-set fragments built earlier.
                sb.Append(string.Format(" AND AD.FPayID = '{0}' AND AD.FBTypeID = '{1}' {2} {3}", EscapeSqlString(PTypeID_), EscapeSqlString(BTypeID_), strTopPrecForTypeID, KTpyeID));
                sb.Append(string.Format(" AND convert(int,AD.FItemID) = '{0}' ", EscapeSqlString(ETypeID)));
                sb.Append(string.Format(" AND convert(int,AD.FItemID) IN ({0}) {1} ", DucPrec, SttypeID));
                // The closing parenthesis ends derived table fs before the outer ordering.
                sb.Append(string.Format(" AND AD.FOperatorID IN ({0}) {1} {2}) AS fs order by fs.FBillID", TPrecDuc, FOperatorIDID, strTopPrecTaskID));
                // The connection string is resolved here from DbName.
                return BillCommon.GetSaleDetailReport(DbHelperSqlTopDJ.GetConnStr(DbName), sb.ToString(), dt);
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its SQL literal, e.g. O'Neil becomes
        /// O''Neil; null returns null, which string.Format writes as an empty literal.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
