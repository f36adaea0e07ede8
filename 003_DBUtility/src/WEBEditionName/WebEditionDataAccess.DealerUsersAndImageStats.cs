/*
 * Reads, updates and deletes dealer and registered-user rows, and reads rows for customer, staff
 * and image-type statistics. Each method builds one SQL string and runs it through
 * DbHelperOleDb.Create(DbName). The user methods share one pattern: a dealer's virtual name is
 * turned into the path string stored in UserRegister.virualname, or into the plain database file
 * name when it is empty. Rows whose guid appears in any of the three distributor tables are left
 * out. The update and delete methods return true when the statement affects at least one row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using DBUtility.WEBEditionName;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 更新经销商资料
        /// <param name="model">需要更新的经销商实体信息</param>
        /// <param name="virualname">登陆经销商虚拟站点名称</param>
        /// <param name="DbName">需要插入到的数据库名</param>
        /// </summary>
        public override bool UpdateDealersData(Belrator_Register model, string virualname, string DbName)
        {
            // Holds the opid that the update targets. When no virtual name is given, the admin
            // dealer's ID is looked up; otherwise the virtual name itself is used as the opid.
            string DealersID = "";
            if (StringPlus.IsNullOrEmpty(virualname))
            {
                // Runs the shared GetDealersID query with @virualname bound to "Admin" and reads
                // the single returned value as a string.
                DealersID = ManageProvider.Provider.Sql(SQLPublicConst.GetDealersID).Param("@virualname", "Admin").ExecuteScalar<string>();
            }
            else
            {
                DealersID = virualname;
            }
            // Only model properties that are not null become assignments, so a null property
            // leaves its stored column value unchanged.
            StringBuilder Sql = new StringBuilder();
            Sql.Append("Update BELRATOR_DEALERS set ");

            if (model.KFID != null) Sql.Append("KFID=" + StringPlus.SqlSafeString(model.KFID.ToString()) + ",");
            if (model.KHID != null) Sql.Append("KHID=" + StringPlus.SqlSafeString(model.KHID.ToString()) + ",");
            if (model.ACTIVITIES != null) Sql.Append("ACTIVITIES=" + StringPlus.SqlSafeString(model.ACTIVITIES.ToString()) + ",");
            if (model.ISMC != null) Sql.Append("ISMC=" + StringPlus.SqlSafeString(model.ISMC.ToString()) + ",");
            if (model.RQQX != null) Sql.Append("RQQX=" + StringPlus.SqlSafeString(model.RQQX.ToString()) + ",");
            if (model.ISOPERATERBAKUP != null) Sql.Append("ISOPERATERBAKUP=" + StringPlus.SqlSafeString(model.ISOPERATERBAKUP.ToString()) + ",");
            if (model.Wangwang != null) Sql.Append("Wangwang=" + StringPlus.SqlSafeString(model.Wangwang.ToString()) + ",");
            if (model.Please != null) Sql.Append("Please=" + StringPlus.SqlSafeString(model.Please.ToString()) + ",");
            if (model.Ordera != null) Sql.Append("Ordera=" + StringPlus.SqlSafeString(model.Ordera.ToString()) + ",");
            if (model.Bank != null) Sql.Append("Bank=" + StringPlus.SqlSafeString(model.Bank.ToString()) + ",");
            if (model.Account != null) Sql.Append("Account=" + StringPlus.SqlSafeString(model.Account.ToString()) + ",");
            if (model.Merchant != null) Sql.Append("Merchant=" + StringPlus.SqlSafeString(model.Merchant.ToString()) + ",");
            if (model.Records != null) Sql.Append("Records=" + StringPlus.SqlSafeString(model.Records.ToString()) + ",");
            if (model.Website != null) Sql.Append("Website=" + StringPlus.SqlSafeString(model.Website.ToString()) + ",");
            if (model.CAMPAIGN != null) Sql.Append("CAMPAIGN=" + StringPlus.SqlSafeString(model.CAMPAIGN.ToString()) + ",");
            if (model.remarks != null) Sql.Append("remarks=" + StringPlus.SqlSafeString(model.remarks.ToString()) + ",");
            if (model.LIANXI != null) Sql.Append("LIANXI=" + StringPlus.SqlSafeString(model.LIANXI.ToString()) + ",");
            if (model.TEL != null) Sql.Append("TEL=" + StringPlus.SqlSafeString(model.TEL.ToString()) + ",");
            if (model.QQ != null) Sql.Append("QQ=" + StringPlus.SqlSafeString(model.QQ.ToString()) + ",");
            if (model.LEVELS != null) Sql.Append("LEVELS=" + StringPlus.SqlSafeString(model.LEVELS.ToString()) + ",");
            if (model.PID != null) Sql.Append("PID=" + StringPlus.SqlSafeString(model.PID.ToString()) + ",");
            if (model.COMPANY != null) Sql.Append("COMPANY=" + StringPlus.SqlSafeString(model.COMPANY.ToString()) + ",");
            if (model.ISFXSL != null) Sql.Append("ISFXSL=" + StringPlus.SqlSafeString(model.ISFXSL.ToString()) + ",");
            if (model.MANAGE != null) Sql.Append("MANAGE=" + StringPlus.SqlSafeString(model.MANAGE.ToString()) + ",");
            if (model.INVOICE != null) Sql.Append("INVOICE=" + StringPlus.SqlSafeString(model.INVOICE.ToString()) + ",");
            // Every appended assignment ends with a comma, and dropping the last character removes
            // the final one before the where clause. With only KFID and TEL set, the text ends
            // with the TEL assignment and a comma, and that comma is cut here.
            var aaa = Sql.ToString().Length - 1;
            var FE = Sql.ToString().Remove(aaa);
            FE += string.Format(" where opid='{0}'", StringPlus.SqlSafeString(DealersID));
            // The ExecuteSql result is converted to int and treated as the affected row count.
            // Zero rows, for example an opid with no match, gives false.
            if (TypeConvert.ToInt(DbHelperOleDb.Create(DbName).ExecuteSql(FE)) > 0)
            { return true; }
            else
            { return false; };
        }



        /// <summary>
        /// 获取经销商具体用户数
        /// </summary>
        public override int GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            // UserRegister stores the dealer's database path in virualname. A name such as shop1
            // becomes /DealersDomain/shop1/webData/BELRATOR.mdb, and an empty name means the main
            // database, stored as BELRATOR.mdb.
            if (!StringPlus.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("/DealersDomain/{0}/webData/BELRATOR.mdb", StringPlus.SqlSafeString(VirualName));
            }
            else
            {

                VirualName = "BELRATOR.mdb";
            }

            // Counts the dealer's users, leaving out those whose guid is in UserDistributer,
            // ShareDistributer or CompanyDistributer. UNION merges the three guid lists, and the
            // derived table is aliased t so it can be selected from.
            var Path = string.Format("select count(*) from UserRegister where virualname='{0}' and guid not in (select guid from ({1})t)", VirualName, "Select guid from UserDistributer UNION Select guid from ShareDistributer UNION Select guid from CompanyDistributer");
            // count(*) yields one row with one column; its first cell is read as a string and
            // converted to int.
            return TypeConvert.ToInt(DbHelperOleDb.Create(DbName).ExecuteDataset(Path).Tables[0].Rows[0][0].ToString());
        }



        /// <summary>
        /// 删除经销商用户
        /// </summary>
        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {

            // Uses the same name-to-path mapping as the other user methods, so the delete only
            // reaches rows registered under this dealer's path.
            if (!StringPlus.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("/DealersDomain/{0}/webData/BELRATOR.mdb", StringPlus.SqlSafeString(VirualName));
            }
            else
            {

                VirualName = "BELRATOR.mdb";
            }

            // Deletes only rows that match both pcid and uniqueid under this dealer path. A row
            // whose guid is in a distributor table is not deleted even when both values match.
            string sql = string.Format(
                "Delete from UserRegister where pcid='{0}' and uniqueid='{1}' and virualname='{2}'" +
                " and guid not in (select guid from({3})t)", StringPlus.SqlSafeString(pcid), StringPlus.SqlSafeString(uniqueid), VirualName, "Select guid from UserDistributer UNION Select guid from ShareDistributer UNION Select guid from CompanyDistributer");
            // False means no row matched, including the case where the only match was a
            // distributor row.
            if (TypeConvert.ToInt(DbHelperOleDb.Create(DbName).ExecuteSql(sql)) > 0)
            { return true; }
            else
            { return false; }

        }




        /// <summary>
        /// 删除经销商用户
        /// </summary>
        public override bool DelDealersRegisterUser(string VirualName, string DbName)
        {
            // Maps the dealer name to its stored path before the bulk delete below.
            if (!StringPlus.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("/DealersDomain/{0}/webData/BELRATOR.mdb", StringPlus.SqlSafeString(VirualName));
            }
            else
            {

                VirualName = "BELRATOR.mdb";
            }

            // Removes every ordinary user registered under the dealer. Distributor guids are
            // excluded, so those rows stay in UserRegister.
            string sql = string.Format(
                "Delete from UserRegister where virualname='{0}'" +
                " and guid not in (select guid from({1})t)", VirualName, "Select guid from UserDistributer UNION Select guid from ShareDistributer UNION Select guid from CompanyDistributer");
            // Returns false when the dealer had no ordinary users left to delete.
            if (TypeConvert.ToInt(DbHelperOleDb.Create(DbName).ExecuteSql(sql)) > 0)
            { return true; }
            else
            { return false; }

        }


        /// <summary>
        /// 获取经销商用户注册信息
        /// </summary>
        public override DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName)
        {
            // Each non-empty filter adds an "and" clause with a contains-style like pattern,
            // wrapping the escaped value in % signs. For name abc the clause tests pcname against
            // %abc%. Empty filters add nothing, so when all are empty every ordinary user of the
            // dealer is returned.
            string concode = "";
            if (!StringPlus.IsNullOrEmpty(name))
                concode = concode + " and (pcname like " + (" '%" + StringPlus.SqlSafeString(name) + "%' ") + ")";
            if (!StringPlus.IsNullOrEmpty(type))
                concode = concode + " and (constype like " + (" '%" + StringPlus.SqlSafeString(type) + "%' ") + ")";
            if (!StringPlus.IsNullOrEmpty(tel))
                concode = concode + " and (tel like " + (" '%" + StringPlus.SqlSafeString(tel) + "%' ") + ")";
            if (!StringPlus.IsNullOrEmpty(imie))
                concode = concode + " and (imie like " + (" '%" + StringPlus.SqlSafeString(imie) + "%' ") + ")";
            // The same path mapping as elsewhere; it runs after the filters are built, so the
            // filters never see the mapped value.
            if (!StringPlus.IsNullOrEmpty(virualname))
            {
                virualname = string.Format("/DealersDomain/{0}/webData/BELRATOR.mdb", StringPlus.SqlSafeString(virualname));
            }
            else
            {

                virualname = "BELRATOR.mdb";
            }

            // The filter clauses sit between the virualname test and the distributor exclusion.
            // The query selects all columns of UserRegister.
            string Sql = string.Format(

                "select * from UserRegister   where virualname='{0}'" + concode + " and guid not in (select guid from ({1})t)  ", virualname, "Select guid from UserDistributer UNION Select guid from ShareDistributer UNION Select guid from CompanyDistributer");

            // Returns the first table of the result set.
            return DbHelperOleDb.Create(DbName).ExecuteDataset(Sql).Tables[0];
        }


        /// <summary>
        /// 更新经销商上限
        /// </summary>
        public override bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // Maps the dealer name so the upid change applies only to a user under this dealer's
            // path.
            if (!StringPlus.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("/DealersDomain/{0}/webData/BELRATOR.mdb", StringPlus.SqlSafeString(VirualName));
            }
            else
            {

                VirualName = "BELRATOR.mdb";
            }
            // upid is converted to int and written unquoted as a number, while the guid and the
            // dealer path select the row.
            string sql = string.Format("Update UserRegister set upid={0} where guid='{1}' and virualname='{2}'", TypeConvert.ToInt(upid), StringPlus.SqlSafeString(Guid), VirualName);
            if (TypeConvert.ToInt(DbHelperOleDb.Create(DbName).ExecuteSql(sql)) > 0)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// 指定经销商
        /// </summary>
        public override bool UpdateDealersOne(string imie, string VirualName, string DbName)
        {
            if (!StringPlus.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("/DealersDomain/{0}/webData/BELRATOR.mdb", StringPlus.SqlSafeString(VirualName));
            }
            else
            {

                VirualName = "BELRATOR.mdb";
            }
            // Gives matching users a fresh dealerposition guid and sets virualname to '*'. That
            // moves them off this dealer's path, so later queries for the dealer no longer return
            // them. One guid is generated per call, so every row matching imie receives the same
            // value.
            string sql = string.Format("Update UserRegister set dealerposition='{0}',virualname='*'   where imie='{1}' and  virualname='{2}'", System.Guid.NewGuid().ToString(), StringPlus.SqlSafeString(imie), VirualName);
            if (TypeConvert.ToInt(DbHelperOleDb.Create(DbName).ExecuteSql(sql)) > 0)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// 经销商离职或恢复指定经销商
        /// </summary>
        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName)
        {
            // The path mapped here is used only to find the row; the update below replaces it.
            if (!StringPlus.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("/DealersDomain/{0}/webData/BELRATOR.mdb", StringPlus.SqlSafeString(VirualName));
            }
            else
            {

                VirualName = "BELRATOR.mdb";
            }
            // The placeholders do not follow argument order: {0} is the guid, {1} the deleted
            // value and {2} the dealer path. As in UpdateDealersOne, virualname becomes '*', so
            // the row leaves this dealer's lists whatever value deleted takes.
            string sql = string.Format("Update UserRegister set deleted='{1}',virualname='*' where guid='{0}'  and  virualname='{2}'", StringPlus.SqlSafeString(Guid), StringPlus.SqlSafeString(deleted), VirualName);
            if (TypeConvert.ToInt(DbHelperOleDb.Create(DbName).ExecuteSql(sql)) > 0)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// 客户分析统计
        /// </summary>
        public override DataTable GetDataByCus(string contion, string DbName)
        {
            // contion is appended directly after the table name, so it must start with a space,
            // for example a where clause with a leading space. An empty contion returns every
            // customer row.
            string sql = "select * from BELRATOR_Customers" + contion;
            return DbHelperOleDb.Create(DbName).ExecuteDataset(sql).Tables[0];
        }


        /// <summary>
        /// 员工分析统计
        /// </summary>
        public override DataTable GetDataByEmp(string contion, string DbName)
        {
            // Same pattern as GetDataByCus, but for the staff table; contion also needs its own
            // leading space.
            string sql = "Select * from BELRATOR_STAFF" + contion;
            return DbHelperOleDb.Create(DbName).ExecuteDataset(sql).Tables[0];
        }


        /// <summary>
        /// 图片类型分析统计
        /// </summary>
        public override DataTable GetDataByImgType(string contion, string DbName)
        {
            // Same pattern for the image-type table; the first table of the result set is
            // returned.
            string sql = "SELECT * from BELRATOR_IMAGETYPE" + contion;
            return DbHelperOleDb.Create(DbName).ExecuteDataset(sql).Tables[0];
        }


    }
}
