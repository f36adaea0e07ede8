/*
 * Builds and runs a custom product sales detail query, and submits bill review decisions, each
 * against the database server that GetDBIP picks for DbName. GetPTypeSaleReport first refreshes
 * permission values through getUserPower. It then derives sort, department, operator, page and
 * bill-type filter text from the user id and those values. It joins that text with caller-supplied
 * fragments into one SELECT and returns the DataTable that sqlHelper fills. GetReview maps the
 * bill index type to one of two codes and sends every value as a parameter to the
 * zxsptop90_web_Review stored procedure.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;


namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {

        #region 定制报表查询

        /// <summary>
        /// 定制商品销售明细表 
        /// </summary>
        public override DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate,
            string EndDate, string KTypeID_, string PTypeID_, string ETypeID,
            string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            // BNum, KNum and ENum are passed by reference, so getUserPower may replace them before
            // the tests below read them; Num is not passed and keeps the caller's value.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder sl = new StringBuilder();
            string BillTypeStr = "";
            string BillTypeStr1 = "";
            string SortNo = "";
            // SortID is trimmed and compared with fixed codes, most right-padded with zeros to 12
            // characters, while "21" is compared unpadded; a null or unmatched SortID leaves
            // SortNo empty, and SortNo is appended as-is at the very end of the WHERE clause.
            if (SortID != null)
            {
                // For example, "1".PadRight(12, '0') gives "100000000000".
                if (SortID.Trim().Equals("1".PadRight(12, '0')))
                {
                    SortNo = "000100000002";
                }
                else if (SortID.Trim().Equals("21"))
                {
                    SortNo = "000100000003";
                }
                else if (SortID.Trim().Equals("01003".PadRight(12, '0')))
                {
                    SortNo = "000100000004";
                }
                else if (SortID.Trim().Equals("3".PadRight(12, '0')))
                {
                    SortNo = "000100000005";
                }
                else if (SortID.Trim().Equals("1025".PadRight(12, '0')))
                {
                    SortNo = "000100000006";
                }
                else if (SortID.Trim().Equals("5".PadRight(12, '0')))
                {
                    SortNo = "000100000007";
                }
            }

            string DepStr = "";
            string UserStr = "";
            string PageStr = "";
            // User "60000" gets a fixed department and MainFactory filter and skips the permission
            // branches, so UserStr, BillTypeStr and BillTypeStr1 stay empty.
            if (UserId == "60000")
            {
                DepStr = " and dt.[Depid] ='" + 2952 + "'";
                PageStr = " and T_PageHead.[MainFactory]='" + 241412327 + "'";
            }
            else
            {
                if (Num == "1".PadRight(12, '0'))
                {
                    DepStr = " and dt.[Depid] ='" + 2952 + "'";
                }
                else
                {
                    DepStr = "dt.[Depid]" + SqlNumber(UserId) + "3626";
                    UserStr = "Operator" + SqlNumber(UserId) + "60";
                }
                // BNum is tested before Num, so when both equal the padded code, the MainFactory
                // filter wins over the FromAddr filter.
                if (BNum == "1".PadRight(12, '0'))
                {
                    PageStr = " and T_PageHead.[MainFactory]='" + 241412327 + "'";
                }
                else if (Num == "1".PadRight(12, '0'))
                {
                    PageStr = " and T_PageHead.[FromAddr]='" + EscapeSql(UserId) + "150322";
                }
                else
                {
                    PageStr = string.Concat(new string[]
			        {
				    " and T_PageHead.[FromAddr] IN (",
				    SqlNumber(UserId),
				    ") and T_PageHead.[MainFactory] in (",
				    SqlNumber(UserId),
				    "150322"
			        });
                }
                // If ENum matches, the bill-type condition goes on the T_PageHead join; otherwise
                // BillTypeStr stays empty and the FromAddr condition is added after the Customer
                // join instead.
                if (ENum == "1".PadRight(12, '0'))
                {
                    BillTypeStr = " and ([BillType] in ('1500540','1422869') and T_PageHead.[MainFactory]=" + 241412327 + ")";
                }
                else
                {
                    BillTypeStr = "";
                    BillTypeStr1 = " and dbo.b_pagehead.FromAddr " + SqlNumber(UserId) + "3626";
                }
            }
            sl.Append("select PageHead.pageid,PageBody.pagebid,  CONVERT(varchar(10), PageHead.BillDate, 120) AS BillDate ");
            // The store name is looked up only when the address differs from 241412327; otherwise
            // the column is an empty string.
            sl.Append(",case when PageHead.FromAddr<>241412327  Then (select FullName from T_Customer where T_Customer.Address=PageHead.FromAddr ) Else '' End AS FromStore  ");//调拨出库 
            sl.Append(",case when PageHead.ToAddr<>241412327  Then (select FullName from T_Customer where T_Customer.Address=PageHead.ToAddr ) Else '' End AS ToStory  ");//调拨入库
            // Signed amounts: if neither FromAddr nor ToAddr is 241412327 the row gives 0; if only
            // ToAddr differs the value is positive; otherwise it is negated. For example, FQty 5
            // with ToAddr equal to 241412327 and FromAddr different gives -5.
            sl.Append(",case when PageHead.FromAddr<>241412327 and  PageHead.ToAddr<>241412327  Then 0 Else  case when PageHead.ToAddr<>" +
                "241412327 THEn PageBody.FQty Else -1*PageBody.FQty  End  End AS FQty");//单据数量
            sl.Append(",case when PageHead.FromAddr<>241412327 and  PageHead.ToAddr<>241412327  Then 0 Else case when PageHead.ToAddr<>241412327" +
                " THEn PageBody.FSumMoney Else -1*PageBody.FSumMoney  End End AS FSumMoney");//金额
            sl.Append(",PType.TypeName AS TypeName,PType.TypeID AS TypeID,T_PType.PTypeAllName AS PTypeAllName, T_PType.fullname AS PTypeName,T_PageHead.BillCode AS BillCode");
            sl.Append(",(SELECT deptname FROM t_user AS dt WHERE dt.userid=PageHead.UserID" + DepStr + ") AS CheckedDepName");
            sl.Append(",CreateMen.userinf AS CreateMenName, CreateMen.userid AS CreateMenID");
            sl.Append(",T_PType.cbarcode AS SortID,T_PType.fullname AS SortName");
            // PTypeID_ and j are inserted as raw text, with j written directly after
            // PType.TypeName, so callers must supply fragments that finish each condition.
            sl.Append(",(select sum(FQty) as Qty from B_RecSetDetail where B_RecSetDetail.PTypeID=PageBody.PTypeID" + PTypeID_ + " and PType.TypeName " + j + ") AS PriceFQty");
            // All joins are LEFT except PageBody, which is INNER, so only headers with body rows
            // appear; PageStr is placed in that INNER JOIN's ON clause.
            sl.Append(" from dbo.B_PageHead AS PageHead LEFT JOIN T_PageHead ON PageHead.PageID=T_PageHead.PageID" + BillTypeStr +
                " INNER JOIN dbo.B_PageBody as PageBody ON PageHead.PageID = PageBody.PageID" + PageStr +
                " LEFT JOIN dbo.T_PType ON PageBody.PTypeID = dbo.T_PType.ProviderID" + PTypeID_ +
                " LEFT JOIN dbo.B_PType AS PType ON  dbo.T_PType.ParentID=Ptype.TypeNo");
            sl.Append(" LEFT JOIN dbo.T_User AS CreateMen ON PageHead.UserID = CreateMen.UserId LEFT JOIN dbo.T_Customer AS Customer ON PageHead.Operator = Customer.ProviderID" + BillTypeStr1);
            // The bill date is converted with style 120 to yyyy-mm-dd text and compared as a
            // string, so BeginDate and EndDate should use the same format; single quotes are
            // doubled, and null dates become empty strings.
            sl.Append(" WHERE Convert(char(10),PageHead.BillDate,120) BETWEEN '" + (BeginDate ?? "").Replace("'", "''") + "' AND '" + (EndDate ?? "").Replace("'", "''") + "'" + BTypeID_ + " AND PageHead.InputMen <> '141414'");
            // KTypeID_, ETypeID and DTypeID_ follow column names directly, so each must carry its
            // own operator, for example an IN list.
            sl.Append(" and PageBody.PTypeID " + KTypeID_ + " and PageHead.Operator " + ETypeID + " " + DTypeID_ + " AND (PageHead.BillTypeID IN ('10054','10053') )");
            sl.Append(" and PageBody.PTypeID in (select ProviderID from dbo.T_PType where 1=1" + PTypeID_ + " and PType.TypeName " + j + ")");
            sl.Append(" and (PType.SortNo = '000100000001') ");
            sl.Append(" and PageBody.PTypeID in (select PTypeID from B_RecSetDetail where 1=1" + PTypeID_ + " and PType.TypeName " + j + ") ");
            sl.Append(" and T_PType.ProviderID is not null");
            // The bill-type and MainFactory condition is repeated here whatever ENum is, followed
            // by UserStr and SortNo.
            sl.Append(" and PageBody.PTypeID in (select ProviderID from dbo.T_PType where 1=1" + PTypeID_ +
                ") and T_PType.ProviderID in (select ProviderID from dbo.T_PType where 1=1" + PTypeID_ + ")" + UserStr +
                " and ([BillType] in ('1500540','1422869') and T_PageHead.[MainFactory]=241412327)" + SortNo);

            return sqlHelper.GetDataTable(this.GetDBIP(DbName), sl.ToString(), dt);
        }

        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID,
           string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {

            // The two named values or "8" map to "8"; anything else, null included, maps to "21".
            if (BillIndexType == "采购计划单" || (BillIndexType == "采购计划单_报价单") || (BillIndexType == "8"))

                BillIndexType = "8";
            else { BillIndexType = "21"; };
            IDataParameter[] parameters = new IDataParameter[]{
             SqlAccess.GetParameter("@OperatorId", OperatorId),
             SqlAccess.GetParameter("@nBillID",  nBillID),
             SqlAccess.GetParameter("@AudStat", AudStat),
             SqlAccess.GetParameter("@AudExplain",  AudExplain),
              SqlAccess.GetParameter("@BillIndexType",  BillIndexType),
              SqlAccess.GetParameter("@strReturnBillCode",  strReturnBillCode)
        };

            // The result depends only on RunProcedure's return value: true gives true, false gives
            // false.
            if (this.RunProcedure(GetDBIP(DbName), "zxsptop90_web_Review", parameters))
            {
                return true;
            }
            return false;
        }

       #endregion


    }
}
