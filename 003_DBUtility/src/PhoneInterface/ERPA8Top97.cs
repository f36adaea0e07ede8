/*
 * Overrides one report method of ERPA8Top96 so that a bill report is read into a DataTable for a
 * given database name, sort value, business mode, bill type and bill number. The method maps
 * SortID to a suffix value SerID and BillTypeID to a table name. It then picks one of four text
 * layouts by IsBusiness, and inside the first two layouts it branches on whether the bill type
 * belongs to a group of five types. Fixed fragments come from StringTable.GetString, caller values
 * are spliced in through SqlText, and the assembled StringBuilder goes through
 * SingletonHolder116.ToText into QueryDataTable on the handle from
 * DbHelperSQL.getDataBase(DbName).
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
  /// <summary>
  /// Adds no fields of its own, and SqlText is called unqualified, so it comes from the ERPA8Top96
  /// base chain.
  /// </summary>
  public class ERPA8Top97 : ERPA8Top96
    {
      /// <summary>
      /// Does no setup itself; the parameterless base constructor of ERPA8Top96 runs implicitly
      /// before this empty body.
      /// </summary>
      public ERPA8Top97() 
      {

        }

        /// <summary>
        /// Returns whatever QueryDataTable yields for the assembled text. No branch returns early,
        /// and SortID is the only argument tested for null before use.
        /// </summary>
        public override DataTable GetBusinessBillReport
(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // Branches below only append, so the order of Append calls is the order of fragments
            // in the final text.
            StringBuilder dStr = new StringBuilder();

            // SerID stays empty when SortID is null or its trimmed text matches none of the four
            // looked-up values, and it always ends up as the last piece appended.
            string SerID = "";
            if (SortID != null)
            {
                // Each test converts and trims SortID afresh. The first match wins, so the four
                // comparisons are checked strictly in this order.
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(12982))
                {
                    SerID = StringTable.GetString(1198161);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14008))
                {
                    SerID = StringTable.GetString(1198252);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    SerID = StringTable.GetString(1198343);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    SerID = StringTable.GetString(1198440);
                }
            }

            // Default table name, kept when BillTypeID matches none of the tests below.
            string tableName = StringTable.GetString(1198535);

            // All four feed the first IsBusiness branch. The second branch uses only whereStr, and
            // the third and fallback branches use none of them, so they stay empty there.
            string columnStr = "";
            string whereStr = "";
            string strWhere = "";
            string strOrderBy = "";
            // The 601 and 677 tests are separate ifs, not part of the else-if chain that starts at
            // the 695 test. A later match in that chain overwrites tableName, and because the
            // chain has no final else, a value matching nothing keeps the earlier name.
            if (BillTypeID == StringTable.GetString(601))
            {
                tableName = StringTable.GetString(1198552);
            }
            if (BillTypeID == StringTable.GetString(677))
            {
                tableName = StringTable.GetString(1198569);
            }
            if (BillTypeID == StringTable.GetString(695))
            {
                tableName = StringTable.GetString(1198592);
            }
            else if (BillTypeID == StringTable.GetString(665))
            {
                tableName = StringTable.GetString(1198617);
            }
            else if (BillTypeID == StringTable.GetString(921))
            {
                tableName = StringTable.GetString(926);
            }
            else if (BillTypeID == StringTable.GetString(889))
            {
                tableName = StringTable.GetString(1198632);
            }
            else if ((BillTypeID == StringTable.GetString(2255)) || (BillTypeID == StringTable.GetString(985)) || (BillTypeID == StringTable.GetString(941)))
            {
                tableName = StringTable.GetString(2236);
            }
            else if (BillTypeID == StringTable.GetString(2351))
            {
                tableName = StringTable.GetString(1198659);
            }
            else if ((BillTypeID == StringTable.GetString(2262)) || (BillTypeID == StringTable.GetString(2269)))
            {
                tableName = StringTable.GetString(1198676);
            }
            else if (BillTypeID == StringTable.GetString(2426))
            {
                tableName = StringTable.GetString(1198705);
            }
            else if (BillTypeID == StringTable.GetString(753))
            {
                tableName = StringTable.GetString(1198726);
            }
            else if (BillTypeID == StringTable.GetString(2229))
            {
                tableName = StringTable.GetString(1198743);
            }

            // Marks the five bill types that leave whereStr empty in the first branch and use a
            // fixed run of fragments in the second branch.
            bool isGroupType = (BillTypeID == StringTable.GetString(889)) || (BillTypeID == StringTable.GetString(921)) || (BillTypeID == StringTable.GetString(2255)) || (BillTypeID == StringTable.GetString(985)) || (BillTypeID == StringTable.GetString(941));

            // Two IsBusiness values share this layout: head, column list, strWhere plus
            // strOrderBy, a middle fragment, whereStr, then the tail with bill number, bill type
            // and SerID.
            if ((IsBusiness == StringTable.GetString(1198786)) || (IsBusiness == StringTable.GetString(1198805)))
            {
                if (isGroupType)
                {
                    // Group types take fixed column, filter and order fragments. whereStr is
                    // empty, so the whereStr append below adds only its fixed first part.
                    columnStr = StringTable.GetString(1198866);
                    whereStr = "";
                    strWhere = StringTable.GetString(1198895);
                    strOrderBy = StringTable.GetString(1198930);
                }
                else if (BillTypeID == StringTable.GetString(2229))
                {
                    columnStr = StringTable.GetString(1198965);
                    // BillNumberID is spliced in twice through SqlText between three fixed
                    // fragments. The array length and slot positions come from
                    // IntConstants.GetIndex, and string.Concat joins the slots in index order,
                    // treating unset slots as empty.
                    string[] sqlAllStr = new string[IntConstants.GetIndex(135712)];
                    sqlAllStr[IntConstants.GetIndex(135716)] = StringTable.GetString(1199323);
                    sqlAllStr[IntConstants.GetIndex(135720)] = SqlText(BillNumberID);
                    sqlAllStr[IntConstants.GetIndex(135724)] = StringTable.GetString(1199609);
                    sqlAllStr[IntConstants.GetIndex(135728)] = SqlText(BillNumberID);
                    sqlAllStr[IntConstants.GetIndex(135732)] = StringTable.GetString(1199915);
                    whereStr = string.Concat(sqlAllStr);
                    strWhere = StringTable.GetString(1200010);
                    strOrderBy = StringTable.GetString(1200466);
                }
                else
                {
                    columnStr = StringTable.GetString(1201038);
                    // Every other bill type builds whereStr around the tableName chosen above plus
                    // the bill number. This path and the two matching ones in the second branch
                    // are the only places tableName is used.
                    string[] strArr = new string[IntConstants.GetIndex(135736)];
                    strArr[IntConstants.GetIndex(135740)] = StringTable.GetString(1201418);
                    strArr[IntConstants.GetIndex(135744)] = tableName;
                    strArr[IntConstants.GetIndex(135748)] = StringTable.GetString(1201483);
                    strArr[IntConstants.GetIndex(135752)] = SqlText(BillNumberID);
                    strArr[IntConstants.GetIndex(135756)] = StringTable.GetString(1201532);
                    whereStr = string.Concat(strArr);
                    strWhere = StringTable.GetString(1201541);
                    strOrderBy = StringTable.GetString(1202021);
                }
                dStr.Append(StringTable.GetString(1202645));
                // StringConcatenator3.Concat joins a fixed lead-in with the chosen column list.
                dStr.Append(StringConcatenator3.Concat(StringTable.GetString(1203611), columnStr));
                dStr.Append(string.Concat(StringTable.GetString(1203985), strWhere, strOrderBy));
                dStr.Append(StringTable.GetString(1204419));
                dStr.Append(StringConcatenator3.Concat(StringTable.GetString(1204867), whereStr));
                // The tail is a fixed fragment, SqlText(BillNumberID), a fixed fragment,
                // SqlText(BillTypeID), a fixed fragment, and then SerID as is. Every branch except
                // the fallback ends with a tail of this shape.
                string[] tailArr = new string[IntConstants.GetIndex(135760)];
                tailArr[IntConstants.GetIndex(135764)] = StringTable.GetString(1205695);
                tailArr[IntConstants.GetIndex(135768)] = SqlText(BillNumberID);
                tailArr[IntConstants.GetIndex(135772)] = StringTable.GetString(1205746);
                tailArr[IntConstants.GetIndex(135776)] = SqlText(BillTypeID);
                tailArr[IntConstants.GetIndex(135780)] = StringTable.GetString(1205785);
                tailArr[IntConstants.GetIndex(135784)] = SerID;
                dStr.Append(string.Concat(tailArr));
            }
            else if (IsBusiness == StringTable.GetString(1198824))
            {
                if (isGroupType)
                {
                    dStr.Append(StringTable.GetString(1205854));
                    dStr.Append(StringTable.GetString(1206582));
                    dStr.Append(StringTable.GetString(1203985));
                    dStr.Append(StringTable.GetString(1206942));
                    dStr.Append(StringTable.GetString(1206979));
                    dStr.Append(StringTable.GetString(1204419));
                    dStr.Append(StringTable.GetString(1207016));
                    dStr.Append(StringTable.GetString(1207073));
                    dStr.Append(StringTable.GetString(1207445));
                    dStr.Append(StringTable.GetString(1207913));
                    string[] tailArr = new string[IntConstants.GetIndex(135788)];
                    tailArr[IntConstants.GetIndex(135792)] = StringTable.GetString(1208016);
                    tailArr[IntConstants.GetIndex(135796)] = SqlText(BillNumberID);
                    tailArr[IntConstants.GetIndex(135800)] = StringTable.GetString(1205746);
                    tailArr[IntConstants.GetIndex(135804)] = SqlText(BillTypeID);
                    tailArr[IntConstants.GetIndex(135808)] = StringTable.GetString(1208063);
                    tailArr[IntConstants.GetIndex(135812)] = SerID;
                    dStr.Append(string.Concat(tailArr));
                }
                else if (BillTypeID == StringTable.GetString(753))
                {
                    if (BillTypeID == StringTable.GetString(2229))
                    {
                        string[] sqlAllStr = new string[IntConstants.GetIndex(135816)];
                        sqlAllStr[IntConstants.GetIndex(135820)] = StringTable.GetString(1199323);
                        sqlAllStr[IntConstants.GetIndex(135824)] = SqlText(BillNumberID);
                        sqlAllStr[IntConstants.GetIndex(135828)] = StringTable.GetString(1199609);
                        sqlAllStr[IntConstants.GetIndex(135832)] = SqlText(BillNumberID);
                        sqlAllStr[IntConstants.GetIndex(135836)] = StringTable.GetString(1199915);
                        whereStr = string.Concat(sqlAllStr);
                    }
                    else
                    {
                        // The table-name form ends with fragment 1208132 here, not the 1201532
                        // used in the first branch.
                        string[] strArr = new string[IntConstants.GetIndex(135840)];
                        strArr[IntConstants.GetIndex(135844)] = StringTable.GetString(1201418);
                        strArr[IntConstants.GetIndex(135848)] = tableName;
                        strArr[IntConstants.GetIndex(135852)] = StringTable.GetString(1201483);
                        strArr[IntConstants.GetIndex(135856)] = SqlText(BillNumberID);
                        strArr[IntConstants.GetIndex(135860)] = StringTable.GetString(1208132);
                        whereStr = string.Concat(strArr);
                    }
                    dStr.Append(StringTable.GetString(1208143));
                    dStr.Append(StringTable.GetString(1208871));
                    dStr.Append(StringTable.GetString(1209221));
                    dStr.Append(StringTable.GetString(1209601));
                    // Appends the same fragment that the first branch uses as strWhere for
                    // non-group, non-2229 types, but unconditionally here.
                    dStr.Append(StringTable.GetString(1201541));
                    dStr.Append(StringTable.GetString(1210051));
                    dStr.Append(StringTable.GetString(1204419));
                    // whereStr enters the text only through this append, between fixed fragments.
                    dStr.Append(StringConcatenator3.Concat(StringTable.GetString(1210691), whereStr));
                    dStr.Append(StringTable.GetString(1210768));
                    dStr.Append(StringTable.GetString(1211136));
                    dStr.Append(StringTable.GetString(1211602));
                    string[] tailArr = new string[IntConstants.GetIndex(135864)];
                    tailArr[IntConstants.GetIndex(135868)] = StringTable.GetString(1208016);
                    tailArr[IntConstants.GetIndex(135872)] = SqlText(BillNumberID);
                    // The middle tail fragment here is 1211752, where the first and fourth
                    // branches use 1205746.
                    tailArr[IntConstants.GetIndex(135876)] = StringTable.GetString(1211752);
                    tailArr[IntConstants.GetIndex(135880)] = SqlText(BillTypeID);
                    tailArr[IntConstants.GetIndex(135884)] = StringTable.GetString(1208063);
                    tailArr[IntConstants.GetIndex(135888)] = SerID;
                    dStr.Append(string.Concat(tailArr));
                }
                else
                {
                    // Non-group types other than 753: the 2229 type gets the double bill-number
                    // form, and any other type gets the table-name form.
                    if (BillTypeID == StringTable.GetString(2229))
                    {
                        string[] sqlAllStr = new string[IntConstants.GetIndex(135892)];
                        sqlAllStr[IntConstants.GetIndex(135896)] = StringTable.GetString(1199323);
                        sqlAllStr[IntConstants.GetIndex(135900)] = SqlText(BillNumberID);
                        sqlAllStr[IntConstants.GetIndex(135904)] = StringTable.GetString(1199609);
                        sqlAllStr[IntConstants.GetIndex(135908)] = SqlText(BillNumberID);
                        sqlAllStr[IntConstants.GetIndex(135912)] = StringTable.GetString(1199915);
                        whereStr = string.Concat(sqlAllStr);
                    }
                    else
                    {
                        string[] strArr = new string[IntConstants.GetIndex(135916)];
                        strArr[IntConstants.GetIndex(135920)] = StringTable.GetString(1201418);
                        strArr[IntConstants.GetIndex(135924)] = tableName;
                        strArr[IntConstants.GetIndex(135928)] = StringTable.GetString(1201483);
                        strArr[IntConstants.GetIndex(135932)] = SqlText(BillNumberID);
                        strArr[IntConstants.GetIndex(135936)] = StringTable.GetString(1208132);
                        whereStr = string.Concat(strArr);
                    }
                    // Same sequence as the 753 path except the fourth and sixth appends, which use
                    // 1203985 and 1202021 instead.
                    dStr.Append(StringTable.GetString(1208143));
                    dStr.Append(StringTable.GetString(1208871));
                    dStr.Append(StringTable.GetString(1209221));
                    dStr.Append(StringTable.GetString(1203985));
                    dStr.Append(StringTable.GetString(1201541));
                    dStr.Append(StringTable.GetString(1202021));
                    dStr.Append(StringTable.GetString(1204419));
                    dStr.Append(StringConcatenator3.Concat(StringTable.GetString(1210691), whereStr));
                    dStr.Append(StringTable.GetString(1210768));
                    dStr.Append(StringTable.GetString(1211136));
                    dStr.Append(StringTable.GetString(1211602));
                    string[] tailArr = new string[IntConstants.GetIndex(135940)];
                    tailArr[IntConstants.GetIndex(135944)] = StringTable.GetString(1208016);
                    tailArr[IntConstants.GetIndex(135948)] = SqlText(BillNumberID);
                    tailArr[IntConstants.GetIndex(135952)] = StringTable.GetString(1211752);
                    tailArr[IntConstants.GetIndex(135956)] = SqlText(BillTypeID);
                    tailArr[IntConstants.GetIndex(135960)] = StringTable.GetString(1208063);
                    tailArr[IntConstants.GetIndex(135964)] = SerID;
                    dStr.Append(string.Concat(tailArr));
                }
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                dStr.Append(StringTable.GetString(1211793));
                dStr.Append(StringTable.GetString(1212883));
                dStr.Append(StringTable.GetString(1213283));
                dStr.Append(StringTable.GetString(1213667));
                dStr.Append(StringTable.GetString(1214339));
                dStr.Append(StringTable.GetString(1215041));
                dStr.Append(StringTable.GetString(1215513));
                dStr.Append(StringTable.GetString(1216421));
                // The bill number sits between two fixed fragments in a single append, without an
                // intermediate array.
                dStr.Append(string.Concat(StringTable.GetString(1216769), SqlText(BillNumberID), StringTable.GetString(1216816)));
                string[] tailArr = new string[IntConstants.GetIndex(135968)];
                tailArr[IntConstants.GetIndex(135972)] = StringTable.GetString(1205695);
                tailArr[IntConstants.GetIndex(135976)] = SqlText(BillNumberID);
                tailArr[IntConstants.GetIndex(135980)] = StringTable.GetString(1205746);
                tailArr[IntConstants.GetIndex(135984)] = SqlText(BillTypeID);
                tailArr[IntConstants.GetIndex(135988)] = StringTable.GetString(1216986);
                tailArr[IntConstants.GetIndex(135992)] = SerID;
                dStr.Append(string.Concat(tailArr));
            }
            else
            {
                // Any other IsBusiness value, including null since == on strings does not throw,
                // yields one fixed fragment with no caller input and no SerID.
                dStr.Append(StringTable.GetString(195092));
            }
            // A fresh DataTable is passed on each call, so no rows from an earlier report can
            // carry over into this result.
            DataTable table = new DataTable();
            // ToText turns the builder into the final text. DbName only selects the handle and is
            // never spliced into the text.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(dStr), table);
        }       
    }
}
