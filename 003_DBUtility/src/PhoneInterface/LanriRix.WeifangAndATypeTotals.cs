/*
 * Builds SQL text from fragments in StringTable and runs it against the database that DbName
 * selects, returning the rows as a DataTable. GetWeifang runs a first query built from the escaped
 * date and name, reads only the row count and first cell of that result, and uses them to pick one
 * of three texts for a second query whose rows it returns. GetATypeTotalReport first calls
 * Fuchsia.Load to fill shared fields and possibly ANum, then picks filter fragments from SortID,
 * UserID and ANum and assembles its text in a StringBuilder along one of two branches set by
 * ATypeID_. Both methods place fragments by IntConstants indices and pass the text through
 * SingletonHolder116.ToText before querying.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Text;
using System.IO;
using System.Data.SQLite;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {

          // Stays empty until the final query fills it; it is the table this method returns.
          DataTable wfone = new DataTable();

          string getweifang = "";
          string shukongnum = "";
          string zhongzhuannum = "";
          // Name and date are escaped once here and the escaped forms are reused in every query
          // text below; ename itself must be non-null because Trim is later called on it.
          string safeName = EscapeSql(ename);
          string safeDate = EscapeSql(edate);

          string[] countParts = new string[IntConstants.GetIndex(240052)];
          countParts[IntConstants.GetIndex(240056)] = StringTable.GetString(1310301);
          countParts[IntConstants.GetIndex(240060)] = safeDate;
          countParts[IntConstants.GetIndex(240064)] = StringTable.GetString(2504096);
          countParts[IntConstants.GetIndex(240068)] = safeName;
          countParts[IntConstants.GetIndex(240072)] = StringTable.GetString(1459712);
          // Text of the first query, which splices in safeDate and safeName even when the name is
          // blank.
          string Perscriber_09092015 = string.Concat(countParts);

        // When ename is empty or only whitespace, both fragments stay empty strings, so the
        // follow-up text gets nothing in their slots.
        if (ename.Trim() != "")
        {
           shukongnum = string.Concat(StringTable.GetString(1310227), safeName, StringTable.GetString(3626));

           zhongzhuannum = string.Concat(StringTable.GetString(1308796), safeName, StringTable.GetString(3626));
        }

        DataTable weifang = new DataTable();

        // The result of this query is only used to choose the follow-up text; the table is not
        // returned.
        weifang = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(Perscriber_09092015), weifang);

        // The branch depends on how the row count compares with an IntConstants value, not on the
        // row contents.
        if (weifang.Rows.Count > IntConstants.GetIndex(240076))
        {

          // A non-empty first cell of the first row selects the longest text, which uses
          // shukongnum and zhongzhuannum and repeats safeDate three times.
          if (weifang.Rows[IntConstants.GetIndex(240080)][IntConstants.GetIndex(240084)].ToString() != "")
          {
                
                string[] Perscriber_09092015_1 = new string[IntConstants.GetIndex(240088)];
                Perscriber_09092015_1[IntConstants.GetIndex(240092)] = StringTable.GetString(2504137);
                Perscriber_09092015_1[IntConstants.GetIndex(240096)] = shukongnum;
                Perscriber_09092015_1[IntConstants.GetIndex(240100)] = StringTable.GetString(1311703);
                Perscriber_09092015_1[IntConstants.GetIndex(240104)] = safeDate;
                Perscriber_09092015_1[IntConstants.GetIndex(240108)] = StringTable.GetString(1310971);
                Perscriber_09092015_1[IntConstants.GetIndex(240112)] = safeDate;
                Perscriber_09092015_1[IntConstants.GetIndex(240116)] = StringTable.GetString(4546);
                Perscriber_09092015_1[IntConstants.GetIndex(240120)] = zhongzhuannum;
                Perscriber_09092015_1[IntConstants.GetIndex(240124)] = StringTable.GetString(2504613);
                Perscriber_09092015_1[IntConstants.GetIndex(240128)] = safeDate;
                Perscriber_09092015_1[IntConstants.GetIndex(240132)] = StringTable.GetString(2504991);
                getweifang = string.Concat(Perscriber_09092015_1);

            }
            else
            {
                // An empty first cell selects a shorter text with shukongnum and safeDate only.
                string[] shortParts = new string[IntConstants.GetIndex(240136)];
                shortParts[IntConstants.GetIndex(240140)] = StringTable.GetString(2504137);
                shortParts[IntConstants.GetIndex(240144)] = shukongnum;
                shortParts[IntConstants.GetIndex(240148)] = StringTable.GetString(1311703);
                shortParts[IntConstants.GetIndex(240152)] = safeDate;
                shortParts[IntConstants.GetIndex(240156)] = StringTable.GetString(2505157);
                getweifang = string.Concat(shortParts);
            }
              
                
           }
           else
           {
               // When the row count does not pass the check, this text starts with a different
               // leading fragment but also carries shukongnum and safeDate.
               string[] emptyParts = new string[IntConstants.GetIndex(240160)];
               emptyParts[IntConstants.GetIndex(240164)] = StringTable.GetString(2505495);
               emptyParts[IntConstants.GetIndex(240168)] = shukongnum;
               emptyParts[IntConstants.GetIndex(240172)] = StringTable.GetString(1311703);
               emptyParts[IntConstants.GetIndex(240176)] = safeDate;
               emptyParts[IntConstants.GetIndex(240180)] = StringTable.GetString(2505971);
               getweifang = string.Concat(emptyParts);
            }
   // The chosen text runs on the same database, and its rows are returned in wfone.
   return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(getweifang), wfone);

  }


        public override DataTable GetATypeTotalReport(String DbName, String SortID, String STypeID_, String ATypeID_, String ANum, String UserID)
        {
            DataTable result = new DataTable();
            // ANum goes in by ref, so the comparison further down sees whatever value Load leaves
            // in it; PNum, BNum, KNum, SNum and ENum are fields shared with the rest of the class.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder sql = new StringBuilder();
            // Stored as an int; string.Concat over the object arrays below turns it into text with
            // ToString.
            int Sollavex = IntConstants.GetIndex(240184);
            string safeType = EscapeSql(ATypeID_);
            string DrugType = "";
            // A null SortID, or one that matches neither table string after trimming, leaves
            // DrugType empty, so the final append adds nothing for it.
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    DrugType = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    DrugType = StringTable.GetString(1256894);
                }
            }
            string UserSollavex = "";
            string AID = "";
            // A matching UserID, or a matching ANum after Load, gives the same shared fragment and
            // an empty AID; any other user gets a user-specific fragment and an AID built around
            // the escaped UserID.
            if (UserID == StringTable.GetString(28256))
            {
                UserSollavex = StringTable.GetString(2506307);
                AID = "";
            }
            else if (ANum == StringTable.GetString(12982))
            {
                UserSollavex = StringTable.GetString(2506307);
                AID = "";
            }
            else
            {
                UserSollavex = StringTable.GetString(2506328);
                AID = string.Concat(StringTable.GetString(1595062), EscapeSql(UserID), StringTable.GetString(4546));
            }
            // Both branches open with the same three fragments; they differ in where safeType is
            // placed and in the last append.
            if (ATypeID_ == StringTable.GetString(38804))
            {
                sql.Append(StringTable.GetString(2506600));
                sql.Append(StringTable.GetString(2506888));
                sql.Append(StringTable.GetString(2507156));
                // Here UserSollavex is appended on its own, before the parts that carry safeType
                // and Sollavex.
                sql.Append(StringConcatenator3.Concat(StringTable.GetString(1780975), UserSollavex));
                object[] topParts = new object[IntConstants.GetIndex(240188)];
                topParts[IntConstants.GetIndex(240192)] = StringTable.GetString(2507251);
                topParts[IntConstants.GetIndex(240196)] = safeType;
                topParts[IntConstants.GetIndex(240200)] = StringTable.GetString(1287715);
                topParts[IntConstants.GetIndex(240204)] = Sollavex;
                topParts[IntConstants.GetIndex(240208)] = StringTable.GetString(2507336);
                sql.Append(string.Concat(topParts));
                object[] areaParts = new object[IntConstants.GetIndex(240212)];
                areaParts[IntConstants.GetIndex(240216)] = StringTable.GetString(2507403);
                areaParts[IntConstants.GetIndex(240220)] = UserSollavex;
                areaParts[IntConstants.GetIndex(240224)] = StringTable.GetString(2507426);
                areaParts[IntConstants.GetIndex(240228)] = AID;
                areaParts[IntConstants.GetIndex(240232)] = StringTable.GetString(2507560);
                areaParts[IntConstants.GetIndex(240236)] = safeType;
                areaParts[IntConstants.GetIndex(240240)] = StringTable.GetString(1287715);
                areaParts[IntConstants.GetIndex(240244)] = Sollavex;
                areaParts[IntConstants.GetIndex(240248)] = StringTable.GetString(2507631);
                sql.Append(string.Concat(areaParts));
                // Ends the text with AID followed by DrugType, so AID appears twice in this
                // branch.
                sql.Append(string.Concat(StringTable.GetString(2507644), AID, StringTable.GetString(195092), DrugType));
            }
            else
            {
                sql.Append(StringTable.GetString(2506600));
                sql.Append(StringTable.GetString(2506888));
                sql.Append(StringTable.GetString(2507156));
                // In this branch UserSollavex sits inside the same parts array as safeType and
                // Sollavex.
                object[] topParts = new object[IntConstants.GetIndex(240252)];
                topParts[IntConstants.GetIndex(240256)] = StringTable.GetString(1780975);
                topParts[IntConstants.GetIndex(240260)] = UserSollavex;
                topParts[IntConstants.GetIndex(240264)] = StringTable.GetString(2507872);
                topParts[IntConstants.GetIndex(240268)] = safeType;
                topParts[IntConstants.GetIndex(240272)] = StringTable.GetString(1287715);
                topParts[IntConstants.GetIndex(240276)] = Sollavex;
                topParts[IntConstants.GetIndex(240280)] = StringTable.GetString(2507336);
                sql.Append(string.Concat(topParts));
                object[] areaParts = new object[IntConstants.GetIndex(240284)];
                areaParts[IntConstants.GetIndex(240288)] = StringTable.GetString(2507403);
                areaParts[IntConstants.GetIndex(240292)] = UserSollavex;
                // This branch adds safeType before AID, so the type id appears twice in this
                // section.
                areaParts[IntConstants.GetIndex(240296)] = StringTable.GetString(2507959);
                areaParts[IntConstants.GetIndex(240300)] = safeType;
                areaParts[IntConstants.GetIndex(240304)] = StringTable.GetString(2442621);
                areaParts[IntConstants.GetIndex(240308)] = AID;
                areaParts[IntConstants.GetIndex(240312)] = StringTable.GetString(2507560);
                areaParts[IntConstants.GetIndex(240316)] = safeType;
                areaParts[IntConstants.GetIndex(240320)] = StringTable.GetString(1287715);
                areaParts[IntConstants.GetIndex(240324)] = Sollavex;
                areaParts[IntConstants.GetIndex(240328)] = StringTable.GetString(2507631);
                sql.Append(string.Concat(areaParts));
                // Ends with safeType rather than AID, followed by DrugType.
                sql.Append(string.Concat(StringTable.GetString(2508004), safeType, StringTable.GetString(151464), DrugType));
            }
            // The StringBuilder is passed to ToText, and the query result fills the new table that
            // is returned.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sql), result);
        }
    }
}
