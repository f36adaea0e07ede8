/*
 * Builds one SQL query from string-table fragments and the caller's filters, runs it against the
 * account set chosen by DbName, and returns the rows as a business sales statistics table. It
 * first narrows the user's permission codes, then picks a grouping fragment from SortID and
 * permission-dependent filter fragments from UserId, BNum, PNum and ENum. These fragments and the
 * caller's values, each quoted through ToSqlLiteral, are appended to a single StringBuilder. The
 * append order is the order of the SQL text, so no fragment can be moved without moving its
 * neighbours.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;


namespace DBUtility.PhoneInterface
{
    /// 获取业务销售统计表
    /// <param name="DbName">帐套编号</param>
    /// <param name="Sir_DepartmentIDM">组织机构标识</param>
    /// <param name="SortID">排序编号</param>
    /// <param name="STypeID_">商品类别标识</param>
    /// <param name="BeginDate">开始日期</param>
    /// <param name="EndDate">结束日期</param>
    /// <param name="KTypeID_">客户类别标识</param>
    /// <param name="PTypeID_">区域类别标识</param>
    /// <param name="ETypeID">职员类别标识</param>
    /// <param name="BTypeID_">仓库类别标识</param>
    /// <param name="j"></param>
    /// <param name="MTypeName">我的单据1已审2未审</param>
    /// <param name="UserId">用户编号</param>
    /// <param name="PNum">商品编号</param>
    /// <param name="BNum">仓库编号</param>
    /// <param name="DTypeID_">机构类别标识</param>
    /// <param name="ENum">职员编号</param>
    /// <param name="NotZreo"></param>
    partial class CmbNetBusinessReport : ReportPhoneInterface
    {
        /// <summary>
        /// 获取商品销售报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="ETypeID"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <param name="PNum"></param>
        /// <param name="BNum"></param>
        /// <param name="DTypeID_"></param>
        /// <param name="ENum"></param>
        /// <param name="NotZreo"></param>
        /// <returns></returns>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID,
                                       string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // getUserPower runs first because it may replace PNum, BNum and ENum through ref, and
            // the branches below test the rewritten values rather than the caller's. KNum, ANum
            // and SNum are also passed by ref but aren't read again in this method.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // The empty table named "mytable" is handed to QueryDataTable at the end, which loads
            // the query's rows into it.
            DataTable dt = new DataTable("mytable");
            System.Text.StringBuilder strSqlFrom = new System.Text.StringBuilder();
            // These three start empty and stay empty on any path that doesn't set them, so
            // concatenating them into the query then adds no text.
            string strBTypeWhere = "";
            string strBTypeWhere1 = "";
            string strGroupSortID = "";
            // A null SortID skips all six comparisons. Otherwise the trimmed value is tested
            // against six string-table entries in turn and the first match picks the grouping
            // fragment. With no match, strGroupSortID stays empty and the query ends without it.
            if (SortID != null)
            {
                if (SortID.Trim().ToString() == Support.StringTable.GetString(12982))
                {
                    strGroupSortID = Support.StringTable.GetString(1256633);
                }
                else if (SortID.Trim().ToString() == Support.StringTable.GetString(14008))
                {
                    strGroupSortID = Support.StringTable.GetString(1256718);
                }
                else if (SortID.Trim().ToString() == Support.StringTable.GetString(14197))
                {
                    strGroupSortID = Support.StringTable.GetString(1256803);
                }
                else if (SortID.Trim().ToString() == Support.StringTable.GetString(889))
                {
                    strGroupSortID = Support.StringTable.GetString(1256894);
                }
                else if (SortID.Trim().ToString() == Support.StringTable.GetString(1217111))
                {
                    strGroupSortID = Support.StringTable.GetString(1256983);
                }
                else if (SortID.Trim().ToString() == Support.StringTable.GetString(677))
                {
                    strGroupSortID = Support.StringTable.GetString(1257074);
                }
            }
            string strPType = "";
            string strModelID = "";
            string strBType = "";

            //业务员独立性处理
            if (UserId == Support.StringTable.GetString(28256))
            {
                // For the one UserId matched above, both fragments come straight from the string
                // table with no UserManage call. strBType, strBTypeWhere and strBTypeWhere1 stay
                // empty on this path.
                strPType = Support.StringTable.GetString(1334975);
                strModelID = Support.StringTable.GetString(1507146);
            }
            else
            {
                //仓库编号处理
                if (BNum == Support.StringTable.GetString(12982))
                {
                    // BNum and PNum are compared against the same entry that SortID is compared
                    // against first. When BNum doesn't match, strBTypeWhere1 gets a
                    // UserManage-built fragment for this user, which is appended near the end of
                    // the query.
                    strPType = Support.StringTable.GetString(1334975);
                }
                else
                {
                    strPType = Support.StringTable.GetString(1507177);
                    strBTypeWhere1 = UserManage(Support.StringTable.GetString(1332501), UserId, Support.StringTable.GetString(3626));
                }

                //商品编号处理
                if (PNum == Support.StringTable.GetString(12982))
                {
                    // The else-if falls back on BNum: with a matching BNum the model fragment
                    // comes from UserManage. Otherwise it is built inline with UserId quoted
                    // twice.
                    strModelID = Support.StringTable.GetString(1507307);
                }
                else if (BNum == Support.StringTable.GetString(12982))
                {
                    strModelID = UserManage(Support.StringTable.GetString(1507336), UserId, Support.StringTable.GetString(150322));
                }
                else
                {
                    strModelID = Support.StringTable.GetString(1507482) + ToSqlLiteral(UserId) + Support.StringTable.GetString(1335565) + ToSqlLiteral(UserId) + Support.StringTable.GetString(150322);
                }
                if (ENum == Support.StringTable.GetString(12982))
                {
                    // ENum decides between a fixed strBType and a second fragment paired with a
                    // UserManage-built strBTypeWhere.
                    strBType = Support.StringTable.GetString(195092);
                }
                else
                {
                    strBType = Support.StringTable.GetString(1335602);
                    strBTypeWhere = UserManage(Support.StringTable.GetString(1335717), UserId, Support.StringTable.GetString(3626));
                }
            }

            // These seven fixed fragments open the query, and everything after them is appended in
            // SQL text order.
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1507710));
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1507856));
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1507992));
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1508418));
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1508866));
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1509312));
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1420825));
            // j is an int and is concatenated as its decimal text without quoting. For example, j
            // = 2 puts "2" between the 1287715 fragment and the following fragment. The same
            // pattern repeats twice on the filter line below.
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1509592) + strPType + Support.StringTable.GetString(1509609) + ToSqlLiteral(BTypeID_) + Support.StringTable.GetString(1287715) + j + Support.StringTable.GetString(1509706));
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1509801));
            // On the unrestricted-user path strBType and strBTypeWhere are empty, so only
            // strModelID and the fixed fragments land here.
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1510131) + strBType + Support.StringTable.GetString(1510166) + strModelID + Support.StringTable.GetString(1510189) + strBTypeWhere);
            // BeginDate and EndDate are passed through as quoted strings and are not parsed here.
            // Their format is whatever the caller sends.
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1510465) + ToSqlLiteral(BeginDate) + Support.StringTable.GetString(1510496) + ToSqlLiteral(EndDate) + Support.StringTable.GetString(1510527) + ToSqlLiteral(PTypeID_) + Support.StringTable.GetString(472134));
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1319431) + ToSqlLiteral(KTypeID_) + Support.StringTable.GetString(1510570) + ToSqlLiteral(DTypeID_) + Support.StringTable.GetString(1416379) + ToSqlLiteral(ETypeID) + Support.StringTable.GetString(1510623) + ToSqlLiteral(BTypeID_) + Support.StringTable.GetString(1287715) + j + Support.StringTable.GetString(1510730) + ToSqlLiteral(BTypeID_) + Support.StringTable.GetString(1287715) + j + Support.StringTable.GetString(1339291));
            // strGroupSortID is appended last, after the optional strBTypeWhere1, so the chosen
            // grouping fragment always closes the query text.
            strSqlFrom = strSqlFrom.Append(Support.StringTable.GetString(1510823) + ToSqlLiteral(BTypeID_) + Support.StringTable.GetString(1340998) + ToSqlLiteral(BTypeID_) + Support.StringTable.GetString(1510868) + strBTypeWhere1 + strGroupSortID);
            // DbName selects the database helper, so the same query text can run against any
            // account set.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSqlFrom.ToString(), dt);
        }
    }
}
