/*
 * Builds SQL text for three report queries by joining fixed fragments from StringTable with caller
 * values, then runs it on the database chosen by DbName and returns the filled DataTable. Each
 * caller string is passed through EscapeSql before it is spliced in. GetWeifang first runs a
 * preliminary query and uses its result to pick one of three final query shapes.
 * GetATypeTotalReport calls Fuchsia.Load on several fields before it assembles a type filter, a
 * user-dependent filter and two ATypeID_ blocks.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        /// Builds one query from fixed fragments, the escaped date twice and, when ename is
        /// non-blank, two fragments built around the escaped name.
        /// </summary>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string sqlstr = "";
            string AreaDetailOrder = "";
            string AreaDetailOrderBy = "";

            // ename must not be null because Trim is called on it. A blank or whitespace-only name
            // leaves both fragments empty, so they add nothing to the query.
            if (ename.Trim() != "")
            {
                AreaDetailOrder = string.Concat(StringTable.GetString(1308763), EscapeSql(ename), StringTable.GetString(4546));
                AreaDetailOrderBy = string.Concat(StringTable.GetString(1308796), EscapeSql(ename), StringTable.GetString(3626));
            }
            // The array size and slot positions come from IntConstants, and slots are filled in
            // the order the pieces must appear. string.Concat treats any null slot as empty.
            string[] jarray = new string[IntConstants.GetIndex(139556)];
            jarray[IntConstants.GetIndex(139560)] = StringTable.GetString(1308835);
            jarray[IntConstants.GetIndex(139564)] = EscapeSql(edate);
            jarray[IntConstants.GetIndex(139568)] = StringTable.GetString(3626);
            jarray[IntConstants.GetIndex(139572)] = AreaDetailOrder;
            jarray[IntConstants.GetIndex(139576)] = StringTable.GetString(1309467);
            jarray[IntConstants.GetIndex(139580)] = EscapeSql(edate);
            jarray[IntConstants.GetIndex(139584)] = StringTable.GetString(3626);
            jarray[IntConstants.GetIndex(139588)] = AreaDetailOrderBy;
            jarray[IntConstants.GetIndex(139592)] = StringTable.GetString(1309761);
            sqlstr = string.Concat(jarray);
            
            // The query text passes through SingletonHolder116.ToText before it runs, and dt is
            // the table that QueryDataTable receives to fill.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sqlstr), dt);
        }

        /// <summary>
        /// Works in two stages: a preliminary query filtered by date and, if ename is given, by
        /// name; then one of three final queries chosen from that result.
        /// </summary>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string sqlstrloc = "";
            string AreaDetailOrder = "";
            string AreaDetailOrderBy = "";
            string AreaDetailWhere = "";

            // Three name fragments are built here; the third uses the same StringTable entries as
            // GetXuyifang's second fragment.
            if (ename.Trim() != "")
            {
                AreaDetailOrder = string.Concat(StringTable.GetString(1310227), EscapeSql(ename), StringTable.GetString(3626));
                AreaDetailWhere = string.Concat(StringTable.GetString(1310264), EscapeSql(ename), StringTable.GetString(3626));
                AreaDetailOrderBy = string.Concat(StringTable.GetString(1308796), EscapeSql(ename), StringTable.GetString(3626));

            }
            string[] jarray1 = new string[IntConstants.GetIndex(139596)];
            jarray1[IntConstants.GetIndex(139600)] = StringTable.GetString(1310301);
            jarray1[IntConstants.GetIndex(139604)] = EscapeSql(edate);
            jarray1[IntConstants.GetIndex(139608)] = StringTable.GetString(4546);
            jarray1[IntConstants.GetIndex(139612)] = AreaDetailWhere;
            jarray1[IntConstants.GetIndex(139616)] = StringTable.GetString(1310439);

            string sqlstr = string.Concat(jarray1);

            DataTable dtPartSet = new DataTable();
            // This result is only inspected and never returned; its row count and first cell
            // select the final query.
            dtPartSet = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sqlstr), dtPartSet);
            // If the row count does not exceed the IntConstants threshold, the else branch below
            // supplies the fallback shape.
            if (dtPartSet.Rows.Count > IntConstants.GetIndex(139620))
            {

                // A non-empty first cell selects the longest shape, which contains the escaped
                // date three times and both name fragments. An empty cell, including DBNull whose
                // ToString is empty, selects the shorter shape.
                if (dtPartSet.Rows[IntConstants.GetIndex(139624)][IntConstants.GetIndex(139628)].ToString() != "")
                {
                    string[] jarray2 = new string[IntConstants.GetIndex(139632)];
                    jarray2[IntConstants.GetIndex(139636)] = StringTable.GetString(1310476);
                    jarray2[IntConstants.GetIndex(139640)] = AreaDetailOrder;
                    jarray2[IntConstants.GetIndex(139644)] = StringTable.GetString(1310932);
                    jarray2[IntConstants.GetIndex(139648)] = EscapeSql(edate);
                    jarray2[IntConstants.GetIndex(139652)] = StringTable.GetString(1310971);
                    jarray2[IntConstants.GetIndex(139656)] = EscapeSql(edate);
                    jarray2[IntConstants.GetIndex(139660)] = StringTable.GetString(4546);
                    jarray2[IntConstants.GetIndex(139664)] = AreaDetailOrderBy;
                    jarray2[IntConstants.GetIndex(139668)] = StringTable.GetString(1311165);
                    jarray2[IntConstants.GetIndex(139672)] = EscapeSql(edate);
                    jarray2[IntConstants.GetIndex(139676)] = StringTable.GetString(1311541);
                    sqlstrloc = string.Concat(jarray2);
                }
                else
                {
                    // Shares its opening fragment with the longer shape and its middle fragment
                    // with the fallback below, and it carries only one name fragment and the date.
                    string[] jarray3 = new string[IntConstants.GetIndex(139680)];
                    jarray3[IntConstants.GetIndex(139684)] = StringTable.GetString(1310476);
                    jarray3[IntConstants.GetIndex(139688)] = AreaDetailOrder;
                    jarray3[IntConstants.GetIndex(139692)] = StringTable.GetString(1311703);
                    jarray3[IntConstants.GetIndex(139696)] = EscapeSql(edate);
                    jarray3[IntConstants.GetIndex(139700)] = StringTable.GetString(1311740);
                    sqlstrloc = string.Concat(jarray3);
                }
            }
            else
            {
                // Fallback when the preliminary query returns too few rows; it begins with a
                // fragment that neither of the other two shapes uses.
                string[] jarray = new string[IntConstants.GetIndex(139704)];
                jarray[IntConstants.GetIndex(139708)] = StringTable.GetString(1312068);
                jarray[IntConstants.GetIndex(139712)] = AreaDetailOrder;
                jarray[IntConstants.GetIndex(139716)] = StringTable.GetString(1311703);
                jarray[IntConstants.GetIndex(139720)] = EscapeSql(edate);
                jarray[IntConstants.GetIndex(139724)] = StringTable.GetString(1312526);

                sqlstrloc = string.Concat(jarray);
            }

            // Whichever of the three texts was built is run here and its result is returned.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sqlstrloc), dt);
        }

        /// <summary>
        /// Builds one larger query in a StringBuilder from a type filter derived from STypeID_, a
        /// user-dependent filter chosen from UserID and ANum, and two blocks that each hold the
        /// escaped ATypeID_ and a number from IntConstants.
        /// </summary>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // Fuchsia.Load gets this instance, the PNum, BNum, KNum, SNum and ENum fields and the
            // ANum parameter by reference. ANum may therefore hold a different value after this
            // call, and the ANum test below sees that value.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder sqlstr = new StringBuilder();
            // sqlStrInt is stored in object arrays, so string.Concat renders it through its
            // ToString.
            int sqlStrInt = IntConstants.GetIndex(139728);

            string AreaDetailOrder = "";
            string strwheretype = "";
            string strwheretype2 = "";

            // The normalized value is used only for this test; the split and the single-condition
            // filter use the raw STypeID_.
            string normalizedType = SingletonHolder116.ToText(STypeID_).Trim();
            // When the normalized type is empty, the whole raw STypeID_ is wrapped in a single
            // condition.
            if (normalizedType == "" && !normalizedType.Contains(StringTable.GetString(64)))
            {
                strwheretype2 = string.Concat(StringTable.GetString(1312858), EscapeSql(STypeID_), StringTable.GetString(472134));
            }
            else
            {
                // The separator array's length and its single character both come from
                // IntConstants.
                char[] separator = new char[IntConstants.GetIndex(139732)];
                separator[IntConstants.GetIndex(139736)] = (char)IntConstants.GetIndex(139740);
                string[] enoarray = STypeID_.Split(separator);
                // When the split yields the count that IntConstants gives, the raw string is again
                // used whole as one condition.
                if (enoarray.Length == IntConstants.GetIndex(139744))
                {
                    strwheretype2 = string.Concat(StringTable.GetString(1312858), EscapeSql(STypeID_), StringTable.GetString(472134));
                }
                else
                {

                    // Each element gets its own condition. The element at index 0 takes an opening
                    // fragment. The element at Length minus an IntConstants offset takes the
                    // joining fragment with a different tail. Every other element takes the
                    // joining fragment with the usual tail. The index 0 test comes first, so it
                    // wins if both cases match.
                    for (int i = IntConstants.GetIndex(139748); i < enoarray.Length; i += IntConstants.GetIndex(139756))
                    {
                        if (i == 0)
                        {
                            strwheretype2 = string.Concat(strwheretype2, StringTable.GetString(1312899), EscapeSql(enoarray[i]), StringTable.GetString(472134));

                        }
                        else if (i == enoarray.Length - IntConstants.GetIndex(139752))
                        {
                            strwheretype2 = string.Concat(strwheretype2, StringTable.GetString(1312942), EscapeSql(enoarray[i]), StringTable.GetString(1228787));
                        }
                        else
                        {
                            strwheretype2 = string.Concat(strwheretype2, StringTable.GetString(1312942), EscapeSql(enoarray[i]), StringTable.GetString(472134));
                        }
                    }
                }
            }

            string strwheretype1 = "";
            string sqlstr991 = "";
            // Three cases, checked in order: a specific UserID, then a specific ANum value, then a
            // per-user default. Only the default fills strwheretype and sqlstr991 with the escaped
            // UserID. The first two cases leave them empty and use the same AreaDetailOrder
            // fragment.
            if (UserID == StringTable.GetString(38804))
            {
                AreaDetailOrder = StringTable.GetString(1312981);
                strwheretype1 = StringTable.GetString(1313006);
            }

            else if (ANum == StringTable.GetString(12982))
            {
                strwheretype1 = StringTable.GetString(1313035);
                AreaDetailOrder = StringTable.GetString(1312981);
            }
            else
            {
                AreaDetailOrder = StringTable.GetString(1313064);
                strwheretype = string.Concat(StringTable.GetString(1313342), EscapeSql(UserID), StringTable.GetString(4546));
                strwheretype1 = StringTable.GetString(1313381);
                sqlstr991 = string.Concat(StringTable.GetString(1313663), EscapeSql(UserID), StringTable.GetString(4546));
            }

            // The pieces are appended in a fixed order. strwheretype1 and sqlstr991 go into the
            // first block, and ATypeID_ appears in two blocks that share their middle fragment but
            // have different opening and closing fragments.
            sqlstr.Append(StringTable.GetString(1313700));
            string[] sqlstr2432array = new string[IntConstants.GetIndex(139760)];
            sqlstr2432array[IntConstants.GetIndex(139764)] = StringTable.GetString(1313854);
            sqlstr2432array[IntConstants.GetIndex(139768)] = strwheretype1;
            sqlstr2432array[IntConstants.GetIndex(139772)] = StringTable.GetString(1313963);
            sqlstr2432array[IntConstants.GetIndex(139776)] = EscapeSql(ATypeID_);
            sqlstr2432array[IntConstants.GetIndex(139780)] = StringTable.GetString(1314002);
            sqlstr2432array[IntConstants.GetIndex(139784)] = sqlstr991;
            sqlstr.Append(string.Concat(sqlstr2432array));
            sqlstr.Append(StringTable.GetString(1314049));
            sqlstr.Append(StringTable.GetString(1314066));

            object[] areaArray01 = new object[IntConstants.GetIndex(139788)];
            areaArray01[IntConstants.GetIndex(139792)] = StringTable.GetString(1314097);
            areaArray01[IntConstants.GetIndex(139796)] = EscapeSql(ATypeID_);
            areaArray01[IntConstants.GetIndex(139800)] = StringTable.GetString(1287715);
            areaArray01[IntConstants.GetIndex(139804)] = sqlStrInt;
            areaArray01[IntConstants.GetIndex(139808)] = StringTable.GetString(1314172);

            sqlstr.Append(string.Concat(areaArray01));
            sqlstr.Append(StringTable.GetString(1314199));
            sqlstr.Append(StringTable.GetString(1314355));
            sqlstr.Append(string.Concat(StringTable.GetString(1314597), AreaDetailOrder, StringTable.GetString(1314720), strwheretype));
            // The type filter built from STypeID_ is appended right after the user fragments, so
            // it always follows them.
            sqlstr.Append(StringConcatenator3.Concat(StringTable.GetString(1314807), strwheretype2));

            object[] areaArray02 = new object[IntConstants.GetIndex(139812)];
            areaArray02[IntConstants.GetIndex(139816)] = StringTable.GetString(1314866);
            areaArray02[IntConstants.GetIndex(139820)] = EscapeSql(ATypeID_);
            areaArray02[IntConstants.GetIndex(139824)] = StringTable.GetString(1287715);
            areaArray02[IntConstants.GetIndex(139828)] = sqlStrInt;
            areaArray02[IntConstants.GetIndex(139832)] = StringTable.GetString(1314947);

            sqlstr.Append(string.Concat(areaArray02));
            sqlstr.Append(StringTable.GetString(1314964));

            DataTable dt_No = new DataTable();
            // dt_No is the empty table that QueryDataTable receives to fill.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sqlstr), dt_No);
        }

        /// <summary>
        /// Doubles every single quote so the value stays within its quoted SQL literal; for
        /// example, it's becomes it''s. A null value returns null, which the string.Concat calls
        /// above treat as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
