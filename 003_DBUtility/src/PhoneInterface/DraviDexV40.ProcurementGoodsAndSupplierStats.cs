/*
 * Builds SQL text for procurement statistics, grouped by product or by supplier, and for a unit
 * lookup, then runs it against the database named by DbName and returns the resulting DataTable.
 * Both statistics methods first call getUserPower, which fills the instance fields PNum, BNum,
 * KNum, ANum, SNum and ENum, so that call must come before any of those flags are read. They then
 * pick permission-filter fragments from StringTable, depending on whether UserId matches a fixed
 * entry and on the flags. Finally they splice escaped caller values into fixed fragments.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 通用接口
    /// </summary>
    public partial class DraviDexV40 : BasePhoneInterface
    {
        #region 采购统计(按商品)
        /// <summary>
        /// 采购统计(按商品)
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="PTypeID_">商品类别</param>
        /// <param name="BTypeID_">供应商ID</param>
        /// <param name="ETypeID">采购人ID</param>
        /// <param name="KTypeID_">仓库类别</param>
        /// <param name="STypeID_">商品品牌</param>
        /// <param name="DTypeID_">采购单位</param>
        /// <param name="UserId">当前登录人id</param>
        public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_,
            string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
        {
            //通用筛选权限组
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // getUserPower has already used the raw UserId; the escaped value is what gets
            // concatenated into every permission fragment below.
            UserId = EscapeSqlLiteral(UserId);

            DataTable dt = new DataTable();
            StringBuilder SqlCommand = new StringBuilder();
            // These empty defaults are what reach the template when a branch leaves them unset;
            // for example, the matching-UserId branch leaves strWhere_RONEY and strWhere_STID
            // empty.
            string ethistypeids = "";
            string deptthistypeids = "";
            string strWhere_KGYS_GTBM_GTYG = "";
            string strWhere_STID = "";
            string strWhere_RONEY = "";
            //权限判断
            if (CommonFun.StrEquals2(UserId, StringTable.GetString(38804)))
            {
                //系统管理员
                ethistypeids = StringTable.GetString(1284719);
                deptthistypeids = StringTable.GetString(2214775);
            }
            else
            {
                // Each flag is tested against the same entry 12982; a match yields the same
                // fragment that the matching-UserId branch uses.
                if (CommonFun.StrEquals2(PNum, StringTable.GetString(12982)))
                {
                    ethistypeids = StringTable.GetString(1284719);
                }
                else
                {
                    // Only this branch sets strWhere_RONEY, so that extra UserId-based filter
                    // applies only when PNum does not match.
                    ethistypeids = StringTable.GetString(1284801) + UserId + StringTable.GetString(3626);
                    strWhere_RONEY = StringTable.GetString(1335156) + UserId + StringTable.GetString(4546);
                }
                //供应商权限
                if (CommonFun.StrEquals2(BNum, StringTable.GetString(12982)))
                {
                    //拥有“全部供应商”权限
                    deptthistypeids = StringTable.GetString(2918384);
                }
                else if (CommonFun.StrEquals2(ENum, StringTable.GetString(12982)))
                {
                    //拥有“全部商品采购员”权限
                    deptthistypeids = StringTable.GetString(2918407) + UserId + StringTable.GetString(150322);
                }
                else
                {
                    // The fragment embeds UserId twice, between three fixed pieces, in this exact
                    // order.
                    string[] args = new string[5];
                    args[0] = StringTable.GetString(2918528);
                    args[1] = UserId;
                    args[2] = StringTable.GetString(1335565);
                    args[3] = UserId;
                    args[4] = StringTable.GetString(150322);
                    deptthistypeids = String.Concat(args);

                }
                // strWhere_STID depends on ENum alone, whatever the supplier branch above chose.
                if (CommonFun.StrEquals2(ENum, StringTable.GetString(12982)))
                {
                    strWhere_STID = StringTable.GetString(195092);
                }
                else
                {
                    strWhere_STID = StringTable.GetString(1335602);
                }
            }
            // Template 2928425 receives, by position, the escaped BeginDate, EndDate, PTypeID_,
            // BTypeID_, KTypeID_, ETypeID and DTypeID_ as {0}–{6}, then the five fragments as
            // {7}–{11}, and j as {12}. Reordering these arguments shifts every placeholder. The
            // fragments are not escaped again because they contain only fixed text and the
            // already-escaped UserId.
            SqlCommand.AppendFormat(StringTable.GetString(2928425), EscapeSqlLiteral(BeginDate), EscapeSqlLiteral(EndDate), EscapeSqlLiteral(PTypeID_),
                            EscapeSqlLiteral(BTypeID_), EscapeSqlLiteral(KTypeID_), EscapeSqlLiteral(ETypeID), EscapeSqlLiteral(DTypeID_),
                            ethistypeids, strWhere_RONEY, strWhere_KGYS_GTBM_GTYG, deptthistypeids, strWhere_STID, j);

            // The connection string is resolved from DbName; the built SQL and dt are handed to
            // GetdatasetBySqlString, whose result is returned.
            return SqlUtility.GetdatasetBySqlString(DBUtility.CommonFun.GetConnString(DbName), DBUtility.CommonFun.CB(SqlCommand), dt);
        }
        #endregion

        #region 采购统计(按供应商)
        /// <summary>
        /// 采购统计(按供应商)
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="PTypeID_">商品类别</param>
        /// <param name="BTypeID_">供应商ID</param>
        /// <param name="ETypeID">采购人员ID</param>
        /// <param name="KTypeID_">仓库类别</param>
        /// <param name="STypeID_">商品品牌</param>
        /// <param name="DTypeID_">采购单位</param>
        /// <param name="UserId">当前登录人id</param>
        public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_,
            string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
        {
            //通用筛选权限组
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // As in the product method, escaping happens after getUserPower and before UserId
            // enters any fragment.
            UserId = EscapeSqlLiteral(UserId);

            DataTable dt = new DataTable();
            StringBuilder SqlCommand = new StringBuilder();
            string ethistypeids = "";
            string gyshistypeids = "";
            string deptthistypeids = "";
            string strWhere_STID = "";
            string strWhere_KGYS_GTBM_GTYG = "";
            string strWhere_RONEY = "";

            // When BTypeID_ equals entry 28256, the caller's j is discarded and replaced with
            // IntConstants.GetIndex(265560). That value then feeds every BTypeID_/j pair in the
            // query.
            if (CommonFun.StrEquals2(BTypeID_, StringTable.GetString(28256)))//全部供应商
            {
                j = IntConstants.GetIndex(265560);
            }


            //权限判断
            if (CommonFun.StrEquals2(UserId, StringTable.GetString(38804)))
            {
                //系统管理员
                ethistypeids = StringTable.GetString(1334975);
                gyshistypeids = StringTable.GetString(2002511);
            }
            else
            {
                // The roles are swapped compared with the product method: BNum decides
                // ethistypeids and supplies strWhere_RONEY, while PNum decides gyshistypeids.
                if (CommonFun.StrEquals2(BNum, StringTable.GetString(12982)))
                {
                    //拥有“全部供应商”权限
                    ethistypeids = StringTable.GetString(1334975);
                }
                else
                {
                    ethistypeids = StringTable.GetString(2002540) + UserId + StringTable.GetString(3626);
                    strWhere_RONEY = StringTable.GetString(2002696) + UserId + StringTable.GetString(3626);
                }
                //商品权限
                if (CommonFun.StrEquals2(PNum, StringTable.GetString(12982)))
                {
                    //拥有“全部商品”权限
                    gyshistypeids = StringTable.GetString(1507146);
                }
                else if (CommonFun.StrEquals2(BNum, StringTable.GetString(12982)))
                {
                    // This branch is reached only when PNum does not match but BNum does.
                    gyshistypeids = StringTable.GetString(2002733) + UserId + StringTable.GetString(1325601);
                }
                else
                {
                    // Same five-part shape as the product method's fallback, with UserId twice,
                    // but it starts from entry 2002875.
                    string[] args = new string[5];
                    args[0] = StringTable.GetString(2002875);
                    args[1] = UserId;
                    args[2] = StringTable.GetString(1335565);
                    args[3] = UserId;
                    args[4] = StringTable.GetString(150322);
                    gyshistypeids = String.Concat(args);
                }
                // Unlike the product method, a non-matching ENum here also sets
                // strWhere_KGYS_GTBM_GTYG to a UserId-based filter.
                if (CommonFun.StrEquals2(ENum, StringTable.GetString(12982)))
                {
                    strWhere_STID = StringTable.GetString(195092);
                }
                else
                {
                    strWhere_STID = StringTable.GetString(1335602);
                    strWhere_KGYS_GTBM_GTYG = StringTable.GetString(1335717) + UserId + StringTable.GetString(3626);
                }

            }
            // Filter values are escaped in place once, so every later concatenation uses the
            // escaped form.
            BeginDate = EscapeSqlLiteral(BeginDate); EndDate = EscapeSqlLiteral(EndDate); PTypeID_ = EscapeSqlLiteral(PTypeID_); BTypeID_ = EscapeSqlLiteral(BTypeID_);
            KTypeID_ = EscapeSqlLiteral(KTypeID_); ETypeID = EscapeSqlLiteral(ETypeID); DTypeID_ = EscapeSqlLiteral(DTypeID_);
            // The query is assembled from fixed fragments in a fixed order; each caller value must
            // stay at its position between the fragments around it.
            SqlCommand.Append(StringTable.GetString(1335752));
            SqlCommand.Append(StringTable.GetString(2003101));
            SqlCommand.Append(StringTable.GetString(2003283));
            SqlCommand.Append(StringTable.GetString(1509312));
            SqlCommand.Append(StringTable.GetString(1420825));
            // BTypeID_ is followed by j here and again in the two later pieces, so the j
            // adjustment above affects all three places.
            SqlCommand.Append(String.Concat(new object[] { StringTable.GetString(1327464), ethistypeids, StringTable.GetString(1338164), BTypeID_,
                            StringTable.GetString(1287715), j, StringTable.GetString(2003408) }));
            SqlCommand.Append(StringTable.GetString(2003546));
            // The order here is strWhere_STID, then gyshistypeids, then closing entry 195092.
            SqlCommand.Append(String.Concat(new string[] { StringTable.GetString(1338650), strWhere_STID, StringTable.GetString(2003934),
                            gyshistypeids, StringTable.GetString(195092) }));
            SqlCommand.Append(StringTable.GetString(2934591) + strWhere_KGYS_GTBM_GTYG);
            SqlCommand.Append(StringTable.GetString(2004199));
            // The date range and product type go in here, each wrapped by its fixed delimiters.
            SqlCommand.Append(String.Concat(new string[] { StringTable.GetString(1339045), BeginDate, StringTable.GetString(1324267), EndDate,
                            StringTable.GetString(2004355), PTypeID_, StringTable.GetString(1324400) }));
            SqlCommand.Append(String.Concat(new object[] { StringTable.GetString(2004402), KTypeID_, StringTable.GetString(1421898), DTypeID_,
                            StringTable.GetString(2004449), ETypeID, StringTable.GetString(2004500), BTypeID_,
                            StringTable.GetString(1287715), j, StringTable.GetString(1339291) }));
            // BTypeID_ appears three times in this piece, once paired with j. The piece ends with
            // strWhere_RONEY and deptthistypeids appended after the fixed text.
            SqlCommand.Append(String.Concat(new object[] { StringTable.GetString(1339300), BTypeID_, StringTable.GetString(1287715), j,
                            StringTable.GetString(2004609), BTypeID_, StringTable.GetString(1340998), BTypeID_,
                            StringTable.GetString(2934815), strWhere_RONEY, deptthistypeids }));
            return SqlUtility.GetdatasetBySqlString(DBUtility.CommonFun.GetConnString(DbName), DBUtility.CommonFun.CB(SqlCommand), dt);
        }
        #endregion

        #region 获得单位/T_PType
        /// <summary>
        /// 获得单位/T_PType
        /// </summary>
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder SqlCommand = new StringBuilder();
        
            // The caller's strWhere is placed unchanged between two fixed fragments, so it must
            // already be valid SQL for that position.
            SqlCommand.Append(StringTable.GetString(2734979) + strWhere + StringTable.GetString(12543));
          

            return SqlUtility.GetdatasetBySqlString(DBUtility.CommonFun.GetConnString(DbName), DBUtility.CommonFun.CB(SqlCommand), dt);
          
        }
        #endregion
    }
}
