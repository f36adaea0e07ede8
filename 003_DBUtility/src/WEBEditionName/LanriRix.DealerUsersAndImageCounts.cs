/*
 * Builds raw SQL text and runs it against a dealer table, Partner_info, and three other sources:
 * Cust_File_All, Emp_File_All and Img_TypeCount. Each Partner_info method first resolves the table
 * name. A non-empty virtual name becomes a bracketed three-part name in that database; otherwise
 * the bare Partner_info of the connection's default database is used. Values are embedded as
 * quoted literals after passing through SqlValue, and database names after passing through
 * SqlName. Every call creates a new DbHelperSQL for the DbName it receives, so the methods share
 * no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Maticsoft.DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix: BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the text can sit inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, and string.Format then writes it as an empty string.
        /// </summary>
        private static string SqlValue(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Doubles each closing bracket so the name can sit inside [...]; a virtual name a]b yields
        /// [a]]b].dbo.Partner_info.
        /// </summary>
        private static string SqlName(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        /// <summary>
        /// Updates the contact fields of rows matching the model's Unique_number whose namech
        /// equals the fixed literal below. A null model field becomes a self-assignment such as
        /// phone =phone, so it keeps its stored value and the SET list is never empty. Returns true
        /// only when ExecuteSql reports a positive result.
        /// </summary>
        public override bool UpdateDealersData(Model.Belrator_Register model, string virualname, string DbName)
        {
            string sqlstr = "";
            // Fixed namech value that limits which rows the WHERE clause matches.
            string name = "二级经销商";
            if (!string.IsNullOrEmpty(virualname))
            {
                sqlstr = string.Format("[{0}]" + ".dbo.Partner_info", SqlName(virualname));
            }
            else
            {
                sqlstr = "Partner_info";
            }

            StringBuilder builder = new StringBuilder();
            StringBuilder strSql = builder.Append("UPDATE " + sqlstr + " SET ");
            if (model.contactperson != null)
            {

                builder.Append(string.Format("contactperson ='{0}'", SqlValue(model.contactperson)) + ",");
            }
            else
            {
                StringBuilder strSql1 = builder.Append("contactperson =contactperson,");
            }
            if (model.phone != null)
            {
                builder.Append(string.Format("phone ='{0}'", SqlValue(model.phone)) + ",");
            }
            else
            {
                StringBuilder strSql1 = builder.Append("phone =phone,");
            }
            if (model.QQ != null)
            {
                builder.Append(string.Format("QQ ='{0}'", SqlValue(model.QQ)) + ",");
            }
            else
            {
                StringBuilder strSql1 = builder.Append("QQ =QQ,");
            }
            if (model.MobileNumber != null)
            {
                builder.Append(string.Format("MobileNumber ='{0}'", SqlValue(model.MobileNumber)) + ",");
            }
            else
            {
                StringBuilder strSql1 = builder.Append("MobileNumber =MobileNumber,");
            }
            if (model.registered != null)
            {
                builder.Append(string.Format("registered ='{0}'", SqlValue(model.registered)) + ",");
            }
            else
            {
                StringBuilder strSql1 = builder.Append("registered =registered,");
            }
            if (model.Competency != null)
            {
                builder.Append(string.Format("Competency ='{0}'", SqlValue(model.Competency)) + ",");
            }
            else
            {
                StringBuilder strSql1 = builder.Append("Competency =Competency,");
            }
            if (model.certNum != null)
            {
                builder.Append(string.Format("certNum ='{0}'", SqlValue(model.certNum)) + ",");
            }
            else
            {
                StringBuilder strSql1 = builder.Append("certNum =certNum,");
            }
            if (model.Mailbox != null)
            {
                builder.Append(string.Format("Mailbox ='{0}'", SqlValue(model.Mailbox)) + ",");
            }
            else
            {
                StringBuilder strSql1 = builder.Append("Mailbox =Mailbox,");
            }
            if (model.Address != null)
            {
                builder.Append(string.Format("Address ='{0}'", SqlValue(model.Address)) + ",");
            }
            else
            {
                StringBuilder strSql1 = builder.Append("Address =Address,");
            }
            if (model.wechat != null)
            {
                builder.Append(string.Format("wechat ='{0}'", SqlValue(model.wechat)) + ",");
            }
            else
            {
                StringBuilder strSql1 = builder.Append("wechat =wechat,");
            }
            // Every clause ends with a comma and the wechat clause is appended last, so the final
            // comma is always that trailing separator, even when a value itself holds commas.
            // Removing it leaves valid SET syntax.
            int n = builder.ToString().LastIndexOf(",");
            StringBuilder strSql2 = builder.Remove(n, 1);

            StringBuilder strSql3 = builder.Append(string.Format(" WHERE Unique_number = '{0}' AND namech = '{1}'", SqlValue(model.Unique_number), name));
            if (DbHelperSQL.ExecuteSql(new DbHelperSQL(DbName), strSql3.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Counts all Partner_info rows, including those flagged by isDel, reading under a NOLOCK
        /// hint.
        /// </summary>
        public override int GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("[{0}]" + ".dbo.Partner_info", SqlName(VirualName), "WITH(NOLOCK)");
            }
            else
            {
                VirualName = "Partner_info";
            }
            string sqlstr = string.Format("SELECT COUNT(*) FROM {0}" + " WITH(NOLOCK)", VirualName);

            // COUNT(*) always yields one row with one column, so Rows[0][0] exists even for an
            // empty table, giving 0.
            return Convert.ToInt32(DbHelperSQL.ExecuteDataset(new DbHelperSQL(DbName), sqlstr).Tables[0].Rows[0][0]);
        }
        /// <summary>
        /// Deletes the rows whose Unique_number equals uniqueid and whose namech is the fixed
        /// literal. No matching row gives a zero result and therefore false.
        /// </summary>
        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {

            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("[{0}]" + ".dbo.Partner_info", SqlName(VirualName), "");
            }
            else
            {
                VirualName = "Partner_info";
            }
            // The statement is assembled from five pieces, and only the caller's id in the fourth
            // piece is escaped.
            string[] str = new string[5];
            str[0] = "DELETE FROM ";
            str[1] = VirualName;
            str[2] = " WHERE Unique_number = '";
            str[3] = SqlValue(uniqueid);
            str[4] = "' AND namech = '二级经销商'";
            string sqlstr = string.Concat(str);
            if (DbHelperSQL.ExecuteSql(new DbHelperSQL(DbName), sqlstr) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Empties the whole resolved table with TRUNCATE TABLE, with no filter on namech or isDel.
        /// Success is tested with != 0 rather than &gt; 0, so any nonzero result from ExecuteSql,
        /// negative included, counts as true.
        /// </summary>
        public override bool DelDealersRegisterUser(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("[{0}]" + ".dbo.Partner_info", SqlName(VirualName), "");
            }
            else
            {
                VirualName = "Partner_info";
            }
            string sqlstr = string.Format("TRUNCATE TABLE {0}", VirualName);
            if (DbHelperSQL.ExecuteSql(new DbHelperSQL(DbName), sqlstr) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns rows with isDel = 0, narrowed by each non-empty filter as a trimmed substring
        /// match. All filters are joined with AND, and when none is given every undeleted row is
        /// returned.
        /// </summary>
        public override DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName)
        {
            string str5 = "";
            if (!string.IsNullOrEmpty(name))
            {
                // For example, name " Li " adds AND CHARINDEX('Li',contactperson) > 0, which
                // matches any contact person containing Li. A whitespace-only value passes the
                // emptiness test but trims to ''. In SQL Server, CHARINDEX of an empty search
                // string returns 0, so such a filter matches no rows.
                str5 = str5 + string.Format(" AND CHARINDEX('{0}',{1}) > 0", SqlValue(name.Trim()), "contactperson");
            }
            if (!string.IsNullOrEmpty(type))
            {
                str5 = str5 + string.Format(" AND CHARINDEX('{0}',{1}) > 0", SqlValue(type.Trim()), "namech");
            }
            if (!string.IsNullOrEmpty(tel))
            {
                str5 = str5 + string.Format(" AND CHARINDEX('{0}',{1}) > 0", SqlValue(tel.Trim()), "MobileNumber");
            }
            if (!string.IsNullOrEmpty(imie))
            {
                str5 = str5 + string.Format(" AND CHARINDEX('{0}',{1}) > 0", SqlValue(imie.Trim()), "Unique_number");
            }

            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = string.Format("[{0}]" + ".dbo.Partner_info", SqlName(virualname), "");
            }
            else
            {
                virualname = "Partner_info";
            }
            // The filter string begins with " AND", so it attaches directly after isDel = 0.
            string sqlstr = string.Format("SELECT * FROM {0}" + " WHERE isDel = 0" + "{1}", virualname, str5);
            return DbHelperSQL.ExecuteDataset(new DbHelperSQL(DbName), sqlstr).Tables[0];


        }
        /// <summary>
        /// Sets parentuser to upid on rows whose file_id equals Guid and whose namech is the fixed
        /// literal. Returns true on a positive ExecuteSql result.
        /// </summary>
        public override bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName)
        {

            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("[{0}]" + ".dbo.Partner_info", SqlName(VirualName), "");
            }
            else
            {
                VirualName = "Partner_info";
            }
            string[] str = new string[6];
            str[0] = "UPDATE ";
            str[1] = VirualName;
            str[2] = " SET parentuser = '";
            str[3] = SqlValue(upid);
            str[4] = "' WHERE file_id = '";
            str[5] = SqlValue(Guid) + "' AND namech = '二级经销商'";
            string sqlstr = string.Concat(str);

            if (DbHelperSQL.ExecuteSql(new DbHelperSQL(DbName), sqlstr) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Clears the delete flag (isDel = '0') on rows whose Unique_number is imie and whose
        /// Union_Number is '0'. Unlike the other updates, it has no namech restriction. A null imie
        /// is formatted as an empty string and so matches Unique_number = ''.
        /// </summary>
        public override bool UpdateDealersOne(string imie, string VirualName, string DbName)
        {


            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("[{0}]" + ".dbo.Partner_info", SqlName(VirualName), "");
            }
            else
            {
                VirualName = "Partner_info";
            }
            string sqlstr = string.Format("UPDATE {0}" + " SET isDel = '0'" + " WHERE Unique_number = '{1}'" + " AND Union_Number = '{2}'", VirualName, SqlValue(imie), "0");
            if (DbHelperSQL.ExecuteSql(new DbHelperSQL(DbName), sqlstr) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the caller's deleted value into isDel for rows with this file_id and the namech
        /// literal. One call therefore serves both to set and to clear the flag, depending on the
        /// value passed, which is quoted as text, e.g. '1' or '0'.
        /// </summary>
        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName)
        {

            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("[{0}]" + ".dbo.Partner_info", SqlName(VirualName), "");
            }
            else
            {
                VirualName = "Partner_info";
            }
            string[] str = new string[6];
            str[0] = "UPDATE ";
            str[1] = VirualName;
            str[2] = " SET isDel = '";
            str[3] = SqlValue(deleted);
            str[4] = "' WHERE file_id = '";
            str[5] = SqlValue(Guid) + "' AND namech = '二级经销商'";
            string sqlstr = string.Concat(str);

            if (DbHelperSQL.ExecuteSql(new DbHelperSQL(DbName), sqlstr) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// contion is appended unchanged after WHERE 1=1, so it must be empty or start with a
        /// connective such as AND. The 1=1 lets an empty condition still form valid SQL, and unlike
        /// the other methods no SqlValue escaping is applied here.
        /// </summary>
        public override DataTable GetDataByCus(string contion, string DbName)
        {
            string sqlstr = string.Concat("SELECT * FROM Cust_File_All WHERE 1=1  ", contion);
            return DbHelperSQL.ExecuteDataset(new DbHelperSQL(DbName), sqlstr).Tables[0];
        }
        /// <summary>
        /// Same pattern as GetDataByCus, reading from Emp_File_All.
        /// </summary>
        public override DataTable GetDataByEmp(string contion, string DbName)
        {
            string sqlstr = string.Concat("SELECT * FROM Emp_File_All WHERE 1=1 ", contion);
            return DbHelperSQL.ExecuteDataset(new DbHelperSQL(DbName), sqlstr).Tables[0];
        }
        /// <summary>
        /// Same pattern, reading from Img_TypeCount; only the first table of the result set is
        /// returned.
        /// </summary>
        public override DataTable GetDataByImgType(string contion, string DbName)
        {
            string sqlstr = string.Concat("SELECT * FROM Img_TypeCount WHERE 1=1 ", contion);
            return DbHelperSQL.ExecuteDataset(new DbHelperSQL(DbName), sqlstr).Tables[0];
        }
    }
}
