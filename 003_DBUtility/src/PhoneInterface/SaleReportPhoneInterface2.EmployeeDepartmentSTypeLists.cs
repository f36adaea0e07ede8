/*
 * Builds and runs SQL queries that return employee and department lists for a phone client,
 * reading each query's text from StringTable and running it on the database named by DBName.
 * GetEmployeeList first runs three lookup queries that set three flag strings, then uses those
 * flags to choose between two shapes of final query. GetDepartmentList builds one query around the
 * escaped parent id. GetSTypeList does no query.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface 
    {
        /// <summary>
        /// Runs four queries in sequence against the same database, and the first three only feed
        /// the choice of the fourth.
        /// </summary>
        public override System.Data.DataTable GetEmployeeList(string DBName, string loginid, string parid)
        {
            // Each flag is set to StringTable entry 12982 or 39499, and stays empty when its
            // lookup returns no rows.
            string isTymd = "";
            string isDay = "";
            string isOther = "";
            // The raw loginid and parid go into SQL only after passing through EscapeSqlValue.
            string safeLoginId = EscapeSqlValue(loginid);
            string safeParid = EscapeSqlValue(parid);
            // This first lookup query takes no caller input.
            string strSql = StringTable.GetString(1486049);
            DataTable dt = DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[IntConstants.GetIndex(262028)];
            if (dt != null)
                if (dt.Rows.Count != 0)
                    if (dt.Rows[IntConstants.GetIndex(262032)][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                        isTymd = StringTable.GetString(12982);
                    else
                        isTymd = StringTable.GetString(39499);
            
            // The login id is placed between two fixed fragments. isDay depends only on whether
            // any row comes back, not on a column value.
            strSql = string.Concat(StringTable.GetString(1489115), safeLoginId, StringTable.GetString(1486255));
            dt = DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[IntConstants.GetIndex(262036)];

            if (dt != null && dt.Rows.Count != 0)
                isDay = StringTable.GetString(12982);
            else
                isDay = StringTable.GetString(39499);
            
            // For isOther, a column of the first row is compared against entry 12982.
            strSql = string.Concat(StringTable.GetString(1486332), safeLoginId, StringTable.GetString(16124));
            dt = DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[IntConstants.GetIndex(262040)];
            if (dt != null)
                if (dt.Rows.Count != 0)
                    if (dt.Rows[IntConstants.GetIndex(262044)][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
                        isOther = StringTable.GetString(12982);
                    else
                        isOther = StringTable.GetString(39499);

            // By default, typeid is the 272482 fragment followed by the escaped parid twice, each
            // time between fixed fragments.
            string typeid = StringTable.GetString(272482);
            string SpaceTypeID = "";
            string[] b ={
                typeid,
                StringTable.GetString(1489206),
                safeParid,
                StringTable.GetString(1487623),
                safeParid,
                StringTable.GetString(1489267)
            };
            typeid = string.Concat(b);
            // The unescaped parid is compared here, and a match leaves typeid as only the 272482
            // fragment.
            if (parid == StringTable.GetString(1486543))
            {
                typeid = StringTable.GetString(272482);
            }
            // Only when isTymd matches 12982, isOther does not, and isDay does not, does the query
            // also embed the login id. Every other combination uses the 1687416 prefix plus
            // typeid.
            if (isTymd == StringTable.GetString(12982))
            {
                if (isOther != StringTable.GetString(12982))
                {
                    if (isDay == StringTable.GetString(12982))
                    {
                        SpaceTypeID = StringConcatenator3.Concat(StringTable.GetString(1687416), typeid);
                    }
                    else
                    {
                        string[] c ={
                                        StringTable.GetString(1687586),
                                        typeid,
                                        StringTable.GetString(1487320),
                                        safeLoginId,
                                        StringTable.GetString(2844949)
                                        };
                        SpaceTypeID = string.Concat(c);
                    }
                }
                else
                {
                    SpaceTypeID = StringConcatenator3.Concat(StringTable.GetString(1687416), typeid);
                }
            }
            else
            {
                SpaceTypeID = StringConcatenator3.Concat(StringTable.GetString(1687416), typeid);
            }
            // Returns the table at the configured index of whichever query was chosen.
            return DbHelperSQL.getDataBase(DBName).Query(SpaceTypeID).Tables[IntConstants.GetIndex(262100)];
        }
        public override System.Data.DataTable GetDepartmentList(string DBName, string loginid, string Parid)
        {
            // The escaped parent id fills two slots of the five-part query, and loginid is not
            // used.
            string safeParid = EscapeSqlValue(Parid);
            string[] strs ={
                            StringTable.GetString(1489742),
                            safeParid,
                            StringTable.GetString(1487623),
                            safeParid,
                            StringTable.GetString(1489912)
             };
            string SpaceTypeID = string.Concat(strs);
            return DbHelperSQL.getDataBase(DBName).Query(SpaceTypeID).Tables[IntConstants.GetIndex(262128)];
        }
        /// <summary>
        /// Always returns null, so callers must handle a missing table.
        /// </summary>
        public override System.Data.DataTable GetSTypeList(string DBName, string loginid, string parid)
        {
            return null;
        }
    }
}
