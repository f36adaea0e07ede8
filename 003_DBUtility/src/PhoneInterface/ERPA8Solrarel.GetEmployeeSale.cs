/*
 * Builds one SQL query text for an employee sales report and returns the rows it yields from the
 * database named by DbName. Fuchsia.Load runs first and can change the number flags. The string
 * filters are then escaped and SortID picks the sort expression. Unless UserId is "1", the flags
 * add restrictions tied to UserId. These pieces go in a fixed order between StringTable fragments,
 * so each value must stay in its slot.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
     public partial class ERPA8Solrarel : BasePhoneInterface
     {
         public override System.Data.DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_,
             string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int j, string ENum)
         {
             // PNum, BNum, KNum and ENum go by ref, along with the ANum and SNum members, so Load
             // may change them. This call must stay before the flag checks that read them.
             Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
             // Every string filter spliced into the query passes through EscapeSql first, and
             // PTypeID_ is escaped where top_P is built. The flags are only compared and never
             // spliced.
             ETypeID = EscapeSql(ETypeID);
             BeginDate = EscapeSql(BeginDate);
             EndDate = EscapeSql(EndDate);
             BTypeID_ = EscapeSql(BTypeID_);
             STypeID_ = EscapeSql(STypeID_);
             KTypeID_ = EscapeSql(KTypeID_);
             UserId = EscapeSql(UserId);
             DataTable dttop = new DataTable();
             StringBuilder strTop = new StringBuilder();
             string sort = "";
             // Input is trimmed, so " 2 " matches. A null SortID, or any value other than 1 to 6,
             // leaves sort empty, and the check further down replaces that with CHC.damt.
             if (SortID != null)
             {
                 if (SortID.ToString().Trim() == "1")
                 {
                     sort = "销售量";
                 }
                 else if (SortID.ToString().Trim() == "2")
                 {
                     sort = "销售额";
                 }
                 else if (SortID.ToString().Trim() == "3")
                 {
                     sort = "单量";
                 }
                 else if (SortID.ToString().Trim() == "4")
                 {
                     sort = "毛调";
                 }
                 else if (SortID.ToString().Trim() == "5")
                 {
                     sort = "毛利率";
                 }
                 else if (SortID.ToString().Trim() == "6")
                 {
                     sort = "销售数";
                 }
             }
             string E_where1 = "", E_where2 = "", E_where3 = "", E_where = "";
             // A blank PTypeID_ adds no TopP filter; otherwise, for example, 12 becomes "and
             // C.TopP='12'".
             string top_P = PTypeID_.Trim().Length == 0 ? "" : string.Concat("and C.TopP='", EscapeSql(PTypeID_.Trim()), "'");
             // When UserId is "1", the only extra condition is a non-empty E.number, and the four
             // flags are ignored.
             if (UserId == "1")
             {
                 E_where = string.Concat(E_where, " and E.number<>''");
             }
             else
             {
                 // A flag of "0" adds nothing. Any other value adds a condition, and E_where2
                 // collects the UserId-based ones, so with both BNum and PNum set it holds the
                 // department match and the PYId match.
                 if (BNum == "0")
                 {
                     E_where = string.Concat(E_where, "");
                 }
                 else
                 {
                     E_where = string.Concat(E_where, "");
                     E_where2 = string.Concat(" and E.DepartmentID='", UserId, "'");
                 }
                 if (PNum == "0")
                 {
                     E_where = string.Concat(E_where, "");
                 }
                 else
                 {
                     // With PNum set, rows need C.TopP in this fixed list as well as a PYId match
                     // on UserId.
                     E_where = string.Concat(E_where, " and C.TopP in(0,24005,24012,24023,24007,24008,24006,24009,24002,91718)");
                     E_where2 = string.Concat(E_where2, " and E.PYId='", UserId, "'");
                 }
                 if (KNum == "0")
                 {
                     E_where = string.Concat(E_where, "");
                 }
                 else
                 {
                     E_where = string.Concat(E_where, StringTable.GetString(1410992));
                     E_where2 = string.Concat(E_where2, StringTable.GetString(1411111), UserId, "");
                 }
                 // ENum fills E_where1 and E_where3, which land in different slots of the query
                 // from E_where and E_where2.
                 if (ENum == "0")
                 {
                     E_where1 = "";
                 }
                 else
                 {
                     E_where1 = StringTable.GetString(1411146);
                     E_where3 = string.Concat(StringTable.GetString(1411269), UserId, "");
                 }
             }
             if (sort.Trim() == "")
             {
                 sort = "CHC.damt";
             }
             strTop.Append(StringTable.GetString(1411353));
             strTop.Append(StringTable.GetString(1411611));
             strTop.Append(StringTable.GetString(1411873));
             strTop.Append(StringTable.GetString(1412045));
             strTop.Append(StringTable.GetString(1412317));
             strTop.Append(StringTable.GetString(1412497));
             strTop.Append(StringTable.GetString(1412813));
             strTop.Append(StringTable.GetString(1413019));
             strTop.Append(StringTable.GetString(1413293));
             strTop.Append(StringTable.GetString(1413471));
             strTop.Append(StringTable.GetString(1413767));
             strTop.Append(StringTable.GetString(1413959));
             strTop.Append(StringTable.GetString(1414257));
             strTop.Append(StringTable.GetString(1414451));
             strTop.Append(StringTable.GetString(1414731));
             strTop.Append(StringTable.GetString(1414911));
             // The same fragment joins ETypeID and j here and in two later appends, so all three
             // places get the same pair.
             strTop.Append(string.Concat(new object[] { StringTable.GetString(1414988), ETypeID, StringTable.GetString(1287715), j, StringTable.GetString(1415059) }));
             strTop.Append(StringTable.GetString(1415277));
             strTop.Append(StringTable.GetString(1415591));
             strTop.Append(string.Concat(StringTable.GetString(1415779), E_where1, StringTable.GetString(1415818)));
             strTop.Append(string.Concat("", E_where, ""));
             strTop.Append(string.Concat(StringTable.GetString(1415863), E_where3, E_where2));
             strTop.Append(string.Concat(new string[] { StringTable.GetString(1416145), BeginDate, StringTable.GetString(1416180), EndDate, StringTable.GetString(1416221), BTypeID_, StringTable.GetString(1416270), STypeID_, StringTable.GetString(1416321) }));
             // Only in this slot does an empty ETypeID get a StringTable fragment in its place.
             // top_P also lands here.
             strTop.Append(string.Concat(new object[] { StringTable.GetString(1416336), KTypeID_, StringTable.GetString(1416379), ETypeID.Length == 0 ? StringTable.GetString(189105) : ETypeID, StringTable.GetString(102952), top_P, StringTable.GetString(1416426), ETypeID, StringTable.GetString(1287715), j, StringTable.GetString(1380503) }));
             strTop.Append(StringTable.GetString(1416501));
             // sort is appended last, so it ends the query text.
             strTop.Append(string.Concat(new object[] { StringTable.GetString(1416512), ETypeID, StringTable.GetString(1287715), j, StringTable.GetString(1416587), ETypeID, StringTable.GetString(1416712), ETypeID, StringTable.GetString(1416747), sort }));
             // dttop goes in empty together with the text, and the method returns whatever
             // QueryDataTable gives back.
             return DbHelperSQL.getDataBase(DbName).QueryDataTable(strTop.ToString(), dttop);
         }
     }
}
