/*
 * Adds a string column named 付款单型态 to the caller's DataTable if it is missing, then fills it row
 * by row by translating each row's BillName text into a TYPE_ label. The translation table depends
 * on EditionName. Editions are grouped under shared case labels, and each group runs its own
 * if/else chain that writes the first matching label. The table is changed in place and the same
 * instance is returned, so callers may use either reference. A row whose BillName matches nothing
 * in its group's chain keeps whatever value the column already held. So does every row when
 * EditionName matches no case.
 */
using System;
using System.Data;
using System.Linq;
using DBUtility;
namespace BLL.Interface
{
   public partial class GetBTypeAPTotalReport
   {
        /// <summary>
        /// Requires dt to be non-null. When EditionName lands in a case group, dt must also have a
        /// BillName column, or the row indexer throws ArgumentException on the first row. A null or
        /// unlisted EditionName selects no case, so BillName is never read and the only effect is
        /// the possible column addition. An empty table still gets the column and is returned with
        /// zero rows.
        /// </summary>
        public DataTable GetBillTypesaleName(string EditionName,DataTable dt)
        {
            // Without this check, a second call on the same table would make Columns.Add throw
            // DuplicateNameException. With it, an existing column is reused and its old values
            // survive for rows that no branch matches.
            if ((!dt.Columns.Contains("付款单型态")))
            {
                // Type.GetType("System.String") resolves to the same type as typeof(string), so
                // the column holds plain strings.
                DataColumn dc = new DataColumn("付款单型态", System.Type.GetType("System.String"));
                // When a new column without a default is added to a table that already has rows,
                // each of those rows holds DBNull.Value in it until a branch below assigns a
                // label.
                dt.Columns.Add(dc);
            }
            // The loop only sets column values and never adds or removes rows, so enumerating
            // dt.Rows while writing to them does not invalidate the enumerator.
            foreach (DataRow row in dt.Rows)
            {
              // EditionName never changes inside the loop, so every row in one call goes through
              // the same case group; the switch is simply re-evaluated per row.
              switch(EditionName)
              {
                  // Group mapping BILL_01 through BILL_10 one-to-one onto TYPE_01 through TYPE_10
                  // by matching number. For example, a row with BillName BILL_07 gets TYPE_07,
                  // while BILL_11 or any other name leaves the row untouched.
                  case "EDITION_01":
                  case "EDITION_02":
                  case "EDITION_03":
                  case "EDITION_04":
                  case "EDITION_05":
                  case "EDITION_06":
                  case "EDITION_07":
                  case "EDITION_08":
                  case "EDITION_09":
                  case "EDITION_10":
                      // Comparisons use string ==, which is ordinal and case-sensitive, so a
                      // differently cased or padded name does not match. A DBNull BillName
                      // converts to text equal to none of the listed names, so such a row is
                      // skipped. No name appears twice in a chain, so branch order affects only
                      // how many comparisons run, not the result.
                      if (row["BillName"].ToString() == "BILL_01")
                      {
                          row["付款单型态"] = "TYPE_01";
                      }
                      else if (row["BillName"].ToString() == "BILL_02")
                      {
                          row["付款单型态"] = "TYPE_02";
                      }
                      else if (row["BillName"].ToString() == "BILL_03")
                      {
                          row["付款单型态"] = "TYPE_03";
                      }
                      else if (row["BillName"].ToString() == "BILL_04")
                      {
                          row["付款单型态"] = "TYPE_04";
                      }
                      else if (row["BillName"].ToString() == "BILL_05")
                      {
                          row["付款单型态"] = "TYPE_05";
                      }
                      else if (row["BillName"].ToString() == "BILL_06")
                      {
                          row["付款单型态"] = "TYPE_06";
                      }
                      else if (row["BillName"].ToString() == "BILL_07")
                      {
                          row["付款单型态"] = "TYPE_07";
                      }
                      else if (row["BillName"].ToString() == "BILL_08")
                      {
                          row["付款单型态"] = "TYPE_08";
                      }
                      else if (row["BillName"].ToString() == "BILL_09")
                      {
                          row["付款单型态"] = "TYPE_09";
                      }
                      else if (row["BillName"].ToString() == "BILL_10")
                      {
                          row["付款单型态"] = "TYPE_10";
                      }
                      // Ends the switch for this row only; the foreach continues with the next
                      // row. C# forbids falling through to the next group's labels.
                      break;
                  // Same as the first group, with three extra names: BILL_11 also maps to TYPE_03,
                  // BILL_12 also maps to TYPE_04, and BILL_13 maps to TYPE_11.
                  case "EDITION_11":
                  case "EDITION_12":
                  case "EDITION_13":
                  case "EDITION_14":
                  case "EDITION_15":
                  case "EDITION_16":
                  case "EDITION_17":
                  case "EDITION_18":
                  case "EDITION_19":
                      if (row["BillName"].ToString() == "BILL_01")
                      {
                          row["付款单型态"] = "TYPE_01";
                      }
                      else if (row["BillName"].ToString() == "BILL_02")
                      {
                          row["付款单型态"] = "TYPE_02";
                      }
                      else if (row["BillName"].ToString() == "BILL_03" || row["BillName"].ToString() == "BILL_11")
                      {
                          // Reached for either BILL_03 or BILL_11, so under these editions both
                          // names show as TYPE_03.
                          row["付款单型态"] = "TYPE_03";
                      }
                      else if (row["BillName"].ToString() == "BILL_04" || row["BillName"].ToString() == "BILL_12")
                      {
                          // Reached for either BILL_04 or BILL_12. For example, a BILL_12 row gets
                          // TYPE_04 here, but under the first group it matches nothing and is left
                          // unchanged.
                          row["付款单型态"] = "TYPE_04";
                      }
                      else if (row["BillName"].ToString() == "BILL_13")
                      {
                          // TYPE_11 is produced only in this group and only from BILL_13.
                          row["付款单型态"] = "TYPE_11";
                      }
                      else if (row["BillName"].ToString() == "BILL_05")
                      {
                          row["付款单型态"] = "TYPE_05";
                      }
                      else if (row["BillName"].ToString() == "BILL_06")
                      {
                          row["付款单型态"] = "TYPE_06";
                      }
                      else if (row["BillName"].ToString() == "BILL_07")
                      {
                          row["付款单型态"] = "TYPE_07";
                      }
                      else if (row["BillName"].ToString() == "BILL_08")
                      {
                          row["付款单型态"] = "TYPE_08";
                      }
                      else if (row["BillName"].ToString() == "BILL_09")
                      {
                          row["付款单型态"] = "TYPE_09";
                      }
                      else if (row["BillName"].ToString() == "BILL_10")
                      {
                          row["付款单型态"] = "TYPE_10";
                      }
                      break;
                  // This group mixes EDITION_20 to 29 with EDITION_48 to 59, so an edition's
                  // number does not tell which chain it uses. BILL_05, BILL_06, BILL_09 and
                  // BILL_10 have no branch here. Their labels come instead from BILL_19, BILL_20,
                  // BILL_21 and BILL_22, and BILL_14 to BILL_18 and BILL_23 supply TYPE_12 to
                  // TYPE_17.
                  case "EDITION_20":
                  case "EDITION_21":
                  case "EDITION_22":
                  case "EDITION_23":
                  case "EDITION_24":
                  case "EDITION_25":
                  case "EDITION_26":
                  case "EDITION_27":
                  case "EDITION_28":
                  case "EDITION_29":
                  case "EDITION_48":
                  case "EDITION_49":
                  case "EDITION_50":
                  case "EDITION_51":
                  case "EDITION_52":
                  case "EDITION_53":
                  case "EDITION_54":
                  case "EDITION_55":
                  case "EDITION_56":
                  case "EDITION_57":
                  case "EDITION_58":
                  case "EDITION_59":
                      if (row["BillName"].ToString() == "BILL_01")
                      {
                          row["付款单型态"] = "TYPE_01";
                      }
                      else if (row["BillName"].ToString() == "BILL_14")
                      {
                          // BILL_14 gives TYPE_12 in every group that lists it (this one, the
                          // EDITION_30 group and the EDITION_67 group).
                          row["付款单型态"] = "TYPE_12";
                      }
                      else if (row["BillName"].ToString() == "BILL_15")
                      {
                          row["付款单型态"] = "TYPE_13";
                      }
                      else if (row["BillName"].ToString() == "BILL_16")
                      {
                          row["付款单型态"] = "TYPE_14";
                      }
                      else if (row["BillName"].ToString() == "BILL_17")
                      {
                          // BILL_17 gives TYPE_15 here and in the EDITION_30 group, but TYPE_07 in
                          // the EDITION_67 group.
                          row["付款单型态"] = "TYPE_15";
                      }
                      else if (row["BillName"].ToString() == "BILL_02")
                      {
                          row["付款单型态"] = "TYPE_02";
                      }
                      else if (row["BillName"].ToString() == "BILL_18")
                      {
                          row["付款单型态"] = "TYPE_16";
                      }
                      else if (row["BillName"].ToString() == "BILL_03")
                      {
                          row["付款单型态"] = "TYPE_03";
                      }
                      else if (row["BillName"].ToString() == "BILL_04")
                      {
                          row["付款单型态"] = "TYPE_04";
                      }
                      else if (row["BillName"].ToString() == "BILL_19")
                      {
                          // In this group TYPE_05 comes from BILL_19, not BILL_05. A BILL_05 row
                          // therefore keeps its previous value under these editions.
                          row["付款单型态"] = "TYPE_05";
                      }
                      else if (row["BillName"].ToString() == "BILL_20")
                      {
                          row["付款单型态"] = "TYPE_06";
                      }
                      else if (row["BillName"].ToString() == "BILL_07")
                      {
                          row["付款单型态"] = "TYPE_07";
                      }
                      else if (row["BillName"].ToString() == "BILL_08")
                      {
                          row["付款单型态"] = "TYPE_08";
                      }
                      else if (row["BillName"].ToString() == "BILL_21")
                      {
                          row["付款单型态"] = "TYPE_09";
                      }
                      else if (row["BillName"].ToString() == "BILL_22")
                      {
                          // TYPE_10 comes from BILL_22 here; the first groups use BILL_10 and the
                          // EDITION_30 group uses BILL_26 for the same label.
                          row["付款单型态"] = "TYPE_10";
                      }
                      else if (row["BillName"].ToString() == "BILL_23")
                      {
                          // TYPE_17 comes from BILL_23 here; other groups produce it from BILL_27
                          // or BILL_11.
                          row["付款单型态"] = "TYPE_17";
                      }
                      break;
                  // Mapped like the first group for BILL_01 to BILL_09, but TYPE_10 comes from
                  // BILL_26 instead of BILL_10, so a BILL_10 row is left unchanged. The group adds
                  // BILL_18 → TYPE_16, BILL_24 → TYPE_14, BILL_25 → TYPE_13, BILL_14 → TYPE_12 and
                  // BILL_17 → TYPE_15. BILL_15 and BILL_16 are not listed, although the previous
                  // group maps them.
                  case "EDITION_30":
                  case "EDITION_31":
                  case "EDITION_32":
                  case "EDITION_33":
                  case "EDITION_34":
                  case "EDITION_35":
                  case "EDITION_36":
                  case "EDITION_37":
                  case "EDITION_38":
                  case "EDITION_39":
                  case "EDITION_40":
                  case "EDITION_41":
                  case "EDITION_42":
                  case "EDITION_43":
                  case "EDITION_44":
                  case "EDITION_45":
                  case "EDITION_46":
                  case "EDITION_47":
                      if (row["BillName"].ToString() == "BILL_01")
                      {
                          row["付款单型态"] = "TYPE_01";
                      }
                      else if (row["BillName"].ToString() == "BILL_02")
                      {
                          row["付款单型态"] = "TYPE_02";
                      }
                      else if (row["BillName"].ToString() == "BILL_18")
                      {
                          row["付款单型态"] = "TYPE_16";
                      }
                      else if (row["BillName"].ToString() == "BILL_24")
                      {
                          // TYPE_14 comes from BILL_24 here, not from BILL_16 as in the EDITION_20
                          // group.
                          row["付款单型态"] = "TYPE_14";
                      }
                      else if (row["BillName"].ToString() == "BILL_25")
                      {
                          row["付款单型态"] = "TYPE_13";
                      }
                      else if (row["BillName"].ToString() == "BILL_14")
                      {
                          row["付款单型态"] = "TYPE_12";
                      }
                      else if (row["BillName"].ToString() == "BILL_17")
                      {
                          row["付款单型态"] = "TYPE_15";
                      }
                      else if (row["BillName"].ToString() == "BILL_03")
                      {
                          row["付款单型态"] = "TYPE_03";
                      }
                      else if (row["BillName"].ToString() == "BILL_04")
                      {
                          row["付款单型态"] = "TYPE_04";
                      }
                      else if (row["BillName"].ToString() == "BILL_05")
                      {
                          row["付款单型态"] = "TYPE_05";
                      }
                      else if (row["BillName"].ToString() == "BILL_06")
                      {
                          row["付款单型态"] = "TYPE_06";
                      }
                      else if (row["BillName"].ToString() == "BILL_07")
                      {
                          row["付款单型态"] = "TYPE_07";
                      }
                      else if (row["BillName"].ToString() == "BILL_08")
                      {
                          row["付款单型态"] = "TYPE_08";
                      }
                      else if (row["BillName"].ToString() == "BILL_09")
                      {
                          row["付款单型态"] = "TYPE_09";
                      }
                      else if (row["BillName"].ToString() == "BILL_26")
                      {
                          // A BILL_10 row falls past this last test and keeps its prior value
                          // under these editions.
                          row["付款单型态"] = "TYPE_10";
                      }
                      break;
                  // Uses BILL_19 and BILL_20 for TYPE_05 and TYPE_06, as the EDITION_20 group
                  // does, and BILL_27 for TYPE_17. No branch here yields TYPE_10, and TYPE_11
                  // through TYPE_16 are not produced either.
                  case "EDITION_60":
                  case "EDITION_61":
                  case "EDITION_62":
                  case "EDITION_63":
                  case "EDITION_64":
                  case "EDITION_65":
                  case "EDITION_66":
                      if (row["BillName"].ToString() == "BILL_01")
                      {
                          row["付款单型态"] = "TYPE_01";
                      }
                      else if (row["BillName"].ToString() == "BILL_02")
                      {
                          row["付款单型态"] = "TYPE_02";
                      }
                      else if (row["BillName"].ToString() == "BILL_03")
                      {
                          row["付款单型态"] = "TYPE_03";
                      }
                      else if (row["BillName"].ToString() == "BILL_04")
                      {
                          row["付款单型态"] = "TYPE_04";
                      }
                      else if (row["BillName"].ToString() == "BILL_19")
                      {
                          row["付款单型态"] = "TYPE_05";
                      }
                      else if (row["BillName"].ToString() == "BILL_20")
                      {
                          row["付款单型态"] = "TYPE_06";
                      }
                      else if (row["BillName"].ToString() == "BILL_07")
                      {
                          row["付款单型态"] = "TYPE_07";
                      }
                      else if (row["BillName"].ToString() == "BILL_08")
                      {
                          row["付款单型态"] = "TYPE_08";
                      }
                      else if (row["BillName"].ToString() == "BILL_09")
                      {
                          row["付款单型态"] = "TYPE_09";
                      }
                      else if (row["BillName"].ToString() == "BILL_27")
                      {
                          // BILL_27 appears only in this group.
                          row["付款单型态"] = "TYPE_17";
                      }
                      break;
                  // Uses BILL_28 and BILL_29 for TYPE_05 and TYPE_06, and BILL_30 and BILL_31 for
                  // TYPE_14 and TYPE_13. There is no BILL_07 branch, so a BILL_07 row is left
                  // unchanged here. TYPE_07 comes instead from BILL_17.
                  case "EDITION_67":
                  case "EDITION_68":
                  case "EDITION_69":
                  case "EDITION_70":
                  case "EDITION_71":
                  case "EDITION_72":
                  case "EDITION_73":
                  case "EDITION_74":
                  case "EDITION_75":
                  case "EDITION_76":
                  case "EDITION_77":
                  case "EDITION_78":
                  case "EDITION_79":
                  case "EDITION_80":
                  case "EDITION_81":
                  case "EDITION_82":
                  case "EDITION_83":
                  case "EDITION_84":
                  case "EDITION_85":
                      if (row["BillName"].ToString() == "BILL_01")
                      {
                          row["付款单型态"] = "TYPE_01";
                      }
                      else if (row["BillName"].ToString() == "BILL_02")
                      {
                          row["付款单型态"] = "TYPE_02";
                      }
                      else if (row["BillName"].ToString() == "BILL_03")
                      {
                          row["付款单型态"] = "TYPE_03";
                      }
                      else if (row["BillName"].ToString() == "BILL_04")
                      {
                          row["付款单型态"] = "TYPE_04";
                      }
                      else if (row["BillName"].ToString() == "BILL_28")
                      {
                          row["付款单型态"] = "TYPE_05";
                      }
                      else if (row["BillName"].ToString() == "BILL_29")
                      {
                          row["付款单型态"] = "TYPE_06";
                      }
                      else if (row["BillName"].ToString() == "BILL_17")
                      {
                          // Here BILL_17 yields TYPE_07, whereas the EDITION_20 and EDITION_30
                          // groups turn the same name into TYPE_15.
                          row["付款单型态"] = "TYPE_07";
                      }
                      else if (row["BillName"].ToString() == "BILL_08")
                      {
                          row["付款单型态"] = "TYPE_08";
                      }
                      else if (row["BillName"].ToString() == "BILL_18")
                      {
                          // BILL_18 gives TYPE_16 in each group that lists it.
                          row["付款单型态"] = "TYPE_16";
                      }
                      else if (row["BillName"].ToString() == "BILL_09")
                      {
                          row["付款单型态"] = "TYPE_09";
                      }
                      else if (row["BillName"].ToString() == "BILL_14")
                      {
                          row["付款单型态"] = "TYPE_12";
                      }
                      else if (row["BillName"].ToString() == "BILL_11")
                      {
                          // BILL_11 gives TYPE_17 here and under EDITION_86, but TYPE_03 in the
                          // EDITION_11 group. For example, the same BILL_11 row is labelled
                          // differently depending only on EditionName.
                          row["付款单型态"] = "TYPE_17";
                      }
                      else if (row["BillName"].ToString() == "BILL_30")
                      {
                          row["付款单型态"] = "TYPE_14";
                      }
                      else if (row["BillName"].ToString() == "BILL_31")
                      {
                          row["付款单型态"] = "TYPE_13";
                      }
                      break;
                  // A single edition with its own chain: BILL_01 to BILL_09 map to TYPE_01 to
                  // TYPE_09 as in the first group, and BILL_11 maps to TYPE_17. There is no
                  // BILL_10 branch, so such a row keeps its previous value.
                  case "EDITION_86":
                      if (row["BillName"].ToString() == "BILL_01")
                      {
                          row["付款单型态"] = "TYPE_01";
                      }
                      else if (row["BillName"].ToString() == "BILL_02")
                      {
                          row["付款单型态"] = "TYPE_02";
                      }
                      else if (row["BillName"].ToString() == "BILL_03")
                      {
                          row["付款单型态"] = "TYPE_03";
                      }
                      else if (row["BillName"].ToString() == "BILL_04")
                      {
                          row["付款单型态"] = "TYPE_04";
                      }
                      else if (row["BillName"].ToString() == "BILL_05")
                      {
                          row["付款单型态"] = "TYPE_05";
                      }
                      else if (row["BillName"].ToString() == "BILL_06")
                      {
                          row["付款单型态"] = "TYPE_06";
                      }
                      else if (row["BillName"].ToString() == "BILL_07")
                      {
                          row["付款单型态"] = "TYPE_07";
                      }
                      else if (row["BillName"].ToString() == "BILL_08")
                      {
                          row["付款单型态"] = "TYPE_08";
                      }
                      else if (row["BillName"].ToString() == "BILL_09")
                      {
                          row["付款单型态"] = "TYPE_09";
                      }
                      else if (row["BillName"].ToString() == "BILL_11")
                      {
                          row["付款单型态"] = "TYPE_17";
                      }
                      // Last case; the switch has no default branch, so an edition outside every
                      // list assigns nothing for any row.
                      break;
              }
            }
            // Returns the same DataTable that was passed in. AcceptChanges is not called, so a row
            // that was Unchanged before and received a label now reports RowState Modified.
            return dt;
        
        }
    
    }
}
