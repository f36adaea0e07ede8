/*
 * Lists rows of the ptype table (ptype '000') and of PtypeLog for one database, choosing the SQL
 * from three string flags read on every call. Each method first reads the Option2 NetSet setting
 * and two sy rows keyed by the login id, turning them into "1", "0" or leaving them empty. It then
 * builds a WHERE clause from the caller's filters and runs the chosen query through
 * DBUtilityFactory.getBLL(DBName).ExecuteSql. Caller values go through EscapeSql before being
 * spliced into the SQL text, and no state is kept between calls.
 */
using System;
using System.Linq;

#region 引用
using DBUtility;
using System.Data;
#endregion

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 该版本必须重写的业务接口
    /// </summary>
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        #region 所有者单位列表
        /// <summary>
        /// UserCode must not be null, because Trim is called on it before any null check.
        /// </summary>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            string AdminYHC91 = "";//微型工资管理员身份(4s)
            string AdminRSC91 = "";//微型工资管理员身份(5s)(这里可代表微型系统管理员身份)
            string AdminNetName = "";//网络版管理员身份
            DataTable dt;
            string strSqlNet = "select OptionValue from dbo.Option2 where Ptype='NetSet' and OptionType='General'";
            dt = DBUtilityFactory.getBLL(DBName).ExecuteSql(strSqlNet);
            // If there is no Option2 row, AdminYHC91 stays empty, which the final check treats the
            // same as "0".
            if (dt != null && dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["OptionValue"].ToString() == "2")
                {
                    AdminYHC91 = "1";
                }
                else
                {
                    AdminYHC91 = "0";
                }
            }
            // Any sy row for this login under menucode Equip sets AdminRSC91 to "1"; the ass1
            // value itself is never read.
            strSqlNet = string.Format("select ass1 from dbo.sy where code='{0}' and menucode='{1}'", EscapeSql(loginid), "Equip");
            dt = DBUtilityFactory.getBLL(DBName).ExecuteSql(strSqlNet);
            if (dt != null && dt.Rows.Count != 0)
            {
                AdminRSC91 = "1";
            }
            else
            {
                AdminRSC91 = "0";
            }
            strSqlNet = string.Format("select isnull(ass3,'') as value from sy where code='{0}' and menucode='{1}'", EscapeSql(loginid), "undefined");
            dt = DBUtilityFactory.getBLL(DBName).ExecuteSql(strSqlNet);
            // When no matching row exists, AdminNetName stays empty, so the restricted query below
            // cannot be chosen.
            if (dt != null)
            {
                if (dt.Rows.Count != 0)
                {
                    if (dt.Rows[0]["value"].ToString() == "1")
                    {
                        AdminNetName = "1";
                    }
                    else
                    {
                        AdminNetName = "0";
                    }
                }
            }

            string sqlString = "";

            #region 所有者单位条件
            string sqlWhere = "";
            if (!Comm.IsNull(Parid))
            {
                sqlWhere = sqlWhere + string.Format(" and ptype='{0}' and ltrim(Parid)='{1}' and ltrim(Parid)='{2}'", "000", EscapeSql(Parid), EscapeSql(Parid));
                // The value 9999ZZZ drops the Parid filter, so every ptype '000' row is listed.
                if (Comm.Eq(Parid, "9999ZZZ"))
                {
                    sqlWhere = "";
                }
            }

            // A non-empty UserCode replaces any Parid filter. A row then matches if its UserCode,
            // Fullname, Stand or Type equals the matching argument.
            if (!Comm.IsNull(UserCode.Trim()))
            {
                sqlWhere = "";
                sqlWhere = string.Format("{0} and ptype='{1}' and (UserCode='{2}' or Fullname='{3}' or Stand='{4}' or Type='{5}')", sqlWhere, "000", EscapeSql(UserCode), EscapeSql(FullName), EscapeSql(Stand), EscapeSql(Type));//通过查询跳转到单位资料
            }
            #endregion

            // Every column is trimmed, and distinct applies to the trimmed values. Def2 passes
            // through nvarchar(4000) before varchar(8000), and an empty def7 becomes '1990-1-1'.
            // sqlSelect is used as part of a format string below, so it must hold no literal
            // braces.
            string sqlSelect = @"
                            select distinct  ltrim(rtrim(ptype)) as ptype ,ltrim(rtrim(acconum)) as acconum,ltrim(rtrim(Parid)) as Parid,ltrim(rtrim(UserCode)) as UserCode,ltrim(rtrim(UserName)) as UserName,ltrim(rtrim(FullName)) as FullName,ltrim(rtrim(PY)) as PY,ltrim(rtrim(Def1)) as Def1,
                            convert(varchar(8000),ltrim(rtrim(convert(nvarchar(4000),Def2)))) as Def2,
                            ltrim(rtrim(Def3)) as Def3,ltrim(rtrim(Def4)) as Def4,convert(varchar(4000),ltrim(rtrim(Def5))) as Def5,ltrim(rtrim(Def6)) as Def6,(case convert(nvarchar(2000),ltrim(rtrim(def7))) when '' then '1990-1-1' else ltrim(rtrim(def7)) end) as def7,
                            ltrim(rtrim(Def8)) as Def8,ltrim(rtrim(Def9)) as Def9,ltrim(rtrim(Def10)) as Def10,ltrim(rtrim(Def11)) as Def11,ltrim(rtrim(Def12)) as Def12,ltrim(rtrim(Def13)) as Def13,ltrim(rtrim(Def14)) as Def14,ltrim(rtrim(Def15)) as Def15,ltrim(rtrim(Def16)) as Def16,ltrim(rtrim(Def17)) as Def17,ltrim(rtrim(Def18)) as Def18,ltrim(rtrim(Def19)) as Def19,ltrim(rtrim(Def20)) as Def20,ltrim(rtrim(Def21)) as Def21,ltrim(rtrim(Def22)) as Def22,ltrim(rtrim(Def23)) as Def23,ltrim(rtrim(Def24)) as Def24,ltrim(rtrim(Def25)) as Def25,ltrim(rtrim(Def26)) as Def26,ltrim(rtrim(Def27)) as Def27,ltrim(rtrim(Def28)) as Def28,ltrim(rtrim(Def29)) as Def29,ltrim(rtrim(Def30)) As Def30, ltrim(rtrim(Ass1)) As Ass1, ltrim(rtrim(Ass2)) As Ass2, ltrim(rtrim(Ass3)) As Ass3, ltrim(rtrim(Ass4)) As Ass4, ltrim(rtrim(Ass5)) As Ass5, ltrim(rtrim(Ass6)) As Ass6, ltrim(rtrim(Ass7)) As Ass7, ltrim(rtrim(Ass8)) As Ass8, ltrim(rtrim(Ass9)) As Ass9,  ltrim(rtrim(Ass10)) As Ass10,ltrim(rtrim(class_sys)) as class_sys
                
                            from ptype  where 1=1 ";

            // The list can be restricted only when OptionValue is 2 and the sy ass3 flag is "1".
            if (AdminYHC91 == "1" && AdminNetName == "1")
            {
                if (AdminRSC91 == "1")
                {
                    sqlString = string.Format(sqlSelect + "{0} and ptype='{1}'", sqlWhere, "000");
                }
                else
                {
                    // The IN test depends only on the login id, not on the row, so it keeps either
                    // all rows or none. For example, login 'abc' returns rows only if some ptype
                    // '000' row has Parid 'abc'. This branch adds no ptype='000' test of its own,
                    // so it is limited to '000' only when sqlWhere holds a filter.
                    sqlString = sqlSelect + sqlWhere + " and '" + EscapeSql(loginid) + "' in (select Parid from ptype where ptype='000')";
                }
            }
            else
            {
                // Same query as the unrestricted case above, used whenever either flag is missing
                // or not "1".
                sqlString = string.Format(sqlSelect + "{0} and ptype='{1}'", sqlWhere, "000");
            }

            return DBUtilityFactory.getBLL(DBName).ExecuteSql(sqlString);
        }
        #endregion

        #region 所部列表
        /// <summary>
        /// Lists PtypeLog rows under parid, using the same three flags. Unlike GetPtypeList, the
        /// two sy lookups run only when the Option2 row exists.
        /// </summary>
        public override DataTable GetStockList(string DBName, string loginid, string parid)
        {
            string AdminYHC91 = "";//微型工资管理员身份(4s)
            string AdminRSC91 = "";//微型工资管理员身份(5s)(这里可代表微型系统管理员身份)
            string AdminNetName = "";//网络版管理员身份
            DataTable dt;
            string strSqlNet = "select OptionValue from dbo.Option2 where Ptype='NetSet' and OptionType='General'";
            dt = DBUtilityFactory.getBLL(DBName).ExecuteSql(strSqlNet);
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["OptionValue"].ToString() == "2")
                {
                    AdminYHC91 = "1";
                }
                else
                {
                    AdminYHC91 = "0";
                }
                strSqlNet = string.Format("select ass1 from dbo.sy where code='{0}' and menucode='{1}'", EscapeSql(loginid), "Equip");
                dt = DBUtilityFactory.getBLL(DBName).ExecuteSql(strSqlNet);
                if (dt != null && dt.Rows.Count != 0)
                {
                    AdminRSC91 = "1";
                }
                else
                {
                    AdminRSC91 = "0";
                }
                strSqlNet = string.Format("select isnull(ass3,'') as value from sy where code='{0}' and menucode='{1}'", EscapeSql(loginid), "undefined");
                dt = DBUtilityFactory.getBLL(DBName).ExecuteSql(strSqlNet);
                if (dt != null)
                {
                    if (dt.Rows.Count != 0)
                    {
                        if (dt.Rows[0]["value"].ToString() == "1")
                        {
                            AdminNetName = "1";
                        }
                        else
                        {
                            AdminNetName = "0";
                        }
                    }
                }
            }

            string wherestr = "";
            string sqlString = "";
            // The Parid filter is always applied here, with no empty check on parid.
            wherestr = wherestr + string.Format(" and ltrim(Parid)='{0}' and ltrim(Parid)='{1}'", EscapeSql(parid), EscapeSql(parid));
            if (Comm.Eq(parid, "9999ZZZ"))
            {
                wherestr = "";
            }

            // Only AdminNetName "1" with AdminRSC91 "0" changes the query. For example, flags
            // YHC91 "0", RSC91 "0", NetName "1" pass the OR test and reach the restricted form.
            // With RSC91 "1", the query equals the fallback.
            if (AdminYHC91 == "1" || AdminRSC91 == "0")
            {
                if (AdminNetName == "1")
                {
                    if (AdminRSC91 == "1")
                    {
                        sqlString = "select Ptype,Code,Remark,Remark1,Remark2,Lname from PtypeLog where 1=1 " + wherestr;
                    }
                    else
                    {
                        // As in GetPtypeList, this login-id test keeps all matching rows or none
                        // of them.
                        sqlString = "select Ptype,Code,Remark,Remark1,Remark2,Lname from PtypeLog where  1=1 " + wherestr + " and '" + EscapeSql(loginid) + "' in (select Parid from ptype where ptype='000')";
                    }
                    return DBUtilityFactory.getBLL(DBName).ExecuteSql(sqlString);
                }
            }

            // Also reached when no Option2 row exists, since the flags then stay empty and "" is
            // neither "1" nor "0".
            sqlString = "select Ptype,Code,Remark,Remark1,Remark2,Lname from PtypeLog where 1=1 " + wherestr;
            return DBUtilityFactory.getBLL(DBName).ExecuteSql(sqlString);
        }
        #endregion

    }
}
