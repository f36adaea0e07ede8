/*
 * Builds one query for a sales report grouped by a type identifier and runs it against the
 * database named by the decoded DbName. First it loads the user's permission values and escapes
 * the text filters. Next it assembles the query from fragments taken from StringTable by numeric
 * key, mixing in the filter values and the permission clauses. The result is filled into a
 * DataTable whose columns come from StockXmlConfig.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetKTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            // getUserPower fills PNum, ANum and SNum, which are fields of this class, and replaces
            // whatever BNum, KNum and ENum the caller passed. The branches below read these
            // values.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // Every text value that is spliced into the query goes through EscapeSql first. DbName
            // is left out because it is only decoded, and j and NotZreo are ints.
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            ETypeID = EscapeSql(ETypeID);
            BTypeID_ = EscapeSql(BTypeID_);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            UserId = EscapeSql(UserId);
            STypeID_ = EscapeSql(STypeID_);

            // The preconfigured table supplies the result schema, and GetDataTable fills it at the
            // end.
            DataTable dt = StockXmlConfig.StockReportFormDataTable();
            StringBuilder sbSQL = new StringBuilder();
            // When KTypeID_ equals StringTable entry 28256, the caller's j is replaced by a fixed
            // value from IntConstants.
            if (KTypeID_ == StringTable.GetString(28256))
            {
                j = IntConstants.GetIndex(210732);
            }
            string temp = "";
            string temp4 = "";
            string temp6 = "";
            string order = "";
            string order2 = "";
            // A UserId equal to entry 28256 gets the unrestricted fragment in temp and order, and
            // the three permission checks below are skipped.
            if (UserId == StringTable.GetString(28256))
            {
                temp = StringTable.GetString(3600);
                order = StringTable.GetString(3600);
            }
            else
            {
                // For each of PNum, BNum and KNum, a value equal to entry 12982 adds no
                // restriction. Any other value adds a restricting fragment and an order clause
                // that embeds UserId. temp6 depends only on PNum, and temp4 and order2 depend only
                // on KNum.
                if (PNum == StringTable.GetString(12982))
                {
                    temp = temp + StringTable.GetString(3600);
                }
                else
                {
                    temp6 += StringTable.GetString(2130580);
                    order = order + StringTable.GetString(1335156) + UserId + StringTable.GetString(3626);
                }

                if (BNum == StringTable.GetString(12982))
                {
                    temp = temp + "";
                }
                else
                {
                    temp = temp + StringTable.GetString(2130693);
                    order = order + StringTable.GetString(1396840) + UserId + StringTable.GetString(3626);
                }

                if (KNum == StringTable.GetString(12982))
                {
                    temp4 = temp4 + StringTable.GetString(3600);
                }
                else
                {
                    temp4 = temp4 + StringTable.GetString(2065975);
                    order2 = order2 + StringTable.GetString(2066098) + UserId + StringTable.GetString(3626);
                }
            }
            string temp2 = "";
            // An empty or single-item STypeID_ becomes one wrapped fragment. If it splits into
            // items A, B and C, then A gets prefix 2130855 and suffix 472134, B gets 2130904 and
            // 472134, and C gets 2130904 and closing suffix 1228787.
            if (STypeID_.Trim().Length == 0)
            {
                temp2 = StringTable.GetString(2130808) + STypeID_ + StringTable.GetString(472134);
            }
            else
            {
                string[] array = STypeID_.Split((char)IntConstants.GetIndex(210744));
                if (array.Length == 1)
                {
                    temp2 = StringTable.GetString(2130808) + STypeID_ + StringTable.GetString(472134);
                }
                else
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (i == 0)
                        {
                            temp2 = temp2 + StringTable.GetString(2130855) + array[i] + StringTable.GetString(472134);
                        }
                        else if (i == array.Length - 1)
                        {
                            temp2 = temp2 + StringTable.GetString(2130904) + array[i] + StringTable.GetString(1228787);
                        }
                        else
                        {
                            temp2 = temp2 + StringTable.GetString(2130904) + array[i] + StringTable.GetString(472134);
                        }
                    }
                }
            }
            string temp3 = "";
            // Only the value 1 adds the trailing fragment, and every other value leaves temp3
            // empty.
            if (NotZreo == 1)
            {
                temp3 = StringTable.GetString(2066293);
            }
            // The appends build a single statement, so their order is fixed. KTypeID_ and j appear
            // twice, and temp3 must stay last.
            sbSQL.Append(StringTable.GetString(2130949));
            sbSQL.Append(StringTable.GetString(2131191));
            sbSQL.Append(StringTable.GetString(2131421) + temp4 + StringTable.GetString(2067020));
            sbSQL.Append(StringTable.GetString(2131639) + KTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(2131716));
            sbSQL.Append(StringTable.GetString(2131799));
            sbSQL.Append(StringTable.GetString(2131993) + temp + StringTable.GetString(45231));
            sbSQL.Append(StringTable.GetString(2132163) + temp6 + StringTable.GetString(2132194));
            sbSQL.Append(StringTable.GetString(2132430) + order);
            sbSQL.Append(StringTable.GetString(2132509));
            sbSQL.Append(StringTable.GetString(2132562) + BeginDate + StringTable.GetString(2132605) + EndDate + StringTable.GetString(4546) + temp2);
            sbSQL.Append(StringTable.GetString(2132648) + BTypeID_ + StringTable.GetString(2132697) + PTypeID_ + StringTable.GetString(2132744) + ETypeID + StringTable.GetString(1324400));
            sbSQL.Append(StringTable.GetString(2132791) + KTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(2132868));
            sbSQL.Append(StringTable.GetString(2132937) + KTypeID_ + StringTable.GetString(2132988) + KTypeID_ + StringTable.GetString(1178186) + order2);
            sbSQL.Append(StringTable.GetString(2133077) + temp3);

            // GetDecode turns DbName into the connection target before the query runs.
            dt = galvatecDBUtility.GetDataTable(GetDecode(DbName), sbSQL.ToString(), dt);
            return dt;
        }
    }
}
