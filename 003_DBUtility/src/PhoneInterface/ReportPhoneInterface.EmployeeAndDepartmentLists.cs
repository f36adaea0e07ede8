/*
 * Builds SQL text by joining StringTable fragments with caller values passed through
 * EscapeSqlText, runs it on the database chosen by DBName through DbHelperSQL, and returns one
 * table from the result. The employee list first runs three lookup queries whose answers set three
 * flag strings. Those flags decide which command prefix is used and whether a login-based clause
 * wraps the parent filter. The department list builds its filter from the parent id alone.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 获取员工列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetEmployeeList(string DBName, string loginid, string parid)
        {
            // The three flags start empty. A lookup that returns no rows leaves sAdmin or sIn
            // empty, and an empty flag later compares as not set.
            string sAdmin = "";
            string sOut = "";
            string sIn = "";
            string sSql = StringTable.GetString(1486049);

            DataTable dt0 = DbHelperSQL.getDataBase(DBName).Query(sSql).Tables[IntConstants.GetIndex(164072)];
            if (dt0 != null)
            {
                if (dt0.Rows.Count != 0)
                {
                    // Only the first row's column is tested. A matching value gives the admin flag
                    // the set marker; any other value gives it the unset marker.
                    if (dt0.Rows[IntConstants.GetIndex(164076)][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                    {
                        sAdmin = StringTable.GetString(12982);
                    }
                    else
                    {
                        sAdmin = StringTable.GetString(39499);
                    }
                }
            }


            // Unlike the other two lookups, this one only checks whether any row exists for the
            // escaped login id. A null or empty result marks the out flag as unset.
            sSql = string.Concat(StringTable.GetString(1489115), EscapeSqlText(loginid), StringTable.GetString(1486255));
            dt0 = DbHelperSQL.getDataBase(DBName).Query(sSql).Tables[IntConstants.GetIndex(164080)];
            if (dt0 != null && dt0.Rows.Count != 0)
            {
                sOut = StringTable.GetString(12982);
            }
            else
            {
                sOut = StringTable.GetString(39499);
            }

            sSql = string.Concat(StringTable.GetString(1486332), EscapeSqlText(loginid), StringTable.GetString(16124));
            dt0 = DbHelperSQL.getDataBase(DBName).Query(sSql).Tables[IntConstants.GetIndex(164084)];
            if (dt0 != null)
            {
                if (dt0.Rows.Count != 0)
                {
                    // The column is compared with the same marker string the flags use for "set",
                    // so a matching stored value becomes the set flag.
                    if (dt0.Rows[IntConstants.GetIndex(164088)][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
                    {
                        sIn = StringTable.GetString(12982);
                    }
                    else
                    {
                        sIn = StringTable.GetString(39499);
                    }
                }
            }


            string txtSql = StringTable.GetString(272482);
            string txtCommand = "";

            // The parent filter is joined from six pieces, and the parent id is escaped before
            // each of its two insertions.
            string[] whereParts = new string[IntConstants.GetIndex(164092)];
            whereParts[IntConstants.GetIndex(164096)] = txtSql;
            whereParts[IntConstants.GetIndex(164100)] = StringTable.GetString(1489206);
            whereParts[IntConstants.GetIndex(164104)] = EscapeSqlText(parid);
            whereParts[IntConstants.GetIndex(164108)] = StringTable.GetString(1487623);
            whereParts[IntConstants.GetIndex(164112)] = EscapeSqlText(parid);
            whereParts[IntConstants.GetIndex(164116)] = StringTable.GetString(1489267);
            txtSql = string.Concat(whereParts);

            // One specific parent id replaces the joined filter with the bare base text.
            if (parid == StringTable.GetString(1486543))
            {
                txtSql = StringTable.GetString(272482);
            }

            // The login-restricted command is chosen only when the admin flag is set, the in flag
            // is not set and the out flag is not set; an empty in flag counts as not set. Every
            // other combination gets the plain prefix followed by the filter.
            if ((sAdmin == StringTable.GetString(12982)) && (sIn != StringTable.GetString(12982)))
            {
                if (sOut == StringTable.GetString(12982))
                {
                    txtCommand = StringConcatenator3.Concat(StringTable.GetString(1687416), txtSql);
                }
                else
                {
                    // Here the filter sits between a different prefix and a clause carrying the
                    // escaped login id.
                    string[] commandParts = new string[IntConstants.GetIndex(164120)];
                    commandParts[IntConstants.GetIndex(164124)] = StringTable.GetString(1687586);
                    commandParts[IntConstants.GetIndex(164128)] = txtSql;
                    commandParts[IntConstants.GetIndex(164132)] = StringTable.GetString(1487320);
                    commandParts[IntConstants.GetIndex(164136)] = EscapeSqlText(loginid);
                    commandParts[IntConstants.GetIndex(164140)] = StringTable.GetString(1487353);
                    txtCommand = string.Concat(commandParts);
                }
            }
            else
            {
                txtCommand = StringConcatenator3.Concat(StringTable.GetString(1687416), txtSql);
            }

            // Only the table at the looked-up index of the result set is returned.
            return DbHelperSQL.getDataBase(DBName).Query(txtCommand).Tables[IntConstants.GetIndex(164144)];

        }


        public override DataTable GetDepartmentList(string DBName, string loginid, string Parid)
        {
            // The query is joined from five pieces, with the escaped parent id placed twice.
            string[] sqlParts = new string[IntConstants.GetIndex(164148)];
            sqlParts[IntConstants.GetIndex(164152)] = StringTable.GetString(1489742);
            sqlParts[IntConstants.GetIndex(164156)] = EscapeSqlText(Parid);
            sqlParts[IntConstants.GetIndex(164160)] = StringTable.GetString(1487623);
            sqlParts[IntConstants.GetIndex(164164)] = EscapeSqlText(Parid);
            sqlParts[IntConstants.GetIndex(164168)] = StringTable.GetString(1489912);
            string txtSql = string.Concat(sqlParts);

            return DbHelperSQL.getDataBase(DBName).Query(txtSql).Tables[IntConstants.GetIndex(164172)];

        }

        public override DataTable GetSTypeList(string DBName, string loginid, string parid)
        {

            return null;
        }


    }
}
