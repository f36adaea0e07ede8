/*
 * Reads and writes software-registration records in the database named by DbName, one
 * self-contained query or statement per method. Each method builds its SQL text by joining
 * resource strings looked up by number with caller values passed through EscapeSql, then opens a
 * new DbHelperSQL for each database call. Methods that take a virtual site name first turn it into
 * a filter fragment, so the same query serves a named site or the default one. No state is kept
 * between calls, so the methods can be called in any order.
 */
using System;
using System.Text;
using System.Data;
using DBUtility.WEBEditionName.DataAccessHelpers;
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 根据服务器得到网站名称获取注册列表
        /// </summary>
        public override System.Data.DataTable GetRegisteList(string VirualName, string DbName)
        {

            // Null and empty names both take the default-site branch.
            if (!string.IsNullOrEmpty(VirualName))
            {
                // The parameter is overwritten with a filter fragment: the escaped name placed
                // between the template from 191056 and the trailing piece from 3626.
                VirualName = TextFormatter.Format(ResourceStrings.GetString(191056), EscapeSql(VirualName), ResourceStrings.GetString(3626));
            }
            else//为空则表示是默认网站
            {
                VirualName = ResourceStrings.GetString(191077);

            }
            // The filter fragment, named or default, is placed between two more resource pieces to
            // form the full query text.
            string vn = TextFormatter.Format(ResourceStrings.GetString(191144), VirualName, ResourceStrings.GetString(5350));
            return new DbHelperSQL(DbName).Query(vn).Tables[IntConstants.GetIndex(123300)];
        }
        /// <summary>
        /// 判断是否注册
        /// </summary>
        public override string GetIfRegister(string DbName)
        {
            // Stays empty when the scalar check fails or the second query returns too few rows, so
            // callers must handle an empty result.
            string register = string.Empty;
            string sqlstr = ResourceStrings.GetString(191400);
            // Convert.ToString turns a null scalar into an empty string, so a missing value fails
            // this ordinal comparison instead of throwing.
            if (string.Equals(Convert.ToString(new DbHelperSQL(DbName).GetSingle(sqlstr, IntConstants.GetIndex(123304))), ResourceStrings.GetString(12982)))
            {
                String sqls = ResourceStrings.GetString(191517);
                // Runs only after the scalar check matches, on a new helper for the same database.
                DataTable tb = new DbHelperSQL(DbName).Query(sqls).Tables[IntConstants.GetIndex(123308)];
                if (tb.Rows.Count > IntConstants.GetIndex(123312))
                {
                    // The chosen cell is trimmed, so a blank or whitespace-only value, and DBNull
                    // (whose ToString is empty), all pick 191683. Any other value picks 191690.
                    if (string.Equals(tb.Rows[IntConstants.GetIndex(123316)][IntConstants.GetIndex(123320)].ToString().Trim(), ""))
                    {
                        register = ResourceStrings.GetString(191683);
                    }
                    else
                    {
                        register = ResourceStrings.GetString(191690);
                    }
                }

            }
            return register;
        }
        /// <summary>
        /// Returns the resource string from 12982 or 39499 when the chosen cell equals it, tested
        /// in that order. Otherwise it returns an empty string. Each comparison re-runs the query
        /// on a fresh helper, so each test reads its own result set.
        /// </summary>
        public override string GetTijiao(string DbName)
        {
            string Tijiao = string.Empty;
            String sqls = ResourceStrings.GetString(191697);
            if (new DbHelperSQL(DbName).Query(sqls).Tables[IntConstants.GetIndex(123324)].Rows.Count > IntConstants.GetIndex(123328))
            {
                if (string.Equals(new DbHelperSQL(DbName).Query(sqls).Tables[IntConstants.GetIndex(123332)].Rows[IntConstants.GetIndex(123336)][IntConstants.GetIndex(123340)].ToString(), ResourceStrings.GetString(12982)))
                {
                    Tijiao = ResourceStrings.GetString(12982);
                }
                else if (string.Equals(new DbHelperSQL(DbName).Query(sqls).Tables[IntConstants.GetIndex(123344)].Rows[IntConstants.GetIndex(123348)][IntConstants.GetIndex(123352)].ToString(), ResourceStrings.GetString(39499)))
                {
                    Tijiao = ResourceStrings.GetString(39499);
                }
                else
                {
                    Tijiao = "";
                }

                return Tijiao;

            }
            return Tijiao;
        }
        /// <summary>
        /// The result depends only on whether the query's row count exceeds the threshold. Both
        /// booleans come from comparing looked-up integers with zero, so the IntConstants table
        /// decides which outcome is true.
        /// </summary>
        public override bool GetRegister(string DbName)
        {
            String sqlstr = ResourceStrings.GetString(191901);

            if (new DbHelperSQL(DbName).Query(sqlstr).Tables[IntConstants.GetIndex(123356)].Rows.Count > IntConstants.GetIndex(123360))
            {
                return IntConstants.GetIndex(123364) != 0;
            }
            return IntConstants.GetIndex(123368) != 0;
        }
        /// <summary>
        /// Follows the same virtual-name pattern as GetRegisteList, but ends a named-site fragment
        /// with resource 75 and uses 192010 for the default site.
        /// </summary>
        public override System.Data.DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            String virname = String.Empty;
            if (!string.IsNullOrEmpty(virtualname))
            {

                virname = TextFormatter.Format(ResourceStrings.GetString(191056), EscapeSql(virtualname), ResourceStrings.GetString(75));
            }
            else
            {
                virname = ResourceStrings.GetString(192010);//为空则表示是默认网站
            }
            string l_sqlstr = TextFormatter.Format(ResourceStrings.GetString(192073), virname, ResourceStrings.GetString(192399));

            return new DbHelperSQL(DbName).Query(l_sqlstr).Tables[IntConstants.GetIndex(123372)];
        }
        /// <summary>
        /// Builds one statement from the registration fields, passing each one through EscapeSql.
        /// The site filter uses its own templates (192448, 192477) and comes after the piece from
        /// 3626.
        /// </summary>
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string virname = String.Empty;
            if (!string.IsNullOrEmpty(virtualname))
            {

                virname = TextFormatter.Format(ResourceStrings.GetString(192448), EscapeSql(virtualname), ResourceStrings.GetString(75));
            }
            else
            {
                virname = ResourceStrings.GetString(192477);//为空则表示是默认网站
            }


            // Each resource piece precedes a specific field, so the order of the concatenated
            // values must stay matched to the pieces.
            String str = ResourceStrings.GetString(192548) + EscapeSql(Cusercode) + ResourceStrings.GetString(192631) + EscapeSql(Company) + ResourceStrings.GetString(192654) + EscapeSql(Sheng) + ResourceStrings.GetString(192673)
                           + EscapeSql(Shi) + ResourceStrings.GetString(192688) + EscapeSql(RegisterType) + ResourceStrings.GetString(192721) + EscapeSql(Person) + ResourceStrings.GetString(192742)
                           + EscapeSql(Tel) + ResourceStrings.GetString(192759) + EscapeSql(Usercount) + ResourceStrings.GetString(192786) + EscapeSql(Payfor) + ResourceStrings.GetString(192807)
                           + EscapeSql(banben) + ResourceStrings.GetString(192828) + EscapeSql(id) + ResourceStrings.GetString(3626) + virname;
            // The row count returned by ExecuteSql is compared with a looked-up threshold, and the
            // boolean comes from IntConstants as in GetRegister.
            if (new DbHelperSQL(DbName).ExecuteSql(str) < IntConstants.GetIndex(123476))
            {
                return IntConstants.GetIndex(123480) != 0;
            }
            return IntConstants.GetIndex(123484) != 0;
        }
        /// <summary>
        /// Shares the field prefix with UpdateGetRegisterID up to id, but ends differently: the
        /// site fragment is wrapped by 192942 and 192957. The default fragment is 192881.
        /// </summary>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            String virname = String.Empty;
            if (!string.IsNullOrEmpty(virtualname))
            {

                virname = TextFormatter.Format(ResourceStrings.GetString(191056), EscapeSql(virtualname), ResourceStrings.GetString(75));
            }
            else
            {
                virname = ResourceStrings.GetString(192881);//为空则表示是默认网站
            }

            String str = ResourceStrings.GetString(192548) + EscapeSql(Cusercode) + ResourceStrings.GetString(192631) + EscapeSql(Company) + ResourceStrings.GetString(192654) + EscapeSql(Sheng) + ResourceStrings.GetString(192673)
                           + EscapeSql(Shi) + ResourceStrings.GetString(192688) + EscapeSql(RegisterType) + ResourceStrings.GetString(192721) + EscapeSql(Person) + ResourceStrings.GetString(192742)
                           + EscapeSql(Tel) + ResourceStrings.GetString(192759) + EscapeSql(Usercount) + ResourceStrings.GetString(192786) + EscapeSql(Payfor) + ResourceStrings.GetString(192807)
                           + EscapeSql(banben) + ResourceStrings.GetString(192828) + EscapeSql(id) + ResourceStrings.GetString(192942) + virname + ResourceStrings.GetString(192957);
            if (new DbHelperSQL(DbName).ExecuteSql(str) < IntConstants.GetIndex(123592))
            {
                return IntConstants.GetIndex(123596) != 0;
            }
            return IntConstants.GetIndex(123600) != 0;
        }
        /// <summary>
        /// Uses the same named and default site fragments as SaveRegSoftware inside the query
        /// template pieces 192962 and 193116, and returns the selected table.
        /// </summary>
        public override System.Data.DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {

            String virname = String.Empty;
            if (!string.IsNullOrEmpty(virtualname))
            {
                virname = TextFormatter.Format(ResourceStrings.GetString(191056), EscapeSql(virtualname), ResourceStrings.GetString(75));
            }
            else
            {
                virname = ResourceStrings.GetString(192881);//为空则表示是默认网站
            }

            string l_sqlstr = TextFormatter.Format(ResourceStrings.GetString(192962), virname, ResourceStrings.GetString(193116));

            return new DbHelperSQL(DbName).Query(l_sqlstr).Tables[IntConstants.GetIndex(123604)];
        }
    }
}
