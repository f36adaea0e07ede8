/*
 * Builds one SQL query as text and returns a table from its result, run against the database named
 * by DbName. Support.Fuchsia.Load first fills the shared PNum, BNum and KNum fields for this
 * login, and those values choose the filter fragments P_EmpID, B_EmpID, whereSTypeID and KCBals.
 * Optional filters come from the product, stock, salesman, unit and second date-range arguments.
 * Each caller value goes through SqlText and is spliced between fixed pieces from
 * Support.StringTable, in one fixed order. The finished builder text goes to
 * DbHelperSQL.getDataBase(DbName).Query.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        #region 销售汇总表2
        /// <summary>
        /// 销售汇总表2
        /// </summary>
        public override DataTable GetSaleOrderPTypeDetailReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            // Load receives the fields by ref, and the branches below read PNum, BNum and KNum, so
            // this call must come before any fragment is chosen.
            Support.Fuchsia.Load(this, DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable Return = new DataTable();

            StringBuilder strSql = new StringBuilder();
            // An empty string here means "add no extra condition", because each of these is
            // spliced into the query as it stands.
            string P_EmpID = "", B_EmpID = "", whereKTypeID = "", jh = "", whereSTypeID = "";
            if (PTypeID_ == "28256")
            {
                P_EmpID = " AND P.SupplyID=0";
                B_EmpID = " AND B.Operator ='0'";
            }
            else
            {
                // PNum "0" gives the fixed SupplyID=0 clause. Any other value gives a table
                // fragment plus whereSTypeID, which keeps rows whose FullID_Num starts with the
                // FullID_Num of the t_Type row named after LoginID. If no such row exists, the
                // subquery yields NULL and the LIKE matches nothing.
                if (PNum == "0")
                {
                    P_EmpID = " AND P.SupplyID=0";
                }
                else
                {
                    P_EmpID = Support.StringTable.GetString(2239812);
                    whereSTypeID = string.Concat(" and FullID_Num like ( select FullID_Num+'%' from t_Type where TypeName = '", SqlText(LoginID), "')");
                }
                if (BNum == "0")
                {
                    B_EmpID = " AND B.Operator ='0'";
                }
                else if (PNum == "0")
                {
                    B_EmpID = string.Concat(Support.StringTable.GetString(2235346), SqlText(LoginID), Support.StringTable.GetString(150322));
                }
                else if (KNum == "0")
                {
                    // Array size and slot positions both come from IntConstants indexes, so the
                    // order of the joined pieces depends on those indexes. LoginID is spliced in
                    // twice.
                    string[] tmep = new string[Support.IntConstants.GetIndex(215408)];
                    tmep[Support.IntConstants.GetIndex(215412)] = Support.StringTable.GetString(2235469);
                    tmep[Support.IntConstants.GetIndex(215416)] = SqlText(LoginID);
                    tmep[Support.IntConstants.GetIndex(215420)] = Support.StringTable.GetString(1335565);
                    tmep[Support.IntConstants.GetIndex(215424)] = SqlText(LoginID);
                    tmep[Support.IntConstants.GetIndex(215428)] = Support.StringTable.GetString(150322);
                    B_EmpID = string.Concat(tmep);
                }
                else
                {
                    string[] tmep = new string[Support.IntConstants.GetIndex(215432)];
                    tmep[Support.IntConstants.GetIndex(215436)] = Support.StringTable.GetString(2239937);
                    tmep[Support.IntConstants.GetIndex(215440)] = SqlText(LoginID);
                    tmep[Support.IntConstants.GetIndex(215444)] = Support.StringTable.GetString(2240245);
                    tmep[Support.IntConstants.GetIndex(215448)] = SqlText(LoginID);
                    tmep[Support.IntConstants.GetIndex(215452)] = Support.StringTable.GetString(1335565);
                    tmep[Support.IntConstants.GetIndex(215456)] = SqlText(LoginID);
                    tmep[Support.IntConstants.GetIndex(215460)] = Support.StringTable.GetString(150322);
                    B_EmpID = string.Concat(tmep);
                }
            }
            string KCBals = "";
            if (PNum == "0")
            {
                KCBals = Support.StringTable.GetString(2142378);
            }
            else if (KNum == "0")
            {
                KCBals = string.Concat(Support.StringTable.GetString(2236022), SqlText(LoginID), Support.StringTable.GetString(1325601));
            }
            else
            {
                string[] tmep = new string[Support.IntConstants.GetIndex(215464)];
                tmep[Support.IntConstants.GetIndex(215468)] = Support.StringTable.GetString(2236162);
                tmep[Support.IntConstants.GetIndex(215472)] = SqlText(LoginID);
                tmep[Support.IntConstants.GetIndex(215476)] = Support.StringTable.GetString(2236382);
                tmep[Support.IntConstants.GetIndex(215480)] = SqlText(LoginID);
                tmep[Support.IntConstants.GetIndex(215484)] = Support.StringTable.GetString(1325601);
                KCBals = string.Concat(tmep);
            }

            // The stored date and time are joined with a space and compared as text to the
            // caller's value, so the argument must use the same text format to compare correctly.
            if (!string.IsNullOrEmpty(JHBeginDate))
            {
                jh = string.Concat(jh, " and C.Normaldate1+' '+ C.NormalTime1>='", SqlText(JHBeginDate), "'");
            }
            // Each bound adds its own clause. Only JHEndDate set gives one "<=" clause, and both
            // empty leave jh empty.
            if (!string.IsNullOrEmpty(JHEndDate))
            {
                jh = string.Concat(jh, " and C.Normaldate1+' '+ C.NormalTime1<='", SqlText(JHEndDate), "'");
            }

            strSql.Append(Support.StringTable.GetString(2240282));
            strSql.Append(Support.StringTable.GetString(2240345));
            strSql.Append(Support.StringTable.GetString(2240410));
            strSql.Append(Support.StringTable.GetString(2240479));
            strSql.Append(Support.StringTable.GetString(2240550));
            strSql.Append(Support.StringTable.GetString(2240625));
            strSql.Append(Support.StringTable.GetString(2240688));
            strSql.Append(Support.StringTable.GetString(2240822));
            strSql.Append(Support.StringTable.GetString(2241010));
            strSql.Append(Support.StringTable.GetString(2241190));
            strSql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(2241446), P_EmpID));
            strSql.Append(Support.StringTable.GetString(2241465));
            strSql.Append(Support.StringTable.GetString(2241570));
            strSql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(2241675), whereSTypeID));

            if (PTypeID_ != "28256")
            {
                string[] tmep = new string[Support.IntConstants.GetIndex(215488)];
                tmep[Support.IntConstants.GetIndex(215492)] = Support.StringTable.GetString(2241807);
                tmep[Support.IntConstants.GetIndex(215496)] = SqlText(PTypeID_);
                tmep[Support.IntConstants.GetIndex(215500)] = Support.StringTable.GetString(2241858);
                tmep[Support.IntConstants.GetIndex(215504)] = SqlText(PTypeID_);
                tmep[Support.IntConstants.GetIndex(215508)] = Support.StringTable.GetString(2241903);
                strSql.Append(string.Concat(tmep));
            }

            strSql.Append(Support.StringTable.GetString(2241918));
            strSql.Append(Support.StringTable.GetString(2241933));
            strSql.Append(Support.StringTable.GetString(2242073));
            strSql.Append(Support.StringTable.GetString(2242156));
            strSql.Append(Support.StringTable.GetString(2242261));
            strSql.Append(Support.StringTable.GetString(2242348));
            strSql.Append(Support.StringTable.GetString(2242365));
            strSql.Append(Support.StringTable.GetString(2242470));
            strSql.Append(Support.StringTable.GetString(2242569));
            strSql.Append(Support.StringTable.GetString(2242644));
            strSql.Append(Support.StringTable.GetString(2242790));
            strSql.Append(Support.StringTable.GetString(2242861));
            strSql.Append(Support.StringTable.GetString(2242918));
            // B_EmpID is appended at this point, after the fixed text above.
            strSql.Append(string.Concat(Support.StringTable.GetString(2243021), whereKTypeID, B_EmpID));

            // BTypeID_, BeginDate and EndDate alternate with fixed pieces. jh sits in the last
            // slot, so an empty jh adds nothing.
            string[] dates = new string[Support.IntConstants.GetIndex(215512)];
            dates[Support.IntConstants.GetIndex(215516)] = Support.StringTable.GetString(2243118);
            dates[Support.IntConstants.GetIndex(215520)] = SqlText(BTypeID_);
            dates[Support.IntConstants.GetIndex(215524)] = Support.StringTable.GetString(2243199);
            dates[Support.IntConstants.GetIndex(215528)] = SqlText(BeginDate);
            dates[Support.IntConstants.GetIndex(215532)] = Support.StringTable.GetString(323663);
            dates[Support.IntConstants.GetIndex(215536)] = SqlText(EndDate);
            dates[Support.IntConstants.GetIndex(215540)] = Support.StringTable.GetString(4546);
            dates[Support.IntConstants.GetIndex(215544)] = jh;
            strSql.Append(string.Concat(dates));

            strSql.Append(Support.StringTable.GetString(2243248));
            strSql.Append(Support.StringTable.GetString(2243361));
            strSql.Append(Support.StringTable.GetString(2243436));
            strSql.Append(Support.StringTable.GetString(2243499));
            strSql.Append(Support.StringTable.GetString(2243608));
            strSql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(2243800), KCBals));
            strSql.Append(Support.StringTable.GetString(2243921));

            // The test is against "" only, so a null KTypeID_ still enters this branch. KTypeID_
            // is spliced in twice.
            if (KTypeID_ != "")
            {
                string[] tmep = new string[Support.IntConstants.GetIndex(215548)];
                tmep[Support.IntConstants.GetIndex(215552)] = Support.StringTable.GetString(2244030);
                tmep[Support.IntConstants.GetIndex(215556)] = SqlText(KTypeID_);
                tmep[Support.IntConstants.GetIndex(215560)] = Support.StringTable.GetString(2239028);
                tmep[Support.IntConstants.GetIndex(215564)] = SqlText(KTypeID_);
                tmep[Support.IntConstants.GetIndex(215568)] = Support.StringTable.GetString(2239073);
                strSql.Append(string.Concat(tmep));
            }
            // STypeID_ follows the same rule: an empty string adds no clause.
            if (STypeID_ != "")
            {
                strSql.Append(string.Concat(Support.StringTable.GetString(2239130), SqlText(STypeID_), Support.StringTable.GetString(1324400)));
            }

            strSql.Append(Support.StringTable.GetString(2244075));
            strSql.Append(Support.StringTable.GetString(2244154));
            strSql.Append(Support.StringTable.GetString(2244219));
            strSql.Append(Support.StringTable.GetString(2244310));
            strSql.Append(Support.StringTable.GetString(2244397));
            strSql.Append(Support.StringTable.GetString(2244492));
            // When NotZreo equals the constant from IntConstants, one extra fragment is added
            // before the closing text. Any other value leaves it out.
            if (NotZreo == Support.IntConstants.GetIndex(215572))
            {
                strSql.Append(Support.StringTable.GetString(2244690));
            }
            strSql.Append(Support.StringTable.GetString(2244725));

            // The builder text is run on the DbName database. The table index is also taken from
            // IntConstants.
            return DbHelperSQL.getDataBase(DbName).Query(Support.SingletonHolder116.ToText(strSql)).Tables[Support.IntConstants.GetIndex(215576)];
        }
        #endregion
    }
}
