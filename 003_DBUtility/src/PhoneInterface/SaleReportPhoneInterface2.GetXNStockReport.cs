/*
 * Builds one SQL statement from StringTable fragments and caller values, runs it on the database
 * chosen by DbName and returns one table of the result. When KTypeID_ is not blank, a lookup query
 * on the same database runs first and supplies three fragments (wzstorage, sort and querytype)
 * from cells of its result. A branch on UserId, KNum and PNum then fills nine more fragments. A
 * long fixed run of appends joins all of them, together with PTypeID_, into the final text.
 * Everything is held in locals, so each call stands on its own.
 */
using System;
using System.Text;
using System.Data;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// UserId, KNum and PNum decide which fragments are used, while KTypeID_, PTypeID_ and, in
        /// some branches, UserId are placed into the SQL text as given.
        /// </summary>
        public override DataTable GetXNStockReport(string DbName, string SortID,
          string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            // The order of the appends below is the order of the SQL text, so moving or dropping
            // one append changes the statement.
            StringBuilder SqlYJ = new StringBuilder();
            // These three stay empty strings unless the KTypeID_ lookup below finds the expected
            // row count; when they are empty, the slots they fill in the final text get nothing
            // from them.
            string wzstorage = "";
            string sort = "";
            string querytype = "";
            // Trim() is called on KTypeID_ directly, so a null value throws a
            // NullReferenceException here, and a blank or whitespace-only value skips the lookup
            // entirely.
            if (KTypeID_.Trim() != "")
            {
                // KTypeID_ is wrapped between two fixed fragments to form the lookup query, which
                // runs on the same database as the main query and before it.
                string tbRead = string.Concat(StringTable.GetString(2810637), KTypeID_, StringTable.GetString(3626));
                DataTable dtRead = DbHelperSQL.getDataBase(DbName).Query(tbRead).Tables[IntConstants.GetIndex(259876)];
                // The three fragments are built only when the row count equals the stored
                // constant; any other count leaves them empty.
                if (dtRead.Rows.Count == IntConstants.GetIndex(259880))
                {
                    // UserID is chosen by precedence. A UserId match wins, then a KNum match, then
                    // a PNum match. KNum and PNum are compared with the same stored value, and the
                    // UserId and KNum cases give the same fragment. Otherwise UserId itself is
                    // wrapped between two fragments.
                    string UserID = "";
                    if (UserId == StringTable.GetString(28256))
                    {
                        UserID = StringTable.GetString(2810714);
                    }
                    else if (KNum == StringTable.GetString(12982))
                    {
                        UserID = StringTable.GetString(2810714);
                    }
                    else if (PNum == StringTable.GetString(12982))
                    {
                        UserID = StringTable.GetString(2810860);
                    }
                    else
                    {
                        UserID = string.Concat(StringTable.GetString(2811098), UserId, StringTable.GetString(2811348));
                    }

                    // Cells are read from dtRead at constant row and column positions, so the
                    // lookup's result layout must match those positions.
                    wzstorage = StringConcatenator3.Concat(StringTable.GetString(2811469),
                        dtRead.Rows[IntConstants.GetIndex(259884)][IntConstants.GetIndex(259888)].ToString());

                    // Six assignments at constant positions fill the array: UserID goes into two
                    // of them and a dtRead cell into one. string.Concat then joins them in array
                    // order.
                    string[] sortParts = new string[IntConstants.GetIndex(259892)];
                    sortParts[IntConstants.GetIndex(259896)] = StringTable.GetString(2811496);
                    sortParts[IntConstants.GetIndex(259900)] = UserID;
                    sortParts[IntConstants.GetIndex(259904)] = StringTable.GetString(2811615);
                    sortParts[IntConstants.GetIndex(259908)] = dtRead.Rows[IntConstants.GetIndex(259912)][IntConstants.GetIndex(259916)].ToString();
                    sortParts[IntConstants.GetIndex(259920)] = StringTable.GetString(2811728);
                    sortParts[IntConstants.GetIndex(259924)] = UserID;
                    sort = string.Concat(sortParts);

                    // querytype wraps another dtRead cell between two fixed fragments and is used
                    // only near the end of the statement.
                    querytype = string.Concat(StringTable.GetString(2811817), dtRead.Rows[IntConstants.GetIndex(259928)][IntConstants.GetIndex(259932)].ToString(), StringTable.GetString(2811959));
                }
            }
            // Nine fragments for the main query. Every path through the branches below assigns all
            // nine.
            string p = "";
            string l = "";
            string q = "";
            string tempa = "";
            string tempb = "";
            string tempc = "";
            string tempd = "";
            string tempe = "";
            string tempf = "";
            // This is the same UserId test as in the lookup block. A match sets all nine fragments
            // to fixed text that holds no caller value.
            if (UserId == StringTable.GetString(28256))
            {
                l = StringTable.GetString(2811966);
                p = StringTable.GetString(2812011);
                q = StringTable.GetString(2812032);
                tempd = StringTable.GetString(2812063);
                tempc = StringTable.GetString(2812203);
                tempe = StringTable.GetString(2812345);
                tempb = StringTable.GetString(2812495);
                tempa = StringTable.GetString(2812641);
                tempf = StringTable.GetString(2812787);
            }
            else
            {
                // For a non-matching UserId, l and p come from fixed text when PNum matches;
                // otherwise UserId is embedded in both.
                if (PNum == StringTable.GetString(12982))
                {
                    l = StringTable.GetString(2812957);
                    p = StringTable.GetString(2812011);
                }
                else
                {
                    l = string.Concat(StringTable.GetString(2813000), UserId, StringTable.GetString(3626));
                    p = string.Concat(StringTable.GetString(2813184), UserId, StringTable.GetString(3626));
                }
                // KNum is checked before PNum, as in the lookup block. A KNum match uses the same
                // fixed text as the UserId case, except that tempd gets a different fragment.
                if (KNum == StringTable.GetString(12982))
                {
                    q = StringTable.GetString(2812032);
                    tempd = StringTable.GetString(2813338);
                    tempc = StringTable.GetString(2812203);
                    tempe = StringTable.GetString(2812345);
                    tempb = StringTable.GetString(2812495);
                    tempa = StringTable.GetString(2812641);
                    tempf = StringTable.GetString(2812787);
                }
                else if (PNum == StringTable.GetString(12982))
                {
                    // When PNum matches and KNum does not, five fragments share one prefix around
                    // UserId and differ only by suffix. tempd has its own prefix, and q ends with
                    // the same suffix as the five-part q further below.
                    tempa = string.Concat(StringTable.GetString(2813476), UserId, StringTable.GetString(2813630));
                    tempf = string.Concat(StringTable.GetString(2813476), UserId, StringTable.GetString(2813747));
                    tempb = string.Concat(StringTable.GetString(2813476), UserId, StringTable.GetString(2813889));
                    tempe = string.Concat(StringTable.GetString(2813476), UserId, StringTable.GetString(2811348));
                    tempc = string.Concat(StringTable.GetString(2813476), UserId, StringTable.GetString(2814006));
                    tempd = string.Concat(StringTable.GetString(2814119), UserId, StringTable.GetString(2814271));
                    q = string.Concat(StringTable.GetString(2814380), UserId, StringTable.GetString(150322));
                }
                else
                {
                    // When neither KNum nor PNum matched, the fragments use the same suffixes as
                    // the PNum branch. The prefix is the one used for UserID in the lookup block,
                    // and tempd gets yet another prefix.
                    tempe = string.Concat(StringTable.GetString(2811098), UserId, StringTable.GetString(2811348));
                    tempa = string.Concat(StringTable.GetString(2811098), UserId, StringTable.GetString(2813630));
                    tempf = string.Concat(StringTable.GetString(2811098), UserId, StringTable.GetString(2813747));
                    tempb = string.Concat(StringTable.GetString(2811098), UserId, StringTable.GetString(2813889));
                    tempc = string.Concat(StringTable.GetString(2811098), UserId, StringTable.GetString(2814006));
                    tempd = string.Concat(StringTable.GetString(2814522), UserId, StringTable.GetString(2814271));

                    // Five assignments at constant positions build q, with UserId in two of them,
                    // and the parts are joined in array order.
                    string[] userParts = new string[IntConstants.GetIndex(259936)];
                    userParts[IntConstants.GetIndex(259940)] = StringTable.GetString(2814770);
                    userParts[IntConstants.GetIndex(259944)] = UserId;
                    userParts[IntConstants.GetIndex(259948)] = StringTable.GetString(1335565);
                    userParts[IntConstants.GetIndex(259952)] = UserId;
                    userParts[IntConstants.GetIndex(259956)] = StringTable.GetString(150322);
                    q = string.Concat(userParts);
                }
            }

            // From here the statement is assembled in a fixed order, and the fragments from above
            // land in set places: l first, then p, q and wzstorage.
            SqlYJ.Append(StringTable.GetString(2814912));
            SqlYJ.Append(StringTable.GetString(2815364));
            SqlYJ.Append(StringTable.GetString(2815974));
            SqlYJ.Append(string.Concat(StringTable.GetString(2816282), l, StringTable.GetString(2816297)));
            SqlYJ.Append(StringTable.GetString(2816312));
            SqlYJ.Append(StringTable.GetString(2816387));
            SqlYJ.Append(StringTable.GetString(2816434));
            SqlYJ.Append(StringTable.GetString(2816722));
            SqlYJ.Append(StringTable.GetString(2816777));
            SqlYJ.Append(StringTable.GetString(2816900));
            SqlYJ.Append(StringTable.GetString(2816921));
            SqlYJ.Append(StringConcatenator3.Concat(StringTable.GetString(2817081), p));
            SqlYJ.Append(StringTable.GetString(2817096));
            SqlYJ.Append(StringTable.GetString(2817123));
            SqlYJ.Append(StringConcatenator3.Concat(StringTable.GetString(2817222), q));
            // wzstorage sits between two fixed pieces, so when it is empty only those pieces are
            // added.
            SqlYJ.Append(string.Concat(StringTable.GetString(272482), wzstorage, StringTable.GetString(98173)));
            SqlYJ.Append(StringTable.GetString(2817265));
            // PTypeID_ is inserted as given at seven places: here, in four appends below and twice
            // in productParts.
            SqlYJ.Append(string.Concat(StringTable.GetString(2817302), PTypeID_, StringTable.GetString(2817466)));
            SqlYJ.Append(StringTable.GetString(2817477));
            SqlYJ.Append(StringTable.GetString(2817536));
            SqlYJ.Append(StringTable.GetString(2817569));
            SqlYJ.Append(StringTable.GetString(2817628));
            SqlYJ.Append(StringTable.GetString(2817659));
            SqlYJ.Append(StringTable.GetString(2818047));
            SqlYJ.Append(StringTable.GetString(2818116));
            SqlYJ.Append(string.Concat(StringTable.GetString(2818296), PTypeID_, StringTable.GetString(2817466)));
            // tempd appears twice. Each time it follows the same three fragments carrying
            // PTypeID_, and the two sections differ in the fragments around tempd.
            SqlYJ.Append(StringConcatenator3.Concat(StringTable.GetString(2818462), tempd));
            SqlYJ.Append(StringTable.GetString(2818569));
            SqlYJ.Append(StringTable.GetString(2817096));
            SqlYJ.Append(StringTable.GetString(2818624));
            SqlYJ.Append(StringTable.GetString(2818794));
            SqlYJ.Append(StringTable.GetString(2818047));
            SqlYJ.Append(StringTable.GetString(2818116));
            SqlYJ.Append(string.Concat(StringTable.GetString(2818296), PTypeID_, StringTable.GetString(2817466)));
            SqlYJ.Append(StringConcatenator3.Concat(StringTable.GetString(2819010), tempd));
            SqlYJ.Append(StringTable.GetString(2819115));
            SqlYJ.Append(StringTable.GetString(2817096));
            SqlYJ.Append(StringTable.GetString(2819166));
            SqlYJ.Append(StringTable.GetString(2819450));
            // tempc, tempe, tempb, tempa and tempf are each followed by the same fragment, so they
            // fill parallel slots in this part of the statement.
            SqlYJ.Append(StringConcatenator3.Concat(StringTable.GetString(2819497), tempc));
            SqlYJ.Append(StringTable.GetString(2819594));
            SqlYJ.Append(StringConcatenator3.Concat(StringTable.GetString(2819619), tempe));
            SqlYJ.Append(StringTable.GetString(2819594));
            // sort is joined directly after tempb. When the lookup filled it, its text continues
            // tempb's slot; otherwise tempb stands alone.
            SqlYJ.Append(string.Concat(StringTable.GetString(2819720), tempb, sort));
            SqlYJ.Append(StringTable.GetString(2819594));
            SqlYJ.Append(StringConcatenator3.Concat(StringTable.GetString(2819821), tempa));
            SqlYJ.Append(StringTable.GetString(2819594));
            SqlYJ.Append(StringConcatenator3.Concat(StringTable.GetString(2819920), tempf));
            SqlYJ.Append(StringTable.GetString(2819594));
            SqlYJ.Append(StringTable.GetString(2820031));
            SqlYJ.Append(StringTable.GetString(2820241));
            SqlYJ.Append(StringTable.GetString(2820254));
            SqlYJ.Append(StringTable.GetString(2820313));
            SqlYJ.Append(StringTable.GetString(2820350));
            // querytype is the last fragment that comes from the lookup, and it is empty when no
            // lookup ran.
            SqlYJ.Append(StringConcatenator3.Concat(StringTable.GetString(2820383), querytype));
            SqlYJ.Append(StringTable.GetString(98173));
            SqlYJ.Append(string.Concat(StringTable.GetString(2820462), PTypeID_, StringTable.GetString(2817466)));
            SqlYJ.Append(StringTable.GetString(2820630));
            SqlYJ.Append(StringTable.GetString(2820661));
            SqlYJ.Append(StringTable.GetString(2820720));
            SqlYJ.Append(StringTable.GetString(2820735));
            SqlYJ.Append(string.Concat(StringTable.GetString(2820814), PTypeID_, StringTable.GetString(2817466)));

            // Five assignments at constant positions put PTypeID_ into two of them, and the parts
            // are joined in array order.
            string[] productParts = new string[IntConstants.GetIndex(259960)];
            productParts[IntConstants.GetIndex(259964)] = StringTable.GetString(2820984);
            productParts[IntConstants.GetIndex(259968)] = PTypeID_;
            productParts[IntConstants.GetIndex(259972)] = StringTable.GetString(2821021);
            productParts[IntConstants.GetIndex(259976)] = PTypeID_;
            productParts[IntConstants.GetIndex(259980)] = StringTable.GetString(2674742);
            SqlYJ.Append(string.Concat(productParts));
            SqlYJ.Append(StringTable.GetString(2821056));
            SqlYJ.Append(StringTable.GetString(2821091));

            // SqlYJ is passed to SingletonHolder116.ToText, and the resulting text runs on the
            // database returned for DbName. The table is chosen from the result set by a constant
            // index.
            return DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(SqlYJ)).Tables[IntConstants.GetIndex(259984)];
        }
    }
}
