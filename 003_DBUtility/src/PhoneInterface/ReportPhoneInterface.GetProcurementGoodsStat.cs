/*
 * Assembles and runs one SQL query whose text is built from StringTable fragments, the caller's
 * date range and ID filters, and permission-dependent clauses. The caller's permission flags are
 * loaded first, string inputs are escaped, and filter fragments are chosen from those flags. Fixed
 * and chosen fragments are then concatenated in a set order into one statement, which is executed
 * against the connection for DbName.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 采购入库数据
        /// </summary>
        /// <param name="DbName">账套</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="PTypeID_">商品分类</param>
        /// <param name="BTypeID_">供应商</param>
        /// <param name="KTypeID_">仓库</param>
        /// <param name="STypeID_">业务员</param>
        /// <param name="DTypeID_">丈量车</param>
        /// <returns></returns>
        public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
        {
            // Fills PNum, BNum, ENum and the other flags by reference for this user and account
            // set; the branches below read these values, so this call must come before them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Inputs are escaped before any concatenation, because every one of them is spliced
            // directly into the SQL text.
            UserId = EscapeSql(UserId); BeginDate = EscapeSql(BeginDate); EndDate = EscapeSql(EndDate); PTypeID_ = EscapeSql(PTypeID_);
            BTypeID_ = EscapeSql(BTypeID_); KTypeID_ = EscapeSql(KTypeID_); ETypeID = EscapeSql(ETypeID); DTypeID_ = EscapeSql(DTypeID_);
            DataTable dt = new DataTable();
            StringBuilder strSql1 = new StringBuilder();
            // Each of these fragments starts empty, and an empty one adds nothing to the query;
            // any branch below that does not assign a fragment leaves it empty.
            string strWPType = "";
            string strWAType = "";
            string strAType = "";
            string strEType = "";
            string strStoreWhere = "";
            string strSupplierWhere = "";
            // When this check on UserId passes, the product and supplier fragments get fixed
            // values. The employee and store fragments stay empty, so no per-user store
            // restriction is added.
            if (Model.BasePage.IsTrue(UserId, StringTable.GetString(38804)))
            {
                strWPType = StringTable.GetString(1284719);
                strWAType = StringTable.GetString(389705);
            }
            else
            {
                // PNum of "2" selects a fixed product fragment. Otherwise the product fragment and
                // a supplier WHERE fragment are both formatted with UserId.
                if (Model.BasePage.IsTrue(PNum, "2"))//隐藏商品
                {
                    strWPType = StringTable.GetString(1284719);
                }
                else
                {
                    strWPType = string.Format(StringTable.GetString(1284801), UserId, StringTable.GetString(3626));
                    strSupplierWhere = string.Format(StringTable.GetString(1335156), UserId, StringTable.GetString(3626));
                }
                // The supplier fragment depends on BNum first, then on PNum, and otherwise embeds
                // UserId twice.
                if (Model.BasePage.IsTrue(BNum, "2"))//供应商
                {
                    strWAType = StringTable.GetString(389705);
                }
                else if (Model.BasePage.IsTrue(PNum, "2"))
                {
                    strWAType = string.Format(StringTable.GetString(1418852), UserId, StringTable.GetString(150322));
                }
                else
                {
                    strWAType = StringTable.GetString(1418975) + UserId + StringTable.GetString(1335565) + UserId + StringTable.GetString(150322);
                }
                // ENum of "2" gives a fixed employee fragment with no store clause. Any other
                // value also adds a store WHERE fragment bound to UserId.
                if (Model.BasePage.IsTrue(ENum, "2"))
                {
                    strEType = StringTable.GetString(195092);
                }
                else
                {
                    strEType = StringTable.GetString(1335602);
                    strStoreWhere = string.Format(StringTable.GetString(1335717), UserId, StringTable.GetString(3626));
                }
            }
            // The fixed opening fragments come first. The order of every Append matters, because
            // the result is one continuous statement.
            strSql1.Append(StringTable.GetString(1625062));
            strSql1.Append(StringTable.GetString(1625404));
            strSql1.Append(StringTable.GetString(1625826));
            strSql1.Append(StringTable.GetString(1626272));
            strSql1.Append(StringTable.GetString(1509312));
            strSql1.Append(StringTable.GetString(1420825));
            // j is always appended directly after PTypeID_ wherever it is used, here and in the
            // appends below.
            strSql1.Append(StringTable.GetString(1327464) + strWPType + StringTable.GetString(1626718) + PTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1626811));
            strSql1.Append(StringTable.GetString(1627071) + strEType + StringTable.GetString(1627263) + strWAType + StringTable.GetString(1627290) + strStoreWhere);
            strSql1.Append(StringTable.GetString(1627428) + BeginDate + StringTable.GetString(1510496) + EndDate + StringTable.GetString(1627505) + BTypeID_ + StringTable.GetString(1627550) + DTypeID_ + StringTable.GetString(472134));
            strSql1.Append(StringTable.GetString(1416336) + KTypeID_ + StringTable.GetString(1416379) + ETypeID + StringTable.GetString(1627605) + PTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1627686) + PTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1627763));
            strSql1.Append(StringTable.GetString(1627816) + PTypeID_ + StringTable.GetString(1627889) + PTypeID_ + StringTable.GetString(1627922) + strSupplierWhere + strAType);

            // The query runs on the connection string resolved from DbName, and the result of
            // RunSqlEx is returned with dt passed in.
            return Model.BasePage.RunSqlEx(DbHelperSQL.GetConnectionString(DbName), strSql1.ToString(), dt);
        }
    }
}
