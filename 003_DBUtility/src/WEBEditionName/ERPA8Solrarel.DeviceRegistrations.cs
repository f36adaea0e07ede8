/*
 * Registration data access for one edition, run against a named database. Each method first
 * resolves a table-name prefix from the "SysSet"/"VirualPath" setting, keyed by the tenant name
 * when one is given and read from the default setting otherwise. It then builds SQL text by
 * prefixing table names, passes it to App.GetDataSql or App.ExecSqlValue with DbName, and turns
 * the outcome into a DataTable, count or bool. Every value taken from arguments or the model
 * passes through EscapeSql before it is concatenated, while the prefix itself is inserted as read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Model;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERP-A8-Solrarel
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 设备注册
        /// </summary>
        /// <param name="type">客户端操作类型：Ping/Update</param>
        /// <param name="uniqueid">硬件序列号</param>
        /// <param name="pcid">计算机唯一编码</param>
        /// <param name="Cusercode">注册人编码</param>
        /// <param name="Company">注册单位</param>
        /// <param name="Sheng">省</param>
        /// <param name="Shi">市</param>
        /// <param name="Person">注册人</param>
        /// <param name="Tel">注册联系号码</param>
        /// <param name="Usercount">用户数量</param>
        /// <param name="PayFor">付费方式：永久、固定时间</param>
        /// <param name="banben">免费或收费版本</param>
        /// <param name="virualname">租用客户数据库名</param>
        /// <param name="DbName">数据库名称</param>
        /// <returns></returns>
       
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string
            Cusercode, string Company, string Sheng, string Shi, string Person, string Tel,
            string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            // The prefix is concatenated directly in front of each table name, so it has to carry
            // any separator it needs itself; the same lookup is repeated at the top of every
            // method below.
            string Path = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                // With a tenant name the setting is read through the NoCase helper using that name
                // as the extra key; with none, the plain default setting is used.
                Path = Basic.base_getDataAppSetNoCase("SysSet", "VirualPath", virualname).ToString();
            }
            else
            {
                Path = Basic.base_getDataAppSet("SysSet", "VirualPath").ToString();
            }
            
            StringBuilder builder = new StringBuilder();
            bool ResultBool = false;
            // Only registrations of this hardware serial whose UseState is '使用' are matched; an
            // empty result makes the method return false without writing anything.
            string sqlpcf = string.Format("select * from {0}WEB_Register where Equipment='{1}' and UseState='使用'", Path, EscapeSql(uniqueid));
            DataTable dt = App.GetDataSql(null, sqlpcf, DbName);
            if (dt.Rows.Count >= 1)//使用中的串号
            {
                // Only the first matching row is checked. With LastTime 10:00 and now 10:07 the
                // gap is 7 minutes, so the method returns true without inserting; at 10:03 the gap
                // is 3 minutes and an insert follows. A LastTime that toDate cannot convert falls
                // back to now, giving about zero minutes, so it goes down the insert path.
                if ((DateTime.Now - Comm.ConvertHelper.toDate(dt.Rows[0]["LastTime"], DateTime.Now)).TotalMinutes > 5)
                {
                    ResultBool = true;//过期登录
                }
                else
                {
                    // The array alternates literal SQL fragments with escaped values, and Time is
                    // filled by GETDATE() on the server; unlike the lookup above, WEB_RegistryInfo
                    // is written without the Path prefix.
                    string[] sqlp = new string[] {
                            "insert into WEB_RegistryInfo ([Type],[UniqueId],[PCID],[Cusercode],[Company],[Province],[City],[Person],[Phone],[UserCount],[PayFor],[Banben],[Time],[VirualName]) values ('",
                            EscapeSql(type), "','", EscapeSql(uniqueid), "','", EscapeSql(pcid), "','", EscapeSql(Cusercode), "','", EscapeSql(Company), "','"
                            , EscapeSql(Sheng), "','", EscapeSql(Shi), "','", EscapeSql(Person), "','", EscapeSql(Tel), "','", EscapeSql(Usercount), "','", EscapeSql(PayFor), "','", EscapeSql(banben), "',GETDATE(),'", EscapeSql(virualname), "')"};
                    builder.Append(string.Concat(sqlp));
                    // Any return of zero or more counts as success here, while the other update
                    // methods in this class require a count above zero.
                    ResultBool = App.ExecSqlValue(builder.ToString(), DbName) >= 0;
                }
            }

            return ResultBool;
        }

        public override DataTable GetUserLife(string VirualName,string DbName)
        {
            string Path = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                Path = Basic.base_getDataAppSetNoCase("SysSet", "VirualPath", VirualName).ToString();
            }
            else
            {
                Path = Basic.base_getDataAppSet("SysSet", "VirualPath").ToString();
            }
            // Returns every row of the registration-code table unfiltered, leaving interpretation
            // to the caller.
            string sql = string.Format("select * from {0}WEB_RegisterCode", Path);
            return App.GetDataSql(null, sql, DbName);
        }

        public override DataTable GetDataBy(string virualname,string DbName)
        {
            string Path = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                Path = Basic.base_getDataAppSetNoCase("SysSet", "VirualPath", virualname).ToString();
            }
            else
            {
                Path = Basic.base_getDataAppSet("SysSet", "VirualPath").ToString();
            }
            // Excludes the account coded 'root' and lists the newest FDateTime first.
            string sql = string.Format("select * from {0}Base_User where Code<>'root' order by FDateTime desc",Path);
            return App.GetDataSql(null, sql, DbName); 
        }


        /// <summary>
        /// Writes all six editable columns of one registration row in a single UPDATE, turning a
        /// null model property into SQL NULL instead of skipping it.
        /// </summary>
        public override bool UpdateWltdata(Belrator_Register model, string virualname,string DbName)
        {
            string Path = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                Path = Basic.base_getDataAppSetNoCase("SysSet", "VirualPath", virualname).ToString();
            }
            else
            {
                Path = Basic.base_getDataAppSet("SysSet", "VirualPath").ToString();
            }

            StringBuilder sb = new StringBuilder();

            // Each branch below appends exactly one "column=value," pair, so the SET list always
            // has six entries and ends in a comma.
            sb.Append("Update ").Append(Path).Append("Belrator_Register set ");
            if (model.bz != null)
            {
                sb.Append("bz='" + EscapeSql(model.bz) + "',");
            }
            else
            {
                sb.Append("bz=null,");
            }
            if (model.ContactMan != null)
            {
                sb.Append("ContactMan='" + EscapeSql(model.ContactMan) + "',");
            }
            else
            {
                sb.Append("ContactMan=null,");
            }
            if (model.ContactTel != null)
            {
                sb.Append("ContactTel='" + EscapeSql(model.ContactTel) + "',");
            }
            else
            {
                sb.Append("ContactTel=null,");
            }
            if (model.Province != null)
            {
                sb.Append("Province='" + EscapeSql(model.Province) + "',");
            }
            else
            {
                sb.Append("Province=null,");
            }
            if (model.City != null)
            {
                sb.Append("City='" + EscapeSql(model.City) + "',");
            }
            else
            {
                sb.Append("City=null,");
            }
            if (model.Regulationsdate != null)
            {
                sb.Append("Regulationsdate='" + EscapeSql(model.Regulationsdate) + "',");
            }
            else
            {
                sb.Append("Regulationsdate=null,");
            }
            // Because every branch appends a comma, LastIndexOf never returns -1 here, and
            // removing that character drops only the trailing comma before the WHERE clause.
            int n = sb.ToString().LastIndexOf(",");
            StringBuilder s = sb.Remove(n, 1);

            // Only rows matching LongID that are not soft-deleted and have public=0 are touched,
            // so a missing, deleted or public record yields false.
            s.Append(" where LongID = '" + EscapeSql(model.LongID) + "'and IsDelete=0" + " and public=0");



            // True only when at least one row was changed.
            if (App.ExecSqlValue(s.ToString(), DbName) > 0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 获取当前注册用户数
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override int GetUserRegisterCount(string VirualName,string DbName)
        {
            string Path = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                Path = Basic.base_getDataAppSetNoCase("SysSet", "VirualPath", VirualName).ToString();
            }
            else
            {
                Path = Basic.base_getDataAppSet("SysSet", "VirualPath").ToString();
            }
            // Counts only registrations in the '使用' state; rows in other states do not count
            // toward the total.
            string sql=string.Format("select count(1) from {0}WEB_Register where UseState='使用'", Path);
            // count(1) always returns exactly one row, so indexing Rows[0][0] is valid even when
            // the table holds no matching rows.
            return Convert.ToInt32(App.GetDataSql(null, sql, DbName).Rows[0][0]);
        }

        /// <summary>
        /// 删除设备登录注册记录
        /// </summary>
        /// <param name="pcid">计算机唯一编码</param>
        /// <param name="uniqueid">硬件唯一编码</param>
        /// <param name="VirualName">用户映射数据库文件名</param>
        /// <param name="DbName">数据库名称</param>
        /// <returns></returns>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName,string DbName)
        {
            string Path = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                Path = Basic.base_getDataAppSetNoCase("SysSet", "VirualPath", VirualName).ToString();
            }
            else
            {
                Path = Basic.base_getDataAppSet("SysSet", "VirualPath").ToString();
            }
            // Removes every registration row for this hardware serial, whatever its UseState; the
            // delete is keyed on uniqueid alone.
            string[] sqlob = new string[]
            {
                "delete ",Path,"WEB_Register where Equipment='",EscapeSql(uniqueid),"'",
            };
            string s = string.Concat(sqlob);
            // Returns false when no row matched, so deleting a serial that is not present reports
            // failure.
            if (App.ExecSqlValue(s, DbName) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 清除所有还未成功登录的注册用户信息
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {
            string Path = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                Path = Basic.base_getDataAppSetNoCase("SysSet", "VirualPath", VirualName).ToString();
            }
            else
            {
                Path = Basic.base_getDataAppSet("SysSet", "VirualPath").ToString();
            }
            // Clears all rows still in the '未使用' state, in bulk and without regard to device.
            string sql = string.Format("delete from {0}WEB_Register where UseState='未使用'", Path);
            // False when nothing was waiting to be cleared, not only when the statement fails.
            if (App.ExecSqlValue(sql, DbName) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal: O'Brien becomes
        /// O''Brien. Null stays null, and when concatenated it adds nothing, which leaves an empty
        /// literal.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }
    }
}
