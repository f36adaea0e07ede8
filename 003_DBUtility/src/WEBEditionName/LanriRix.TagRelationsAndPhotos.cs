/*
 * Builds SQL text by joining StringTable fragments with caller values. Each statement runs against
 * the database that DbHelperSQL.getDataBase picks by DBName. A statement is either run as a query,
 * returning a row count or a cell, or executed, returning ExecuteSql's result. The methods keep no
 * state of their own, so they can be called in any order. DeleteCommoditiesPhotoes alone chains
 * statements: after its first statement runs, it picks a follow-up from a row count.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
  public partial class LanriRix : BaseWEBEditionName
  {
    public override int ExistsRelationship(string ptypeid, string classid, string DBName)
    {
      StringBuilder stringBuilder1 = new StringBuilder();
      // stringBuilder2 is the same object as stringBuilder1, so appending through it fills the
      // builder that is later passed to SingletonHolder116.ToText.
      StringBuilder stringBuilder2 = stringBuilder1;
      // Fragments and values alternate in the array, and string.Concat joins them in slot order,
      // so the slot indices fix where each value lands in the statement.
      string[] strArray = new string[IntConstants.GetIndex(83696)];
      strArray[IntConstants.GetIndex(83700)] = StringTable.GetString(26770);
      strArray[IntConstants.GetIndex(83704)] = EscapeSql(ptypeid);
      strArray[IntConstants.GetIndex(83708)] = StringTable.GetString(26887);
      strArray[IntConstants.GetIndex(83712)] = EscapeSql(classid);
      strArray[IntConstants.GetIndex(83716)] = StringTable.GetString(75);
      StringBuilder stringBuilder3 = stringBuilder2.Append(string.Concat(strArray));
      // Returns the row count of the selected result table, so zero means the query matched
      // nothing.
      return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(stringBuilder1)).Tables[IntConstants.GetIndex(83720)].Rows.Count;
    }

    public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
    {
      StringBuilder stringBuilder1 = new StringBuilder();
      StringBuilder stringBuilder2 = stringBuilder1;
      string[] strArray = new string[IntConstants.GetIndex(83724)];
      strArray[IntConstants.GetIndex(83728)] = StringTable.GetString(26928);
      strArray[IntConstants.GetIndex(83732)] = EscapeSql(nub);
      strArray[IntConstants.GetIndex(83736)] = StringTable.GetString(13738);
      strArray[IntConstants.GetIndex(83740)] = EscapeSql(ptypeid);
      strArray[IntConstants.GetIndex(83744)] = StringTable.GetString(13738);
      strArray[IntConstants.GetIndex(83748)] = EscapeSql(classid);
      strArray[IntConstants.GetIndex(83752)] = StringTable.GetString(27096);
      StringBuilder stringBuilder3 = stringBuilder2.Append(string.Concat(strArray));
      // nub, ptypeid and classid are placed in that order between the fragments, and the call
      // returns whatever ExecuteSql reports.
      return DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder1));
    }

    public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
    {
      // ptypeid is escaped once here, and that escaped value is reused by every statement below.
      ptypeid = EscapeSql(ptypeid);
      StringBuilder stringBuilder1 = new StringBuilder();
      StringBuilder stringBuilder2 = stringBuilder1;
      string[] strArray = new string[IntConstants.GetIndex(83756)];
      strArray[IntConstants.GetIndex(83760)] = StringTable.GetString(27109);
      strArray[IntConstants.GetIndex(83764)] = ptypeid;
      strArray[IntConstants.GetIndex(83768)] = StringTable.GetString(13565);
      strArray[IntConstants.GetIndex(83772)] = EscapeSql(count);
      strArray[IntConstants.GetIndex(83776)] = StringTable.GetString(75);
      stringBuilder2.Append(string.Concat(strArray));
      // The first statement's result is kept in num2 and is returned whenever no follow-up
      // statement gets built.
      int num2 = DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder1));
      StringBuilder stringBuilder3 = new StringBuilder();
      stringBuilder3.Append(string.Concat(StringTable.GetString(27206), ptypeid, StringTable.GetString(75)));
      // Counts rows for ptypeid only after the first statement has run, so the count reflects that
      // statement's effect.
      int num3 = DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(stringBuilder3)).Tables[IntConstants.GetIndex(83780)].Rows.Count;
      StringBuilder stringBuilder5 = new StringBuilder();
      // The follow-up depends on this count. In this branch it also depends on count: either of
      // two matching values picks one of two statements, and any other value returns num2.
      if (num3 == IntConstants.GetIndex(83784))
      {
        // Here count is compared as passed in, while the first statement used its escaped form.
        if (count == StringTable.GetString(12982))
        {
          StringBuilder stringBuilder6 = stringBuilder5;
          string[] strArray1 = new string[IntConstants.GetIndex(83788)];
          strArray1[IntConstants.GetIndex(83792)] = StringTable.GetString(27307);
          strArray1[IntConstants.GetIndex(83796)] = ptypeid;
          strArray1[IntConstants.GetIndex(83800)] = StringTable.GetString(27428);
          strArray1[IntConstants.GetIndex(83804)] = ptypeid;
          strArray1[IntConstants.GetIndex(83808)] = StringTable.GetString(27596);
          StringBuilder stringBuilder7 = stringBuilder6.Append(string.Concat(strArray1));
        }
        else if (count == StringTable.GetString(14008))
        {
          StringBuilder stringBuilder6 = stringBuilder5.Append(string.Concat(StringTable.GetString(27637), ptypeid, StringTable.GetString(27596)));
        }
        else
        {
          return num2;
        }
      }
      else
      {
        // Any row count matching neither compared constant leaves the follow-up unbuilt.
        if (num3 != IntConstants.GetIndex(83812))
          return num2;
        stringBuilder5.Append(string.Concat(StringTable.GetString(27307), ptypeid, StringTable.GetString(16124)));
      }
      // Reached only when stringBuilder5 holds a statement. Its ExecuteSql result replaces num2 as
      // the return value.
      return DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder5));
    }

    public override string IsStockStandards(string DBName)
    {
      // The query text is fixed and takes no caller input.
      string str = StringTable.GetString(27767);
      DataTable dataTable = DbHelperSQL.getDataBase(DBName).Query(str).Tables[IntConstants.GetIndex(83816)];
      // When the row count does not exceed the compared constant, no row is read and an empty
      // string is returned.
      if (dataTable.Rows.Count > IntConstants.GetIndex(83820))
        return dataTable.Rows[IntConstants.GetIndex(83824)][StringTable.GetString(27927)].ToString();
      return "";
    }

    public override int SetProducer(string btypeid, string fullname, string DBName)
    {
      StringBuilder stringBuilder1 = new StringBuilder();
      StringBuilder stringBuilder2 = stringBuilder1;
      string[] strArray = new string[IntConstants.GetIndex(83828)];
      strArray[IntConstants.GetIndex(83832)] = StringTable.GetString(27948);
      // btypeid is joined as passed in, while both copies of fullname go through EscapeSql.
      strArray[IntConstants.GetIndex(83836)] = btypeid;
      strArray[IntConstants.GetIndex(83840)] = StringTable.GetString(28025);
      strArray[IntConstants.GetIndex(83844)] = EscapeSql(fullname);
      strArray[IntConstants.GetIndex(83848)] = StringTable.GetString(28050);
      strArray[IntConstants.GetIndex(83852)] = EscapeSql(fullname);
      strArray[IntConstants.GetIndex(83856)] = StringTable.GetString(28077);
      strArray[IntConstants.GetIndex(83860)] = btypeid;
      strArray[IntConstants.GetIndex(83864)] = StringTable.GetString(28104);
      StringBuilder stringBuilder3 = stringBuilder2.Append(string.Concat(strArray));
      // Returns ExecuteSql's result for the whole combined statement.
      return DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder1));
    }
  }
}
