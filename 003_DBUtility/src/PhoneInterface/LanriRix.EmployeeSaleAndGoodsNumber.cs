/*
 * Builds report queries as text from fragments fetched from StringTable by numeric key, runs them
 * against the database named by DbName, and returns the resulting DataTable. GetEmployeeSale first
 * asks getUserPower for the caller's BNum, PNum, KNum and ENum values, then uses them to choose
 * which join and condition fragments enter the query. Caller text is escaped with EscapeSql before
 * it is concatenated. GetGoodsNumber follows the same pattern with two optional filters and no
 * permission step.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// Splices escaped dates, type IDs, the number j and permission fragments into a single
        /// statement, then executes it through DbHelperSQL.getDataBase(DbName).
        /// </summary>
        public override DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int j, string ENum)
        {
            // This call must come first because it can overwrite PNum, BNum, KNum and ENum by
            // reference, and those values pick the fragments below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Each text value is escaped once here, because later steps concatenate these values
            // directly into the SQL text.
            ETypeID = EscapeSql(ETypeID);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            BTypeID_ = EscapeSql(BTypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            UserId = EscapeSql(UserId);
            DataTable dataTable = new DataTable();

            StringBuilder strSql = new StringBuilder();
            // SortID only selects one of six fixed fragments, so its own text never enters the
            // SQL. A null or unmatched value leaves SortIDStr empty, and then nothing is added at
            // the end.
            string SortIDStr = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == StringTable.GetString(12982))
                    SortIDStr = StringTable.GetString(1256633);
                else if (SortID.ToString().Trim() == StringTable.GetString(14008))
                    SortIDStr = StringTable.GetString(1256718);
                else if (SortID.ToString().Trim() == StringTable.GetString(14197))
                    SortIDStr = StringTable.GetString(1256803);
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                    SortIDStr = StringTable.GetString(1256894);
                else if (SortID.ToString().Trim() == StringTable.GetString(1217111))
                    SortIDStr = StringTable.GetString(1256983);
                else if (SortID.ToString().Trim() == StringTable.GetString(677))
                    SortIDStr = StringTable.GetString(1257074);
            }
            // These fragments stay empty unless a branch below fills them, and an empty fragment
            // adds nothing to the query.
            string EmployeeJoinStr = "", EmployeeRightStr = "", RightStr = "", ETypeIDStr = "", JoinStr = "";
            // A blank PTypeID_ adds no filter. A null one throws on Trim.
            string PTypeIDStr = PTypeID_.Trim().Length == 0 ? "" : StringTable.GetString(1410692) + PTypeID_.Trim() + StringTable.GetString(75);
            // Each of BNum, PNum and KNum is handled the same way. A match adds only fragment
            // 45231. A mismatch adds a different join and appends a UserId condition to RightStr.
            // For example, if only KNum differs, JoinStr is 45231, 45231, 2577867, and RightStr
            // holds only the KNum condition.
            if (BNum == StringTable.GetString(12982))
            {
                JoinStr = JoinStr + StringTable.GetString(45231);
            }
            else
            {
                JoinStr = JoinStr + StringTable.GetString(1410727);
                RightStr = StringTable.GetString(1396577) + UserId + StringTable.GetString(151464);
            }
            if (PNum == StringTable.GetString(12982))
            {
                JoinStr = JoinStr + StringTable.GetString(45231);
            }
            else
            {
                JoinStr = JoinStr + StringTable.GetString(1410844);
                RightStr = RightStr + StringTable.GetString(1410957) + UserId + StringTable.GetString(4546);
            }
            if (KNum == StringTable.GetString(12982))
            {
                JoinStr = JoinStr + StringTable.GetString(45231);
            }
            else
            {
                JoinStr = JoinStr + StringTable.GetString(2577867);
                RightStr = RightStr + StringTable.GetString(1411111) + UserId + StringTable.GetString(4546);
            }
            // ETypeIDStr is filled only when ETypeID differs from this table string.
            if (ETypeID != StringTable.GetString(28256))
            {
                ETypeIDStr = StringTable.GetString(2577984) + ETypeID + StringTable.GetString(102952);
            }
            // ENum follows the same rule but writes to separate employee fragments, which are
            // placed apart from JoinStr and RightStr.
            if (ENum == StringTable.GetString(12982))
            {
                EmployeeJoinStr = StringTable.GetString(45231);
            }
            else
            {
                EmployeeJoinStr = StringTable.GetString(1411146);
                EmployeeRightStr = StringTable.GetString(1411269) + UserId + StringTable.GetString(4546);
            }

            strSql.Append(StringTable.GetString(2578027));
            strSql.Append(StringTable.GetString(2578299));
            strSql.Append(StringTable.GetString(1411873));
            strSql.Append(StringTable.GetString(1412045));
            strSql.Append(StringTable.GetString(1412317));
            strSql.Append(StringTable.GetString(1413019));
            strSql.Append(StringTable.GetString(1413293));
            strSql.Append(StringTable.GetString(1413471));
            strSql.Append(StringTable.GetString(1413767));
            strSql.Append(StringTable.GetString(1413959));
            strSql.Append(StringTable.GetString(1414257));
            strSql.Append(StringTable.GetString(1414451));
            strSql.Append(StringTable.GetString(1414731));
            strSql.Append(StringTable.GetString(1414911));
            // ETypeID and j are joined into the text here and again in later fragments, so any
            // change to how they combine must be made at every occurrence.
            strSql.Append(StringTable.GetString(1414988) + ETypeID + StringTable.GetString(1287715) + j + StringTable.GetString(1415059));
            strSql.Append(StringTable.GetString(2578569));
            strSql.Append(StringTable.GetString(2578829));
            strSql.Append(StringTable.GetString(1624852) + EmployeeJoinStr + StringTable.GetString(2579033));
            strSql.Append(StringTable.GetString(45231) + JoinStr + StringTable.GetString(45231));
            // Employee conditions precede the other permission conditions, and either group may be
            // empty.
            strSql.Append(StringTable.GetString(2579062) + EmployeeRightStr + RightStr);
            // Dates and BTypeID_ enter as escaped text, and no format check is made here.
            strSql.Append(StringTable.GetString(2579344) + BeginDate + StringTable.GetString(2200695) + EndDate + StringTable.GetString(1416221) + BTypeID_ + StringTable.GetString(1408475));
            strSql.Append(StringTable.GetString(1416336) + KTypeID_ + StringTable.GetString(472134) + ETypeIDStr + PTypeIDStr + StringTable.GetString(1416426) + ETypeID + StringTable.GetString(1287715) + j + StringTable.GetString(1380503));
            strSql.Append(StringTable.GetString(1416501));
            // SortIDStr is appended last, so whatever it adds closes the statement.
            strSql.Append(StringTable.GetString(1416512) + ETypeID + StringTable.GetString(1287715) + j + StringTable.GetString(2579371) + ETypeID + StringTable.GetString(2579498) + ETypeID + StringTable.GetString(2579535) + SortIDStr);

            // The statement is run against the database chosen by DbName, and the filled table is
            // returned.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dataTable);
        }
        /// <summary>
        /// 获取商品库存
        /// </summary>
        public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable dt = new DataTable();
            // Str collects optional filters. PTypeid and KTypeid each add their escaped value only
            // when non-blank, and if both are blank Str stays empty. A null argument throws on
            // ToString.
            string Str = "";

            StringBuilder strSql = new StringBuilder();

            if (PTypeid.ToString().Trim() != "")
            {
                Str = Str + StringTable.GetString(2455102) + EscapeSql(PTypeid) + StringTable.GetString(151464);
            }
            if (KTypeid.ToString().Trim() != "")
            {
                Str = Str + StringTable.GetString(2455139) + EscapeSql(KTypeid) + StringTable.GetString(21808);
            }

            strSql.Append(StringTable.GetString(2455178));
            strSql.Append(StringTable.GetString(2455277));
            strSql.Append(StringTable.GetString(2455360));
            strSql.Append(StringTable.GetString(2455485));
            strSql.Append(StringTable.GetString(2455653));
            strSql.Append(StringTable.GetString(2455823));
            strSql.Append(StringTable.GetString(2456163));
            strSql.Append(StringTable.GetString(2456461));
            strSql.Append(StringTable.GetString(2456520));
            strSql.Append(StringTable.GetString(2456635));
            // The filters follow the last fixed fragment, with PTypeid first and then KTypeid.
            strSql.Append(StringTable.GetString(195092) + Str);
            // The query runs against the database chosen by DbName, and dt is returned filled.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
    }
}
