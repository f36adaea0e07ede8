/*
 * Builds SQL text for three phone reports (an ATypeID total, its dated detail list, and a photo
 * list) and runs each through DbHelperSQL.getDataBase(DbName).QueryDataTable, returning the filled
 * DataTable. The two ATypeID methods first call Fuchsia.Load to fill PNum through ENum, and the
 * ANum value it leaves decides whether the query is narrowed by UserID. Caller-supplied values
 * spliced into the SQL pass through EscapeSqlText, and the fixed SQL fragments come from
 * StringTable by number.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using System.IO;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class PhoneReportService3 : SaleReportPhoneInterface
    {
        /// <summary>
        /// 按对象分类汇总
        /// </summary>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // ANum here is the method parameter, so this ref argument lets Load overwrite the
            // caller's value, and the check below reads what Load leaves; PNum, BNum, KNum, SNum
            // and ENum are the instance fields.
            Fuchsia.Load(this, DbName, UserID
                , ref PNum
                , ref BNum
                , ref KNum
                , ref ANum
                , ref SNum
                , ref ENum
            );
            StringBuilder sbFrom = new StringBuilder();

            string WhereBtype = "";
            // A null SortID leaves WhereBtype empty, as does trimmed text that matches neither of
            // the two values tested below.
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    WhereBtype = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    WhereBtype = StringTable.GetString(1256894);
                }
            }

            string strPeopleStr = "";
            string strBtypeID = "";
            // For the one UserID value tested here no people filter is added; otherwise ANum picks
            // between a plain people fragment and one that also carries an escaped UserID
            // condition in strBtypeID.
            if (!(UserID == StringTable.GetString(28256)))
            {
                if (ANum == StringTable.GetString(12982))
                {
                    strPeopleStr = StringTable.GetString(6021);
                }
                else
                {
                    strPeopleStr = StringTable.GetString(2070825);
                    strBtypeID = string.Concat(StringTable.GetString(1595062), EscapeSqlText(UserID), StringTable.GetString(4546));
                }
            }

            sbFrom.Append(StringTable.GetString(2071081));
            sbFrom.Append(StringTable.GetString(2071249));
            sbFrom.Append(StringTable.GetString(2071423));
            sbFrom.Append(StringTable.GetString(2071585));
            // strPeopleStr and strBtypeID are spliced into one fragment, and either may be empty.
            sbFrom.Append(string.Concat(StringTable.GetString(2071747), strPeopleStr, StringTable.GetString(2071802), strBtypeID));
            // WhereBtype is appended last, so the SortID filter follows every other fragment.
            sbFrom.Append(StringConcatenator3.Concat(StringTable.GetString(2071978), WhereBtype));

            DataTable dt = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sbFrom), dt);
        }

        /// <summary>
        /// 按对象分类汇总 详情
        /// </summary>
        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_,
           string UserID, ref DataTable dtTotal)
        {
            // ANum is not a parameter here, so Load writes the instance field that the branch
            // below reads.
            Fuchsia.Load(this, DbName, UserID
                , ref PNum
                , ref BNum
                , ref KNum
                , ref ANum
                , ref SNum
                , ref ENum
            );
            StringBuilder sbFrom = new StringBuilder();

            string WhereSql = "";
            string strBtypeID = "";
            // There is no UserID exemption in this method: any ANum other than the tested value
            // adds the UserID condition through strBtypeID.
            if (ANum == StringTable.GetString(12982))
            {
                WhereSql = StringTable.GetString(2072071);
            }
            else
            {
                WhereSql = StringTable.GetString(2072090);
                strBtypeID = string.Concat(StringTable.GetString(2072370), EscapeSqlText(UserID), StringTable.GetString(4546));
            }

            // Both dates are escaped once and then reused in the two date fragments below.
            string beginDate = EscapeSqlText(BeginDate);
            string endDate = EscapeSqlText(EndDate);

            sbFrom.Append(StringTable.GetString(2072803));
            sbFrom.Append(StringTable.GetString(2073413));
            sbFrom.Append(StringTable.GetString(2073723));
            sbFrom.Append(StringConcatenator3.Concat(StringTable.GetString(2073857), WhereSql));

            // The array size and slot indices come from IntConstants, and string.Concat joins the
            // slots in index order, so those indices fix where endDate, beginDate and strBtypeID
            // land; an unfilled slot stays null and adds nothing.
            string[] dateParts = new string[IntConstants.GetIndex(232696)];
            dateParts[IntConstants.GetIndex(232700)] = StringTable.GetString(2074067);
            dateParts[IntConstants.GetIndex(232704)] = endDate;
            dateParts[IntConstants.GetIndex(232708)] = StringTable.GetString(2074110);
            dateParts[IntConstants.GetIndex(232712)] = beginDate;
            dateParts[IntConstants.GetIndex(232716)] = StringTable.GetString(4546);
            dateParts[IntConstants.GetIndex(232720)] = strBtypeID;
            dateParts[IntConstants.GetIndex(232724)] = StringTable.GetString(2074145);
            sbFrom.Append(string.Concat(dateParts));

            // The same endDate and beginDate pair is used a second time, here without the UserID
            // condition.
            string[] rangeParts = new string[IntConstants.GetIndex(232728)];
            rangeParts[IntConstants.GetIndex(232732)] = StringTable.GetString(2074260);
            rangeParts[IntConstants.GetIndex(232736)] = endDate;
            rangeParts[IntConstants.GetIndex(232740)] = StringTable.GetString(2074110);
            rangeParts[IntConstants.GetIndex(232744)] = beginDate;
            rangeParts[IntConstants.GetIndex(232748)] = StringTable.GetString(2074363);
            sbFrom.Append(string.Concat(rangeParts));

            sbFrom.Append(StringTable.GetString(2074378));

            // ATypeID_ is escaped and inserted twice into one fragment.
            string[] atypeParts = new string[IntConstants.GetIndex(232752)];
            atypeParts[IntConstants.GetIndex(232756)] = StringTable.GetString(2074586);
            atypeParts[IntConstants.GetIndex(232760)] = EscapeSqlText(ATypeID_);
            atypeParts[IntConstants.GetIndex(232764)] = StringTable.GetString(2074653);
            atypeParts[IntConstants.GetIndex(232768)] = EscapeSqlText(ATypeID_);
            atypeParts[IntConstants.GetIndex(232772)] = StringTable.GetString(151464);
            sbFrom.Append(string.Concat(atypeParts));

            sbFrom.Append(StringTable.GetString(2074674));
            // STypeID_ is escaped and wrapped between two fixed fragments, just before the closing
            // text.
            sbFrom.Append(string.Concat(StringTable.GetString(2074872), EscapeSqlText(STypeID_), StringTable.GetString(1324400)));
            sbFrom.Append(StringTable.GetString(2416338));

            DataTable dt = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sbFrom), dt);
        }

        /// <summary>
        /// 查询图片列表
        /// </summary>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            DataTable dt = new DataTable();
            string sql = "";
            string where1 = "";
            string where = "";
            // The date filter is built when either bound is non-blank, and both bounds are
            // inserted, so a blank one goes in as empty text. Trim is called on bdate, edate,
            // btypeid, userid and imagetype, so none of them may be null.
            if ((bdate.Trim() != "") || (edate.Trim() != ""))
            {
                string[] dateParts = new string[IntConstants.GetIndex(232776)];
                dateParts[IntConstants.GetIndex(232780)] = StringTable.GetString(1441622);
                dateParts[IntConstants.GetIndex(232784)] = EscapeSqlText(bdate);
                dateParts[IntConstants.GetIndex(232788)] = StringTable.GetString(1441705);
                dateParts[IntConstants.GetIndex(232792)] = EscapeSqlText(edate);
                dateParts[IntConstants.GetIndex(232796)] = StringTable.GetString(3626);
                where = string.Concat(dateParts);
            }
            // Each later filter is appended to where, so the order is dates, then btypeid, then
            // userid.
            if (btypeid.Trim() != "")
            {
                where = string.Concat(where, StringTable.GetString(1441722), EscapeSqlText(btypeid), StringTable.GetString(3626));
            }
            if (userid.Trim() != "")
            {
                where = string.Concat(where, StringTable.GetString(1441755), EscapeSqlText(userid), StringTable.GetString(3626));
            }
            if (imagetype.Trim() != "")
            {
                // The image-type condition is kept in where1 so it can be placed ahead of the
                // other filters.
                where1 = string.Concat(StringTable.GetString(1441790), EscapeSqlText(imagetype), StringTable.GetString(3626));
            }
            // where1 goes before where, between a fixed head and tail; with every input blank both
            // are empty and only the fixed text runs.
            sql = string.Concat(StringTable.GetString(2075004), where1, where, StringTable.GetString(2076334));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sql, dt);
        }

        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal; for
            // example a'b becomes a''b. A null passes through unchanged, and string.Concat then
            // treats it as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
