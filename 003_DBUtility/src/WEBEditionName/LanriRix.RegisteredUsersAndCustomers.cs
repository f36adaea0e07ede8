/*
 * Reads and changes company registration rows and customer rows by building SQL text with
 * string.Format and running it through DbHelperSQL, on a new DbHelperSQL created from the
 * database-name argument in each call. Most register methods optionally narrow their rows with an
 * inner join to vw_BD_CompanyRef filtered by RefType when the virtual-name argument is non-empty,
 * and text values pass through EscapeSql before being spliced in. The customer methods come in
 * pairs: a paged or full list query and a count query that repeats the same WHERE filters. Apart
 * from EscapeSql and the base-class contract, the methods share no state, so they can be called in
 * any order.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Net.Mail;
using System.Data;
using System.Data.Odbc;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {

        /// <summary>
        /// 获取用户注册的账号数量
        /// </summary>
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            // The parameter is overwritten with a join fragment, so later code sees SQL text and
            // not the original value; an empty or null argument leaves the query without the
            // ref-type restriction.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("INNER join (SELECT RefCode,CompanyID FROM dbo.vw_BD_CompanyRef WITH(NOLOCK) WHERE RefType='{0}' )AS B ON A.CompanyId=B.CompanyID", EscapeSql(VirualName));
            }
            else
            {
                VirualName = "";
            }
            // Only non-deleted rows with Status 0 or 1 are counted, and because A is joined back
            // to the same table on CompanyId, each A row adds one to the count per matching B row.
            string StrSql = string.Format(@"SELECT  COUNT(1) AS Cnt FROM   dbo.CMPY_CRM_CompanyRegister  AS A WITH ( NOLOCK ) {0}                                InNER JOIN dbo.CMPY_CRM_CompanyRegister AS B WITH ( NOLOCK ) ON A.CompanyId = B.CompanyId WHERE  A.Deleted = 0                                 AND A.Status IN ( 0, 1 )", VirualName);
            // COUNT always returns exactly one row, so reading the first cell of the first row is
            // safe, and int.Parse turns its text form back into a number.
            return int.Parse(DbHelperSQL.Query(new DbHelperSQL(DbName), StrSql).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 注销账号
        /// </summary>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("INNER join (SELECT RefCode,CompanyID FROM dbo.vw_BD_CompanyRef WITH(NOLOCK) WHERE RefType='{0}' )AS B ON A.CompanyId=B.CompanyID", EscapeSql(VirualName));
            }
            else
            {
                VirualName = "";
            }
            // The join fragment built above goes to the procedure as the value of @virualname and
            // is not spliced into this command's text; operation type, company type and end cause
            // are fixed values.
            SqlParameter[] param = new SqlParameter[] {
                new SqlParameter("@operationtype","0"),
                new SqlParameter("@usercode",uniqueid),
                new SqlParameter("@companytype","3"),
                new SqlParameter("@virualname",VirualName),
                new SqlParameter("@endcause","开启涂改狂是复苏")
             };
            // ReturnProc turns the procedure name and parameters into a command string, which
            // ExecuteScalar then runs against the chosen database.
            string StrSql = DbHelperSQL.ReturnProc("Proc_CRM_SystemCancelCompanyRegisterApplication", param);
            // Success means the scalar converts to a positive integer; a null result converts to 0
            // and yields false.
            if (Convert.ToInt32(DbHelperSQL.ExecuteScalar(new DbHelperSQL(DbName), StrSql)) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 停用所有注册账户
        /// </summary>
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("INNER JOIN (SELECT CompanyId,RefCode FROM dbo.vw_BD_CompanyRef WITH(NOLOCK) WHERE RefType='{0}' )AS B ON A.Companyid=B.Companyid", EscapeSql(VirualName));
            }
            else
            {
                VirualName = "";
            }
            // This only checks whether at least one register row with the fixed GUID exists
            // (within the ref-type join when given); nothing is modified, and the method returns
            // true when that count is above zero.
            string StrSql = string.Format(@"SELECT  COUNT(1) AS Cnt FROM    dbo.CMPY_CRM_CompanyRegister AS A WITH(NOLOCK) {0} WHERE   A.GUID ='1A78584A-40AD-4CDE-A359-481C74DDB39E' ", VirualName);
            if (Convert.ToInt32(DbHelperSQL.ExecuteScalar(new DbHelperSQL(DbName), StrSql)) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 永久停用账户
        /// </summary>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("INNER JOIN (SELECT CompanyId,RefCode FROM dbo.vw_BD_CompanyRef WITH(NOLOCK) WHERE RefType='{0}' )AS B ON A.Companyid=B.Companyid", EscapeSql(VirualName));
            }
            else
            {
                VirualName = "";
            }
            // The deleted flag is passed through exactly as the caller gives it, together with the
            // target GUID, operation type 2, a fixed user code and the join fragment as text.
            SqlParameter[] param = new SqlParameter[] {
                new SqlParameter("@deleted",deleted),
                new SqlParameter("@operationtype","2"),
                new SqlParameter("@guid",Guid),
                new SqlParameter("@usercode","RB1609"),
                new SqlParameter("@virualname",VirualName),
             };
            string StrSql = DbHelperSQL.ReturnProc("proc_CRMOperationCompanyRegisterApplication", param);
            // True only when the helper reports a result above zero for the procedure call.
            if (DbHelperSQL.ExecuteSql(new DbHelperSQL(DbName), StrSql) > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Returns true when no update was made: when UniqueID matches no row, when EndTime is
        /// empty, when EndTime is still in the future, or when the update touches no rows. It
        /// returns false only after it has rewritten at least one row; for example, an EndTime of
        /// yesterday gives negative TotalSeconds, the update runs, and one affected row makes the
        /// result false.
        /// </summary>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                str = string.Format("INNER join (SELECT RefCode,CompanyID FROM dbo.vw_BD_CompanyRef WITH(NOLOCK) WHERE RefType='{0}' )AS B ON A.CompanyId=B.CompanyID", EscapeSql(virualname));
            }
            else
            {
                str = "";
            }
            StringBuilder pp = new StringBuilder();
            bool bl = true;
            string StrSql1 = string.Format(@"SELECT  A.EndTime FROM dbo.CMPY_CRM_CompanyRegister AS A WITH(NOLOCK) {0} WHERE   A.UniqueID = '{1}'", str, EscapeSql(uniqueid));
            // Only the first matching row's EndTime is examined, even if several rows share the
            // UniqueID.
            DataTable code = DbHelperSQL.Query(new DbHelperSQL(DbName), StrSql1).Tables[0];

            if (code.Rows.Count <= 0)
            {
                return bl;
            }


            #region
            // A DBNull EndTime becomes an empty string through Convert.ToString, so such rows skip
            // the update and keep the true result.
            if (!string.IsNullOrEmpty(Convert.ToString(code.Rows[0]["EndTime"])))
            {
                if ((Convert.ToDateTime(code.Rows[0]["EndTime"]) - DateTime.Now).TotalSeconds <= 0)
                {
                    pp.Append("UPDATE dbo.CMPY_CRM_CompanyRegister  SET");
                    // The parameters map to columns as follows: type to CompanyType, Cusercode to
                    // Code, Sheng and Shi to Province and City, Usercount to CompanyCount, and
                    // banben to RemindCount.
                    pp.AppendFormat(" CompanyType='{0}',", EscapeSql(type));
                    pp.AppendFormat("UniqueID='{0}',", EscapeSql(uniqueid));
                    pp.AppendFormat("PCID='{0}',", EscapeSql(pcid));
                    pp.AppendFormat("Code='{0}',", EscapeSql(Cusercode));
                    pp.AppendFormat("CompanyName  =  '{0}',", EscapeSql(Company));
                    pp.AppendFormat("Province='{0}',", EscapeSql(Sheng));
                    pp.AppendFormat("City='{0}',", EscapeSql(Shi));
                    pp.AppendFormat("Person='{0}',", EscapeSql(Person));
                    pp.AppendFormat("Tel='{0}',", EscapeSql(Tel));
                    pp.AppendFormat("CompanyCount='{0}',", EscapeSql(Usercount));
                    pp.AppendFormat("PayFor='{0}',", EscapeSql(PayFor));
                    pp.AppendFormat("RemindCount='{0}'", EscapeSql(banben));
                    // The target row is chosen by matching virualname against RefCode, not by
                    // UniqueID; the scalar subquery must yield at most one CompanyID, or SQL
                    // Server raises an error.
                    pp.AppendFormat(" WHERE CompanyID=(SELECT CompanyID FROM dbo.vw_BD_CompanyRef WHERE RefCode = '{0}') AND Deleted = 0 AND Status IN(0, 1) ", EscapeSql(virualname));
                    bl = DbHelperSQL.ExecuteSql(new DbHelperSQL(DbName), pp.ToString()) > 0 ? false : true;

                }
            }

            #endregion
            return bl;
        }

        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {

            // With no parent id the filter becomes ParentID='0', so only top-level customers are
            // listed.
            string sqlparid = "";
            if (!string.IsNullOrEmpty(parid))
            {
                sqlparid = string.Format(" And ParentID='{0}' ", EscapeSql(parid));
            }
            else
            {
                sqlparid = string.Format(" And ParentID='{0}' ", "0");
            }
            if (!string.IsNullOrEmpty(name))
            {
                // The same escaped term is searched with LIKE across many customer columns plus
                // the class FullPath; any single match keeps the row.
                sqlparid = sqlparid + string.Format(@" And(A.Name Like '%{0}%' OR A.Address Like '%{0}%' OR A.ShortName Like '%{0}%' OR  A.Tel  Like '%{0}%' OR A.Fax Like '%{0}%'  OR A.Remark Like '%{0}%'  OR B.FullPath Like '%{0}%'  OR 
A.Email Like '%{0}%' OR  A.ZipCode Like '%{0}%' OR  A.WebSite Like '%{0}%'  OR  A.CTime Like '%{0}%'  OR  A.Sheng Like '%{0}%'  
OR  A.Shi Like '%{0}%') ", EscapeSql(name));
            }

            // Rows are numbered by CustomerID and page is 1-based; for example, page 3 with
            // pagesize 20 keeps MyRow 41 to 60, while page 0 yields nothing. MailCountSet counts
            // mail settings only for customers whose Inviting is '1' and is 0 otherwise, and a
            // CompanyCount of 0 is reported as 1.
            string StrSql = string.Format(@"SELECT * FROM (SELECT * ,ROW_NUMBER()OVER( ORDER BY CustomerID) AS  MyRow FROM (
SELECT 
(SELECT COUNT(*) FROM CRMMailCase.dbo.CZC_Mail_BaseSetting WHERE DomainID=A.CustomerID 
AND A.Inviting='1' AND CusRegistration='1')  AS MailCountSet ,
A.CustomerID as ParentID,(CASE WHEN CompanyCount=0 THEN 1 ELSE CompanyCount END ) CompanyCount,
A.CustomerID,A.UniqueID ,A.Name ,A.Tel,A.CATID,A.Country,A.Province,A.Sheng,A.City,A.Shi,A.CTime,Inviting,SystemJob FROM 
dbo.CMPY_CRM_CustomerInfo AS A WITH(NOLOCK) INNER JOIN dbo.CMPY_CRM_CustomerClass AS B WITH(NOLOCK) ON A.CATID=B.ClassID
WHERE A.Deleted=0 AND A.CustomerModel = 1 {0} 
) AS A)AS B WHERE B.MyRow>({2}-1)*{1} AND B.MyRow<={2}*{1}", sqlparid, pagesize, page);


            return DbHelperSQL.Query(new DbHelperSQL(DBName), StrSql).Tables[0];

        }

        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            string sqlparid = "";
            // Unlike GetCustomer, an empty parent id adds no ParentID filter at all, and there is
            // no paging.
            if (!string.IsNullOrEmpty(parid))
            {
                // This one parent id is replaced by a fixed list of ParentID values rather than
                // matched itself.
                if (parid.Equals("14291"))
                {
                    sqlparid = sqlparid + string.Format(" And ParentID IN(13,2718,21223,21222,2628,28127,10165,90486,287091) ");

                }
                else
                {
                    sqlparid = sqlparid + string.Format(" And ParentID='{0}' ", EscapeSql(parid));
                }

            }
            // The LEFT JOIN to the class view keeps customers whose CATID has no class row, and
            // their class columns then come back as NULL.
            string StrSql = string.Format(@"SELECT 
(SELECT COUNT(*) FROM CRMMailCase.dbo.CZC_Mail_BaseSetting WHERE DomainID=A.CustomerID 
AND A.Inviting = '1' AND CusRegistration='1') AS MailCountSet ,
A.CustomerID as ParentID,(CASE WHEN CompanyCount=0 THEN 1 ELSE CompanyCount END) CompanyCount,
A.CustomerID,UniqueID ,A.Name ,A.Tel,ClassID,Country,Province,Sheng,City,Shi,CTime,Inviting,SystemJob,BusinessPartner FROM 
dbo.CMPY_CRM_CustomerInfo AS A 
LEFT JOIN  dbo.[vw_BD_CustomerClass] AS B  ON A.CATID=B.ClassID 
WHERE A.Deleted=0 AND A.CustomerModel = 1 {0}  ORDER BY CustomerID 
", sqlparid);

            return DbHelperSQL.Query(new DbHelperSQL(DBName), StrSql).Tables[0];

        }

        public override int GetCustomerCount(string name, string parid, string DBName)
        {

            string sqlparid = "";
            // These filters repeat GetCustomer's exactly, including the INNER JOIN, so the count
            // matches the set that method pages through.
            if (!string.IsNullOrEmpty(parid))
            {
                sqlparid = string.Format(" And ParentID='{0}' ", EscapeSql(parid));
            }
            else
            {
                sqlparid = string.Format(" And ParentID='{0}' ", "0");
            }
            if (!string.IsNullOrEmpty(name))
            {
                sqlparid = sqlparid + string.Format(@" And(A.Name Like '%{0}%' OR A.Address Like '%{0}%' OR A.ShortName Like '%{0}%' OR  A.Tel  Like '%{0}%' OR A.Fax Like '%{0}%'  OR A.Remark Like '%{0}%'  OR B.FullPath Like '%{0}%'  OR 
A.Email Like '%{0}%' OR  A.ZipCode Like '%{0}%' OR  A.WebSite Like '%{0}%'  OR  A.CTime Like '%{0}%'  OR  A.Sheng Like '%{0}%'  
OR  A.Shi Like '%{0}%') ", EscapeSql(name));
            }

            string StrSql = string.Format(@"SELECT COUNT(*) AS Cnt FROM dbo.CMPY_CRM_CustomerInfo AS A WITH(NOLOCK) INNER JOIN dbo.CMPY_CRM_CustomerClass AS B
WITH(NOLOCK) ON A.CATID=B.ClassID
WHERE A.Deleted=0 AND A.CustomerModel = 1 {0}", sqlparid);

            return Convert.ToInt32(DbHelperSQL.ExecuteScalar(new DbHelperSQL(DBName), StrSql));

        }

        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {

            // This lists soft-deleted customers (Deleted=1) under one parent, paged the same way
            // as GetCustomer; the LEFT JOIN keeps customers without a class.
            string StrSql = string.Format(@"SELECT * FROM (SELECT 
(SELECT COUNT(*) FROM CRMMailCase.dbo.CZC_Mail_BaseSetting WHERE DomainID=A.CustomerID 
AND A.Inviting = '1' AND CusRegistration='1') AS MailCountSet ,
A.CustomerID as ParentID,(CASE WHEN CompanyCount=0 THEN 1 ELSE CompanyCount END) CompanyCount,
A.CustomerID,UniqueID ,A.Name ,A.Tel,ClassID,Country,Province,Sheng,City,Shi,CTime,Inviting,SystemJob,BusinessPartner,
ROW_NUMBER()OVER( ORDER BY A.CustomerID) AS  MyRow FROM 
dbo.CMPY_CRM_CustomerInfo AS A 
LEFT JOIN  dbo.CMPY_CRM_CustomerClass AS B WITH(NOLOCK)ON A.CATID=B.ClassID 
WHERE A.Deleted=1 AND A.CustomerModel = 1 And A.ParentID='{0}' 
)AS C WHERE C.MyRow>({2}-1)*{1} AND C.MyRow<={2}*{1}", EscapeSql(parid), pagesize, page);

            return DbHelperSQL.Query(new DbHelperSQL(DBName), StrSql).Tables[0];

        }

        public override int GetCustomerCountBack(string parid, string DBName)
        {
            // The filter matches GetCustomerBack, so this count pairs with its pages.
            string StrSql = string.Format(@"  	SELECT count(1)  FROM dbo.CMPY_CRM_CustomerInfo AS A WITH(NOLOCK) 
 	LEFT JOIN  dbo.CMPY_CRM_CustomerClass AS B WITH(NOLOCK) ON A.CATID=B.ClassID 
 	WHERE A.Deleted=1 AND A.CustomerModel = 1 And A.ParentID = '{0}'
 				 ", EscapeSql(parid));

            return Convert.ToInt32(DbHelperSQL.ExecuteScalar(new DbHelperSQL(DBName), StrSql));

        }

        public override DataTable GetIndustryType(string DBName)
        {

            // Only classes with Deleted=0 are returned, as ClassID and ClassName pairs.
            string Sql = @"SELECT ClassID,ClassName FROM dbo.CMPY_CRM_CustomerClass WHERE Deleted=0";
            return DbHelperSQL.Query(new DbHelperSQL(DBName), Sql).Tables[0];
        }

        public override bool DelTrade(int Nub, string DBName)
        {
            // The class row is physically deleted, and since Nub is an int, formatting it needs no
            // escaping. After deletion, GetCustomer and GetCustomerCount drop customers in that
            // class because of their INNER JOIN, while the LEFT JOIN in GetCustomerAdds still
            // returns them.
            string Sql = String.Format("Delete  From dbo.CMPY_CRM_CustomerClass Where ClassID='{0}' ", Nub);
            // True when the helper reports at least one deleted row; a ClassID that does not exist
            // gives false.
            if (DbHelperSQL.ExecuteSql(new DbHelperSQL(DBName), Sql) > 0)
            {
                return true;
            }

            return false;
        }
    }

}
