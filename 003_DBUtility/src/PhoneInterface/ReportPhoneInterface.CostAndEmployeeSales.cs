/*
 * Builds report queries by joining StringTable fragments with caller arguments, runs each through
 * DbHelperSQL on the database named by DbName, and returns the rows as a DataTable. The first two
 * methods call getUserPower for the login first, and its permission values decide the filtering:
 * one fixed login and one permission value get no per-login list, while any other login gets
 * clauses built from its own id. GetGoodsNumber instead adds one clause for each non-blank PTypeid
 * or KTypeid.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 封装操作数据的常用方法。
    /// </summary>
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum)// 进销存-成本报表
        {
            // Must run first: ANum and the other permission values are passed by ref and may be
            // replaced, and the ANum test below reads the value left after this call.
            getUserPower(DbName, loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder Comm = new StringBuilder();

            #region 科目筛选
            string AccountInfo = "";
            string ANameList = "";
            // Checked in order: the fixed login, then the fixed ANum value, each with its own
            // AccountInfo and an empty ANameList; any other login gets a third AccountInfo plus a
            // list clause around its login id.
            if (loginid == StringTable.GetString(38804))
            {
                AccountInfo = StringTable.GetString(3600);
                ANameList = "";
            }
            else if (ANum == StringTable.GetString(12982))
            {
                AccountInfo = StringTable.GetString(6021);
                ANameList = "";
            }
            else
            {
                AccountInfo = StringTable.GetString(1555306);
                ANameList = string.Concat(StringTable.GetString(1228597), SqlText(loginid), StringTable.GetString(4546));
            }
            #endregion

            ATypeID_ = SqlText(ATypeID_);
            // A blank id after SqlText is replaced by a fixed default instead of being spliced in
            // empty.
            if (ATypeID_ == "") { ATypeID_ = StringTable.GetString(661033); }

            Comm.Append(StringTable.GetString(1555401));
            Comm.Append(StringTable.GetString(1555607));
            Comm.Append(StringTable.GetString(1555821));
            Comm.Append(StringTable.GetString(1555973) + AccountInfo + StringTable.GetString(1556006) + ATypeID_ + StringTable.GetString(1556097) + ANameList);
            // ATypeID_ appears three times across this line and the one above, so every copy must
            // match.
            Comm.Append(StringTable.GetString(1556110) + ATypeID_ + StringTable.GetString(1556143) + ATypeID_ + StringTable.GetString(1556176));
            DataTable dt = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(Comm.ToString(), dt);
        }

        public override DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int showNum, string ENum)
        {
            // Here PNum, BNum, KNum and ENum are this method's own parameters, so caller values
            // may be overwritten before ENum is tested.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder Comm = new StringBuilder();
            string ProjectFilter = "", SubStoreFilter = "";//分仓筛选
            // SubStoreFilter stays empty in the first two cases.
            if (UserId == StringTable.GetString(38804))
            {
                ProjectFilter = "";
            }
            else if (ENum == StringTable.GetString(12982))
            {
                ProjectFilter = "";
            }
            else
            {
                ProjectFilter = StringTable.GetString(1619515);
                SubStoreFilter = string.Concat(StringTable.GetString(1411269), UserId, StringTable.GetString(4546));
            }
            ETypeID = SqlText(ETypeID);
            Comm.Append(StringTable.GetString(1619640));
            Comm.Append(StringTable.GetString(1619866));
            Comm.Append(StringTable.GetString(1620168));
            Comm.Append(StringTable.GetString(1620466) + ProjectFilter);
            // showNum is an int appended as decimal text, e.g. 10 becomes "10"; with ETypeID it
            // recurs in three fragments that must stay in step.
            Comm.Append(StringTable.GetString(1620714) + ETypeID + StringTable.GetString(1287715) + showNum + StringTable.GetString(1620819));
            Comm.Append(StringTable.GetString(1621011));
            Comm.Append(StringTable.GetString(1621313));
            Comm.Append(StringTable.GetString(1621607));
            Comm.Append(StringTable.GetString(1621895));
            Comm.Append(StringTable.GetString(1622189));
            Comm.Append(StringTable.GetString(1622483));
            Comm.Append(StringTable.GetString(1622787) + ETypeID + StringTable.GetString(1287715) + showNum + StringTable.GetString(1622955));
            Comm.Append(StringTable.GetString(1622978) + ETypeID + StringTable.GetString(1287715) + showNum + StringTable.GetString(1380503));
            Comm.Append(StringTable.GetString(1623097) + ETypeID + StringTable.GetString(1623152) + ETypeID + StringTable.GetString(1623187) + SubStoreFilter);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(Comm.ToString(), dt);
        }

        public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable dt = new DataTable();
            string filter = "";
            StringBuilder sb = new StringBuilder();
            // Trim on a null id throws NullReferenceException; a blank or whitespace id adds no
            // clause.
            if (PTypeid.ToString().Trim() != "")
            {
                filter = filter + StringTable.GetString(1236678) + SqlText(PTypeid) + StringTable.GetString(1236713);
            }
            if (KTypeid.ToString().Trim() != "")
            {
                // When both ids are given, the PTypeid clause comes first in filter.
                filter = filter + StringTable.GetString(1559655) + SqlText(KTypeid) + StringTable.GetString(151464);
            }
            sb.Append(StringTable.GetString(1559692));
            sb.Append(StringTable.GetString(1559793));
            sb.Append(StringTable.GetString(1559894));
            sb.Append(StringTable.GetString(1560038));
            sb.Append(StringTable.GetString(1560145));
            sb.Append(StringTable.GetString(1560206));
            sb.Append(StringTable.GetString(1560247));
            sb.Append(StringTable.GetString(1560294));
            sb.Append(StringTable.GetString(1560411));
            // With both ids blank, filter is empty and the query runs without them.
            sb.Append(StringTable.GetString(3600) + filter);

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), dt);

        }
    }
}
