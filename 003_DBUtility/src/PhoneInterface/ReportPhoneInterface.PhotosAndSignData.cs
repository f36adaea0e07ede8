/*
 * Runs four report queries against the database that DbName selects through
 * DbHelperSQL.getDataBase. Each method builds SQL text by joining fixed fragments from
 * StringTable, looked up by numeric key, with caller values; most filters are added only when
 * their value is non-blank. The methods share no state and do not call one another, so they can be
 * used in any order. Results come back as a DataTable, or as a DataSet from GetListBySignType.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Every filter argument is trimmed before testing, so passing null for any of them throws
        /// NullReferenceException instead of skipping that filter.
        /// </summary>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            DataTable ds = new DataTable();
            string where = "";
            string reportTypeWhere = "";
            string dateWhere = "";

            // One non-blank bound is enough to add the range, and both bounds go in. With bdate
            // set and edate "" the fragment still carries SqlText("") as its end value.
            if (!string.IsNullOrEmpty(bdate.Trim()) || !string.IsNullOrEmpty(edate.Trim()))
            {
                string[] regiondateswhere = new string[] { StringTable.GetString(1441622), SqlText(bdate), StringTable.GetString(1441705), SqlText(edate), StringTable.GetString(3626) };
                dateWhere = string.Concat(regiondateswhere);
            }
            
            if (!string.IsNullOrEmpty(btypeid.Trim()))
            {
                // Type and user filters are appended to dateWhere after the date range, giving the
                // order date, type, user.
                dateWhere = string.Concat(dateWhere, StringTable.GetString(1441722), SqlText(btypeid), StringTable.GetString(3626));
            }
            if (!string.IsNullOrEmpty(userid.Trim()))
            {
                dateWhere = string.Concat(dateWhere, StringTable.GetString(1441755), SqlText(userid), StringTable.GetString(3626));
            }
            if (!string.IsNullOrEmpty(imagetype.Trim()))
            {
                reportTypeWhere = string.Concat(StringTable.GetString(1441790), SqlText(imagetype), StringTable.GetString(3626));
            }
            where = string.Concat(StringTable.GetString(1657773), reportTypeWhere, dateWhere, StringTable.GetString(1659093));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(where, ds);
        }

        /// <summary>
        /// SignType chooses an extra fragment by matching one of two stored strings. Any other
        /// value leaves signWhere empty, so fragment 1444375 is appended on its own.
        /// </summary>
        public override DataSet GetListBySignType(string DbName, string strWhere, string SignType)
        {
            string signWhere = "";
            if (SignType == StringTable.GetString(39499))
            {
                signWhere = StringTable.GetString(1443567);
            }
            else if (SignType == StringTable.GetString(12982))
            {
                signWhere = StringTable.GetString(1443608);
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringTable.GetString(1443649));
            strSql.Append(StringTable.GetString(1444151));
            strSql.Append(string.Concat(StringTable.GetString(1444375), signWhere));
            // strWhere is appended unchanged after fragment 3600. A null strWhere throws on Trim.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(string.Concat(StringTable.GetString(3600), strWhere));
            }
            strSql.Append(StringTable.GetString(1444454));
            strSql.Append(StringTable.GetString(1444846));
            return DbHelperSQL.getDataBase(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// All five inputs pass through EscapeSql first, so the blank checks and the EtypeId ==
        /// loginid comparison below see the escaped values.
        /// </summary>
        public override DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid)
        {
            DataTable dt = new DataTable();
            BeginTime = EscapeSql(BeginTime);
            EndTime = EscapeSql(EndTime);
            EtypeId = EscapeSql(EtypeId);
            BtypeId = EscapeSql(BtypeId);
            loginid = EscapeSql(loginid);
            StringBuilder strSql = new StringBuilder();
            string where = "";
            string wherecontrol = "";
            string btypewhere = "";
            // With loginid blank, where stays empty. If EtypeId equals loginid, one pattern uses
            // loginid twice plus the type fragment. If they differ, another pattern uses loginid
            // once. If EtypeId is blank, btypewhere is still "" and a third pattern uses loginid
            // twice with fragment 1446113.
            if (loginid != "")
            {
                if (EtypeId != "")
                {
                    if (EtypeId == loginid)
                    {
                        btypewhere = string.Concat(StringTable.GetString(1190223), EtypeId, StringTable.GetString(3626));
                        string[] strArrays = new string[] { StringTable.GetString(1445734), loginid, StringTable.GetString(1445777), loginid, StringTable.GetString(3626), btypewhere, StringTable.GetString(99769) };
                        where = string.Concat(strArrays);
                    }
                    else
                    {
                        btypewhere = string.Concat(StringTable.GetString(1190223), EtypeId, StringTable.GetString(3626));
                        string[] strArrays2 = new string[] { StringTable.GetString(1445945), loginid, StringTable.GetString(3626), btypewhere, StringTable.GetString(99948) };
                        where = string.Concat(strArrays2);
                    }
                }
                else
                {
                    string[] strArrays4 = new string[] { StringTable.GetString(1445734), loginid, StringTable.GetString(1446113), loginid, StringTable.GetString(3626), btypewhere, StringTable.GetString(100129) };
                    where = string.Concat(strArrays4);
                }
            }
            // This fragment depends only on loginid being non-blank, whatever EtypeId holds.
            if (loginid != "")
            {
                wherecontrol = string.Concat(wherecontrol, StringTable.GetString(195092));
            }
            if (BtypeId != "")
            {
                // This filter ends with fragment 75, not the 3626 used elsewhere.
                wherecontrol = string.Concat(wherecontrol, StringTable.GetString(1446277), BtypeId, StringTable.GetString(75));
            }
            strSql.Append(StringTable.GetString(1659505));
            strSql.Append(StringTable.GetString(1447548));
            // Begin and end times are always inserted, even when blank. They are followed by
            // wherecontrol, then where, then the closing fragment.
            string[] strArrays7 = new string[] { StringTable.GetString(1447635), BeginTime, StringTable.GetString(1447702), EndTime, StringTable.GetString(3626), wherecontrol, where, StringTable.GetString(1447765) };
            strSql.Append(string.Concat(strArrays7));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        public override DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
            DataTable dt = new DataTable();
            BTypeID = EscapeSql(BTypeID);
            UserID = EscapeSql(UserID);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            State = EscapeSql(State);
            string where = "";
            // The filters append in the order type, user, date range, state.
            if (BTypeID.ToString() != "")
            {
                where = string.Concat(StringTable.GetString(1448039), BTypeID, StringTable.GetString(3626));
            }
            if (UserID.ToString() != "")
            {
                where = string.Concat(where, StringTable.GetString(1448108), UserID, StringTable.GetString(3626));
            }
            if (BeginDate.ToString() != "")
            {
                // The range depends only on BeginDate. EndDate is inserted as it is, so a blank
                // EndDate still goes in, and the range closes with fragment 4546.
                string[] noteDatewhere = new string[] { where, StringTable.GetString(1448135), BeginDate, StringTable.GetString(1448170), EndDate, StringTable.GetString(4546) };
                where = string.Concat(noteDatewhere);
            }
            if (State.ToString() != "")
            {
                where = string.Concat(where, StringTable.GetString(1448207), State, StringTable.GetString(3626));
            }
            // With no filters set, the query is the head fragment followed directly by the tail
            // fragment.
            string strsql = string.Concat(StringTable.GetString(1448238), where, StringTable.GetString(1449184));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strsql, dt);
        }
    }
}
