/*
 * Builds and runs two SQL Server report queries in a partial class derived from
 * BasePhoneInterface. The first is an item payable detail list filtered by date range, account
 * type and a four-character type suffix. The second is a per-type payables summary keyed by a
 * 'g'-separated list of codes. Each method first calls getUserPower, whose results decide whether
 * a per-user power column is spliced into the WHERE clause. Text values go through SqlText, user
 * ids used in column names go through SqlName, and each query runs with DBO.FillData against the
 * connection resolved from DbName.
 */
using System;
using System.Text;
using System.Data;
using Model;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface: BasePhoneInterface
    {
        /// <summary>
        /// 商品应付款明细表
        /// </summary>
        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            // Must run before the branch below, because it sets ANum, which chooses the type
            // expression and whether a power filter is added.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder strSql;
            strSql = new StringBuilder();
            // strBID is the type expression used by both queries; strBPower stays empty unless the
            // user is power-restricted, so appending it then adds nothing.
            string strBID = "";
            string strBPower = "";

            // The administrator is exempt from the power restriction; other users depend on ANum.
            if (UserID == "1")
            {
                strBID = " right(aa.DefaultValue,4) ";
            }
            else if (ANum == "0")
            {
                strBID = " right(aa.DefaultValue,4) ";
            }
            else
            {
                // For a restricted user the type comes from the ttt alias, and strBPower becomes a
                // column name built from the user id: 'u7' gives ttt.BtypeIDu72. SqlName throws if
                // the id holds anything but letters, digits or underscores.
                strBID = " right(ttt.BTypeID,4) ";
                strBPower = "ttt.BtypeID" + SqlName(UserID) + "2";
            }

            // The first query collects matching type ids into dtTotal, which is passed by ref so
            // the caller gets that table alongside the returned detail table.
            strSql.Append(@" Select b.TypeID ");
            strSql.Append(@" From tbName a Inner Join tbTypeDefinition b On a.TypeID=b.ID And b.ItemType=3 
                                           Inner Join tbProperty s ON a.TypeID = s.value and s.ParentID=60 and s.ShortTitle = 'GYS' Where " + strBID);
            strSql.Append(@" and a.Number not in (select r_Number from tbAccount where  (((tb.TypeID in (1300, 1301)) And (ta.ItemType = 1)  And (tb.ItemType = 3)) OR         
                     ((tb.TypeID = 1305 or tb.TypeID = 1008) AND (ta.ItemType = 3)))) ");
            strSql.Append(" and (a.UserID = '" + SqlText(UserID) + "' ");
            strSql.Append(" or a.UserID is null) ");
            // Both dates are compared as literals with >= and <=, so each end of the range is
            // inclusive; strBPower, when set, follows straight after the end date literal.
            strSql.Append(" and a.Date >= '" + SqlText(BeginDate) + "' and a.Date <= '" + SqlText(EndDate) + "' " + strBPower);
            // Only the last four characters are compared, so an ATypeID_ of '0012' matches TypeIDs
            // such as '10012' and '20012'.
            strSql.Append(" and right(b.TypeID,4) = '" + SqlText(ATypeID_) + "' and right(a.TypeID,4) = '" + SqlText(ATypeID_) + "' ");

            // The return value of this call is not kept; the caller sees the first query's result
            // only through dtTotal.
            DBO.FillData(ProcessData.UI.ConvertConnectStrToFile(DbName), strSql.ToString(), dtTotal);

            // The second query uses a fresh builder, so nothing from the first query's text
            // carries over.
            strSql = new StringBuilder();
            strSql.Append(@" Select a.*, f.* From tbName a  Inner Join tbTypeDefinition b On a.TypeID=b.ID And b.ItemType=3 
                                                            Inner Join tbProperty c On b.TypeID=c.Value And c.ParentID={3} ");
            strSql.Append(@" Left Join tbAccountDetail dt on a.Number = dt.r_Number 
                                                            left Join tbAccount ff on dt.AccID = ff.AccID ");
            // Top 1 picks one source record per row with the same Number and ItemID, plus the
            // tbDetailM values with iID 3201 and 3100 as remark and old_no. Outer Apply keeps the
            // row even when no source exists.
            strSql.Append(@" Outer Apply( Select Top 1 p1.Date as p1_Date,p1.Number as MachineBillNum,p1.XTypeID as XTypeID,m2.strValue as old_no,m1.strValue as remark          
                                                            From tbBase p1 Left join tbDetailM m1 on p1.Number = m1.Number AND m1.iID =3201
                                                              Left join tbDetailM m2 on p1.Number = m2.Number AND m2.iID =3100
                                                            Where p1.Number = a.r_Number And p1.ItemID = a.ItemID) c ");
            // d finds documents that tbObjectMapping links as children (MappingType 2), leaving
            // out any document that appears as a parent or number in a MappingType 1 mapping.
            strSql.Append(@" Outer Apply( Select a.Number as A_Number,a.Date as A_Date,a.XTypeId as A_XTypeId from tbBase a 
                                              Where Exists(Select '1' From tbObjectMapping Where ObjectType=3 and ObjectID=a.Number 
                                                    And MappingType=2 And ParentID=c.Number) 
                                              And Not Exists(Select '1' From tbObjectMapping Where ObjectType=3 and MappingType=1 And ParentID=a.Number Union 
                                                            Select '1' From tbObjectMapping Where ObjectType=3 and Number=a.Number and MappingType=1)) d ");
            // e re-reads the document found by d; f takes at most one document mapped under
            // d.A_Number with the same exclusion and adds its tbDetailV value with iID 1110.
            strSql.Append(@" Outer Apply( Select b.Number as B_Number,b.XTypeId as B_XTypeId from tbBase b Where b.Number=d.A_Number) e
                                 Outer Apply( Select Top 1 b.Number as Bill_Number,v1.Nvalue from tbBase b Left Join tbDetailV v1 on b.Number = v1.Number and v1.iID=1110
                                              Where Exists(Select '1' From tbObjectMapping Where ObjectType=3 and ObjectID=b.Number 
                                                    And MappingType=2 And ParentID=d.A_Number) And Not Exists(Select '1' From tbObjectMapping Where ObjectType=3 
                                                    and MappingType=1 And ParentID=b.Number Union 
                                                            Select '1' From tbObjectMapping Where ObjectType=3 and Number=b.Number and MappingType=1)) f");
            // The outer filter repeats the date range and the power column, so only rows inside
            // the period and visible to this user remain.
            strSql.Append(" Where " + strBID + " <> '' and a.Date <= '" + SqlText(EndDate) + "' and a.Date >= '" + SqlText(BeginDate) + "' " + strBPower);
            // Keeps tbName rows whose type matches ATypeID_ exactly or by its last four
            // characters, after dropping numbers caught by the tbAccount r_Number exclusion.
            strSql.Append(@" and a.NUmber in (select Number from tbName ta inner join tbTypeDefinition tb on ta.TypeID = tb.TypeID 
                                                  inner join tbTypeDefinition tc on ta.SortType = tc.ID 
                                                  left join tbDetailM m1 on ta.Number = m1.Number AND m1.iID =3201
                                                  left join tbDetailM m2 on ta.Number = m2.Number AND m2.iID =3100 ");
            strSql.Append(" where ta.Date <= '" + SqlText(EndDate) + "' and a.Date >= '" + SqlText(BeginDate) + "' ");
            strSql.Append(@" and ta.Number not in (select r_Number from tbAccount where  (((tb.TypeID in (1300, 1301)) And (ta.ItemType = 1)  And (tb.ItemType = 3)) OR 
                                      ((tb.TypeID = 1305 or tb.TypeID = 1008) AND (ta.ItemType = 3)))) ");
            strSql.Append(" and (ta.TypeID = '" + SqlText(ATypeID_) + "' or right(ta.TypeID,4) = '" + SqlText(ATypeID_) + "' ");
            strSql.Append(" ) ) ");
            // The row's Number must also be referenced by a detail of an account whose TypeID
            // equals STypeID_.
            strSql.Append(" and a.Number in (select r_Number from tbAccountDetail ");
            strSql.Append(" where AccID in (select AccID from tbAccount ");
            strSql.Append(" where TypeID = '" + SqlText(STypeID_) + "')) ");
            // Rows are sorted by date and number, with SortID descending within each number.
            strSql.Append(" Order By a.Date,a.Number,a.SortID DESC  ");
            DataTable dt = new DataTable();

            // Returns what FillData gives for the new table; dtTotal carries the first query's
            // result.
            return DBO.FillData(ProcessData.UI.ConvertConnectStrToFile(DbName), strSql.ToString(), dt);
        }

        /// <summary>
        /// Builds the payables summary for the type suffix BTypeID_. It returns tbBase documents
        /// joined to names, items, accounts and properties, limited to types listed in STypeID_ and
        /// to TypeIDs and account default values containing the digits of j.
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum here is this method's own parameter, so getUserPower writes into it through
            // ref, and the check below reads that value rather than the one the caller passed.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strB1ID = "";
            string strB2ID = "";
            string strBPower = "";

            // User '1', or a power value of '0', compares the bbbb and jj type suffixes. Otherwise
            // the dd suffix is used, and user-specific power column names are built for dd and jj.
            if (UserId == "1")
            {
                strB1ID = " right(bbbb.BTypeID,4) ";
                strB2ID = " right(jj.BTypeID,4) ";
            }
            else if (BNum == "0")
            {
                strB1ID = " right(bbbb.BTypeID,4) ";
                strB2ID = " right(jj.BTypeID,4) ";
            }
            else
            {
                strB1ID = " right(dd.BTypeID,4) ";
                strBPower = "dd.BtypeID" + SqlName(UserId) + "ActiveUserCommunity";
                strB2ID = "jj.BtypeID" + SqlName(UserId) + "ActiveUserCommunity";
            }


            // AccTo is a semicolon-delimited list of type codes, searched with CHARINDEX in the
            // WHERE clause.
            String AccTo = "";
            // When HMTrim yields an empty string, the input is wrapped as a single entry.
            if (ProcessData.UI.HMTrim(STypeID_.ToString()) == "")
            {
                AccTo = ";" + SqlText(STypeID_) + ";";
            }
            else
            {
                // Codes are separated by the letter 'g'; a single part means a single code and
                // gets the same wrapping as above.
                string[] PrepareStr = STypeID_.Split('g');
                if ((PrepareStr).Length == 1)
                {
                    AccTo = ";" + SqlText(STypeID_) + ";";
                }
                else
                {
                    // For example, '12g34g56' adds ';12;', then ' 34;', then ' 56; ', so AccTo
                    // becomes ';12; 34; 56; '.
                    for (int i = 0; i < PrepareStr.Length; i = i + 1)
                    {

                        if (i == 0)
                        {
                            AccTo = AccTo + ";" + SqlText(PrepareStr[i]) + ";";
                        }
                        else if (i == PrepareStr.Length - 1)
                        {
                            AccTo = AccTo + " " + SqlText(PrepareStr[i]) + "; ";
                        }
                        else
                        {
                            AccTo = AccTo + " " + SqlText(PrepareStr[i]) + ";";
                        }
                    }
                }
            }

            // Selects the jj type suffix, name and number, item and account fields, and the tbBase
            // document fields; isNull turns a missing arrears value into 0.
            strSql.Append(@" Select right(jj.BTypeID,4) as TypeID,jj.Name,jj.Number as GYHZNUm, ");
            strSql.Append(@" jj.ItemID,ff.PTypeID as CPTypeID, ");
            strSql.Append(@" aa.AccID,aa.DefaultValue as USE_TYPE, ");
            strSql.Append(@" dd.Number,dd.Date,dd.Total,  ");
            strSql.Append(@" q.ATypeID,k.xnName,k.AID,k.Name, ");
            strSql.Append(@" isNull(k.arrears,0) as arrears,xx.old_no  from (tbBase dd ");
            // The iID 3201 join skips values containing '_ht'. The brackets make the underscore
            // literal, since in LIKE it would otherwise match any single character.
            strSql.Append(@"  Left join tbDetailM m1 WITH ( NOLOCK ) on dd.Number = m1.Number AND m1.iID =3201 and m1.strvalue not like '%[_]ht%' ");
            strSql.Append(@"  Left join tbDetailM m2 WITH ( NOLOCK ) on dd.Number = m2.Number AND m2.iID =3100 ) left join tbName bbbb on " + strB1ID + " = right(bbbb.TypeID,4) ");
            // j is written in as text, so CHARINDEX matches any TypeID containing its digits
            // anywhere: j = 3 matches '1300' as well as '0003'.
            strSql.Append(" and right(bbbb.TypeID,4) = '" + SqlText(BTypeID_) + "' and (CHARINDEX('" + j + "',bbbb.TypeID) > 0) ");
            strSql.Append(@" left join tbName jj on jj.TypeID = dd.TypeID 
                             left join tbProperty s on bbbb.TypeID = s.value and s.ParentID=60 and s.ShortTitle = 'GYS' 
                             left join tbAccountDetail ss on dd.Number=ss.r_Number 
                             Left join tbAccount aa WITH ( NOLOCK ) on aa.AccID = ss.AccID 
                             Left join tbProperty am WITH ( NOLOCK ) on bbbb.TypeID = am.Value and am.ParentID=30 
                             Left join tbName dm WITH ( NOLOCK ) on ff.ATypeID2 = dm.TypeID 
                             Left join tbDetailM aq WITH ( NOLOCK ) on dd.Number = aq.Number and aq.iID=11180 
                             INNER Join tbItem ff WITH ( NOLOCK ) on jj.ItemID=ff.ItemID ");
            // Keeps a row only when its type expression occurs inside the delimited list; '34',
            // for example, is found in ';12; 34; 56; '.
            strSql.Append(" where charindex(" + strB2ID + ",'" + AccTo);
            strSql.Append("') > 0 and right(bbbb.TypeID,4) = '" + SqlText(BTypeID_) + "' and (CHARINDEX('" + j + "',aa.DefaultValue) > 0) " + strBPower);
            // The final filter accepts a match on either the jj or the dd type suffix. Rows are
            // ordered by name and number, then account, then document SortID.
            strSql.Append(" and (right(jj.BTypeID,4) = '" + SqlText(BTypeID_) + "' or right(dd.BTypeID,4) = '" + SqlText(BTypeID_) + "') Order By jj.Name,jj.Number,aa.AccID,dd.SortID ");

            // dt is replaced by FillData's return value before it is returned.
            dt = DBO.FillData(ProcessData.UI.ConvertConnectStrToFile(DbName), strSql.ToString(), dt);
           
            return dt;
        }

        /// <summary>
        /// Checks a user id before it becomes part of a column name. Null comes back as null, any
        /// character other than a letter, digit or underscore throws ArgumentException, and
        /// otherwise the value is returned unchanged.
        /// </summary>
        private static string SqlName(string value)
        {
            if (value == null)
            {
                return null;
            }
            foreach (char ch in value)
            {
                // An empty string has no characters to check and is returned as is, so the power
                // column name then carries no user part.
                if (!char.IsLetterOrDigit(ch) && ch != '_')
                {
                    throw new ArgumentException("Invalid user id.", "value");
                }
            }
            return value;
        }
    }

  
}
