/*
 * Supplies phone report queries for a named database. GetTimes reads a single value and falls back
 * to a fixed string. The VIP card methods and GetTimesDealers throw instead of returning data.
 * GetXNStockAreaReport builds SQL from string-table fragments and runs it. Every query goes
 * through DbHelperSQL.getDataBase(DbName), so DbName chooses the database on each call. The report
 * method lets Fuchsia.Load adjust its count arguments first, escapes the two ID filters, then
 * joins fixed text, filter fragments and an optional SortID fragment into one query.
 */
namespace DBUtility.PhoneInterface
{
    using System;
    using System.Data;
    using System.Text;
    using Support;

    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override string GetTimes(string DbName)
        {
            // Convert.ToString gives an empty string for a null or DBNull scalar, so a missing row
            // and an empty value both reach the fallback below.
            string text1 = Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(StringTable.GetString(1425278), IntConstants.GetIndex(161136)));
            if (text1.Length == 0)
            {
                return StringTable.GetString(3519);
            }
            return text1;
        }

        public override string GetTimesDealers(string DbName)
        {
            // Callers of this override get the exception built by Ash.Create; the card methods
            // below behave the same way.
            throw Ash.Create();
        }

        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            throw Ash.Create();
        }

        public override DataTable GetVipCardBirthday(string DbName, string STypeID_, string BeginDate, string EndDate)
        {
            throw Ash.Create();
        }

        public override DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
        {
            throw Ash.Create();
        }

        public override DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
        {
            throw Ash.Create();
        }

        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // The counts are passed by reference, so PNum and KNum here, and the instance members
            // BNum, ANum, SNum and ENum, may hold new values after this call.
            Fuchsia.Load(this, DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Escaping runs before every comparison and concatenation below, so the Trim checks
            // and all spliced text see the escaped IDs.
            PTypeID_ = EscapeSql(PTypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            DataTable table1 = new DataTable();
            StringBuilder builder1 = new StringBuilder();
            // text1 stays empty when SortID is null or matches none of the six keys; the query
            // then ends right after the filter text.
            string text1 = "";
            if (SortID != null)
            {
                // Each branch recomputes ToText(SortID).Trim(), and the first key that matches
                // decides text1.
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(12982))
                {
                    text1 = StringTable.GetString(1256633);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14008))
                {
                    text1 = StringTable.GetString(1256718);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    text1 = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    text1 = StringTable.GetString(1256894);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                {
                    text1 = StringTable.GetString(1256983);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(677))
                {
                    text1 = StringTable.GetString(1257074);
                }
            }
            string text2 = "";
            string text4 = "";
            string text5 = "";
            // text2 gathers optional filters. An ID that trims to empty adds nothing. When both
            // IDs are set, the PTypeID_ fragment comes first. Each ID sits between its own prefix
            // and the same closing string.
            if (PTypeID_.Trim() != "")
            {
                text2 = string.Concat(text2, StringTable.GetString(1646246), PTypeID_, StringTable.GetString(75));
            }
            if (KTypeID_.Trim() != "")
            {
                text2 = string.Concat(text2, StringTable.GetString(1646279), KTypeID_, StringTable.GetString(75));
            }
            // One special value selects the bare suffix. Any other ID, including an empty one, is
            // placed in front of that suffix: an ID X gives X followed by the suffix. text5
            // follows the same rule for KTypeID_.
            if (PTypeID_.Trim() == StringTable.GetString(28256))
            {
                text4 = StringTable.GetString(1552352);
            }
            else
            {
                text4 = StringConcatenator3.Concat(PTypeID_, StringTable.GetString(1552352));
            }
            if (KTypeID_.Trim() == StringTable.GetString(28256))
            {
                text5 = StringTable.GetString(1552352);
            }
            else
            {
                text5 = StringConcatenator3.Concat(KTypeID_, StringTable.GetString(1552352));
            }
            builder1.Append(StringTable.GetString(1646312));
            builder1.Append(StringTable.GetString(1646516));
            builder1.Append(StringTable.GetString(1646732));
            builder1.Append(StringTable.GetString(1646948));
            builder1.Append(StringTable.GetString(1647194));
            builder1.Append(StringTable.GetString(1647243));
            // The array length and its five slot indices come from IntConstants. string.Concat
            // joins the slots in array order, so those lookups set the order of the pieces.
            string[] textArray1 = new string[IntConstants.GetIndex(161140)];
            textArray1[IntConstants.GetIndex(161144)] = StringTable.GetString(1647415);
            textArray1[IntConstants.GetIndex(161148)] = text4;
            textArray1[IntConstants.GetIndex(161152)] = StringTable.GetString(1647500);
            textArray1[IntConstants.GetIndex(161156)] = text5;
            textArray1[IntConstants.GetIndex(161160)] = StringTable.GetString(1647557);
            builder1.Append(string.Concat(textArray1));
            builder1.Append(StringTable.GetString(1647614));
            builder1.Append(StringTable.GetString(1647746));
            builder1.Append(StringTable.GetString(1647769));
            builder1.Append(StringTable.GetString(1647971));
            builder1.Append(StringTable.GetString(1648189));
            builder1.Append(StringTable.GetString(1648208));
            // text4 and text5 each appear twice in the query: once in the array section above and
            // once here.
            builder1.Append(string.Concat(StringTable.GetString(1648444), text4, StringTable.GetString(1648636)));
            builder1.Append(string.Concat(StringTable.GetString(1648647), text5, StringTable.GetString(1648698)));
            builder1.Append(StringTable.GetString(1648834));
            builder1.Append(StringTable.GetString(1649024));
            builder1.Append(StringTable.GetString(1649228));
            // text1 is appended last, after the filter text and a fixed piece.
            builder1.Append(string.Concat(StringTable.GetString(1649243), text2, StringTable.GetString(195092), text1));
            // The builder is turned into text through SingletonHolder116.ToText and run on the
            // same database. The call fills table1 and its result is returned.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(builder1), table1);
        }
    }
}
