/*
 * Runs three report queries against the database named by DbName and returns the results as
 * DataTables. GetPayableListfz calls two stored procedures, each with its own parameter dictionary
 * built through Holder0542.AddParameter. The first procedure fills the caller's dtTotal through
 * the ref argument, and the second produces the returned table. GetXuyifang and GetWeifang instead
 * build SQL text from StringTable fragments, the escaped ename and the quote-doubled edate, and
 * run it with QueryDataTable. GetWeifang first runs a probe query and uses its result to choose
 * among three final query shapes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// SIIV8.0版的操作类
    /// </summary>
    partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
    {

        #region 应付款明细账

        /// <summary>
        /// 应付账明细账（分组）
        /// </summary>
        public override DataTable GetPayableListfz(string DbName, string STypeID_, string starttime, string endtime,
            string BTypeID_, ref DataTable dtTotal)
        {
            // Only starttime is passed to this first procedure, not endtime; BTypeID_ and STypeID_
            // are passed through unchanged, and the other values are fixed strings, empty strings
            // or IntConstants values.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            Holder0542.AddParameter(parameters, StringTable.GetString(2064999), StringTable.GetString(1174334));
            Holder0542.AddParameter(parameters, StringTable.GetString(2065016), StringTable.GetString(2065726));
            Holder0542.AddParameter(parameters, StringTable.GetString(2065056), "");
            Holder0542.AddParameter(parameters, StringTable.GetString(2065075), BTypeID_);
            Holder0542.AddParameter(parameters, StringTable.GetString(2065094), "");
            Holder0542.AddParameter(parameters, StringTable.GetString(2065113), "");
            Holder0542.AddParameter(parameters, StringTable.GetString(2065132), starttime);//要查询的起始时间
            Holder0542.AddParameter(parameters, StringTable.GetString(2065147), "");
            Holder0542.AddParameter(parameters, StringTable.GetString(2065156), "");
            Holder0542.AddParameter(parameters, StringTable.GetString(2057256), STypeID_);
            Holder0542.AddParameter(parameters, StringTable.GetString(2065169), StringTable.GetString(28256));
            Holder0542.AddParameter(parameters, StringTable.GetString(2065190), IntConstants.GetIndex(235240));
            Holder0542.AddParameter(parameters, StringTable.GetString(2065203), IntConstants.GetIndex(235244));
            Holder0542.AddParameter(parameters, StringTable.GetString(2065222), IntConstants.GetIndex(235248));
            Holder0542.AddParameter(parameters, StringTable.GetString(5405), IntConstants.GetIndex(235252));

            // The dtTotal passed in by the caller is handed to RunProcedure, and the result of
            // ProcedureExecutor.Execute replaces it, so the caller sees that result through the
            // ref parameter.
            dtTotal = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2065241), dtTotal, parameters));

            // This second dictionary is built independently of the first, and it receives both
            // starttime and endtime along with the same BTypeID_ and STypeID_. It shares one key
            // and value pair with the first set.
            Dictionary<string, object> parametersa = new Dictionary<string, object>();
            Holder0542.AddParameter(parametersa, StringTable.GetString(1552303), StringTable.GetString(2065276));
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065281), StringTable.GetString(2065726));
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065300), "");
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065319), BTypeID_);
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065338), "");
            Holder0542.AddParameter(parametersa, StringTable.GetString(1429040), "");
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065357), "");
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065374), starttime);//要查询的起始时间
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065397), endtime);
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065416), StringTable.GetString(39499));
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065425), "");
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065438), "");
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065453), "");
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065466), "");
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065493), "");
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065506), "");
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065523), STypeID_);
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065169), StringTable.GetString(28256));
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065540), StringTable.GetString(12982));
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065563), StringTable.GetString(3519));
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065576), StringTable.GetString(3519));
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065601), StringTable.GetString(39499));
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065622), "");
            Holder0542.AddParameter(parametersa, StringTable.GetString(2065643), "");
            Holder0542.AddParameter(parametersa, StringTable.GetString(5405), StringTable.GetString(2065672));


            // The fresh table is the fill target for RunProcedure, and its result replaces it.
            DataTable dtStartEnd = new DataTable();
            dtStartEnd = DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2065687), dtStartEnd, parametersa);
            // This row-count check comes before any indexing, so an empty result skips the marker
            // test and is returned as it came back.
            if (dtStartEnd.Rows.Count > IntConstants.GetIndex(235256))
            {
                // When the checked cell of the chosen row equals a fixed marker string, the result
                // is discarded and replaced by a new table with no columns and no rows. dtTotal is
                // left as the first procedure set it.
                if (dtStartEnd.Rows[IntConstants.GetIndex(235260)][IntConstants.GetIndex(235264)].ToString() == StringTable.GetString(41090))
                {
                    dtStartEnd = new DataTable();
                }
            }

            return dtStartEnd;

        }
        #endregion

        /// <summary>
        /// 应收账款账款核对查询表
        /// </summary>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            // ename goes through EscapeSql before it is spliced into the SQL text; edate instead
            // has its single quotes doubled at each place it is inserted below.
            ename = EscapeSql(ename);
            DataTable dtTotal = new DataTable();
            string str = "";
            string faren_str = "";
            string czy_str = "";
            // When ename is blank or only whitespace, both filter fragments stay empty strings and
            // add nothing to the query text.
            if (ename.Trim() != "")
            {
                faren_str = string.Concat(StringTable.GetString(1308763), ename, StringTable.GetString(4546));
                czy_str = string.Concat(StringTable.GetString(1308796), ename, StringTable.GetString(3626));
            }
            // The pieces are joined in array order, so the positions that IntConstants.GetIndex
            // returns decide where each fragment lands. edate appears twice, each time followed by
            // one of the two optional name fragments.
            string[] Str2 = new string[IntConstants.GetIndex(235268)];
            Str2[IntConstants.GetIndex(235272)] = StringTable.GetString(1308835);
            Str2[IntConstants.GetIndex(235276)] = edate.Replace("'", "''");
            Str2[IntConstants.GetIndex(235280)] = StringTable.GetString(3626);
            Str2[IntConstants.GetIndex(235284)] = faren_str;
            Str2[IntConstants.GetIndex(235288)] = StringTable.GetString(1309467);
            Str2[IntConstants.GetIndex(235292)] = edate.Replace("'", "''");
            Str2[IntConstants.GetIndex(235296)] = StringTable.GetString(3626);
            Str2[IntConstants.GetIndex(235300)] = czy_str;
            Str2[IntConstants.GetIndex(235304)] = StringTable.GetString(1309761);
            str = string.Concat(Str2);
            // The joined text passes through SingletonHolder116.ToText before it is executed, and
            // the empty dtTotal serves only as the fill target.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(str), dtTotal);
        }
        /// <summary>
        /// 应收账款账款未核对查询表
        /// </summary>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            // edate has its quotes doubled once here, so every later reuse below is already
            // escaped and needs no further Replace.
            edate = edate.Replace("'", "''");
            ename = EscapeSql(ename);
            DataTable dtTotal = new DataTable();
            string str = "";
            string faren_str = "";
            string wdb_str = "";
            string czy_str = "";
            // All three name fragments are built from the same escaped ename and are all left
            // empty when it is blank. Each fragment is used in a different part of the queries
            // below.
            if (ename.Trim() != "")
            {
                faren_str = string.Concat(StringTable.GetString(1310227), ename, StringTable.GetString(3626));
                czy_str = string.Concat(StringTable.GetString(1310264), ename, StringTable.GetString(3626));
                wdb_str = string.Concat(StringTable.GetString(1308796), ename, StringTable.GetString(3626));
            }
            // This probe query uses edate and czy_str, and its result decides which of the three
            // final query texts is built.
            string[] Str3 = new string[IntConstants.GetIndex(235308)];
            Str3[IntConstants.GetIndex(235312)] = StringTable.GetString(1310301);
            Str3[IntConstants.GetIndex(235316)] = edate;
            Str3[IntConstants.GetIndex(235320)] = StringTable.GetString(4546);
            Str3[IntConstants.GetIndex(235324)] = czy_str;
            Str3[IntConstants.GetIndex(235328)] = StringTable.GetString(1310439);
            string strw = string.Concat(Str3);
            DataTable dtw = new DataTable();
            dtw = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strw), dtw);

            // When the probe returns rows, the content of one cell of the chosen row picks between
            // the two branches below.
            if (dtw.Rows.Count > IntConstants.GetIndex(235332))
            {
                // A non-empty cell selects the longest form, which inserts faren_str, uses edate
                // three times, and adds wdb_str.
                if (dtw.Rows[IntConstants.GetIndex(235336)][IntConstants.GetIndex(235340)].ToString() != "")
                {
                    string[] strArray1 = new string[IntConstants.GetIndex(235344)];
                    strArray1[IntConstants.GetIndex(235348)] = StringTable.GetString(1310476);
                    strArray1[IntConstants.GetIndex(235352)] = faren_str;
                    strArray1[IntConstants.GetIndex(235356)] = StringTable.GetString(1310932);
                    strArray1[IntConstants.GetIndex(235360)] = edate;
                    strArray1[IntConstants.GetIndex(235364)] = StringTable.GetString(1310971);
                    strArray1[IntConstants.GetIndex(235368)] = edate;
                    strArray1[IntConstants.GetIndex(235372)] = StringTable.GetString(4546);
                    strArray1[IntConstants.GetIndex(235376)] = wdb_str;
                    strArray1[IntConstants.GetIndex(235380)] = StringTable.GetString(1311165);
                    strArray1[IntConstants.GetIndex(235384)] = edate;
                    strArray1[IntConstants.GetIndex(235388)] = StringTable.GetString(1311541);
                    str = string.Concat(strArray1);
                }
                else
                {
                    // An empty cell selects a shorter form that starts with the same opening
                    // fragment and faren_str as the branch above, but uses edate only once.
                    string[] strArray2 = new string[IntConstants.GetIndex(235392)];
                    strArray2[IntConstants.GetIndex(235396)] = StringTable.GetString(1310476);
                    strArray2[IntConstants.GetIndex(235400)] = faren_str;
                    strArray2[IntConstants.GetIndex(235404)] = StringTable.GetString(1311703);
                    strArray2[IntConstants.GetIndex(235408)] = edate;
                    strArray2[IntConstants.GetIndex(235412)] = StringTable.GetString(1311740);
                    str = string.Concat(strArray2);
                }
            }
            else
            {
                // When the probe returns no rows, the query starts with a different opening
                // fragment. It then shares the middle fragment and the single edate insertion with
                // the branch above.
                string[] strArray3 = new string[IntConstants.GetIndex(235416)];
                strArray3[IntConstants.GetIndex(235420)] = StringTable.GetString(1312068);
                strArray3[IntConstants.GetIndex(235424)] = faren_str;
                strArray3[IntConstants.GetIndex(235428)] = StringTable.GetString(1311703);
                strArray3[IntConstants.GetIndex(235432)] = edate;
                strArray3[IntConstants.GetIndex(235436)] = StringTable.GetString(1312526);
                str = string.Concat(strArray3);
            }
            // Whichever branch ran, str holds the final query text, and dtTotal, still empty,
            // receives its result.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(str), dtTotal);
        }
    }
}
