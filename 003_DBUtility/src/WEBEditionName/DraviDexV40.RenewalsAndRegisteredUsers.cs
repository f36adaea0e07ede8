/*
 * Reads and writes registration rows in a MySQL table whose name comes from an optional mode name.
 * A non-empty value X selects Usersoft_X_register, and an empty or null one selects
 * Usersoft_register; each public method repeats that step before building its SQL. Statement text
 * is assembled by string formatting. Every table name goes through QuoteIdentifier and every
 * caller-supplied value through SafeSql, and the result runs through DbHelperMySQL on the
 * connection DBUtilityConfig returns for DbName. All statements except GetUserLife limit
 * themselves to rows whose Typename is register. Rows with an empty uniqueid are what
 * GetUserRegisterCount counts, and the two clearing methods set uniqueid to empty.
 */
using Model;
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    #region 企配置顶V4.0
    /// <summary>
    /// 企配置顶V4.0.1
    /// </summary>
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SafeSql(object value)
        {
            // A null value yields null instead of throwing; string.Format and AppendFormat format
            // a null argument as an empty string, so the SQL then receives ''.
            if (value == null)
            {
                return null;
            }
            // Doubles backslashes and single quotes for use inside a quoted MySQL literal, where
            // backslash is an escape character; for example a'b\c becomes a''b\\c.
            return value.ToString().Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 以反引号包裹表名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string QuoteIdentifier(string name)
        {
            // Wraps the name in backticks and doubles any backtick inside it; a null name would
            // throw, but every caller here passes a name built from fixed parts.
            return "`" + name.Replace("`", "``") + "`";
        }

        /// <summary>
        /// 续费
        /// </summary>
        /// <param name="type"></param>
        /// <param name="uniqueid"></param>
        /// <param name="pcid"></param>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="PayFor"></param>
        /// <param name="banben"></param>
        /// <param name="virualname">数据库模式</param>
        /// <returns></returns>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid,
            string Cusercode, string Company, string Sheng, string Shi, string Person,
            string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string table = "";//新增表名参数
            // The mode name picks the table: for example virualname "ABC" gives
            // Usersoft_ABC_register, while "" or null gives Usersoft_register.
            if (!string.IsNullOrEmpty(virualname))
            {
                table = string.Format("{0}_{1}_{2}", "Usersoft", virualname, "register");
            }
            else
            {
                table = "Usersoft" + "_" + "register";
            }
            StringBuilder strsql = new StringBuilder();
            bool result = false;
            // Looks up the register rows for this uniqueid; only the first row returned is
            // examined below.
            string masql = string.Format("select * from {0} where uniqueid='{1}' and Typename='{2}'", QuoteIdentifier(table), SafeSql(uniqueid), "register");
            DataTable dt = DbHelperMySQL.GetDataTable(DBUtilityConfig.GetMySqlConnection(DbName), masql);
            // When no row matches, nothing is written and the method returns false.
            if (dt.Rows.Count > 0)
            {
                // Usercount is stored as text and parsed here, so an empty or non-numeric value
                // throws FormatException; a positive count ends the call with true and inserts
                // nothing.
                if (Convert.ToInt32(dt.Rows[0]["Usercount"].ToString()) > 0)
                {
                    return true;
                }
                else
                {
                    // With a count of zero or less, a new row is inserted beside the existing one
                    // instead of changing it.
                    strsql.AppendFormat("INSERT INTO {0}(Typename,uniqueid,pcid,Cusercode,Company,", QuoteIdentifier(table));
                    strsql.AppendFormat("Sheng,Shi,Person,Tel,Usercount,PayFor,banben,Readme,Virualname)");
                    strsql.AppendFormat(" VALUES('{0}','{1}','{2}','{3}','{4}','{5}',", SafeSql(type), SafeSql(uniqueid), SafeSql(pcid), SafeSql(Cusercode), SafeSql(Company), SafeSql(Sheng));
                    // Readme is always written empty, and Virualname stores the raw mode name, not
                    // the derived table name.
                    strsql.AppendFormat("'{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')", SafeSql(Shi), SafeSql(Person), SafeSql(Tel), SafeSql(Usercount), SafeSql(PayFor), SafeSql(banben), string.Empty, SafeSql(virualname));//新增虚表

                    // The result is true when the helper reports at least one affected row.
                    result = DbHelperMySQL.ExecuteSql(DBUtilityConfig.GetMySqlConnection(DbName), strsql.ToString()) >= 1 ? true : false;
                }
            }
            return result;
        }

        /// <summary>
        /// 续费后获取用户有效期 新增模式
        /// </summary>
        /// <param name="VirualName">数据库模式名 当为空或null时去父类取</param>
        /// <returns></returns>
        public override DataTable GetUserLife(string VirualName, string DbName)
        {
            // Same table-name derivation as UpdateRegisterData, reusing the parameter to hold the
            // table name.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("{0}_{1}_{2}", "Usersoft", VirualName, "register");
            }
            else
            {
                VirualName = "Usersoft" + "_" + "register";
            }
            // Returns every row of the table with no Typename filter, unlike the other reads here.
            string strsql = "select * from " + QuoteIdentifier(VirualName);
            return DbHelperMySQL.GetDataTable(DBUtilityConfig.GetMySqlConnection(DbName), strsql);
        }

        /// <summary>
        /// 判断公司用户是否有过注册信息
        /// </summary>
        /// <param name="virualname">模式名 如：FPC21ND10W20及HardCheck为具体数据库名，当为空时用默认的Usersoft_register表</param>
        /// <returns></returns>
        public override DataTable GetDataBy(string virualname, string DbName)
        {
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = string.Format("{0}_{1}_{2}", "Usersoft", virualname, "register");
            }
            else
            {
                virualname = "Usersoft" + "_" + "register";
            }
            // Only rows with Typename register are returned; an empty DataTable means none exist.
            string strsql = string.Format("Select * from {0}  where Typename='{1}'", QuoteIdentifier(virualname), "register");
            return DbHelperMySQL.GetDataTable(DBUtilityConfig.GetMySqlConnection(DbName), strsql);
        }
        /// <summary>
        /// 新增表
        /// </summary>
        /// <param name="virualname"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public override bool UpdateWltdata(Belrator_Register model, string virualname, string DbName)
        {
            string table = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                table = string.Format("{0}_{1}_{2}", "Usersoft", virualname, "register");
            }
            else
            {
                table = "Usersoft" + "_" + "register";
            }
            // Builds one UPDATE whose WHERE clause has no uniqueid or pcid condition, so it
            // changes every register row in the table.
            StringBuilder strsql = new StringBuilder("Update ");
            strsql.AppendFormat("{0}  set ", QuoteIdentifier(table));//新增表
            // A null property writes Column=Column, leaving the stored value as it is, while an
            // empty string overwrites it with ''. Every branch ends with a comma.
            if (model.Cusercode != null)
            {
                strsql.AppendFormat("Cusercode='{0}',", SafeSql(model.Cusercode));
            }
            else
            {
                strsql.AppendFormat("Cusercode=Cusercode,");
            }
            if (model.Company != null)
            {
                strsql.AppendFormat("Company='{0}',", SafeSql(model.Company));
            }
            else
            {
                strsql.AppendFormat("Company=Company,");
            }
            if (model.Sheng != null)
            {
                strsql.AppendFormat("Sheng='{0}',", SafeSql(model.Sheng));
            }
            else
            {
                strsql.AppendFormat("Sheng=Sheng,");
            }
            if (model.Shi != null)
            {
                strsql.AppendFormat("Shi='{0}',", SafeSql(model.Shi));
            }
            else
            {
                strsql.AppendFormat("Shi=Shi,");
            }
            if (model.Person != null)
            {
                strsql.AppendFormat("Person='{0}',", SafeSql(model.Person));
            }
            else
            {
                strsql.AppendFormat("Person=Person,");
            }
            if (model.Tel != null)
            {
                strsql.AppendFormat("Tel='{0}',", SafeSql(model.Tel));
            }
            else
            {
                strsql.AppendFormat("Tel=Tel,");
            }
            // Usercount is written as quoted text, the same form UpdateRegisterData inserts and
            // parses back with Convert.ToInt32.
            if (model.Usercount != null)
            {
                strsql.AppendFormat("Usercount='{0}',", SafeSql(model.Usercount));
            }
            else
            {
                strsql.AppendFormat("Usercount=Usercount,");
            }
            if (model.PayFor != null)
            {
                strsql.AppendFormat("PayFor='{0}',", SafeSql(model.PayFor));
            }
            else
            {
                strsql.AppendFormat("PayFor=PayFor,");
            }
            if (model.banben != null)
            {
                strsql.AppendFormat("banben='{0}',", SafeSql(model.banben));
            }
            else
            {
                strsql.AppendFormat("banben=banben,");
            }
            if (model.Readme != null)
            {
                strsql.AppendFormat("Readme='{0}',", SafeSql(model.Readme));
            }
            else
            {
                strsql.AppendFormat("Readme=Readme,");
            }
            // Because each branch appends a trailing comma last, the final comma is always the one
            // after the Readme assignment, even when values contain commas. Removing it leaves a
            // valid SET list before the WHERE.
            int length = strsql.ToString().LastIndexOf(",");
            strsql.Remove(length, 1);
            strsql.AppendFormat(" where Typename='register' ");
             
            // Returns true only when at least one row was changed.
            if (DbHelperMySQL.ExecuteSql(DBUtilityConfig.GetMySqlConnection(DbName), strsql.ToString()) > 0)
                return true;
            else
                return false;
           
        }

        /// <summary>
        /// 获取注册用户数量
        /// </summary>
        /// <param name="VirualName">数据库模式</param>
        /// <returns></returns>
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("{0}_{1}_{2}", "Usersoft", VirualName, "register");
            }
            else
            {
                VirualName = "Usersoft" + "_" + "register";
            }
            // Counts register rows whose uniqueid is empty; COUNT(Cusercode) skips rows whose
            // Cusercode is NULL.
            string strsql = string.Format("Select Count(Cusercode) from {0} where uniqueid='' and Typename='{1}'", QuoteIdentifier(VirualName), "register");
            // COUNT always yields exactly one row, so Rows[0][0] exists even for an empty table;
            // the value is converted through its string form.
            return Convert.ToInt32(DbHelperMySQL.GetDataTable(DBUtilityConfig.GetMySqlConnection(DbName), strsql).Rows[0][0].ToString());
        }

        /// <summary>
        /// 更换机器码机器码
        /// </summary>
        /// <param name="pcid">CPU+BOIS标识码</param>
        /// <param name="uniqueid">唯一申请码</param>
        /// <param name="VirualName">模式名 如：FPC21ND10W20及HardCheck为具体数据库名，当为空时用默认的Usersoft_register</param>
        /// <returns></returns>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            // Same table-name derivation as the other methods.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("{0}_{1}_{2}", "Usersoft", VirualName, "register");
            }
            else
            {
                VirualName = "Usersoft" + "_" + "register";
            }
            // Sets uniqueid to an empty string on the matched register rows, which makes them
            // count toward GetUserRegisterCount.
            string strsql = string.Format("Update {0} set uniqueid='{1}' where pcid='{2}' and Typename='register'", QuoteIdentifier(VirualName), "", SafeSql(uniqueid));
            if (DbHelperMySQL.ExecuteSql(DBUtilityConfig.GetMySqlConnection(DbName), strsql) <= 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 清空所有客户注册信息
        /// </summary>
        /// <param name="VirualName"> 如：FPC21ND10W20及HardCheck为具体数据库名，当为空时用默认的Usersoft_register</param>
        /// <returns></returns>
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {
            // Same table-name derivation; an empty mode name targets Usersoft_register.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("{0}_{1}_{2}", "Usersoft", VirualName, "register");
            }
            else
            {
                VirualName = "Usersoft" + "_" + "register";
            }
            // Clears uniqueid on every register row of the table. Afterwards GetUserRegisterCount
            // counts each of those rows that has a non-null Cusercode.
            string strsql = string.Format("Update {0} set uniqueid='' where Typename='{1}'", QuoteIdentifier(VirualName), "register");
            if (DbHelperMySQL.ExecuteSql(DBUtilityConfig.GetMySqlConnection(DbName), strsql) <= 0)
                return true;
            else
                return false;

        } 
    }
    #endregion 
}
