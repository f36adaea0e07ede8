/*
 * Looks up punch-card records for one login, or for all logins when none is given, and returns one
 * page of them while setting recordCount to the total. The date is resolved first and then turned
 * into a log key. A WHERE fragment, two column fragments and a table list are built according to
 * aType, and these four pieces fill a format string. Several statements then run in order on the
 * database chosen by DBName: an optional command, a batch command, the composed query, a count
 * query and finally the page query. The count and page queries contain none of the composed SQL,
 * so they see its work only through what it leaves in the database.
 */
using System;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Data.SqlClient;
using DBUtility;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// 获取员工打卡信息
        /// </summary>
        /// <param name="aLoginID">登陆用户</param>
        /// <param name="aStrDate">开始时间 如：2015-01-01</param>
        /// <param name="aType">查询类型 汇总 或 详细</param>
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {
            string aLogID;

            string strDay;  //表名称参数
            StringBuilder sb_Where1;
            string strSql;
            StringBuilder sb_Where;

            StringBuilder sb_Column;
            StringBuilder sb_Column1;
            string Parameters = "";
            string strSqlB;

            string Paremeters2 = "";

            DataTable dtPunch;
            DateTime tCalcDayDate;
            string aStrDate1;

            // With no start date, today's date is formatted and then parsed back, so both paths
            // reach tCalcDayDate through Convert.ToDateTime, which throws on text it cannot parse.
            if (!string.IsNullOrEmpty(aStrDate))
            {
                aStrDate1 = aStrDate;
            }
            else
            {
                tCalcDayDate = DateTime.Now;
                aStrDate1 = ScopedHolder015.ToDateString(ref tCalcDayDate);
            }
            tCalcDayDate = Convert.ToDateTime(aStrDate1);
            // aLogID is the only value that feeds the table lookup at 84, and it exists only in
            // the first aType branch.
            aLogID = ScopedHolder101.Format(ref tCalcDayDate, StringTable.GetString(181070));
            strDay = "";
            sb_Where = new StringBuilder();

            // The login is passed through EscapeSqlText before it goes into the SQL text. An empty
            // login instead appends a fixed condition with no user in it.
            if (string.IsNullOrEmpty(aLoginID))
                sb_Where.Append(StringTable.GetString(292455));
            else
                Upland.AppendFormat(sb_Where, StringTable.GetString(292480), EscapeSqlText(aLoginID));


            sb_Column = new StringBuilder();
            sb_Column1 = new StringBuilder();

            if (aType == StringTable.GetString(39499))
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {

                    sb_Where.Append(StringTable.GetString(292551));                   //设置时间查询条件  卡表

                    // The date text is split on one separator character, and two of the pieces are
                    // parsed as whole numbers. int.Parse throws if either piece is not numeric,
                    // and the indexing throws if the split gives too few pieces.
                    string dateText = SingletonHolder116.ToText(aStrDate);
                    char[] separators = new char[IntConstants.GetIndex(110840)];
                    separators[IntConstants.GetIndex(110844)] = (char)IntConstants.GetIndex(110848);
                    string[] time = dateText.Split(separators);
                    int beginMonth = int.Parse(time[IntConstants.GetIndex(110852)]);
                    int endMonth = int.Parse(time[IntConstants.GetIndex(110856)]);

                    SharedHolder036.AppendFormat(sb_Column, StringTable.GetString(292646), beginMonth, endMonth);

                    SharedHolder036.AppendFormat(sb_Column1, StringTable.GetString(292944), beginMonth, endMonth);
                }
                // strDay starts from a table text. Each row returned for aLogID then appends its
                // column value wrapped in two more texts. With no rows, only the starting text
                // remains.
                strDay = StringTable.GetString(195092);

                dtPunch = ScopedHolder028.Query(this, StringTable.GetString(14008), aLogID, DBName);

                if (dtPunch.Rows.Count > IntConstants.GetIndex(110860))
                {
                    for (int i = IntConstants.GetIndex(110864); i < dtPunch.Rows.Count; i += IntConstants.GetIndex(110868))
                    {
                        strDay = string.Concat(strDay, StringTable.GetString(293238), dtPunch.Rows[i][StringTable.GetString(293277)].ToString(), StringTable.GetString(151464));//获取表明名称
                    }
                }
            }
            else if (aType == StringTable.GetString(12982))
            {
                // Both dates give a range filter and a start date alone gives a single-date
                // filter. An end date without a start date is ignored, and any other aType leaves
                // both column fragments and strDay empty.
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    SharedHolder036.AppendFormat(sb_Column, StringTable.GetString(293298), EscapeSqlText(aStrDate), EscapeSqlText(aEndDate));
                    SharedHolder036.AppendFormat(sb_Column1, StringTable.GetString(293298), EscapeSqlText(aStrDate), EscapeSqlText(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {

                    Upland.AppendFormat(sb_Column, StringTable.GetString(293454), EscapeSqlText(aStrDate));          //设置时间查询条件  卡表
                    Upland.AppendFormat(sb_Column1, StringTable.GetString(293454), EscapeSqlText(aStrDate));          //设置时间查询条件  卡表
                }

            }
            // The array slots decide which placeholder in the format each piece fills, so a change
            // to the format must keep the same slot order.
            string sqlFormat = StringTable.GetString(293529);
            object[] sqlArgs = new object[IntConstants.GetIndex(110872)];
            sqlArgs[IntConstants.GetIndex(110876)] = sb_Column;
            sqlArgs[IntConstants.GetIndex(110880)] = sb_Column1;
            sqlArgs[IntConstants.GetIndex(110884)] = sb_Where;
            sqlArgs[IntConstants.GetIndex(110888)] = strDay;
            strSql = string.Format(sqlFormat, sqlArgs);

            sb_Where1 = new StringBuilder();
            Parameters = StringTable.GetString(300259);
            // The extra command runs only when the scalar result's text equals the same table text
            // used to pick the second aType branch.
            if (DbHelperSQL.getDataBase(DBName).GetSingle(Parameters).ToString() == StringTable.GetString(12982))
            {
                sb_Where1 = new StringBuilder();
                sb_Where1.Append(StringTable.GetString(300372));

                int LogID = DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(sb_Where1));
            }
            // The batch is one command made from the listed texts joined in the order shown, and
            // it always runs before the composed query.
            sb_Where1 = new StringBuilder();
            sb_Where1.Append(StringTable.GetString(300421));
            sb_Where1.Append(StringTable.GetString(183101));
            sb_Where1.Append(StringTable.GetString(223922));
            sb_Where1.Append(StringTable.GetString(300476));
            sb_Where1.Append(StringTable.GetString(300533));
            sb_Where1.Append(StringTable.GetString(300586));
            sb_Where1.Append(StringTable.GetString(300651));
            sb_Where1.Append(StringTable.GetString(300716));
            sb_Where1.Append(StringTable.GetString(300777));
            sb_Where1.Append(StringTable.GetString(300840));
            sb_Where1.Append(StringTable.GetString(300899));
            sb_Where1.Append(StringTable.GetString(300956));
            sb_Where1.Append(StringTable.GetString(301021));
            sb_Where1.Append(StringTable.GetString(301086));
            sb_Where1.Append(StringTable.GetString(301149));
            sb_Where1.Append(StringTable.GetString(301200));
            sb_Where1.Append(StringTable.GetString(301251));
            sb_Where1.Append(StringTable.GetString(301314));

            int LogID1 = DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(sb_Where1));
            // The composed SQL runs behind a prefix text.
            strSqlB = StringConcatenator3.Concat(StringTable.GetString(301375), strSql);
            DataSet dsPunch = DbHelperSQL.getDataBase(DBName).Query(strSqlB);
            Paremeters2 = StringTable.GetString(301807);
            dtPunch = DbHelperSQL.getDataBase(DBName).Query(Paremeters2).Tables[IntConstants.GetIndex(110896)];

            // The total comes from a single cell of the count result, so a result with no rows or
            // non-integer text throws here.
            recordCount = int.Parse(dtPunch.Rows[IntConstants.GetIndex(110900)][IntConstants.GetIndex(110904)].ToString());

            // The page query is joined from three table texts plus pageSize and page. The two
            // numbers go into the SQL as their integer text.
            object[] pageArgs = new object[IntConstants.GetIndex(110908)];
            pageArgs[IntConstants.GetIndex(110912)] = StringTable.GetString(183997);
            pageArgs[IntConstants.GetIndex(110916)] = pageSize;
            pageArgs[IntConstants.GetIndex(110920)] = StringTable.GetString(769351);
            pageArgs[IntConstants.GetIndex(110924)] = page;
            pageArgs[IntConstants.GetIndex(110928)] = StringTable.GetString(769773);
            Paremeters2 = string.Concat(pageArgs);
            dtPunch = DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(Paremeters2)).Tables[IntConstants.GetIndex(110932)];

            // The caller gets only the page's rows, and the total is returned through recordCount.
            return dtPunch;
        }
    }
}
