/*
 * Builds and runs a list query against the database named by DBName, choosing its SQL text from
 * three preliminary lookups. Each lookup sets a flag string to one of two fixed table values. A
 * filter built from parid is then combined with one of two query templates, and one branch of the
 * second template also embeds loginid. Caller values pass through EscapeSqlValue before being
 * spliced into SQL text.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {

        #region GetSTypeList
        public override DataTable GetSTypeList(string DBName, string loginid, string parid)
        {
            // The three flags start empty. DWStr and SupStr keep that empty value when their
            // lookup returns no rows, while T2Str is assigned on every path.
            string DWStr = "";
            string T2Str = "";
            string SupStr = "";

            //【1】
            string Sql = StringTable.GetString(1486049);
            DataTable dt = DbHelperSQL.getDataBase(DBName).Query(Sql).Tables[IntConstants.GetIndex(268608)];
            if (dt != null)
            {
                if (dt.Rows.Count != 0)
                {
                    // Only the first row's column is compared, and any other value selects the
                    // alternative flag.
                    if (dt.Rows[IntConstants.GetIndex(268612)][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                    {
                        DWStr = StringTable.GetString(12982);
                    }
                    else
                    {
                        DWStr = StringTable.GetString(39499);
                    }
                }
            }

            //【2】
            Sql = string.Concat(StringTable.GetString(1489981), EscapeSqlValue(loginid), StringTable.GetString(1487519));
            dt = DbHelperSQL.getDataBase(DBName).Query(Sql).Tables[IntConstants.GetIndex(268616)];
            // T2Str depends only on whether the loginid lookup returned any rows, not on their
            // content.
            if (dt != null && dt.Rows.Count != 0)
            {
                T2Str = StringTable.GetString(12982);
            }
            else
            {
                T2Str = StringTable.GetString(39499);
            }

            //【3】
            Sql = string.Concat(StringTable.GetString(1486332), EscapeSqlValue(loginid), StringTable.GetString(16124));
            dt = DbHelperSQL.getDataBase(DBName).Query(Sql).Tables[IntConstants.GetIndex(268620)];
            if (dt != null)
            {
                if (dt.Rows.Count != 0)
                {
                    // As in step one, only the first row decides the flag, and a missing or empty
                    // result leaves SupStr empty.
                    if (dt.Rows[IntConstants.GetIndex(268624)][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
                    {
                        SupStr = StringTable.GetString(12982);
                    }
                    else
                    {
                        SupStr = StringTable.GetString(39499);
                    }
                }
            }

            string whereStr = StringTable.GetString(272482);
            string QueryStr = "";
            // The filter is joined from six pieces, with the escaped parid inserted twice between
            // fixed fragments.
            string[] aa = new string[IntConstants.GetIndex(268628)];
            aa[IntConstants.GetIndex(268632)] = whereStr;
            aa[IntConstants.GetIndex(268636)] = StringTable.GetString(1486434);
            aa[IntConstants.GetIndex(268640)] = EscapeSqlValue(parid);
            aa[IntConstants.GetIndex(268644)] = StringTable.GetString(1486467);
            aa[IntConstants.GetIndex(268648)] = EscapeSqlValue(parid);
            aa[IntConstants.GetIndex(268652)] = StringTable.GetString(1490072);
            whereStr = string.Concat(aa);
            // When parid equals this fixed value, the built filter is discarded and the base
            // filter is used unchanged.
            if (parid == StringTable.GetString(1486543))
            {
                whereStr = StringTable.GetString(272482);
            }
            // The restricted form is considered only when the first flag matched and the third did
            // not. Every other combination falls through to the general query below.
            if ((DWStr == StringTable.GetString(12982)) && (SupStr != StringTable.GetString(12982)))
            {
                if (T2Str == StringTable.GetString(12982))
                {
                    QueryStr = StringConcatenator3.Concat(StringTable.GetString(1490151), whereStr);
                }
                else
                {
                    // This variant appends the escaped loginid after the filter, so its rows
                    // depend on the caller as well as on parid.
                    string[] abb = new string[IntConstants.GetIndex(268656)];
                    abb[IntConstants.GetIndex(268660)] = StringTable.GetString(1490313);
                    abb[IntConstants.GetIndex(268664)] = whereStr;
                    abb[IntConstants.GetIndex(268668)] = StringTable.GetString(1487320);
                    abb[IntConstants.GetIndex(268672)] = EscapeSqlValue(loginid);
                    abb[IntConstants.GetIndex(268676)] = StringTable.GetString(1487353);
                    QueryStr = string.Concat(abb);
                }
            }
            else
            {
                QueryStr = StringConcatenator3.Concat(StringTable.GetString(1490151), whereStr);
            }

            // Only the indexed table of the final result set is returned to the caller.
            return DbHelperSQL.getDataBase(DBName).Query(QueryStr).Tables[IntConstants.GetIndex(268680)];
        }
        #endregion

    }
}
