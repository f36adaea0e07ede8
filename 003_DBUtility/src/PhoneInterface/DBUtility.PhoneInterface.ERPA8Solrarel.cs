/*
 * Builds one SQL statistics query from the caller's filters and the user's permissions, runs it
 * against the database selected by DbName and returns the rows as a DataTable. The override first
 * loads permission values through getUserPower and then turns SortID into a sort column. It then
 * builds the store and supplier filter fragments and picks the permission fragments. Finally it
 * joins everything in a fixed order with text fragments taken from StringTable. Every
 * caller-supplied value is passed through SqlValue before it is placed inside a quoted SQL
 * literal.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data.SqlClient;
using Support;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机接口
    /// </summary>
    public partial class ERPA8Solrarel : BasePhoneInterface
    {

        /**
 * 采购单据统计  KTypeID 供应商  PTypeID 商品编号
 */
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_,
             string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
            // Fills the shared permission fields through ref; PNum, BNum and ENum are read later
            // to choose the filter fragments, so this call must come first.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            //预处理部分
            DataTable dt = PubConstant.GetTableStruct();

            StringBuilder strSql = new StringBuilder();
            // Stays empty when SortID is null or matches none of the options below, so nothing is
            // added after the final ordering fragment.
            string sortId = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == StringTable.GetString(12982))
                {
                    sortId = "F_Amount";
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14008))
                {
                    sortId = "F_WNetPrice";
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14197))
                {
                    sortId = "F_BWNetPrice";
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                {
                    sortId = "F_WPrice";
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(1217111))
                {
                    sortId = "F_BWPrice";
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(677))
                {
                    sortId = "F_Qty";
                }
            }
            string ikind = "";
            string ttype = "";
            string dtype = "";
            string shop = "";
            string gys_roles_str, gonghuo, cangku, zhongguan, jijin;
            // STypeID_ must not be null because ToString and Split are called on it; an empty
            // value still produces a single store condition using the empty string.
            if (STypeID_.ToString() == "")
            {
                shop = "And X.FStockId" + SqlValue(STypeID_) + StringTable.GetString(472134);
            }
            else
            {
                // With several ids the result is a bracketed OR chain. For example, "A,B,C"
                // becomes " ( X.FStockId…A…", " Or X.FStockId…B…" and " Or X.FStockId…C…" plus the
                // closing fragment 1228787. The first element has no leading "And".
                string[] sArray = STypeID_.Split(new char[] { ',' });
                if (sArray.Length == 1)
                {
                    shop = "And X.FStockId" + SqlValue(STypeID_) + StringTable.GetString(472134);
                }
                else
                {
                    for (int i = 0; i < sArray.Length; i++)
                    {
                        if (i == 0)
                        {
                            shop += " ( X.FStockId" + SqlValue(sArray[i]) + StringTable.GetString(472134);
                        }
                        else if (i == sArray.Length - 1)
                        {
                            shop += " Or X.FStockId" + SqlValue(sArray[i]) + StringTable.GetString(1228787);
                        }
                        else
                        {
                            shop += " Or X.FStockId" + SqlValue(sArray[i]) + StringTable.GetString(472134);
                        }
                    }
                }
            }

            // Unlike the store id, the supplier list is trimmed before the empty check.
            if (KTypeID_.ToString().Trim() == "")
            {
                dtype = "And Y.ffullnumber" + SqlValue(KTypeID_) + StringTable.GetString(472134);
            }
            else
            {
                //判断查询类型(可供应链查询多个客户)
                string[] sArray = KTypeID_.Split(new char[] { ',' });
                if (sArray.Length == 1)
                {
                    dtype = "And Y.ffullnumber" + SqlValue(KTypeID_) + StringTable.GetString(472134);
                }
                else
                {
                    for (int i = 0; i < sArray.Length; i++)
                    {
                        if (i == 0)
                        {
                            // The first supplier element uses fragment 102952, not the 472134 used
                            // for the middle elements.
                            dtype += " ( Y.ffullnumber" + SqlValue(sArray[i]) + StringTable.GetString(102952);
                        }
                        else if (i == sArray.Length - 1)
                        {
                            dtype += " Or Y.ffullnumber" + SqlValue(sArray[i]) + StringTable.GetString(1228787);
                        }
                        else
                        {
                            dtype += " Or Y.ffullnumber" + SqlValue(sArray[i]) + StringTable.GetString(472134);
                        }
                    }
                }
            }

            //查询过滤部分
            jijin = string.Empty;
            // The literal user "admin" gets the unrestricted fragments for every permission area
            // and leaves ikind and ttype empty.
            if (UserId == "admin")
            {
                gys_roles_str = " and 1=1 ";
                cangku = StringTable.GetString(1319730);
                jijin = StringTable.GetString(1319769);
                gonghuo = StringTable.GetString(195092);
                zhongguan = "";
            }
            else
            {
                // PNum is compared with the same table entry used for the first sort option. A
                // match selects the unrestricted role, store and fund fragments; otherwise rows
                // are limited by the user's roles.
                if (PNum == StringTable.GetString(12982))
                {
                    gys_roles_str = " and 1=1 ";
                    cangku = StringTable.GetString(1319730);
                    jijin = StringTable.GetString(1319769);
                }
                else
                {
                    gys_roles_str = " and X.FAdminId in(select F_ORDERID from t_ktype where f_pId in( SELECT T.FName FROM T_USER_ROLES T WHERE  T.FUSER_ID ='" + SqlValue(UserId) + "') )";
                    cangku = StringTable.GetString(1319806);
                    jijin = StringTable.GetString(1319847);
                }
                // BNum chooses between the unrestricted supply fragment and one built from the
                // quoted user id.
                if (BNum == StringTable.GetString(12982))
                {
                    gonghuo = StringTable.GetString(195092);
                    zhongguan = "";
                }
                else
                {
                    gonghuo = StringTable.GetString(1319884) + SqlValue(UserId) + StringTable.GetString(3626);
                    zhongguan = StringTable.GetString(1320050);
                }
                // ttype is only set in the restricted branch; otherwise it stays empty and nothing
                // is appended after fragment 1323730.
                if (ENum == StringTable.GetString(12982))
                {
                    ikind = "";
                }
                else
                {
                    ikind = StringTable.GetString(1416914);
                    ttype = StringTable.GetString(1417031) + SqlValue(UserId) + StringTable.GetString(4546);
                }
            }

            //SQL语句装配部分
            strSql.Append(StringTable.GetString(1417066));
            strSql.Append(StringTable.GetString(1320623));
            strSql.Append(StringTable.GetString(1320985) + gys_roles_str + StringTable.GetString(45231));
            strSql.Append(StringTable.GetString(1321108));
            strSql.Append(StringTable.GetString(1322028));
            strSql.Append(StringTable.GetString(1417656));
            strSql.Append(StringTable.GetString(1322576));
            strSql.Append(StringTable.GetString(1417988));
            strSql.Append(StringTable.GetString(1418334) + ikind + StringTable.GetString(1418375));
            strSql.Append(StringTable.GetString(1418581));
            strSql.Append(StringTable.GetString(1323730) + ttype);
            strSql.Append(StringTable.GetString(1323926));
            // The begin date is given midnight, so the range starts at the beginning of BeginDate.
            strSql.Append("       And X.FDate between '" + SqlValue(BeginDate) + " 00:00:00' AND '" + SqlValue(EndDate) + StringTable.GetString(3626));
            strSql.Append(StringTable.GetString(1324306) + SqlValue(PTypeID_) + StringTable.GetString(1324347) + SqlValue(BTypeID_) + StringTable.GetString(1324400) + dtype + shop);
            strSql.Append(StringTable.GetString(1324411) + SqlValue(ETypeID) + StringTable.GetString(1324462));
            strSql.Append(StringTable.GetString(1324531) + cangku + StringTable.GetString(45231) + gonghuo + StringTable.GetString(45231));
            // sortId is appended last, directly after fragment 3600.
            strSql.Append(StringTable.GetString(389705) + jijin + StringTable.GetString(45231) + zhongguan + StringTable.GetString(3600) + sortId);

            //返回结果部分
            return PubConstant.dbAccess.GetListO(PubConstant.Selectstr(DbName), strSql.ToString(), dt);
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted literal, e.g. "it's" becomes
        /// "it''s". Null passes through as null, and string concatenation then treats it as empty.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
