/*
 * Reads and changes rows of the Belrator_Register table, and of two ServiceGps_Slzl tables, by
 * building SQL text and passing it to DBHelperSQL with the connection for DbName. Most methods
 * follow one pattern: a non-empty VirualName becomes an extra " and VirualName=..." filter, and a
 * null or empty one becomes the no-op " and 1=1 ", so rows of every virtual name match. Text
 * values go into the SQL through SafeSql. The write methods return true only when the statement
 * changed at least one row. The read methods return the first table of the query result.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using Model;
namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, and string.Format then writes it as empty text.
        /// </summary>
        private static string SafeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Overwrites all six columns of the rows with this pcid: a null model property sets its
        /// column to SQL NULL rather than leaving it unchanged. Returns false when no row matches
        /// the pcid and virtual-name filter.
        /// </summary>
        public override bool UpdateDealersData(Belrator_Register model, string virualname, string DbName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                strWhere = string.Format(" and VirualName='{0}' ", SafeSql(virualname));
            }
            else
            {
                strWhere = " and 1=1 ";
            }
            // Each column is appended with a leading comma, so the list can be built in any order
            // without tracking which item comes first.
            StringBuilder str = new StringBuilder();
            str.Append("update Belrator_Register set ");
            //如果不为空则添加
            if (model.company != null)
            {
                str.Append(string.Format(",company='{0}'", SafeSql(model.company)));
            }
            else
            {
                str.Append(",company=null");
            }
            //如果不为空则添加
            if (model.shengcode != null)
            {
                str.Append(string.Format(",shengcode='{0}'", SafeSql(model.shengcode)));
            }
            else
            {
                str.Append(",shengcode=null");
            }
            //如果不为空则添加
            if (model.shicode != null)
            {
                str.Append(string.Format(",shicode='{0}'", SafeSql(model.shicode)));
            }
            else
            {
                str.Append(",shicode=null");
            }
            //如果不为空则添加
            if (model.product != null)
            {
                str.Append(string.Format(",product='{0}'", SafeSql(model.product)));
            }
            else
            {
                str.Append(",product=null");
            }
            //如果不为空则添加
            if (model.pcType != null)
            {
                str.Append(string.Format(",pcType='{0}'", SafeSql(model.pcType)));
            }
            else
            {
                str.Append(",pcType=null");
            }
            //如果不为空则添加
            if (model.systemtype != null)
            {
                str.Append(string.Format(",systemtype='{0}'", SafeSql(model.systemtype)));
            }
            else
            {
                str.Append(",systemtype=null");
            }

            //截取逗号
            int m = str.ToString().IndexOf(',');
            // The "update Belrator_Register set " prefix has no comma, so the first comma found is
            // always the one before company, e.g. "set ,company='A',shengcode=null" becomes "set
            // company='A',shengcode=null".
            str.Remove(m, 1);
            //更新用户信息
            str.Append(string.Format(" where pcid='{0}'  {1}", SafeSql(model.pcid), strWhere));


            if (DBHelperSQL.ExecuteSql(DBHelperSQL.Connection(DbName), str.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Counts rows that are not deleted (isdelete=0), whose infostatus is neither 0 nor 9, and
        /// whose create_time is at most the value of datediff(mm,0,getdate())-20.
        /// </summary>
        public override int GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format(" and VirualName='{0}' ", SafeSql(VirualName));
            }
            else
            {
                VirualName = " and 1=1 ";
            }
            string strWhere2 = string.Format("select count(*) from Belrator_Register where create_time<=datediff(mm,0,getdate())-20 and isdelete=0 and infostatus not in (0,9) {0}", VirualName);
            // count(*) always yields exactly one row, so Rows[0][0] is there even when nothing
            // matches and the result is 0.
            DataTable dt = DBHelperSQL.Query(DBHelperSQL.Connection(DbName), strWhere2).Tables[0];
            return Convert.ToInt32(dt.Rows[0][0].ToString());

        }

        /// <summary>
        /// Deletes by uniqueid only, and only rows still at infostatus 0; rows in any other status
        /// are kept and the call returns false.
        /// </summary>
        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                strWhere = string.Format(" and VirualName='{0}' ", SafeSql(VirualName));
            }
            else
            {
                strWhere = " and 1=1 ";
            }

            string strSql = string.Format("delete  Belrator_Register where  infostatus=0 and uniqueid='{0}' {1}", SafeSql(uniqueid), strWhere);
            if (DBHelperSQL.ExecuteSql(DBHelperSQL.Connection(DbName), strSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Bulk delete of rows at infostatus 0 that are not deleted and meet the same create_time
        /// cut-off as GetDealersRegisterUserCount; returns true if any row was removed.
        /// </summary>
        public override bool DelDealersRegisterUser(string VirualName, string DbName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                strWhere = string.Format(" and VirualName='{0}' ", SafeSql(VirualName));
            }
            else
            {
                strWhere = " and 1=1 ";
            }
            string strSql = string.Format("delete  Belrator_Register where  infostatus=0  and create_time<=datediff(mm,0,getdate())-20 and isdelete=0 {0}", strWhere);
            if (DBHelperSQL.ExecuteSql(DBHelperSQL.Connection(DbName), strSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Each non-empty search value adds one AND filter, with trailing spaces trimmed. The name
        /// is matched as a substring of company through LIKE '%...%'; type, tel and imie must match
        /// exactly, the last one against pcid. With every value empty, the query returns all rows
        /// whose infostatus is not 0 or 9.
        /// </summary>
        public override DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(name))
            {
                strWhere = strWhere + string.Format(" and company like '%{0}%'", SafeSql(name.TrimEnd()));
            }
            if (!string.IsNullOrEmpty(type))
            {
                strWhere = strWhere + string.Format(" and systemType = '{0}'", SafeSql(type.TrimEnd()));
            }
            if (!string.IsNullOrEmpty(tel))
            {
                strWhere = strWhere + string.Format(" and Tel = '{0}'", SafeSql(tel.TrimEnd()));
            }
            if (!string.IsNullOrEmpty(imie))
            {
                strWhere = strWhere + string.Format(" and pcid = '{0}'", SafeSql(imie.TrimEnd()));
            }
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = string.Format(" and Virualname='{0}' ", SafeSql(virualname));
            }
            else
            {
                virualname = " and 1=1 ";
            }

            // Results are ordered by infostatus first, then by start_time within each status.
            string strSql = string.Format("select * from Belrator_Register where  infostatus not in (0,9) {0} {1} order by infostatus,start_time", virualname, strWhere);

            return DBHelperSQL.Query(DBHelperSQL.Connection(DbName), strSql).Tables[0];
        }







        /// <summary>
        /// Sets upid on the row with this uniqueid, but only when its infostatus is not 0.
        /// </summary>
        public override bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                strWhere = string.Format(" and VirualName='{0}' ", SafeSql(VirualName));
            }
            else
            {
                strWhere = " and 1=1 ";
            }
            string strSql = string.Format("update Belrator_Register set  upid='{0}' where uniqueid='{1}' and infostatus<>0 {2}", SafeSql(upid), SafeSql(Guid), strWhere);
            if (DBHelperSQL.ExecuteSql(DBHelperSQL.Connection(DbName), strSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Moves rows with this pcid from infostatus 0 to 3 and sets result to 0; rows already past
        /// status 0 are not touched, and the call then returns false.
        /// </summary>
        public override bool UpdateDealersOne(string imie, string VirualName, string DbName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                strWhere = string.Format(" and VirualName='{0}' ", SafeSql(VirualName));
            }
            else
            {
                strWhere = " and 1=1 ";
            }
            string strSql = string.Format("update Belrator_Register set infostatus=3,result=0  where pcid='{0}' and infostatus ='0' {1}", SafeSql(imie), strWhere);

            if (DBHelperSQL.ExecuteSql(DBHelperSQL.Connection(DbName), strSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the deleted value into isdelete as a quoted literal, for rows with this uniqueid
        /// whose infostatus is not 0.
        /// </summary>
        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                strWhere = string.Format(" and VirualName='{0}' ", SafeSql(VirualName));
            }
            else
            {
                strWhere = " and 1=1 ";
            }
            string strSql = string.Format("update Belrator_Register set  isdelete='{0}' where  uniqueid='{1}'  and infostatus<>0 {2}", SafeSql(deleted), SafeSql(Guid), strWhere);
            if (DBHelperSQL.ExecuteSql(DBHelperSQL.Connection(DbName), strSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// contion is appended as it stands after a space, so it must be empty or start with a
        /// clause such as where or order by; SafeSql is not applied to it.
        /// </summary>
        public override DataTable GetDataByCus(string contion, string DbName)
        {
            string strSql = string.Format("{0} {1}", "select * from Belrator_Register", contion);
            return DBHelperSQL.Query(DBHelperSQL.Connection(DbName), strSql).Tables[0];
        }
        /// <summary>
        /// Same as GetDataByCus, but against ServiceGps_Slzl_EmployeeEducation.
        /// </summary>
        public override DataTable GetDataByEmp(string contion, string DbName)
        {
            string strSql = string.Format("{0} {1}", "select * from ServiceGps_Slzl_EmployeeEducation", contion);
            return DBHelperSQL.Query(DBHelperSQL.Connection(DbName), strSql).Tables[0];
        }
        public override DataTable GetDataByImgType(string contion, string DbName)
        {
            // The inner join returns only images whose ImgTypeId has a row in
            // ServiceGps_Slzl_ImgType, adding its ImgTypeName column. contion follows the join, so
            // it can filter or sort on columns of either table.
            string strSql = string.Format("{0} {1}", "SELECT ServiceGps_Slzl_Item_Img.*, ServiceGps_Slzl_ImgType.ImgTypeName FROM ServiceGps_Slzl_Item_Img INNER JOIN  ServiceGps_Slzl_ImgType ON ServiceGps_Slzl_Item_Img.ImgTypeId = ServiceGps_Slzl_ImgType.ImgTypeId", contion);
            return DBHelperSQL.Query(DBHelperSQL.Connection(DbName), strSql).Tables[0];
        }
    }
}
