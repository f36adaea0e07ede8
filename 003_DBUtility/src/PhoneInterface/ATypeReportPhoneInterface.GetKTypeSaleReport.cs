/*
 * Builds and runs one SQL query for a sales report that groups warehouse sales by product, and
 * returns the result as a DataTable. First it refreshes the caller's permission values through
 * getUserPower, then escapes the ID arguments, and then assembles fragments for warehouse,
 * permission, type and zero-row filters. Finally it appends these fragments line by line around a
 * derived table named TmpTable and executes the text against DbName.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 类名：ATypeReportPhoneInterface
    /// 描述：报表（组件）
    /// </summary>
    partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
    {
        /// <summary>
        /// 报表：按商品查仓库销售情况
        /// </summary>
        /// <param name="BNum">编号 模糊查询或者相等：BNum '相等编号，模糊编号' '1.处理B区编号表，将B区相等编号和B区模糊编号分开，相等编号已','号分割 2.B区相等编号表中单号参数＝‘BNum列’与传入的编号相等匹配 4.B区模糊编号表中单号参数＝‘BNum列’与传入的编号模糊匹配'</param>
        /// <param name="KNum">编号 模糊查询或者相等：SNum '相等编号，模糊编号' '1.处理B区编号表，将B区相等编号和B区模糊编号分开，相等编号已','号分割 2.B区相等编号表中单号参数＝‘KNum列’与传入的编号相等匹配 4.B区模糊编号表中单号参数＝‘KNum列’与传入的编号模糊匹配'</param>
        /// <param name="ENum">编号 模糊查询或者相等：ENum '相等编号，模糊编号' '1.处理B区编号表，将B区相等编号和B区模糊编号分开，相等编号已','号分割 2.B区相等编号表中单号参数＝‘SNum列’与传入的编号相等匹配 4.B区模糊编号表中单号参数＝‘SNum列’与传入的编号模糊匹配'</param>
        public override DataTable GetKTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {

            // BNum, KNum and ENum are passed by ref, so the caller's values can be replaced before
            // any branch below reads them; PNum, ANum and SNum are refreshed the same way.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // These IDs are concatenated straight into the SQL text, so they are escaped here,
            // before any fragment that uses them is built.
            BTypeID_ = EscapeSql(BTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            ETypeID = EscapeSql(ETypeID);
            STypeID_ = EscapeSql(STypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            DataTable dt = new DataTable();
            StringBuilder Sql = new StringBuilder();
            string Ckbh = "";
            string Ckmc = "";
            string PNumberWhere = "";
            string PNumberWhere2 = "";
            if (KTypeID_ == "0")
            {
                j = 2;
            }
            string Kbh = "";
            string Kmc = "";
            //判断是否启用报表权限控制
            if (UserId == "10000")
            {
                // User "10000" bypasses the per-user fragments: Kbh, Kmc, PNumberWhere and
                // PNumberWhere2 stay empty, and Ckmc holds only a label.
                Ckbh = "3600";
                Ckmc = "所有仓库";
            }
            else
            {
                // Other users get their escaped ID embedded in Ckmc, Kmc and PNumberWhere2.
                UserId = EscapeSql(UserId);
                // For each of PNum, BNum and KNum, the value "0" picks a fragment without UserId;
                // any other value picks the user-specific one. Ckbh and Ckmc accumulate the PNum
                // part first, then the BNum part.
                if (PNum == "0")
                {
                    Ckbh = Ckbh + "195092";
                }
                else
                {
                    Ckbh = Ckbh + "2065747";
                    Ckmc = Ckmc + "1332501" + UserId + "K";
                }
                if (BNum == "0")
                {
                    Ckbh = Ckbh + "3600";
                }
                else
                {
                    Ckbh = Ckbh + "2065858";
                    Ckmc = Ckmc + "1396577" + UserId + "K";
                }
                if (KNum == "0")
                {
                    Kbh = Kbh + "3600";
                    PNumberWhere = "1238380";
                }
                else
                {
                    Kbh = Kbh + "2065975";
                    Kmc = Kmc + "2066098" + UserId + "3626";
                    PNumberWhere = "2066133";
                    PNumberWhere2 = "2066256" + UserId + "3626";
                }
            }
            // The filter is built from STypeID_, not KTypeID_. A blank value or one without '|'
            // gives one fragment; "a|b|c" gives a first-form piece for a, a middle piece for b,
            // and a closing-suffix piece for c.
            string KTypeID = "";
            if (STypeID_.Trim() == "")
            {
                KTypeID = "2057918" + STypeID_ + "472134";
            }
            else
            {
                string[] Result = STypeID_.Split('|');
                if (Result.Length == 1)
                {
                    KTypeID = "2057918" + STypeID_ + "472134";
                }
                else
                {
                    for (int i = 0; i < Result.Length; i++)
                    {
                        if (i == 0)
                        {
                            KTypeID = KTypeID + "2057965" + Result[i] + "472134";
                        }
                        else if (i == Result.Length - 1)
                        {
                            KTypeID = KTypeID + "2058014" + Result[i] + "1228787";
                        }
                        else
                        {
                            KTypeID = KTypeID + "2058014" + Result[i] + "472134";
                        }
                    }
                }
            }

            // Any NotZreo value other than 1 leaves this filter empty; when it is 1, the filter is
            // applied to TmpTable at the very end.
            string NotZeroWhere = "";
            if (NotZreo == 1)
            {
                NotZeroWhere = "2066293";
            }
            Sql.AppendLine("select * from   ");
            Sql.AppendLine("2350966" + Kbh + "2067020");
            Sql.AppendLine("2067045" + KTypeID_ + "1287715" + j + "2351386");
            Sql.AppendLine("2067532");
            Sql.AppendLine("2067836" + PNumberWhere);
            Sql.AppendLine("2067879");
            Sql.AppendLine("2067998");
            Sql.AppendLine("2068117");
            Sql.AppendLine("2068242");
            Sql.AppendLine("2068361");
            Sql.AppendLine("2068488" + Ckbh);
            // A null BeginDate or EndDate becomes an empty string, and single quotes are doubled.
            // The range is compared as text against an expression built from A.FDate, so the
            // caller's date format must match it.
            Sql.AppendLine("       Where ((A.FStatus>0  ) or (A.FStatus>0 ) or A.FOrderClass['13','21','14','15','27','19']) AND RIGHT(CONVERT(varchar(15), A.FDate, 112), 6) + '-' + LTRIGHT(CONVERT(varchar(15), A.FDate, 112), 2) BETWEEN '" + (BeginDate ?? "").Replace("'", "''") + "' and '" + (EndDate ?? "").Replace("'", "''") + "'" + Ckmc + PNumberWhere2);
            Sql.AppendLine("2068681" + BTypeID_ + "2068732" + PTypeID_ + "2068779" + ETypeID + "1324400" + KTypeID);
            Sql.AppendLine("2068826");
            Sql.AppendLine("2069034");
            Sql.AppendLine("2069149" + KTypeID_ + "1287715" + j + "2069224");
            Sql.AppendLine("2069295" + KTypeID_ + "2069348" + KTypeID_ + "1178186" + Kmc);
            Sql.AppendLine("		AND ( A.FStatus>0 )  ) as TmpTable  " + NotZeroWhere);
            dt = Instance.ExecuteDataTable(DbName, Sql.ToString(), dt);
            return dt;
        }
    }
}
