/*
 * Builds one SQL text for a sales report over the K-type parameter, runs it against the database
 * named by DbName and returns the rows as a DataTable. The user's permission values are loaded
 * first and decide, field by field, whether fixed fragments or per-user join fragments go into the
 * query. The remaining filter arguments are escaped and spliced into the query between fragments
 * fetched from StringTable. The finished statement is run through DbHelperSQL.
 */
using System;
using System.Text; 
using System.Data; 
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetKTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            // Runs before anything reads PNum, BNum or KNum. The call can overwrite the BNum, KNum
            // and ENum arguments and the instance values PNum, ANum and SNum, so whatever the
            // caller passed for them may not be what the branches below compare.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Each string argument that is later concatenated into the SQL text goes through
            // EscapeSql first. UserId is escaped only in the branch that splices it in.
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            BTypeID_ = EscapeSql(BTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            ETypeID = EscapeSql(ETypeID);
            STypeID_ = EscapeSql(STypeID_);
            KTypeID_ = EscapeSql(KTypeID_);

            DataTable tb = new DataTable();
            StringBuilder sb = new StringBuilder();
            string PTypeField = "";
            string PTypeJoin = "";

            string PJoid = "";
            string PTypeJoin1 = "";

            // When KTypeID_ equals this table string, the caller's j is replaced by a constant
            // before j is written into the query.
            if (KTypeID_ == StringTable.GetString(28256))
            {
                j = IntConstants.GetIndex(225232);
            }

            string BNumField = "";
            string BNumJoin = "";

            // When UserId matches this table string, fixed field and join fragments are used and
            // UserId never enters the SQL. Otherwise the three permission values below each choose
            // their own fragments.
            if (UserId == StringTable.GetString(28256))
            {
                PTypeField = StringTable.GetString(3600);
                PTypeJoin = StringTable.GetString(195092);
            }
            else
            {
                UserId = EscapeSql(UserId);
                // A match on this string selects a plain field. Any other value selects a
                // different field and adds a join that embeds the escaped UserId.
                if (PNum == StringTable.GetString(12982))
                {
                    PTypeField = PTypeField + StringTable.GetString(195092);
                }
                else
                {
                    PTypeField = PTypeField + StringTable.GetString(2065747);
                    PTypeJoin = PTypeJoin + StringTable.GetString(1332501) + UserId + StringTable.GetString(75);
                }
                if (BNum == StringTable.GetString(12982))
                {
                    PTypeField = PTypeField + StringTable.GetString(3600);
                }
                else
                {
                    PTypeField = PTypeField + StringTable.GetString(2065858);
                    PTypeJoin = PTypeJoin + StringTable.GetString(1396577) + UserId + StringTable.GetString(75);
                }
                // KNum feeds BNumField, BNumJoin, PJoid and PTypeJoin1 rather than PTypeField, so
                // its fragments land in other parts of the query.
                if (KNum == StringTable.GetString(12982))
                {
                    BNumField = BNumField + StringTable.GetString(3600);
                    PJoid = StringTable.GetString(1238380);
                }
                else
                {
                    BNumField = BNumField + StringTable.GetString(2065975);
                    BNumJoin = BNumJoin + StringTable.GetString(2066098) + UserId + StringTable.GetString(3626);
                    PJoid = StringTable.GetString(2066133);
                    PTypeJoin1 = StringTable.GetString(2066256) + UserId + StringTable.GetString(3626);
                }
            }
            string STNameField2 = "";

            // A blank or single-item STypeID_ yields one fragment. For a blank value, the
            // untrimmed value is still inserted.
            if (STypeID_.Trim() == "")
            {
                STNameField2 = StringTable.GetString(2057918) + STypeID_ + StringTable.GetString(472134);
            }
            else
            {
                string[] stTypeIDs = STypeID_.Split(new char[] { (char)IntConstants.GetIndex(225244) });
                if (stTypeIDs.Length == 1)
                {
                    STNameField2 = StringTable.GetString(2057918) + STypeID_ + StringTable.GetString(472134);
                }
                else
                {
                    // With three items a, b and c, a gets the first prefix and the common suffix.
                    // b gets the second prefix and the common suffix. c gets the second prefix and
                    // the closing suffix. With two items, the second is treated as the last.
                    for (int i = 0; i < stTypeIDs.Length; i++)
                    {
                        if (i == 0)
                        {
                            STNameField2 = STNameField2 + StringTable.GetString(2057965) + stTypeIDs[i] + StringTable.GetString(472134);
                        }
                        else if (i == stTypeIDs.Length - 1)
                        {
                            STNameField2 = STNameField2 + StringTable.GetString(2058014) + stTypeIDs[i] + StringTable.GetString(1228787);
                        }
                        else
                        {
                            STNameField2 = STNameField2 + StringTable.GetString(2058014) + stTypeIDs[i] + StringTable.GetString(472134);
                        }
                    }
                }
            }

            string whereDateEx = "";
            // Only this exact value of NotZreo adds the extra condition, which is appended at the
            // very end of the query.
            if (NotZreo == IntConstants.GetIndex(225264))
            {
                whereDateEx = StringTable.GetString(2066293);
            }

            // The fragments must stay in this order. KTypeID_ appears three times and j twice, so
            // changing how those values are used means editing every occurrence.
            sb.Append(StringTable.GetString(2066330));
            sb.Append(StringTable.GetString(2350966) + BNumField + StringTable.GetString(2067020));
            sb.Append(StringTable.GetString(2067045) + KTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(2351386));
            sb.Append(StringTable.GetString(2067532));
            sb.Append(StringTable.GetString(2067836) + PJoid);
            sb.Append(StringTable.GetString(2067879));
            sb.Append(StringTable.GetString(2067998));
            sb.Append(StringTable.GetString(2068117));
            sb.Append(StringTable.GetString(2068242));
            sb.Append(StringTable.GetString(2068361));
            sb.Append(StringTable.GetString(2068488) + PTypeField);
            sb.Append(StringTable.GetString(2068589) + BeginDate + StringTable.GetString(2068638) + EndDate + StringTable.GetString(4546) + PTypeJoin + PTypeJoin1);
            sb.Append(StringTable.GetString(2068681) + BTypeID_ + StringTable.GetString(2068732) + PTypeID_ + StringTable.GetString(2068779) + ETypeID + StringTable.GetString(1324400) + STNameField2);
            sb.Append(StringTable.GetString(2068826));
            sb.Append(StringTable.GetString(2069034));
            sb.Append(StringTable.GetString(2069149) + KTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(2069224));
            sb.Append(StringTable.GetString(2069295) + KTypeID_ + StringTable.GetString(2069348) + KTypeID_ + StringTable.GetString(1178186) + BNumJoin);
            sb.Append(StringTable.GetString(2069439) + whereDateEx);

            // QueryDataTable receives the empty tb, and its return value replaces tb.
            tb = DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), tb);
            return tb;
        }
    }
}
