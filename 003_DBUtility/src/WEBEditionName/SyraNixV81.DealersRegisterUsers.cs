/*
 * Builds SQL text for the dealers table, and for the Cus, Emp and attachment tables, and runs it
 * against the database that DbName selects through CHGSqlConnectionString. Most methods first turn
 * the virtual name into either an escaped quoted literal or the bare keyword null, then join it
 * with other escaped values into one statement. Write statements go to SyncDataHelper.ExecSql,
 * whose row count becomes the bool result, and reads go to CommonDB2.GetDataTable. Several updates
 * also reset the isnextup, immediateupdate and updatestatus columns. The methods keep no state of
 * their own between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Model;
using System.Data;
using System.Data.SQLite;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 更新经销商信息
        /// </summary>
        public override bool UpdateDealersData(Model.Belrator_Register model, string virualname,  string DbName)
        {
            // Only this method uses "is null" for a missing virtual name; the other methods put
            // the bare null keyword after "virtualname=".
            string Wwhere = "";
            if (!Tools.StrHelp.IsNullOrEmpty(virualname))
            { Wwhere = " where virtualname='" + SqlText(virualname) + "'"; }
            else
            { Wwhere = " where virtualname is null"; }
            StringBuilder strSql = new StringBuilder();
            // Every update made here clears isnextup first, and each of the nine path columns
            // below then adds either its escaped value or null, each followed by a comma.
            strSql.Append("update dealers set isnextup=0 ,");
            // Only a null property writes SQL null; an empty string passes this check and is
            // stored as ''.
            if (model.RegisterIdCardpath != null)
            {
                strSql.Append("IdCardpath='" + SqlText(model.RegisterIdCardpath) + "',");
            }
            else
            {
                strSql.Append("IdCardpath=null,");
            }
            if (model.RegisterCertificatepath != null)
            {
                strSql.Append("Certificatepath='" + SqlText(model.RegisterCertificatepath) + "',");
            }
            else
            {
                strSql.Append("Certificatepath=null,"); 
            }
            if (model.RegisterNamePhotopath != null)
            {
                strSql.Append("NamePhotopath='" + SqlText(model.RegisterNamePhotopath) + "',");
            }
            else
            {
                strSql.Append("NamePhotopath=null,");
            }
            if (model.RegisterPostPhotopath != null)
            {
                strSql.Append("PostPhotopath='" + SqlText(model.RegisterPostPhotopath) + "',");
            }
            else
            {
                strSql.Append("PostPhotopath=null,");
            }
            if (model.RegisterEntphotopath != null)
            {
                strSql.Append("entphotopath='" + SqlText(model.RegisterEntphotopath) + "',");
            }
            else
            {
                strSql.Append("entphotopath=null,");
            }
            if (model.RegisterBrandphotopath != null)
            {
                strSql.Append("brandphotopath='" + SqlText(model.RegisterBrandphotopath) + "',");
            }
            else
            {
                strSql.Append("brandphotopath=null,");
            }
            if (model.RegisterOpentphotopath != null)
            {
                strSql.Append("opentphotopath='" + SqlText(model.RegisterOpentphotopath) + "',");
            }
            else
            {
                strSql.Append("opentphotopath=null,");
            }
            if (model.RegisterStorephotopath != null)
            {
                strSql.Append("storephotopath='" + SqlText(model.RegisterStorephotopath) + "',");
            }
            else
            {
                strSql.Append("storephotopath=null,");
            }
            if (model.RegisterStockpath != null)
            {
                strSql.Append("stockpath='" + SqlText(model.RegisterStockpath) + "',");
            }
            else
            {
                strSql.Append("stockpath=null,");
            }
            int i = strSql.ToString().LastIndexOf(",");
            strSql.Remove(i, Convert.ToInt32("1"));
            
            // Example: "...stockpath=null," becomes "...stockpath=null", then
            // "...stockpath=null,IDCode='A1',immediateupdate=0,updatestatus=0 where virtualname is
            // null". The immediateupdate and updatestatus flags are both set to 0 here, while the
            // guid-based updates below set immediateupdate to 1.
            strSql.Append("," + "IDCode='" + SqlText(model.RegisterIDCode) + "'" + "," + "immediateupdate=0,updatestatus=0" + Wwhere);
        // The comparison evaluates to true when ExecSql reports more than zero affected rows.
        if (SyncDataHelper.ExecSql(base.CHGSqlConnectionString(DbName), strSql.ToString()) > Convert.ToInt64("0"))
            { return Convert.ToInt64("1") == Convert.ToInt64("1"); }
            // Evaluates to false, so an update that matched no row reports failure.
            return Convert.ToInt64("1") == Convert.ToInt64("0");
        }
        /// <summary>
        /// 获取经销商注册用户总数
        /// </summary>
        public override int GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            // A non-empty name is escaped and quoted, for example abc becomes 'abc'; an empty or
            // null name becomes the word null.
            if (!Tools.StrHelp.IsNullOrEmpty(VirualName))
            {
                VirualName = "'" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = "null";
            }
            // Only rows with isdeleted=0 are counted.
            string Wwhere1 = "select count(1) from dealers where virtualname=" + VirualName + " and isdeleted=0";
          // A count query gives one row with one cell, so Rows[0][0] is read, turned to text and
          // parsed back to int.
          return Convert.ToInt32(CommonDB2.GetDataTable(base.CHGSqlConnectionString(DbName), Wwhere1, Convert.ToInt32("0")).Rows[0][0].ToString());
        }
        /// <summary>
        /// 用户注册删除网络重复导入
        /// </summary>
        /// <param name="uniqueid"></param>
        /// <returns></returns>
        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            // Same virtual-name conversion as in GetDealersRegisterUserCount.
            if (!Tools.StrHelp.IsNullOrEmpty(VirualName))
            {
                VirualName = "'" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = "null";
            }
            StringBuilder strSql = new StringBuilder();
            // Only rows with this imieid that are already marked IsDeleted=1 and have AlarmBit=0
            // are deleted.
            strSql.Append("delete from dealers where imieid=");
            strSql.Append("'" + SqlText(uniqueid) + "'");
            strSql.Append(" and IsDeleted=1 and VirtualName="  + VirualName + " and AlarmBit=0");
            // Zero or fewer affected rows gives false; any deleted row gives true.
            if (SyncDataHelper.ExecSql(base.CHGSqlConnectionString(DbName), strSql.ToString()) <= Convert.ToInt32("0"))
            {
                return Convert.ToInt32("0") == Convert.ToInt32("1");
            }
            return Convert.ToInt32("0") == Convert.ToInt32("0");
        }
        /// <summary>
        /// 删除经销商注册用户注册的
        /// </summary>
        public override bool DelDealersRegisterUser(string VirualName, string DbName)
        { 
             // Same virtual-name conversion as above, written on fewer lines.
             if (!Tools.StrHelp.IsNullOrEmpty(VirualName))
            { VirualName = "'" + SqlText(VirualName) + "'"; }
             else
            {  VirualName = "null"; }
            // All rows under the virtual name that have Isregister=1, alarmbit=0 and isnextup=0
            // are removed in a single statement.
            string Wwhere = "delete from dealers where virtualname=" + VirualName + " and Isregister=1 and alarmbit=0 and isnextup=0";
            // Returns false when nothing was deleted.
            if (SyncDataHelper.ExecSql(base.CHGSqlConnectionString(DbName), Wwhere) <= Convert.ToInt64("0"))
            {
                return Convert.ToInt64("0") == Convert.ToInt64("1");
            }
            return Convert.ToInt64("0") == Convert.ToInt64("0");
        }
        /// <summary>
        /// 注册用户信息
        /// </summary>
        public override System.Data.DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName)
        {
            // Each filter given adds its own condition plus a repeated isregister=1; if none are
            // given, isregister is not checked at all.
            string Wwhere = "";
            if (!Tools.StrHelp.IsNullOrEmpty(name))
            {
                // Filter values go through StringPlus.WEBplus, while the virtual name below goes
                // through SqlText.
                Wwhere = Wwhere + " and username='" + StringPlus.WEBplus(name) + "' and isregister=1";
            }
            if (!Tools.StrHelp.IsNullOrEmpty(type))
            {
                Wwhere = Wwhere + " and type='" + StringPlus.WEBplus(type) + "' and isregister=1";
            }
            if (!Tools.StrHelp.IsNullOrEmpty(tel))
            {
                Wwhere = Wwhere + " and tel='" + StringPlus.WEBplus(tel) + "' and isregister=1";
            }
            if (!Tools.StrHelp.IsNullOrEmpty(imie))
            {
                Wwhere = Wwhere + " and imieid='" + StringPlus.WEBplus(imie) + "' and isregister=1";
            }
            if (!Tools.StrHelp.IsNullOrEmpty(virualname))
            {
                virualname = "'" + SqlText(virualname) + "'";
            }
            else
            {
                virualname = "null";
            }
            // Example: name "Li" and virtual name empty give "select * from dealers where
            // virtualname=null and username='Li' and isregister=1 and isdeleted=0 and Audit=0".
            string strSql = "select * from dealers where virtualname=" + virualname +  Wwhere + " and isdeleted=0 and Audit=0";
            return CommonDB2.GetDataTable(base.CHGSqlConnectionString(DbName), strSql, Convert.ToInt32("0"));
        }
        /// <summary>
        /// 更改用户注册引用
        /// </summary>
        public override bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // Same virtual-name conversion as in the methods above.
            if (!Tools.StrHelp.IsNullOrEmpty(VirualName))
            {
                VirualName = "'" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = "null";
            }
            StringBuilder strSql = new StringBuilder();
            // Sets the new upid by guid and, unlike UpdateDealersData, sets immediateupdate to 1.
            strSql.Append("update dealers set  isnextup=0,");
            strSql.Append("upid="+"'"+SqlText(upid)+"'"+",");
            strSql.Append("immediateupdate=1,updatestatus=0 where guid="+"'"+SqlText(Guid)+"'"+" and virtualname="+VirualName);
            // True only when at least one row with this guid and virtual name was changed.
            if (SyncDataHelper.ExecSql(base.CHGSqlConnectionString(DbName), strSql.ToString()) > Convert.ToInt64("0"))
            { return Convert.ToInt64("1") == Convert.ToInt64("1"); }
            return Convert.ToInt64("1") == Convert.ToInt64("0");
        }
        /// <summary>
        /// 重置经销商的 isnext 标记
        /// </summary>
        public override bool UpdateDealersOne(string imie, string VirualName, string DbName)
        {
            // imie must parse as a long; otherwise false is returned before any SQL is built.
            long id;
            if (!long.TryParse(imie, out id))
            {
                return false;
            }
            if (!Tools.StrHelp.IsNullOrEmpty(VirualName))
            {
                VirualName = "'" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = "null";
            }
            // The imie text is inserted as given (the parsed id is not used), and it is matched
            // against the id column. This clears isnext, not isnextup.
            string strSql = "update dealers set  isnext=0 where id=" + imie+ " and virtualname=" + VirualName;
            // True when one or more rows changed.
            if (SyncDataHelper.ExecSql(base.CHGSqlConnectionString(DbName), strSql) > Convert.ToInt64("0"))
            {
                return Convert.ToInt64("1") == Convert.ToInt64("1");
            }
            return Convert.ToInt64("1") == Convert.ToInt64("0");
        }
        /// <summary>
        /// 经销商离开或者恢复
        /// </summary>
        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName)
        {
            int deletedValue;
            // deleted must parse as an int, for example "1" or "0"; text such as "x" returns false
            // without touching the database.
            if (!int.TryParse(deleted, out deletedValue))
            {
                return false;
            }
            if (!Tools.StrHelp.IsNullOrEmpty(VirualName))
            {
                VirualName = "'" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = "null";
            }
            StringBuilder strSql = new StringBuilder();
            // The isdeleted value is written as the caller's text, together with isnextup=0,
            // immediateupdate=1 and updatestatus=0, for the row with this guid.
            strSql.Append("update dealers set isnextup=0," +
             "isdeleted=" + deleted + ","+"immediateupdate=1,updatestatus=0"+ " where guid=" + "'" + SqlText(Guid) + "'"+" and virtualname="+VirualName);
            // True when at least one row was updated.
            if (SyncDataHelper.ExecSql(base.CHGSqlConnectionString(DbName), strSql.ToString()) > Convert.ToInt64("0"))
            { return Convert.ToInt64("1") == Convert.ToInt64("1"); }
            return Convert.ToInt64("1") == Convert.ToInt64("0");
        }
        /// <summary>
        /// 根据条件搜索客户信息
        /// </summary>
        /// <returns>Return DataTable</returns>
        public override System.Data.DataTable GetDataByCus(string contion, string DbName)
        {
            // contion is appended after "where 1=1", so it has to be empty or start with " and
            // ..."; an empty condition returns every Cus row.
            string strSql = "select CustName,CustTel,CustAddress,CustArea from Cus where 1=1" + contion;
            // Returns only the four customer columns listed in the select.
            return CommonDB2.GetDataTable(base.CHGSqlConnectionString(DbName), strSql, Convert.ToInt32("0"));
        }
        /// <summary>
        /// 根据促销员信息搜索
        /// </summary>
        /// <returns>Return DataTable</returns>
        public override System.Data.DataTable GetDataByEmp(string contion, string DbName)
        {
            // Same "where 1=1" pattern as GetDataByCus, here returning seven Emp columns.
            string strSql = "select Name,Birthday,EntryTime,Store,Products,CreateTime,UpID from Emp where 1=1" + contion;
            return CommonDB2.GetDataTable(base.CHGSqlConnectionString(DbName), strSql, Convert.ToInt32("0"));
        }
        /// <summary>
        /// 根据图片信息搜索
        /// </summary>
        /// <returns>Return DataTable</returns>
        public override System.Data.DataTable GetDataByImgType(string contion, string DbName)
        {
            // Same "where 1=1" pattern, returning only the guid and filecontent columns of
            // attachment.
            string strSql = "select guid,filecontent from attachment where 1=1" + contion;
            return CommonDB2.GetDataTable(base.CHGSqlConnectionString(DbName), strSql, Convert.ToInt32("0"));
        }
    }
}
