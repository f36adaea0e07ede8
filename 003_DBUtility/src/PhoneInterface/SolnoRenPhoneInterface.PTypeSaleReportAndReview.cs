/*
 * Builds a product sales report query for one database and returns its result table, and stubs out
 * bill review. The report method first loads the caller's permission values through getUserPower.
 * Those values, and whether UserId matches one fixed id, decide which trade, inventory and finance
 * filter fragments are added. It escapes every string argument that goes into the SQL text and
 * turns delimited STypeID_ and KTypeID_ lists into chained filter fragments. It then concatenates
 * all of this with fixed StringTable fragments into one statement and runs it through DbHelperSQL
 * against DbName.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// The permission values shown in the signature (BNum, KNum, ENum) are passed by ref into
        /// getUserPower before any of them is read, so the values the caller passes in can be
        /// replaced. Num is not read in this method.
        /// </summary>
        public override System.Data.DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            // This must run first, because PNum and BNum are compared below to choose the
            // permission-dependent SQL fragments.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder strsql = new StringBuilder();

            string strTrade = "";
            string strIO = "";

            string strSortID = "";
            string strPSortID = "";
            string strFin = "";
            string strActionFinance = "";
            string strF = "";
            // For this fixed user id, the strTrade and strIO fragments are set directly and no
            // per-user finance fragments are added, so strFin, strF and strActionFinance stay
            // empty.
            if (UserId == StringTable.GetString(28256))
            {
                strTrade = StringTable.GetString(1284719);
                strIO = StringTable.GetString(3600);
            }
            else
            {
                // UserId is escaped only in this branch because this is the only place it is
                // concatenated into SQL.
                UserId = EscapeSql(UserId);
                if (PNum == StringTable.GetString(12982))
                { strTrade = StringTable.GetString(1284719); }
                else
                {
                    // Without the PNum permission, strFin and strActionFinance carry the escaped
                    // UserId, so finance rows are filtered per user.
                    strTrade = StringTable.GetString(2203256);
                    strFin = StringTable.GetString(1332501) + UserId + StringTable.GetString(4546);
                    strF = StringTable.GetString(2203377);
                    strActionFinance = StringTable.GetString(2203502) + UserId + StringTable.GetString(4546);
                }
                if (BNum == StringTable.GetString(12982))
                {
                    strIO = StringTable.GetString(3600);
                }
                else
                {
                    // Appends to strF and strActionFinance rather than replacing them, so the PNum
                    // and BNum restrictions can both apply at once.
                    strF = strF + StringTable.GetString(2203541);
                    strActionFinance = strActionFinance + StringTable.GetString(1332501) + UserId + StringTable.GetString(75);
                }
            }

            STypeID_ = EscapeSql(STypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            string typeid = "";
            string strSTypeID = "";
            string strKTypeID = "";
            // A blank STypeID_ is handled the same way as a single-value list: one fragment wraps
            // the whole value.
            if (SingletonHolder116.ToText(STypeID_).Trim() == "")
                strSTypeID = StringTable.GetString(2057918) + STypeID_ + StringTable.GetString(472134);
            else
            {
                typeid = STypeID_;
                // The split character comes from IntConstants. When the element count equals the
                // configured single-item count, the whole string is used as one fragment.
                var typearr = ((string)typeid).Split(new char[] { (char)IntConstants.GetIndex(213244) });
                if (typearr.Count() == IntConstants.GetIndex(213248))
                {
                    strSTypeID = StringTable.GetString(2057918) + STypeID_ + StringTable.GetString(472134);
                }
                else
                {
                    for (int i = IntConstants.GetIndex(213252); i < typearr.Count(); i += IntConstants.GetIndex(213260))
                    {
                        // The element at index 0 gets the opening fragment. The element at Count
                        // minus a constant gets the closing suffix. Every other element gets the
                        // joining prefix with the plain suffix, so the pieces chain into one
                        // grouped condition.
                        if (i == 0)
                            strSTypeID = strSTypeID + StringTable.GetString(2057965) + typearr[i] + StringTable.GetString(472134);
                        else if (i == typearr.Count() - IntConstants.GetIndex(213256))
                            strSTypeID = strSTypeID + StringTable.GetString(2058014) + typearr[i] + StringTable.GetString(1228787);
                        else
                            strSTypeID = strSTypeID + StringTable.GetString(2058014) + typearr[i] + StringTable.GetString(472134);
                    }
                }
            }
            strKTypeID = "";
            // Uses the same single-or-list construction as STypeID_, but with its own fragment
            // keys and split character.
            if (SingletonHolder116.ToText(KTypeID_).Trim() == "")
                strKTypeID = StringTable.GetString(2203660) + KTypeID_ + StringTable.GetString(472134);
            else
            {
                typeid = KTypeID_;
                var typearr = typeid.Split(new char[] { (char)IntConstants.GetIndex(213272) });
                if (typearr.Count() == IntConstants.GetIndex(213276))
                {
                    strKTypeID = StringTable.GetString(2203660) + KTypeID_ + StringTable.GetString(472134);
                }
                else
                {
                    for (int i = IntConstants.GetIndex(213280); i < typearr.Count(); i += IntConstants.GetIndex(213288))
                    {
                        if (i == 0)
                            strKTypeID = strKTypeID + StringTable.GetString(2203707) + typearr[i] + StringTable.GetString(472134);
                        else if (i == typearr.Count() - IntConstants.GetIndex(213284))
                            strKTypeID = strKTypeID + StringTable.GetString(2203756) + typearr[i] + StringTable.GetString(1228787);
                        else
                            strKTypeID = strKTypeID + StringTable.GetString(2203756) + typearr[i] + StringTable.GetString(472134);
                    }
                }
            }


            string tnotzero = "";
            // The not-zero filter fragment is added only when NotZreo equals this constant. Any
            // other value leaves tnotzero empty.
            if (NotZreo == IntConstants.GetIndex(213292))
            {
                tnotzero = StringTable.GetString(2138254);
            }


            // These values are escaped here because each one is concatenated into the SQL text
            // below.
            PTypeID_ = EscapeSql(PTypeID_);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            BTypeID_ = EscapeSql(BTypeID_);
            ETypeID = EscapeSql(ETypeID);
            strsql.Append(StringTable.GetString(2198816));
            strsql.Append(StringTable.GetString(1419529));
            strsql.Append(StringTable.GetString(1419949));
            strsql.Append(StringTable.GetString(2203801));
            strsql.Append(StringTable.GetString(2204237) + strTrade + StringTable.GetString(2001214));
            // j is an int, so it is appended without escaping, next to the escaped PTypeID_.
            strsql.Append(StringTable.GetString(1421032) + PTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(2204457));
            strsql.Append(StringTable.GetString(2204562));
            strsql.Append(StringTable.GetString(2204788));
            // strSortID and strPSortID are still their initial values at this point, because
            // nothing above assigns them.
            strsql.Append(StringTable.GetString(2204944) + strSortID + StringTable.GetString(2200461) + strIO + strF + StringTable.GetString(2204979) + strActionFinance);
            strsql.Append(StringTable.GetString(2205217) + strPSortID + StringTable.GetString(2200666) + BeginDate + StringTable.GetString(2200695) + EndDate + StringTable.GetString(151464));
            strsql.Append(StringTable.GetString(2205340) + BTypeID_ + StringTable.GetString(472134) + strKTypeID + StringTable.GetString(2205385) + ETypeID + StringTable.GetString(1408475) + strSTypeID);
            strsql.Append(StringTable.GetString(2205430) + PTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1627686) + PTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1785819));
            // tnotzero and strFin are appended together, so an empty value for either one adds
            // nothing to the statement.
            strsql.Append(StringTable.GetString(2002382) + tnotzero + strFin);
            strsql.Append(StringTable.GetString(2002429) + PTypeID_ + StringTable.GetString(1627889) + PTypeID_ + StringTable.GetString(2205509));


            // Runs the finished statement on the helper selected by DbName and returns one table
            // from the result set, chosen by a configured index.
            return DbHelperSQL.getDataBase(DbName).Query(strsql.ToString()).Tables[IntConstants.GetIndex(213484)];
        }

        /// <summary>
        /// Has no working body. Every call throws the exception produced by Ash.Create.
        /// </summary>
        public override bool GetReview(String DbName, String STypeID_, String OperatorId, String nBillID, String AudStat, String AudExplain, String BillIndexType, String strReturnBillCode)
        {
            throw Ash.Create();
        }

    }
}
