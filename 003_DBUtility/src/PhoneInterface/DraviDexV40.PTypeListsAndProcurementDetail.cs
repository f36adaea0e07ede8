/*
 * Builds SQL text for three read-only reports on the database chosen by DbName. Each query goes,
 * with an empty DataTable, to QianDanApi.JsonBySql, and its result is returned. The two
 * display-sample lists read product rows from T_PTypeCY and barcode rows from T_PTypeCY_PBarCode,
 * and append the caller's strWhere fragment as given. The purchase detail report first calls
 * getUserPower to fill the permission fields. It then turns those flags, the sort choice and the
 * filter prefixes into WHERE and ORDER BY fragments around a grouped subquery over PBuyRKD_All.
 */
using Model;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 钱谱v4.0
    /// </summary>
    public partial class DraviDexV40 : BasePhoneInterface
    {
        /// <summary>
        /// 获取商品出样列表
        /// </summary>
        /// <param name="DbName">数据库标识</param>
        /// <param name="strWhere">查询条件</param>
        /// <returns>商品出样列表</returns>
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT PTypeID, PTypeName, PTypeCode, PTypeBarCode ");
            strSql.Append("FROM T_PTypeCY ");
            // WHERE 1=1 lets strWhere be appended directly, so callers pass either nothing or a
            // fragment beginning with AND.
            strSql.Append("WHERE 1=1 " + strWhere);

            return QianDanApi.JsonBySql(DbHelperSQL.GetConnectionString(DbName), strSql.ToString(), dt);
        }

        /// <summary>
        /// 获取条码出样列表
        /// </summary>
        /// <param name="DbName">数据库标识</param>
        /// <param name="strWhere">查询条件</param>
        /// <returns>条码出样列表</returns>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // The barcode column is aliased PTypeID, so callers read barcodes under the same
            // column name as in the product list.
            strSql.Append("SELECT PTypeBarCode PTypeID ");
            strSql.Append("FROM T_PTypeCY_PBarCode ");
            // Only rows with PBarCodeOutFlag '0' are returned, and strWhere follows that filter,
            // so it must start with AND when not empty.
            strSql.Append("WHERE PBarCodeOutFlag='0' " + strWhere);

            return QianDanApi.JsonBySql(DbHelperSQL.GetConnectionString(DbName), strSql.ToString(), dt);
        }

        /// <summary>
        /// 采购明细统计
        /// </summary>
        /// <param name="DbName">数据库标识</param>
        /// <param name="SortID">排序方式</param>
        /// <param name="STypeID_">供应商编号</param>
        /// <param name="BeginDate">单据开始日期</param>
        /// <param name="EndDate">单据结束日期</param>
        /// <param name="KTypeID_">仓库类型</param>
        /// <param name="PTypeID_">商品类型</param>
        /// <param name="ETypeID">操作人</param>
        /// <param name="BTypeID_">业务类型</param>
        /// <param name="UserId">操作用户编号</param>
        /// <returns>采购明细统计</returns>
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
            //权限判断
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // getUserPower must run before this point because it fills PNum, BNum, KNum, ANum,
            // SNum and ENum through ref, and the branches below read PNum, BNum and ENum.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            // The sort string stays empty when SortID is null or not "0" to "5", and then the
            // query has no ORDER BY. For example "4" sorts by summed quantity descending and "5"
            // by the computed average price descending.
            string strSortStr = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "0")
                    strSortStr = "order by CTypeID desc ";
                else if (SortID.ToString().Trim() == "1")
                    strSortStr = "order by t.PTypeID ,billtypeid ";
                else if (SortID.ToString().Trim() == "2")
                    strSortStr = "order by t.AccountID desc,billtypeid ";
                else if (SortID.ToString().Trim() == "3")
                    strSortStr = "order by ETypeID desc,billtypeid ";
                else if (SortID.ToString().Trim() == "4")
                    strSortStr = "order by totalnum desc ";
                else if (SortID.ToString().Trim() == "5")
                    strSortStr = "order by salerate desc ";
            }

            // UserId goes through SqlText once here, and that result is reused in every quoted
            // comparison below.
            string strUserId = SqlText(UserId);
            string strPWhere;
            string strBWhere;
            string strENum = "";
            string strPNum;
            string strBNum;
            string strPNameWhere = string.Empty;
            // This user id takes the restricted product path whatever the flags say, and it adds
            // no account or bill filter.
            if (UserId == "38804")
            {
                // (1<>1) is always false, so the CASE in the select list blanks every CTypeName,
                // and the name pattern on the next lines keeps only products whose name matches
                // '0000'.
                strPWhere = "(1<>1) ";
                strPNum = "";
                strPNameWhere = " and b.PTypeName like '0000'";
                strBWhere = " ";
                strBNum = "";
            }
            else
            {
                if (PNum == "0")
                {
                    strPWhere = "(1<>1) ";
                    strPNum = "";
                    strPNameWhere = " and b.PTypeName like '0000'";
                }
                else
                {
                    // The same fragment is also the CASE test, so class names appear only for
                    // products listed in T_UserPType for this user. strPNum and strPNameWhere drop
                    // rows with no matching enabled product.
                    strPWhere = "t.PTypeID in (select PTypeID from T_UserPType where UserID='" + strUserId + "') ";
                    strPNum = " and b.PTypeID is not null";
                    strPNameWhere = " and b.PTypeName is not null";
                }

                if (BNum == "0")
                {
                    strBWhere = " ";
                    strBNum = "";
                }
                else
                {
                    // This limits rows to the joined account e of this user, and strBNum drops
                    // rows with no matching Bill.
                    strBWhere = " and e.UserID='" + strUserId + "' ";
                    strBNum = " and h.accountid is not null";
                }

                if (ENum != "0")
                {
                    // Any ENum other than "0" restricts rows to accounts in T_UserAccount for this
                    // user. With "0", no account restriction is added.
                    strENum = " and t.accountid in (select AccountID from T_UserAccount where UserID='" + strUserId + "')";
                }
            }

            strSql.Append("SELECT isnull(b.PTypeTokenCode, '') + ' ' + isnull(e.AccountName, '未知用户') as AccountName, SortDate, ");
            strSql.Append("isnull(b.PTypeName, '未知商品') PTypeName, b.PTypeBarCode, b.PTypeFlag, b.PTypeStandard, b.PTypeShortName, b.PTypeErpCode, b.PTypeCode, b.PTypeModel, ");
            strSql.Append("b.PTypeExp, b.PTypeFirm, b.PTypeMaker, b.PTypeArea, b.PTypeWeight, case when " + strPWhere + " then isnull(c.CTypeName,'') else '' end as CTypeName, ");
            // salerate is the average amount per unit and is guarded against zero. totalmoney 200
            // over totalnum 4 gives 50, and totalnum 0 gives 0.
            strSql.Append("isnull(h.BillFlag, '') as BillFlag, totalnum, case when totalnum = 0 then 0 else totalmoney/totalnum end as salerate, totalmoney ");
            strSql.Append("FROM ");
            // Two SELECTs over PBuyRKD_All are joined by UNION ALL. The result is grouped by
            // product, account, K, B and E ids and date, so each row sums both halves for one
            // combination.
            strSql.Append("( select accountid, PTypeID, KTypeID, BTypeID, ETypeID, sortdate, sum(totalnum) as totalnum, sum(totalmoney) as totalmoney ");
            strSql.Append("from ( select accountid, PTypeID, KTypeID, BTypeID, ETypeID, billdate as sortdate, totalnum, ");
            // Rows whose FullName is 'PBuyRKD_All' count as positive amounts, and any other
            // FullName is negated before summing.
            strSql.Append("case when FullName = 'PBuyRKD_All' then totalcost-agio else - (totalcost-agio) end as totalmoney ");
            strSql.Append("from PBuyRKD_All ");
            strSql.Append(" union all ");
            strSql.Append("select accountid, PTypeID, KTypeID, BTypeID, ETypeID, billdate as sortdate, totalnum, case when FullName = 'PBuyRKD_All' then totalmoney ");
            strSql.Append("else -totalmoney end as totalmoney from PBuyRKD_All ) a ");
            strSql.Append("group by PTypeID, accountid, KTypeID, BTypeID, ETypeID, sortdate ) t ");
            strSql.Append("left join viw_PType b on b.PTypeID = t.PTypeID and b.PTypeEnabled=1 and b.PTypeDeleted=0 left join PTypeClass c on c.CTypeID = b.CTypeID1 ");
            // WHERE 1=1 lets each optional fragment that follows begin with ' and'.
            strSql.Append("left join Bill h on h.accountid = t.accountid left join Account e on t.accountid = e.accountid and e.AccountEnabled=1 and e.AccountDeleted=0 WHERE 1=1" + strENum + " ");
            // The range includes BeginDate and excludes EndDate.
            strSql.Append(" and t.sortdate>='" + SqlText(BeginDate) + "' and t.sortdate<'" + SqlText(EndDate) + "' ");
            // Each id filter is a prefix LIKE match, so 'A1' matches both 'A1' and 'A15'.
            strSql.Append(" and t.PTypeID like '" + SqlText(PTypeID_) + "%' and t.BTypeID like '" + SqlText(BTypeID_) + "%' ");
            strSql.Append(" and t.KTypeID like '" + SqlText(KTypeID_) + "%' and t.ETypeID like '" + SqlText(ETypeID) + "%' ");
            strSql.Append(" " + strPNum + " " + strBWhere + " ");
            // strSortStr goes last, so any ORDER BY comes after every filter fragment.
            strSql.Append(" " + strPNameWhere + " " + strBNum + " " + strSortStr);

            return QianDanApi.JsonBySql(DbHelperSQL.GetConnectionString(DbName), strSql.ToString(), dt);
        }
    }
}
