/*
 * Builds one query text from fixed string-table fragments and the caller's filter values, runs it
 * against a database and returns the rows as a DataTable. The single method first has Fuchsia.Load
 * fill the instance fields PNum, BNum, KNum, ANum, SNum and ENum. It then reads BNum, PNum and
 * ENum, together with UserId, to pick several access fragments. Those fragments, the date range,
 * the type IDs and j are appended to one StringBuilder in a fixed order, and the finished text
 * goes to DbHelperSQL for the database named by DbName.
 */
using System;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
        {
            // Must run before the branches below, because it writes by reference the fields they
            // compare; the KNum, ANum and SNum values it loads are not read again in this method.
            Fuchsia.Load(this, DbName, UserId, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
            DataTable resultTable = new DataTable();
            StringBuilder sql1 = new StringBuilder();

            // Fragment slots that start empty; any slot a branch below does not assign stays
            // empty, so its place in the query text adds nothing.
            string srv_ = "";
            string cef_ = "";
            string bcef_ = "";
            string chck_ = "";
            string rtchk_ = "";
            string chkyhb_ = "";
            // When UserId equals this table entry, only srv_ and cef_ are filled and the other
            // slots stay empty; every other user goes through the BNum, PNum and ENum tests, which
            // can build fragments with UserId embedded.
            if (UserId == StringTable.GetString(28256))
            {
                srv_ = StringTable.GetString(1334975);
                cef_ = StringTable.GetString(1507146);
            }
            else
            {
                if (BNum == StringTable.GetString(12982))
                {
                    srv_ = StringTable.GetString(1334975);
                }
                else
                {
                    srv_ = StringTable.GetString(2513152);
                    chkyhb_ = string.Concat(StringTable.GetString(1335156), UserId, StringTable.GetString(151464));
                }
                // PNum is tested first, so a match here wins over the BNum test in the next branch
                // even when BNum also matches.
                if (PNum == StringTable.GetString(12982))
                {
                    cef_ = StringTable.GetString(1507307);
                }
                else if (BNum == StringTable.GetString(12982))
                {
                    cef_ = string.Concat(StringTable.GetString(2513282), UserId, StringTable.GetString(150322));
                }
                else
                {
                    // Neither PNum nor BNum matched, so the pieces are placed by index into an
                    // array and joined, with UserId written into two of the slots.
                    String[] strCef_ = new string[IntConstants.GetIndex(243680)];
                    strCef_[IntConstants.GetIndex(243684)] = StringTable.GetString(2513430);
                    strCef_[IntConstants.GetIndex(243688)] = UserId;
                    strCef_[IntConstants.GetIndex(243692)] = StringTable.GetString(1335565);
                    strCef_[IntConstants.GetIndex(243696)] = UserId;
                    strCef_[IntConstants.GetIndex(243700)] = StringTable.GetString(150322);
                    cef_ = string.Concat(strCef_);
                }
                // Only the else side of this test fills rtchk_, which is later joined after a
                // fixed fragment at the brcr step.
                if (ENum == StringTable.GetString(12982))
                {
                    bcef_ = StringTable.GetString(195092);
                }
                else
                {
                    bcef_ = StringTable.GetString(1335602);
                    rtchk_ = string.Concat(StringTable.GetString(1335717), UserId, StringTable.GetString(3626));
                }

            }

            // Append returns sql1 itself, so every named StringBuilder local here refers to the
            // same builder; only the order of these calls fixes the order of the query text.
            StringBuilder csr1 = sql1.Append(StringTable.GetString(2513660));
            StringBuilder tbBa = sql1.Append(StringTable.GetString(2513802));
            StringBuilder ctlgBa = sql1.Append(StringTable.GetString(2513936));
            StringBuilder cuyBa = sql1.Append(StringTable.GetString(2514354));
            StringBuilder ttBa = sql1.Append(StringTable.GetString(2514796));
            StringBuilder tlBa = sql1.Append(StringTable.GetString(1509312));
            StringBuilder brsb = sql1.Append(StringTable.GetString(1420825));
            // srv_ is the first of the chosen fragments to enter the text.
            StringBuilder br = sql1.Append(string.Concat(StringTable.GetString(1334322), srv_, StringTable.GetString(2515242)));

            object[] btuy = new object[IntConstants.GetIndex(243704)];
            btuy[IntConstants.GetIndex(243708)] = StringTable.GetString(2515269);
            btuy[IntConstants.GetIndex(243712)] = BTypeID_;
            btuy[IntConstants.GetIndex(243716)] = StringTable.GetString(1287715);
            // string.Concat on an object array calls ToString on each element and treats null as
            // empty, so j = 3 adds 3 and a null BTypeID_ adds nothing.
            btuy[IntConstants.GetIndex(243720)] = j;
            btuy[IntConstants.GetIndex(243724)] = StringTable.GetString(2586796);
            StringBuilder btuyba = sql1.Append(string.Concat(btuy));

            StringBuilder brsh = sql1.Append(StringTable.GetString(2515433));
            StringBuilder bg = sql1.Append(StringTable.GetString(2586885));

            string[] cefs = new string[IntConstants.GetIndex(243728)];
            cefs[IntConstants.GetIndex(243732)] = StringTable.GetString(1510131);
            cefs[IntConstants.GetIndex(243736)] = bcef_;
            cefs[IntConstants.GetIndex(243740)] = StringTable.GetString(2587055);
            cefs[IntConstants.GetIndex(243744)] = cef_;
            cefs[IntConstants.GetIndex(243748)] = StringTable.GetString(2587078);
            // bcef_ comes before cef_ here, each set between fixed fragments; either may be empty
            // depending on the branches above.
            StringBuilder bd = sql1.Append(string.Concat(cefs));

            StringBuilder brcr = sql1.Append(StringConcatenator3.Concat(StringTable.GetString(2488385), rtchk_));

            // BeginDate, EndDate and PTypeID_ are spliced in exactly as given, with no parsing or
            // checks in this method.
            string[] dates = new string[IntConstants.GetIndex(243752)];
            dates[IntConstants.GetIndex(243756)] = StringTable.GetString(1510465);
            dates[IntConstants.GetIndex(243760)] = BeginDate;
            dates[IntConstants.GetIndex(243764)] = StringTable.GetString(1510496);
            dates[IntConstants.GetIndex(243768)] = EndDate;
            dates[IntConstants.GetIndex(243772)] = StringTable.GetString(2516004);
            dates[IntConstants.GetIndex(243776)] = PTypeID_;
            dates[IntConstants.GetIndex(243780)] = StringTable.GetString(102952);
            StringBuilder dj = sql1.Append(string.Concat(dates));

            // KTypeID_, DTypeID_ and ETypeID are likewise inserted as given, each followed by a
            // fixed fragment.
            string[] types = new string[IntConstants.GetIndex(243784)];
            types[IntConstants.GetIndex(243788)] = StringTable.GetString(1959883);
            types[IntConstants.GetIndex(243792)] = KTypeID_;
            types[IntConstants.GetIndex(243796)] = StringTable.GetString(2516049);
            types[IntConstants.GetIndex(243800)] = DTypeID_;
            types[IntConstants.GetIndex(243804)] = StringTable.GetString(1416379);
            types[IntConstants.GetIndex(243808)] = ETypeID;
            types[IntConstants.GetIndex(243812)] = StringTable.GetString(102952);
            StringBuilder dl = sql1.Append(string.Concat(types));

            // BTypeID_ and j are inserted again here and in the next block, with the same middle
            // fragment but different surrounding ones.
            object[] dgc = new object[IntConstants.GetIndex(243816)];
            dgc[IntConstants.GetIndex(243820)] = StringTable.GetString(2516094);
            dgc[IntConstants.GetIndex(243824)] = BTypeID_;
            dgc[IntConstants.GetIndex(243828)] = StringTable.GetString(1287715);
            dgc[IntConstants.GetIndex(243832)] = j;
            dgc[IntConstants.GetIndex(243836)] = StringTable.GetString(192957);
            StringBuilder qfa = sql1.Append(string.Concat(dgc));

            object[] img = new object[IntConstants.GetIndex(243840)];
            img[IntConstants.GetIndex(243844)] = StringTable.GetString(2516197);
            img[IntConstants.GetIndex(243848)] = BTypeID_;
            img[IntConstants.GetIndex(243852)] = StringTable.GetString(1287715);
            img[IntConstants.GetIndex(243856)] = j;
            img[IntConstants.GetIndex(243860)] = StringTable.GetString(1380503);
            StringBuilder qga = sql1.Append(string.Concat(img));

            // BTypeID_ appears twice, and chkyhb_ is non-empty only when UserId is not the special
            // entry and BNum did not match.
            string[] rights = new string[IntConstants.GetIndex(243864)];
            rights[IntConstants.GetIndex(243868)] = StringTable.GetString(1340955);
            rights[IntConstants.GetIndex(243872)] = BTypeID_;
            rights[IntConstants.GetIndex(243876)] = StringTable.GetString(2516292);
            rights[IntConstants.GetIndex(243880)] = BTypeID_;
            rights[IntConstants.GetIndex(243884)] = StringTable.GetString(2516329);
            rights[IntConstants.GetIndex(243888)] = chkyhb_;
            rights[IntConstants.GetIndex(243892)] = chck_;
            StringBuilder bru = sql1.Append(string.Concat(rights));

            // The builder's text is run against the database chosen by DbName, with resultTable
            // passed in, and whatever that call returns is the method's result.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sql1), resultTable);


        }
    }
}
