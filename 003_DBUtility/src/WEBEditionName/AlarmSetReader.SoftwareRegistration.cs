/*
 * Registration records are saved, read and updated through SQL text that is assembled at run time
 * and run against the database named by DbName, using a new DbHelperSQL per call. Each method
 * first picks a table name: when a virtual name is given, it is formatted into a resource-string
 * pattern, and otherwise a fixed resource string is used. Values passed in are joined between
 * resource-string fragments to form the statement. Write methods turn the affected-row count into
 * a bool by comparing it with an IntConstants value, and read methods return one table from the
 * query's DataSet.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Security;
using DBUtility.WEBEditionName.DataAccessHelpers;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// 保存用户的注册信息
        /// </summary>
        /// <param name="Cusercode">用户名和虚拟名</param>
        /// <param name="Company">公司名</param>
        /// <param name="Sheng">省名</param>
        /// <param name="Shi">市名</param>
        /// <param name="RegisterType">注册类型</param>
        /// <param name="Person">客户姓名</param>
        /// <param name="Tel">手机号</param>
        /// <param name="Usercount">使用人数</param>
        /// <param name="Payfor">付费金额</param>
        /// <param name="banben">版本号</param>
        /// <param name="id">系统产生的ID值</param>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            // The table name is chosen before the statement is built, because it is concatenated
            // near the end of the SQL text.
            string strTableName = "";

            if (!string.IsNullOrEmpty(virtualname))
            {
                strTableName = TextFormatter.Format(ResourceStrings.GetString(191056), virtualname, ResourceStrings.GetString(75));
            }
            else
            {
                strTableName = ResourceStrings.GetString(192881);
            }
            // Arguments are placed between fragments in a fixed order, from Cusercode to id, and
            // then the table name is added. Each argument is inserted exactly as given, so
            // reordering the fragments or the arguments changes the statement.
            string strSql = ResourceStrings.GetString(192548) + Cusercode
                + ResourceStrings.GetString(192631) + Company
                + ResourceStrings.GetString(192654) + Sheng
                + ResourceStrings.GetString(192673) + Shi
                + ResourceStrings.GetString(192688) + RegisterType
                + ResourceStrings.GetString(192721) + Person
                + ResourceStrings.GetString(192742) + Tel
                + ResourceStrings.GetString(192759) + Usercount
                + ResourceStrings.GetString(192786) + Payfor
                + ResourceStrings.GetString(192807) + banben
                + ResourceStrings.GetString(192828) + id
                + ResourceStrings.GetString(192942) + strTableName
                + ResourceStrings.GetString(192957);

            // ExecuteSql returns an affected-row count. Each branch returns its own IntConstants
            // value tested against zero, so the outcome depends on those constants and not on the
            // count itself.
            if (new DbHelperSQL(DbName).ExecuteSql(strSql) < IntConstants.GetIndex(108284))
            {
                return IntConstants.GetIndex(108288) != 0;
            }
            else
            {
                return IntConstants.GetIndex(108292) != 0;
            }
        }

        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string strTableName = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                strTableName = TextFormatter.Format(ResourceStrings.GetString(191056), virtualname, ResourceStrings.GetString(75));
            }
            else
            {
                strTableName = ResourceStrings.GetString(192881);
            }
            // Unlike SaveRegSoftware, this method passes the table name to a format pattern rather
            // than concatenating it.
            string strSql = TextFormatter.Format(ResourceStrings.GetString(192962), strTableName, ResourceStrings.GetString(193116));
            // The DataSet can hold several tables, and only the one at the constant index is
            // returned.
            return new DbHelperSQL(DbName).Query(strSql).Tables[IntConstants.GetIndex(108296)];
        }

        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string strTableName = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                // The patterns used here (193157 and 193188) differ from the ones the save and
                // read methods use for the same virtual name.
                strTableName = TextFormatter.Format(ResourceStrings.GetString(193157), virualname, ResourceStrings.GetString(75));
            }
            else
            {
                strTableName = ResourceStrings.GetString(193188);
            }
            StringBuilder newQuery = new StringBuilder();
            // This initial value is returned unchanged when the lookup below finds no rows.
            bool IsUpdate = IntConstants.GetIndex(108300) != 0;
            // Looks up existing data for uniqueid in the chosen table before deciding whether to
            // write anything.
            string strIDSQL = SqlClauseBuilder.Append(ResourceStrings.GetString(193265), uniqueid, ResourceStrings.GetString(193407), strTableName);
            DataTable dtPcID = new DbHelperSQL(DbName).Query(strIDSQL).Tables[IntConstants.GetIndex(108304)];
            if (dtPcID.Rows.Count > IntConstants.GetIndex(108308))
            {
                // The first cell is parsed with int.Parse. A DBNull cell becomes an empty string
                // and throws FormatException, as does any non-numeric text. When the value is
                // above the constant, no statement is run and IsUpdate is simply set.
                if (int.Parse(dtPcID.Rows[IntConstants.GetIndex(108312)][IntConstants.GetIndex(108316)].ToString()) > IntConstants.GetIndex(108320))
                {
                    IsUpdate = IntConstants.GetIndex(108324) != 0;
                }
                else
                {
                    // All twelve values from type to banben are separated by the same fragment.
                    // virualname is then appended in its raw form, not the formatted table name.
                    newQuery.Append(ResourceStrings.GetString(193442) + type
                        + ResourceStrings.GetString(13738) + uniqueid
                        + ResourceStrings.GetString(13738) + pcid
                        + ResourceStrings.GetString(13738) + Cusercode
                        + ResourceStrings.GetString(13738) + Company
                        + ResourceStrings.GetString(13738) + Sheng
                        + ResourceStrings.GetString(13738) + Shi
                        + ResourceStrings.GetString(13738) + Person
                        + ResourceStrings.GetString(13738) + Tel
                        + ResourceStrings.GetString(13738) + Usercount
                        + ResourceStrings.GetString(13738) + PayFor
                        + ResourceStrings.GetString(13738) + banben
                        + ResourceStrings.GetString(193772) + virualname
                        + ResourceStrings.GetString(22323));

                    // A count at or above the constant selects 108448 and a lower count selects
                    // 108444, and that value is then tested against zero.
                    IsUpdate = (new DbHelperSQL(DbName).ExecuteSql(newQuery.ToString()) >= IntConstants.GetIndex(108440) ? IntConstants.GetIndex(108448) : IntConstants.GetIndex(108444)) != 0;
                }
            }

            return IsUpdate;
        }

        public override DataTable GetUserLife(string VirualName, string DbName)
        {
            //判断是否为自定义版本
            if (!string.IsNullOrEmpty(VirualName))
            {
                // The parameter itself is overwritten with the formatted name, using suffix 3626
                // rather than the 75 that the save and read methods use.
                VirualName = TextFormatter.Format(ResourceStrings.GetString(191056), VirualName, ResourceStrings.GetString(3626));
            }
            else
            {
                VirualName = ResourceStrings.GetString(191077);
            }

            // The query is a fixed prefix followed directly by the chosen name, with no trailing
            // fragment.
            string strSqlw = Support.StringConcatenator3.Concat(ResourceStrings.GetString(193787), VirualName);

            return new DbHelperSQL(DbName).Query(strSqlw).Tables[IntConstants.GetIndex(108452)];
        }

        public override DataTable GetDataBy(string virualname, string DbName)
        {
            //判断是否为自定义版本
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = TextFormatter.Format(ResourceStrings.GetString(191056), virualname, ResourceStrings.GetString(3626));
            }
            else
            {
                virualname = ResourceStrings.GetString(193900);
            }
            // Builds the query from the chosen name and a trailing resource fragment, then returns
            // one table from the result.
            string strSql = TextFormatter.Format(ResourceStrings.GetString(193967), virualname, ResourceStrings.GetString(194078));
            return new DbHelperSQL(DbName).Query(strSql).Tables[IntConstants.GetIndex(108456)];
        }

        public override bool UpdateWltdata(Model.Belrator_Register model, string virualname, string DbName)
        {
            string strTableName;
            //判断是否为自定义版本
            if (!string.IsNullOrEmpty(virualname))
            {
                strTableName = TextFormatter.Format(ResourceStrings.GetString(192448), virualname, ResourceStrings.GetString(3626));
            }
            else
            {
                strTableName = ResourceStrings.GetString(194107);
            }

            StringBuilder newQueryBuilder = new StringBuilder();
            // StringBuilder.Append returns the same instance, so strSQL, newQueryBuilder and the
            // locals assigned below all refer to one builder.
            StringBuilder strSQL = newQueryBuilder.Append(ResourceStrings.GetString(194182));
            // Each of the six fields follows the same pattern. A non-null value is formatted with
            // suffix 5400, and a null value appends a separate fixed fragment instead, so every
            // field contributes text in the same order.
            if (model.licensekey != null)
            {
                StringBuilder strlic = strSQL.Append(TextFormatter.Format(ResourceStrings.GetString(194233), model.licensekey, ResourceStrings.GetString(5400)));
            }
            else
            {
                StringBuilder strnul = strSQL.Append(ResourceStrings.GetString(194262));
            }

            if (model.username != null)
            {
                StringBuilder name = strSQL.Append(TextFormatter.Format(ResourceStrings.GetString(194303), model.username, ResourceStrings.GetString(5400)));
            }
            else
            {
                StringBuilder strnul = strSQL.Append(ResourceStrings.GetString(194338));
            }

            if (model.sys_usercode != null)
            {
                StringBuilder SysUser = strSQL.Append(TextFormatter.Format(ResourceStrings.GetString(194385), model.sys_usercode, ResourceStrings.GetString(5400)));
            }
            else
            {
                StringBuilder strnul = strSQL.Append(ResourceStrings.GetString(194424));
            }

            if (model.addtime != null)
            {
                StringBuilder addtime = strSQL.Append(TextFormatter.Format(ResourceStrings.GetString(194475), model.addtime, ResourceStrings.GetString(5400)));
            }
            else
            {
                StringBuilder strnul = strSQL.Append(ResourceStrings.GetString(194520));
            }

            if (model.enc_date != null)
            {
                StringBuilder encdate = strSQL.Append(TextFormatter.Format(ResourceStrings.GetString(194577), model.enc_date, ResourceStrings.GetString(5400)));
            }
            else
            {
                StringBuilder strnul = strSQL.Append(ResourceStrings.GetString(194590));
            }

            if (model.nodenum != null)
            {
                StringBuilder nodenum = strSQL.Append(TextFormatter.Format(ResourceStrings.GetString(194615), model.nodenum, ResourceStrings.GetString(5400)));
            }
            else
            {
                StringBuilder strnul = strSQL.Append(ResourceStrings.GetString(194632));
            }

            // Finds the last occurrence of resource string 64 in the assembled text. If it is
            // absent, LastIndexOf returns -1 and Remove throws ArgumentOutOfRangeException.
            int strnum = newQueryBuilder.ToString().LastIndexOf(ResourceStrings.GetString(64));
            // Removes a constant number of characters starting at that position, trimming the end
            // of the last field's fragment before the clause is appended.
            StringBuilder strqureies = newQueryBuilder.Remove(strnum, IntConstants.GetIndex(108460));
            // The record is located by model.LPC_REG_ID, which is combined with the table name
            // into the trailing clause.
            StringBuilder strwhere = strqureies.Append(SqlClauseBuilder.Append(ResourceStrings.GetString(194661), model.LPC_REG_ID, ResourceStrings.GetString(4546), strTableName));

            // A count above the constant returns the 108468 value and any other count returns
            // 108472, each tested against zero.
            return new DbHelperSQL(DbName).ExecuteSql(newQueryBuilder.ToString()) > IntConstants.GetIndex(108464) ? IntConstants.GetIndex(108468) != 0 : IntConstants.GetIndex(108472) != 0;
        }
    }
}
