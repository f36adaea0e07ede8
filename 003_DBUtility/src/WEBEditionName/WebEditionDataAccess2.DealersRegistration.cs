/*
 * Reads, updates, deletes and counts dealer registration and customer-code rows by building MySQL
 * statement text, passing it through WFPayDB.MySqlHelper together with DbName, and running it with
 * WFPayDB.DbHelperSQL2. String values are escaped with SafeSql and schema names with
 * QuoteIdentifier before they are spliced into the text. Most methods take a VirualName: when it
 * is non-empty they target that schema's userinfo or registerinfo table, and otherwise they use
 * the t_yewuinfos or t_wlregister table. Write methods report success only when the executed
 * statement affects at least one row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        private static string SafeSql(string value)
        {
            // Doubles backslashes and single quotes so a value can sit inside a '...' literal,
            // e.g. O'Brien becomes O''Brien and a\b becomes a\\b. Null is returned as null, which
            // string concatenation then treats as an empty string.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private static string QuoteIdentifier(string name)
        {
            // Wraps a name in backticks and doubles any backtick inside it, e.g. ab`c becomes
            // `ab``c`. A null name would throw here, so every caller first checks
            // string.IsNullOrEmpty.
            return "`" + name.Replace("`", "``") + "`";
        }

        /// <summary>
        /// 更新经销商客户识别码信息
        /// </summary>
        /// <returns></returns>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName)
        {
            StringBuilder SbSql = new StringBuilder();
            bool isnormal = true;

            // The lookup matches the pcid column to pcid and the Uniqueid column to uniqueid, and
            // only the first row returned is examined below.
            string sqlRow = string.Format("pcid='{0}' and Uniqueid='{1}'", SafeSql(pcid), SafeSql(uniqueid));
            DataTable dt = WFPayDB.DbHelperSQL2.Query(WFPayDB.MySqlHelper.GetQueryString(DbName, sqlRow)).Tables[0];


            //判定该经销商用户是否使用到期
            if (dt.Rows.Count > 0)
            {
                // The authorise value is decoded by DecodeExp. Results under 10000 lead to the
                // DecodeUserLife check, and larger results are compared with the current time in
                // the else branch.
                if (Convert.ToInt64(URLQUERY.DecodeExp(dt.Rows[0]["authorise"].ToString())) < 10000)//标示为试用、注册码或启用服务
                {
                    // A negative decoded life leaves isnormal true and writes nothing.
                    if (URLQUERY.DecodeUserLife(dt.Rows[0]["authorise"].ToString()) < 0)//标示为试用、注册码或启用服务
                    {
                        isnormal = true;
                    }
                    else
                    {
                        // SET writes the type argument into Cusercode, uniqueid into the pcid
                        // column and pcid into the uniqueid column. This WHERE uses the same
                        // crossed pairing, unlike the lookup above.
                        string[] s1 = { "update t_yewuinfos set Cusercode='", SafeSql(type), "',pcid='", SafeSql(uniqueid), "',uniqueid='", SafeSql(pcid), "', CloCompany='", SafeSql(Company), "',cloSheng='", SafeSql(Sheng), "',cloShi='", SafeSql(Shi), "',ClopayPerson='", SafeSql(Person), "',ClopayTel='", SafeSql(Tel), "',Usercount='", SafeSql(Usercount), "',PayFor='", SafeSql(PayFor), "',banben='", SafeSql(banben), "'",
                                      " where Cusercode='", SafeSql(Cusercode), "'  and pcid='", SafeSql(uniqueid), "' and uniqueid='", SafeSql(pcid), "'"
                                    };
                        // The ExecuteSql result is read as an affected-row count, so zero matched
                        // rows makes the method return false.
                        isnormal = Convert.ToInt32(WFPayDB.DbHelperSQL2.ExecuteSql(WFPayDB.MySqlHelper.GetFullString(DbName,string.Concat(s1)))) > 0 ? true : false;
                    }
                }
                else
                {
                    // The decoded value and the current time, formatted as yyyyMMddhhmm, are both
                    // treated as numbers. A difference of zero or less gives false with no update.
                    if (Convert.ToInt64(URLQUERY.DecodeExp(dt.Rows[0]["authorise"].ToString())) - Int64.Parse(DateTime.Now.ToString("yyyyMMddhhmm"))<=0)
                    {
                        isnormal = false;
                    }
                    else
                    {
                        // The SET crosses pcid and uniqueid as in the other branch, but this WHERE
                        // matches them the same way as the lookup.
                        string[] s1 = { "update t_yewuinfos set Cusercode='", SafeSql(type), "',pcid='", SafeSql(uniqueid), "',uniqueid='", SafeSql(pcid), "', CloCompany='", SafeSql(Company), "',cloSheng='", SafeSql(Sheng), "',cloShi='", SafeSql(Shi), "',ClopayPerson='", SafeSql(Person), "',ClopayTel='", SafeSql(Tel), "',Usercount='", SafeSql(Usercount), "',PayFor='", SafeSql(PayFor), "',banben='", SafeSql(banben), "'",
                                      " where Cusercode='", SafeSql(Cusercode), "'  and pcid='", SafeSql(pcid), "' and uniqueid='", SafeSql(uniqueid), "'"
                                    };
                        isnormal = Convert.ToInt32(WFPayDB.DbHelperSQL2.ExecuteSql(WFPayDB.MySqlHelper.GetFullString(DbName,string.Concat(s1)))) > 0 ? true : false;
                    }
                }

            }
            // When the lookup finds no row, the method returns true without writing anything.
            return isnormal;
        }

        /// <summary>
        /// Returns an empty DataTable and ignores both arguments.
        /// </summary>
        public override DataTable GetDealersUserLife(string VirualName,string DbName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 更新经销商电脑数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override bool UpdateDealersData(Belrator_Register model,string virualname,string DbName)
        {
            string tableNameSql = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                // The schema name is quoted, so a name such as shop1 produces update
                // `shop1`.registerinfo.
                tableNameSql = string.Format("update {0}.registerinfo", QuoteIdentifier(virualname));
            }
            else
            {
                tableNameSql = "update t_wlregister";
            }
            System.Text.StringBuilder str = new System.Text.StringBuilder(); str.Append(tableNameSql);
            str.Append(" set ");
            // For every column, a null property becomes a self-assignment rather than being left
            // out. Each of the twelve blocks therefore appends exactly one trailing comma, and the
            // SET list is never empty.
            if (model.Belrator_Name != null)
            {
                str.Append("Belrator_Name='" + SafeSql(model.Belrator_Name) + "',");
            }
            else
            {
                str.Append("Belrator_Name=Belrator_Name,");
            }
            if (model.Belrator_Type != null)
            {
                str.Append("Belrator_Type='" + SafeSql(model.Belrator_Type) + "',");
            }
            else
            {
                str.Append("Belrator_Type=Belrator_Type,");
            }
            if (model.Belrator_Dealers != null)
            {
                str.Append("Belrator_Dealers='" + SafeSql(model.Belrator_Dealers) + "',");
            }
            else
            {
                str.Append("Belrator_Dealers=Belrator_Dealers,");
            }
            if (model.Belrator_Tel != null)
            {
                str.Append("Belrator_Tel='" + SafeSql(model.Belrator_Tel) + "',");
            }
            else
            {
                str.Append("Belrator_Tel=Belrator_Tel,");
            }
            if (model.Belrator_Code != null)
            {
                str.Append("Belrator_Code='" + SafeSql(model.Belrator_Code) + "',");
            }
            else
            {
                str.Append("Belrator_Code=Belrator_Code,");
            }
            if (model.Belrator_WLNum != null)
            {
                str.Append("Belrator_WLNum='" + SafeSql(model.Belrator_WLNum) + "',");
            }
            else
            {
                str.Append("Belrator_WLNum=Belrator_WLNum,");
            }
            if (model.Belrator_GGNum != null)
            {
                str.Append("Belrator_GGNum='" + SafeSql(model.Belrator_GGNum) + "',");
            }
            else
            {
                str.Append("Belrator_GGNum=Belrator_GGNum,");
            }
            if (model.Belrator_POSNun != null)
            {
                str.Append("Belrator_POSNun='" + SafeSql(model.Belrator_POSNun) + "',");
            }
            else
            {
                str.Append("Belrator_POSNun=Belrator_POSNun,");
            }
            if (model.Belrator_Remarks != null)
            {
                str.Append("Belrator_Remarks='" + SafeSql(model.Belrator_Remarks) + "',");
            }
            else
            {
                str.Append("Belrator_Remarks=Belrator_Remarks,");
            }
            if (model.Belrator_Sheng != null)
            {
                str.Append("Belrator_Sheng='" + SafeSql(model.Belrator_Sheng) + "',");
            }
            else
            {
                str.Append("Belrator_Sheng=Belrator_Sheng,");
            }
            if (model.Belrator_Shi != null)
            {
                str.Append("Belrator_Shi='" + SafeSql(model.Belrator_Shi) + "',");
            }
            else
            {
                str.Append("Belrator_Shi=Belrator_Shi,");
            }
            if (model.Belrator_YWRemarks != null)
            {
                str.Append("Belrator_YWRemarks='" + SafeSql(model.Belrator_YWRemarks) + "',");
            }
            else
            {
                str.Append("Belrator_YWRemarks=Belrator_YWRemarks,");
            }
            // This finds the comma appended by the last block, Belrator_YWRemarks, which is always
            // the final character, and Remove drops it before WHERE is added.
            int n = str.ToString().LastIndexOf(",");
            StringBuilder str1 = str.Remove(n, 1);
            // Rows are matched on the same Belrator_Code that may also be set above. If
            // Belrator_Code is null, SafeSql yields null and the clause becomes Belrator_Code=''.
            str1.AppendFormat(" where Belrator_Code='{0}'", SafeSql(model.Belrator_Code));
            // string.Concat over the single StringBuilder just yields its text. The method returns
            // true only if at least one row was updated.
            return Convert.ToInt32(WFPayDB.DbHelperSQL2.ExecuteSql(WFPayDB.MySqlHelper.GetFullString(DbName,string.Concat(str1)))) > 0;
        }

        /// <summary>
        /// 获取经销商注册数量
        /// </summary>
        /// <param name="VirualName"></param>
        /// <returns></returns>
        public override int GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                // VirualName is reused to hold the quoted table name, e.g. `shop1`.userinfo.
                VirualName = string.Format("{0}.userinfo", QuoteIdentifier(VirualName));
            }
            else
            {
                VirualName = "t_yewuinfos";
            }
            StringBuilder str1 = new StringBuilder();
            str1.Append("select count(*) from ");
            str1.Append(VirualName);
            // count(*) returns one row with one column, so Rows[0][0] is the total, converted
            // through its string form.
            return Convert.ToInt32(WFPayDB.DbHelperSQL2.Query(WFPayDB.MySqlHelper.GetQueryString(DbName,string.Concat(str1))).Tables[0].Rows[0][0].ToString());

        }

        /// <summary>
        /// 删除经销商用户识别码
        /// </summary>
        /// <param name="pcid"></param>
        /// <param name="uniqueid"></param>
        /// <param name="VirualName"></param>
        /// <returns></returns>
        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("{0}.userinfo", QuoteIdentifier(VirualName));
            }
            else
            {
                VirualName = "t_yewuinfos";
            }
            // Only rows whose pcid and uniqueid both match are deleted.
            string[] s1 = { "delete from ", VirualName, " where pcid='", SafeSql(pcid), "' and uniqueid='", SafeSql(uniqueid), "'" };
            string sqlstr = string.Concat(s1);
            // Returns false when no row matched.
            return Convert.ToInt32(WFPayDB.DbHelperSQL2.ExecuteSql(WFPayDB.MySqlHelper.GetFullString(DbName, sqlstr))) > 0 ? true : false;

        }

        /// <summary>
        /// 删除经销商注册信息
        /// </summary>
        /// <param name="VirualName"></param>
        /// <returns></returns>
        public override bool DelDealersRegisterUser(string VirualName,string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("{0}.registerinfo", QuoteIdentifier(VirualName));
            }
            else
            {
                VirualName = "t_wlregister";
            }
            // No WHERE clause is added, so every row of the chosen table is deleted. An already
            // empty table yields false.
            string[] s1 = { "delete from ", VirualName };
            string sqlstr = string.Concat(s1);
            return Convert.ToInt32(WFPayDB.DbHelperSQL2.ExecuteSql(WFPayDB.MySqlHelper.GetFullString(DbName, sqlstr))) > 0 ? true : false;
        }

        /// <summary>
        /// Returns an empty DataTable; none of the filter arguments are used.
        /// </summary>
        public override DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname,string DbName)
        {
            return new DataTable();
        }


        /// <summary>
        /// 更换经销商用户接入的新Virtualname
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="upid"></param>
        /// <returns></returns>
        public override bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("{0}.registerinfo", QuoteIdentifier(VirualName));
            }
            else
            {
                VirualName = "t_wlregister";
            }

            // The Guid argument is matched against the virtualname column, and every matching row
            // gets the new upid.
            string[] s1 = { "update ", VirualName, " set upid='", SafeSql(upid), "' where virtualname='", SafeSql(Guid), "'" };
            string strsql = string.Concat(s1);
            return Convert.ToInt32(WFPayDB.DbHelperSQL2.ExecuteSql(WFPayDB.MySqlHelper.GetFullString(DbName, strsql))) > 0 ? true : false;
        }




        /// <summary>
        /// 监测单个客户是否已更新有效
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="VirualName"></param>
        /// <returns></returns>
        public override bool UpdateDealersOne(string imie, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                // This resolved table is the one that gets updated. The source value is always
                // read from statdatabase.t_yewuinfos.
                VirualName = string.Format("{0}.userinfo", QuoteIdentifier(VirualName));
            }
            else
            {
                VirualName = "t_yewuinfos";
            }

            string new_value = "";
            // The same subquery text is used twice below: once as the new value and once in the
            // comparison.
            new_value = string.Format("select Usercount from {0} where uniqueid='{1}'", "statdatabase.t_yewuinfos", SafeSql(imie));

            // A row is raised only when its Usercount is below the source. For example, a local 3
            // with a source 5 becomes 5 and returns true, while a local 5 stays unchanged and
            // returns false. If the source has no row for this uniqueid, the comparison is with
            // NULL and nothing is updated.
            string strsql = string.Format("update {0} set Usercount=({1}) where uniqueid='{2}' and Usercount<({3})", VirualName, new_value, SafeSql(imie), new_value);

            // True means at least one row was raised to the source Usercount.
            return Convert.ToInt32(WFPayDB.DbHelperSQL2.ExecuteSql(WFPayDB.MySqlHelper.GetFullString(DbName, string.Concat(strsql)))) > 0 ? true : false;

        }

    }
}
