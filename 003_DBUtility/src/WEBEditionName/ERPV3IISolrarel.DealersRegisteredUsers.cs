/*
 * Builds SQL text for the woo_userregister table and runs it through DbHelperSQL, using the
 * connection string that base.getConnectionString returns for DbName. Most methods limit their
 * rows by CONTACTUPID through a sub-select built from the virtual-name argument. A non-empty value
 * selects an employee name or guid from HrEmployees for the given EmpGuid list, while an empty one
 * falls back to the CreateByName column. Write methods return true when the helper's count is
 * above zero, and read methods return the first table of the query result. No state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel:BaseWEBEditionName
    {

        /// <summary>
        /// Sets eight contact columns from the model and writes SQL null for each null property.
        /// The update is limited to the row whose UniqueID matches and whose CONTACTUPID falls in
        /// the scoping sub-select.
        /// </summary>
        public override bool UpdateDealersData(Belrator_Register model, string virualname,string DbName)
        {            
            string createby = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                // The closing parenthesis belongs to this fragment because the statement below
                // opens "in(select " and appends this string last. With a list, the sub-select
                // returns the Employeename of the listed employees rather than their guid.
                createby = string.Format("{1} from HrEmployees where HrEmployees.EmpGuid in({0}))", SqlQuoteList(virualname), "Employeename");
            }
            else
            {
                // With no virtual name the sub-select is just "select CreateByName)", which reads
                // that column from the same row. The filter then becomes CONTACTUPID equal to the
                // row's own CreateByName.
                createby = "CreateByName)";
            }

            StringBuilder sb = new StringBuilder();
            // Each assignment below ends with ", \r\n" so the next one can follow it. The trailing
            // comma after the last assignment is removed before the where clause is added.
            StringBuilder sbadd = sb.Append("update woo_userregister set \r\n");
            if (model.CONTACT_USER != null)
            {
                StringBuilder sbaddCONTACTUSER = sb.Append(string.Format("CONTACTUSER={0}, \r\n", DbHelperSQLExten.FormatSqlString(model.CONTACT_USER)));
            }
            else
            {
                StringBuilder sbaddCONTACTUSER = sb.Append("CONTACTUSER=null, \r\n");
            }

            if (model.CONTACT_IDCARD != null)
            {
                StringBuilder sbddCONTACT_IDCARD = sb.Append(string.Format("CONTACT_IDCARD={0}, \r\n", DbHelperSQLExten.FormatSqlString(model.CONTACT_IDCARD)));
            }
            else
            {
                StringBuilder sbddCONTACT_IDCARD = sb.Append("CONTACT_IDCARD=null, \r\n");
            }
            if (model.CONTACT_TEL != null)
            {
                StringBuilder sbadd_CONTACT_TEL = sb.Append(string.Format("CONTACT_TEL={0}, \r\n", DbHelperSQLExten.FormatSqlString(model.CONTACT_TEL)));                    
            }
            else
            {
                StringBuilder sbadd_CONTACT_TEL = sb.Append("CONTACT_TEL=null, \r\n");
            }
            if (model.CONTACT_SEX != null)
            {
                StringBuilder sbadd_CONTACT_SEX = sb.Append(string.Format("CONTACT_SEX={0}, \r\n", DbHelperSQLExten.FormatSqlString(model.CONTACT_SEX)));
            }
            else
            {
                StringBuilder sbadd_CONTACT_SEX = sb.Append("CONTACT_SEX=null, \r\n");
            }
            if (model.CONTACT_AGE != null)
            {
                StringBuilder sbadd_CONTACT_AGE = sb.Append(string.Format("CONTACT_AGE={0}, \r\n", DbHelperSQLExten.FormatSqlString(model.CONTACT_AGE)));
            }
            else
            {
                StringBuilder sbadd_CONTACT_AGE = sb.Append("CONTACT_AGE=null, \r\n");
            }
            if (model.CONTACT_HOMETOWN != null)
            {
                StringBuilder sbadd_CONTACT_HOMETOWN = sb.Append(string.Format("CONTACT_HOMETOWN={0}, \r\n", DbHelperSQLExten.FormatSqlString(model.CONTACT_HOMETOWN)));
            }
            else
            {
                StringBuilder sbadd_CONTACT_HOMETOWN = sb.Append("CONTACT_HOMETOWN=null, \r\n");
            }
            if (model.CONTACT_SALESMAN != null)
            {
                StringBuilder sbadd_CONTACT_SALESMAN = sb.Append(string.Format("CONTACT_SALESMAN={0}, \r\n", DbHelperSQLExten.FormatSqlString(model.CONTACT_SALESMAN)));  
            }
            else
            {
                StringBuilder sbadd_CONTACT_SALESMAN = sb.Append("CONTACT_SALESMAN=null, \r\n");
            }
            if (model.CONTACT_MONARYBACKDATE != null)
            {
                StringBuilder sbadd_CONTACT_MONARYBACKDATE = sb.Append(string.Format("CONTACT_MONARYBACKDATE={0}, \r\n", DbHelperSQLExten.FormatSqlString(model.CONTACT_MONARYBACKDATE)));
            }          
            else
            {
                StringBuilder sbadd_CONTACT_MONARYBACKDATE = sb.Append("CONTACT_MONARYBACKDATE=null, \r\n");
            }
            // The final append always ends in ", \r\n", so the last comma in the text is that
            // trailing one even when a formatted value contains commas. Removing it leaves, for
            // example, "CONTACT_MONARYBACKDATE=null \r\n" just before the where clause.
            int index = sb.ToString().LastIndexOf(",");
            StringBuilder sbremove = sb.Remove(index, 1);
            StringBuilder sbwhere = sb.Append(string.Concat(" where UniqueID=", DbHelperSQLExten.FormatSqlString(model.UniqueID), " and CONTACTUPID in(select ", createby));

            // A count of zero, including when the matching row lies outside the scope, gives
            // false.
            int i = DbHelperSQL.ExecuteSql(base.getConnectionString(DbName), sb.ToString());
            if (i > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Counts rows in scope whose DeleteFlag is 0. Unlike the update methods, the list variant
        /// selects Employeeguid, and with an empty name CreateByName is read from
        /// OBTAVEX_AjaxGetUserId called with 218575.
        /// </summary>
        public override int GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format(" {1} from HrEmployees where HrEmployees.EmpGuid in({0})", SqlQuoteList(VirualName), "Employeeguid");
            }
            else
            {
                VirualName = "CreateByName";
            }
            string sql = string.Format("select count(1) from woo_userregister where CONTACTUPID in (select {0} from @ERPDBNameExtensionOA6down.OBTAVEX_AjaxGetUserId({1})) and DeleteFlag=0", VirualName, "218575");
            // Reads the first cell of the first result table and converts its text to int. A count
            // query returns exactly one row.
            int i = Convert.ToInt32(DbHelperSQL.Query(base.getConnectionString(DbName), sql).Tables[0].Rows[0][0].ToString());
            return i;
        }


        /// <summary>
        /// Soft-deletes by setting DeleteFlag to 1 instead of removing the row. GetUserRegisterInfo
        /// and the count both filter out such rows.
        /// </summary>
        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName,string DbName)
        {

            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format(" {1} from HrEmployees where HrEmployees.EmpGuid in({0})", SqlQuoteList(VirualName), "Employeeguid");
            }
            else
            {
                VirualName = "CreateByName";
            }

            string[] pms = new string[5];
            // uniqueid is placed directly after "Guid " with no operator, so the caller's string
            // has to carry the comparison itself. It also has to end with whitespace, because
            // "and" follows immediately.
            pms[0] = "update woo_userregister set DeleteFlag=1 where Guid ";
            pms[1] = uniqueid;
            pms[2] = "and CONTACTUPID in (select ";
            pms[3] = VirualName;
            pms[4] = " from @ERPDBNameExtensionOA6down.OBTAVEX_AjaxGetUserId(218575)) ";
            string result = string.Concat(pms);

            if (DbHelperSQL.ExecuteSql(base.getConnectionString(DbName), result) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Unlike DelDealersImieInfo, this removes rows outright and has no Guid filter. Every row
        /// in scope is deleted in one statement.
        /// </summary>
        public override bool DelDealersRegisterUser(string VirualName,string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("{1} from HrEmployees where HrEmployees.EmpGuid in({0})", SqlQuoteList(VirualName), "Employeeguid");
            }
            else
            {
                VirualName = "CreateByName";
            }
            string ss = string.Format("delete from woo_userregister where CONTACTUPID in(select {0} from @ERPDBNameExtensionOA6down.OBTAVEX_AjaxGetUserId({1}))", VirualName, "218575");

            if (DbHelperSQL.ExecuteSql(base.getConnectionString(DbName), ss)>0)
            { 
                return true;
            }
            return false;            
        }

        /// <summary>
        /// Each non-empty filter argument adds one " and column=value " clause, and empty or null
        /// ones add nothing. For example, name "A" and tel "1" give " and
        /// Woo_Userregister.CONTACTUSER=… and Woo_Userregister.CONTACT_TEL=… ".
        /// </summary>
        public override DataTable GetUserRegisterInfo(string imie, string name, string type,string tel,string order, string virualname,string DbName)
        {
            string imieanme = "";
            if (!string.IsNullOrEmpty(name))
            {
                imieanme = imieanme + " and Woo_Userregister.CONTACTUSER=" + DbHelperSQLExten.FormatSqlString(name) + " ";
            }

            if (!string.IsNullOrEmpty(type))
            {
                imieanme = imieanme + " and Woo_Userregister.CONTACT_DQCARDTYPE=" + DbHelperSQLExten.FormatSqlString(type) + " ";
            }

            if (!string.IsNullOrEmpty(tel))
            {
                imieanme = imieanme + " and Woo_Userregister.CONTACT_TEL=" + DbHelperSQLExten.FormatSqlString(tel) + " ";
            }            

            if (!string.IsNullOrEmpty(imie))
            {
                imieanme = imieanme + " and Woo_Userregister.PCID=" + DbHelperSQLExten.FormatSqlString(imie) + " ";
            }            

            if (!string.IsNullOrEmpty(virualname))
            {
                // The list variant selects Employeename here, matching the update methods rather
                // than the count and delete methods.
                virualname = string.Format("{1} from HrEmployees where HrEmployees.EmpGuid in({0})", SqlQuoteList(virualname), "Employeename");
            }
            else
            {
                virualname = "CreateByName";
            }
            // Only rows with both deleted and DeleteFlag equal to 0 come back, so rows marked by
            // DealersLeavingorRestore or DelDealersImieInfo drop out. UniqueID is converted to
            // varchar with style 120. image comes from a scalar sub-select on woo_imginfo by
            // UniqueID, which must yield at most one row per record.
            string ss = string.Concat("select (select pppname) as pppname ,(select Images from woo_imginfo where UniqueID=woo_userregister.UniqueID) as image, PCID,convert(varchar(100),UniqueID,120) UniqueID,Position,Guid,deleted,logip,AddTime,CONTACT_NAME,CONTACTUPID,CONTACTUSER,CONTACT_IDCARD,CONTACT_TEL,bak1,bak2,bak3,bak4,bak5,bak6,CONTACT_SEX,CONTACT_AGE,CONTACT_HOMETOWN,CONTACT_DQCARDTYPE,CONTACT_CITYNAME,CONTACT_PROVINCENAME,CONTACT_AREA,CONTACT_BEF_COMPANY,CONTACT_BEF_COMPANYONE,CONTACT_BEF_COMPANYTWO,CONTACT_ALREADYBANK,CONTACT_SECURITIES,CONTACT_INVESTIGATION,CONTACT_STOCKNAME,CONTACT_INDUSTRY,CONTACT_INDUSTRYNAME,CONTACT_COMPETE,CONTACT_COMPETENAME,CONTACT_DISTRIBUTIONCHANNEL,CONTACT_CHANNELNAME,CONTACT_DISTRIBUTIONTYPE,CONTACT_TYPENAME,CONTACT_SALESMAN,CONTACT_GROUP,CONTACT_COMTEL,CONTACT_IFMARKETING,CONTACT_HOMETEL,CONTACT_EMAIL,CONTACT_COMPANYPC,CONTACT_DEPARTMENT,CONTACT_OCCUPATION,CONTACT_RELATION,CONTACT_DEPOSITORY,CONTACT_MONARYBACKDATE,CONTACT_BIRTHDAY,CONTACT_SPECIALLIKE,CONTACT_COMPANYADDRESS,CONTACT_AGENCYPROT,CONTACT_ANGENTNAME,CONTACT_ANGENTTEL,CONTACT_ANGENTIDCARD,CONTACT_PASSWORDCARD,CONTACT_VERIFICATION,CONTACT_COMFIRM,TRUEORNAMR,CreateTime,CreateBy,CreateByName,CreateByGuid,DeleteFlag,DeleteBy,DeleteByName,DeleteByGuid,DeleteTime,UpdateBy,UpdateTime,toOweMoney,caifuDB,faxian,blak,hk,err,beizhu,formEmpGuid,formempid,formempname,forminputor,formoffid,formoffname,formlb,formorderby,ihasus,dalibeizhu,xcaddress,xcremake,xctime,xcuserid,xcname,forminputorguid from woo_userregister where CONTACTUPID in(select ", virualname, imieanme, " from @ERPDBNameExtensionOA6down.OBTAVEX_AjaxGetUserId(218575)) and  deleted = 0  and DeleteFlag=0");
            return DbHelperSQL.Query(base.getConnectionString(DbName), ss).Tables[0];
        }

        /// <summary>
        /// Moves a record under another CONTACTUPID. upid and Guid are spliced in as given, so upid
        /// must already be SQL literal text and Guid must include its comparison. Only rows with
        /// DeleteFlag 0 that are still in scope change.
        /// </summary>
        public override bool UpdateDealersUserUpID(string Guid, string upid, string VirualName,string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                // As in UpdateDealersData, the fragment ends with the parenthesis that closes
                // "in(select ".
                VirualName = string.Format("{1} from HrEmployees where HrEmployees.EmpGuid in({0}))", SqlQuoteList(VirualName), "Employeename");
            }
            else
            {
                VirualName = "CreateByName)";
            }

            string[] pms = new string[6];
            pms[0] = "update woo_userregister set CONTACTUPID=";
            pms[1] = upid;
            pms[2] = " where Guid ";
            pms[3] = Guid;
            pms[4] = " and DeleteFlag=0 and CONTACTUPID in(select ";
            pms[5] = VirualName;
            string s = string.Concat(pms);

            if (DbHelperSQL.ExecuteSql(base.getConnectionString(DbName), s) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets CONTACT_COMFIRM to 1 on every row in scope that has this PCID and DeleteFlag 0.
        /// When several rows share the PCID, all of them change, and true means at least one did.
        /// </summary>
        public override bool UpdateDealersOne(string imie, string VirualName,string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("{1} from HrEmployees where HrEmployees.EmpGuid in({0}))", SqlQuoteList(VirualName), "Employeename");
            }
            else
            {
                VirualName = "CreateByName)";
            }

            string s1 = string.Concat("update woo_userregister set CONTACT_COMFIRM=1 where PCID=", SqlQuote(imie), " and DeleteFlag=0 and CONTACTUPID in(select ", VirualName);
           
            if (DbHelperSQL.ExecuteSql(base.getConnectionString(DbName), s1) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the given value into the deleted column, which is separate from DeleteFlag.
        /// Setting it back to 0 lets GetUserRegisterInfo return the row again. Unlike
        /// UpdateDealersUserUpID, this does not require DeleteFlag to be 0.
        /// </summary>
        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName,string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("{1} from HrEmployees where HrEmployees.EmpGuid in({0}))", SqlQuoteList(VirualName), "Employeename");
            }
            else
            {
                VirualName = "CreateByName)";
            }

            string[] pms = new string[6];
            pms[0] = "update woo_userregister set deleted=";
            pms[1] = deleted;
            pms[2] = " where Guid ";
            pms[3] = Guid;
            pms[4] = " and CONTACTUPID in(select ";
            pms[5] = VirualName;
            string s = string.Concat(pms);

            if (DbHelperSQL.ExecuteSql(base.getConnectionString(DbName), s) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public override DataTable GetDataByCus(string contion,string DbName)
        {
            // contion is appended after "woo_userregister.", so it must begin with a column name
            // and carry the rest of the condition, for example "PCID='x'". Only rows with
            // DeleteFlag 0 are returned.
            string s = string.Concat("select *  from V_Woo_Userregister where DeleteFlag=0 and woo_userregister.", contion);
            return DbHelperSQL.Query(base.getConnectionString(DbName), s).Tables[0];
        }

        public override DataTable GetDataByEmp(string contion,string DbName)
        {
            // Same shape as GetDataByCus, but it reads V_Woo_Empregister and the caller's
            // condition follows the "woo_empregister." prefix.
            string s = string.Concat("select *  from V_Woo_Empregister where DeleteFlag=0 and woo_empregister.", contion);
            return DbHelperSQL.Query(base.getConnectionString(DbName), s).Tables[0];
        }

        public override DataTable GetDataByImgType(string contion,string DbName)
        {
            // Same shape again, reading V_Woo_Imgtype with the caller's condition placed after the
            // "woo_imgtype." prefix.
            string s = string.Concat("select *  from V_Woo_Imgtype where DeleteFlag=0 and woo_imgtype.", contion);
            return DbHelperSQL.Query(base.getConnectionString(DbName), s).Tables[0];
        }

    }
}
