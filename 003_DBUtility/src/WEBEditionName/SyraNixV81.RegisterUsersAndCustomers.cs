/*
 * Methods that read and change user-registration rows, staff status, customer records, industry
 * types and window price modes. Each builds a SQL string and runs it through a DbBase helper on
 * the connection that DBHelp.GetConnection returns for the given database name. The registration
 * methods first turn a non-empty virtual-directory name into a "/bzxt…" path, and then match it
 * against the virualname column. The customer methods build a WHERE clause from a parent group id
 * or a name filter. Methods that change data return true when at least one row was affected.
 */
using System;
using System.Data;
using System.Web;
using System.Text;
using System.Security.Principal;
using Model;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取用户已经注册的个数
        /// </summary>
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            // A name such as "01" becomes "/bzxt01/" with a trailing slash; a null or empty name
            // becomes "", so the count then matches rows whose virualname is empty.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format(@"/bzxt{0}/", VirualName);
            }
            else
            {
                VirualName = "";
            }
            string sql = "SELECT COUNT(*) as zhushiCount FROM `t_u_mimadengji` where virualname='" + VirualName + "'";
            // COUNT always returns exactly one row, so the scalar is converted with ToString and
            // parsed as an int.
            return int.Parse(DbBase.ExecuteScalar(DBHelp.GetConnection(DbName), sql).ToString());
        }

        /// <summary>
        ///  根据机器码，昵称，虚拟目录形式删除注册码信息
        /// </summary>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format(@"/bzxt{0}/", VirualName);
            }
            else
            {
                VirualName = "";
            }
            string[] sql = new string[5];
            sql[0] = @"delete from t_u_mimadengji where pcid=";
            sql[1] = uniqueid;
            sql[2] = @" AND uniqueid=";
            sql[3] = VirualName;
            sql[4] = "'";
            string _sql = String.Concat(sql);
            // The method reports success only when the delete removed one or more rows; zero
            // affected rows gives false.
            if (DbBase.ExecuteNonQuerySize(DBHelp.GetConnection(DbName), _sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  删除数据库中所有的用户信息
        /// </summary>
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                // Here there is no trailing slash: "01" becomes "/bzxt01". Only rows stored in
                // that exact form are deleted.
                VirualName = string.Format(@"/bzxt{0}", VirualName);
            }
            else
            {
                VirualName = "";
            }
            string sql = "delete from t_u_mimadengji where virualname='" + VirualName + "'";
            if (DbBase.ExecuteNonQuerySize(DBHelp.GetConnection(DbName), sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 离职或者复职
        /// </summary>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                // As in DelAllRegisterUser, "01" becomes "/bzxt01" without a trailing slash, and
                // an empty name becomes "".
                VirualName = string.Format(@"/bzxt{0}", VirualName);
            }
            else
            {
                VirualName = "";
            }
            string[] sql = new string[8];
            sql[0] = @"update t_030_save_user set deleted='";
            sql[1] = SqlText(deleted);
            sql[2] = @"' where Guid='";
            sql[3] = SqlText(Guid);
            sql[4] = @"' and CompanyGuid='";
            // DbName is used twice: it selects the connection and it is also the CompanyGuid value
            // in the filter.
            sql[5] = DbName;
            sql[6] = @"' and Virtrual='";
            sql[7] = VirualName + "'";
            string _sql = String.Concat(sql);
            // Returns true when at least one staff row had its deleted flag changed.
            if (DbBase.ExecuteNonQuerySize(DBHelp.GetConnection(DbName), _sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 注册码更新
        /// </summary>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string V = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                V = string.Format(@"/bzxt{0}/", virualname);
            }
            else
            {
                // Unlike the other methods, an empty name maps to "/bzxt/" rather than "", so the
                // lookup below still uses a path.
                V = "/bzxt/";
            }
            StringBuilder s = new StringBuilder();
            bool falg = false;
            //查看信息是否存在
            string SeSql = "select * from t_u_mimadengji where uniqueid=" + uniqueid + " and virualname='" + V + "'";
            // The select is only an existence check, and only the first matching row is consulted.
            DataTable teb = DbBase.GetDataTable(DBHelp.GetConnection(DbName), SeSql);
            if (teb.Rows.Count > 0)
            {
                // The stored clcount is compared with the new Usercount. For example, stored 10
                // and new 5 skips the update and still returns true, while stored 5 and new 10
                // runs the update. Either value being non-numeric makes int.Parse throw.
                if (int.Parse(teb.Rows[0]["clcount"].ToString()) > int.Parse(Usercount))
                {
                    falg = true;
                }
                else
                {
                    // The 23 pieces alternate between column assignments and the raw argument
                    // values. The last piece also writes banben and the unwrapped virualname
                    // argument (not V), then opens the where clause that the next two appends
                    // complete with uniqueid.
                    string[] sql = new string[23];
                    sql[0] = @"update t_u_mimadengji set clype=";
                    sql[1] = type;
                    sql[2] = @",uniqueid=";
                    sql[3] = uniqueid;
                    sql[4] = @",pcid=";
                    sql[5] = pcid;
                    sql[6] = @",Cusercode=";
                    sql[7] = Cusercode;
                    sql[8] = @",Company=";
                    sql[9] = Company;
                    sql[10] = @",Sheng=";
                    sql[11] = Sheng;
                    sql[12] = @",Shi=";
                    sql[13] = Shi;
                    sql[14] = @",Person=";
                    sql[15] = Person;
                    sql[16] = @",Tel=";
                    sql[17] = Tel;
                    sql[18] = @",clcount=";
                    sql[19] = Usercount;
                    sql[20] = @",PayFor=";
                    sql[21] = PayFor;
                    sql[22] = @",banben=" + banben + @",virualname='" + virualname + @"' where uniqueid=";
                    s.Append(string.Concat(sql));
                    s.Append(uniqueid);
                    // If the update affects no row, falg stays false.
                    falg = DbBase.ExecuteNonQuerySize(DBHelp.GetConnection(DbName), s.ToString()) > 0 ? true : false;
                }
            }

            // There are three outcomes: no existing row gives false, a stored quota above
            // Usercount gives true, and otherwise the result reflects whether the update affected
            // a row.
            return falg;
        }

        #region 客户档案
        /// <summary>
        /// 获取基本客户档案;names为空查询所有客人，不为空，查询语句添加查询条件
        /// </summary>
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            string sql = "";
            if (!string.IsNullOrEmpty(parid))
            {
                // Single quotes are doubled before the value is placed inside the quoted literal.
                // A null or empty parid falls back to group '1'.
                sql = string.Format(" IndGuid='{0}' ", parid.Replace("'", "''"));
            }
            else
            {
                sql = string.Format(" IndGuid='{0}' ", "1");
            }
            if (!string.IsNullOrEmpty(name))
            {
                // A name filter replaces the group filter rather than being added to it. For
                // example, name "li" yields " UserName like '%li%'" whatever parid is.
                sql = string.Format(" UserName like '%{0}%'", name.Replace("'", "''"));
            }

            // Sex is mapped to the two text labels. pagesize and page appear only as constant
            // columns in every returned row.
            string _sql = string.Format(@"select Guid,UserName,Code,IndGuid,Tel,DefaultAdd,Link,
(case Sex when false then '女' else '男' end)Sex,pre,preTel,Mobile,PreMobile,BlackTyp,WXID,IDNO,Email,Score,pyr,
Length,Width,Height,Fax,Memo,AreaGuid,CreditCard,InvoiceRate,{0} as pagesize,{1} as page from t_001_save_custminfo where {2}",
                pagesize, page, sql);
            return DbBase.GetDataTable(DBHelp.GetConnection(DBName), _sql);
        }

        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            string _sql = "";
            if (!string.IsNullOrEmpty(parid))
            {
                // parid "1" resolves to the group whose code is '1'. Any other value is looked up
                // as a type-004 Guid, and that row's Descript becomes the IndGuid. An empty parid
                // adds no condition.
                if (parid == "1")
                {
                    _sql += string.Format(@"and  IndGuid=(select Guid from t_001_save_custmgrp where code ='1')");
                }
                else
                {
                    _sql += string.Format(@"and  IndGuid=(select Top 1 Descript from t_009_save_code_for_type where (TypLsh = '004') and Guid='{0}')", parid.Replace("'", "''"));
                }
            }
            // The optional clause begins with "and", so it is appended straight after the fixed
            // conditions. QQ is the ten characters after "QQ=" in Communication. Rows whose Mobile
            // is a single space, or whose RDeric is '3', are left out.
            string sql = string.Format(@"select SUBSTRING(Communication,charindex('QQ=',Communication)+3,10) as QQ,UserName,Mobile from t_001_save_custminfo where Mobile <>' ' and RDeric<>'3'{0}", _sql);
            return DbBase.GetDataTable(DBHelp.GetConnection(DBName), sql);
        }

        /// <summary>
        /// 客户记录总数
        /// </summary>
        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            // The same clause rules as GetCustomer are used, so this total matches the rows that
            // GetCustomer returns for the same arguments.
            string sql = "";
            if (!string.IsNullOrEmpty(parid))
            {
                sql = string.Format(" IndGuid='{0}' ", parid.Replace("'", "''"));
            }
            else
            {
                sql = string.Format(" IndGuid='{0}' ", "1");
            }
            if (!string.IsNullOrEmpty(name))
            {
                sql = string.Format(" UserName like '%{0}%'", name.Replace("'", "''"));
            }

            string _sql = string.Format(@"select COUNT(Guid) C from t_001_save_custminfo where {0}", sql);
            return int.Parse(DbBase.ExecuteScalar(DBHelp.GetConnection(DBName), _sql).ToString());
        }

        /// <summary>
        /// 获取基本客户档案
        /// </summary>
        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            // parid is inserted as the whole WHERE condition, so the caller must supply a complete
            // condition. Rows are ordered by CreateDate.
            string _sql = string.Format(@"select Guid,UserName,Code,IndGuid,Tel,DefaultAdd,Link,
(case Sex when false then '女' else '男' end)Sex,pre,preTel,Mobile,WXID,IDNO,Email,Score,pyr,
Length,Width,Height,Fax,Memo,AreaGuid,CreditCard,InvoiceRate,{0} as pagesize,{1} as page from t_001_save_custminfo where {2}
		order by CreateDate", pagesize, page, parid);
            return DbBase.GetDataTable(DBHelp.GetConnection(DBName), _sql);
        }

        /// <summary>
        /// 回收站客户记录总数
        /// </summary>
        public override int GetCustomerCountBack(string parid, string DBName)
        {
            // As with GetCustomerBack, parid is the entire WHERE condition, which keeps this total
            // aligned with that method's rows.
            string _sql = string.Format(@"select COUNT(Guid) C from t_001_save_custminfo where {0}", parid);
            return int.Parse(DbBase.ExecuteScalar(DBHelp.GetConnection(DBName), _sql).ToString());
        }
        #endregion

        #region 行业
        public override DataTable GetIndustryType(string DBName)
        {
            // Returns only type-004 rows, ordered by lsh, with a constant stat column of 1.
            string sql = @"select  Guid,Typ,TypLsh,Code,Descript,LevType,ParGuid,Length,1 as stat from t_009_save_code_for_type where (TypLsh = '004') ORDER BY lsh";
            return DbBase.GetDataTable(DBHelp.GetConnection(DBName), sql);
        }
        #endregion

        #region 窗口价格模式
        /// <summary>
        /// 删除窗口价格模式
        /// </summary>
        public override bool DelTrade(int Nub, string DBName)
        {
            // Nub is an int, so it is formatted directly into the statement. The method returns
            // true when at least one price mode was removed.
            string sql = string.Format("   DELETE from t_m_WindowType where Nub={0}", Nub);
            if (DbBase.ExecuteNonQuerySize(DBHelp.GetConnection(DBName), sql) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
