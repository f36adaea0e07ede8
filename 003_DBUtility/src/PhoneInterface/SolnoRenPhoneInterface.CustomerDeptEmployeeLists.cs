/*
 * Builds and runs the SQL that lists customers, departments and employees for a phone client, each
 * returned as a DataTable with the columns ID, Name, ItemType and Img_idx. The customer and
 * employee lists first run three EmpInRole lookups that set the string flags "True" or "False".
 * These flags decide whether the final query is narrowed to the login user. A column fragment is
 * assembled from the caller's arguments, and the flags then choose which complete SELECT wraps it.
 * Each query opens its own helper through DataBaseAccess.CreateDBHelper on the path derived from
 * DBName.
 */
namespace DBUtility.PhoneInterface
{
    using System;
    using System.Data;

    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py)
        {
            // The three flags start empty, and an empty flag never equals "True". So if a lookup
            // returns no rows, its check fails in the same way as "False".
            string roleMatch = "";
            string hasPermission = "";
            string isAuthorized = "";
            // This query has no employee filter, so only the Roleid of the first KH1001 row of any
            // employee is tested against "login".
            string sql = "SELECT Roleid FROM EmpInRole where quanxiancode='KH1001' ";
            DataTable table = DataBaseAccess.CreateDBHelper(BasePhoneInterface.GetPath(DBName)).ExecuteTable(sql, DBConfig.ConnTimeout);
            if ((table != null) && (table.Rows.Count > 0))
            {
                if (table.Rows[0]["Roleid"].ToString() != "login")
                {
                    roleMatch = "False";
                }
                else
                {
                    roleMatch = "True";
                }
            }
            // A count above zero of the user's KH1002 rows means the user may see every customer.
            // This is checked only once the other two flags are both "True".
            sql = "SELECT count(*) FROM EmpInRole where employeeCode='" + SqlText(loginid) + "' and quanxiancode='KH1002' ";
            table = DataBaseAccess.CreateDBHelper(BasePhoneInterface.GetPath(DBName)).ExecuteTable(sql, DBConfig.ConnTimeout);
            if ((table != null) && (table.Rows.Count > 0) && (Convert.ToInt32(table.Rows[0][0]) > 0))
            {
                hasPermission = "True";
            }
            else
            {
                hasPermission = "False";
            }
            // Only the first row's Roleid is tested. If the user has no KH1003 row, isAuthorized
            // stays empty.
            sql = "SELECT Roleid FROM EmpInRole where employeeCode='" + SqlText(loginid) + "' and quanxiancode='KH1003' ";
            table = DataBaseAccess.CreateDBHelper(BasePhoneInterface.GetPath(DBName)).ExecuteTable(sql, DBConfig.ConnTimeout);
            if ((table != null) && (table.Rows.Count > 0))
            {
                if (table.Rows[0]["Roleid"].ToString() != "True")
                {
                    isAuthorized = "False";
                }
                else
                {
                    isAuthorized = "True";
                }
            }
            // Base columns. Every variant of the fragment ends in a comma so that the fixed
            // ItemType columns can follow it in the final SELECT.
            string cmdText = " CusName as ID,CusName as Name,";
            if (!string.IsNullOrEmpty(parid))
            {
                string[] parentColumns = new string[6];
                parentColumns[0] = cmdText;
                // The ChildNodes and Leaf expressions are identical: 'false' when some non-deleted
                // customer has an ID that compares greater than parid or has the same name,
                // otherwise 'true'.
                parentColumns[1] = "CASE WHEN EXISTS( SELECT * FROM CustomerInfo WHERE (DelFlag='false' or DelFlag is null) and (ID>'";
                parentColumns[2] = SqlText(parid);
                parentColumns[3] = "' OR CusName=A.CusName )) THEN 'false' ELSE 'true' END as ChildNodes,CASE WHEN EXISTS( SELECT * FROM CustomerInfo WHERE (DelFlag='false' or DelFlag is null) and (ID>'";
                parentColumns[4] = SqlText(parid);
                parentColumns[5] = "' OR CusName=A.CusName )) THEN 'false' ELSE 'true' END as Leaf,";
                cmdText = string.Concat(parentColumns);
                // The root marker "-1" discards the columns just built, so the top level returns
                // only ID and Name.
                if (parid == "-1")
                {
                    cmdText = " CusName as ID,CusName as Name,";
                }
            }
            // Trim is called on usercode here, and on fullname and py inside this branch, so these
            // arguments must not be null. A non-blank usercode overrides any parid columns and
            // adds only ChildNodes, matched on representative, name or pinyin.
            if (!string.IsNullOrEmpty(usercode.Trim()))
            {
                cmdText = " CusName as ID,CusName as Name,";
                string[] userColumns = new string[8];
                userColumns[0] = cmdText;
                userColumns[1] = "CASE WHEN EXISTS( SELECT * FROM CustomerInfo WHERE (DelFlag='false' or DelFlag is null) and ( CusRepresentative='";
                userColumns[2] = SqlText(usercode.Trim());
                userColumns[3] = "' or CusName='";
                userColumns[4] = SqlText(fullname.Trim());
                userColumns[5] = "' or pinyin='";
                userColumns[6] = SqlText(py.Trim());
                userColumns[7] = "' )) THEN 'false' ELSE 'true' END as ChildNodes,";
                cmdText = string.Concat(userColumns);
            }
            // Example: roleMatch "True", isAuthorized "True" and hasPermission "False" select the
            // CusAdmin-filtered query. Every other combination, including empty flags, lists all
            // non-deleted customers.
            if ((roleMatch == "True") && (isAuthorized == "True"))
            {
                if (hasPermission == "True")
                {
                    // This query is the same as the fallback branch below; both list every
                    // non-deleted customer.
                    sql = string.Concat("SELECT distinct ", cmdText, " '111' as ItemType,'111' as Img_idx ,CustomerInfo.CusType from ( select CusName from CustomerInfo where (DelFlag='false' or DelFlag is null) ) A left join CustomerInfo on A.CusName=CustomerInfo.CusName");
                }
                else
                {
                    // Only customers whose CusAdmin equals the login id are kept. The distinct
                    // names are then joined back to CustomerInfo to pick up CusType.
                    sql = string.Concat(new object[] { "SELECT distinct ", cmdText, " '111' as ItemType,'111' as Img_idx  ,CustomerInfo.CusType from ( select CusName from CustomerInfo where (DelFlag='false' or DelFlag is null) and (CusAdmin='", SqlText(loginid), "' ) ) A left join CustomerInfo on A.CusName=CustomerInfo.CusName" });
                }
            }
            else
            {
                sql = string.Concat("SELECT distinct ", cmdText, " '111' as ItemType,'111' as Img_idx ,CustomerInfo.CusType from ( select CusName from CustomerInfo where (DelFlag='false' or DelFlag is null) ) A left join CustomerInfo on A.CusName=CustomerInfo.CusName");
            }
            return DataBaseAccess.CreateDBHelper(BasePhoneInterface.GetPath(DBName)).ExecuteTable(sql, DBConfig.ConnTimeout);
        }

        public override DataTable GetDepartmentList(string DBName, string loginid, string Parid)
        {
            // Lists non-deleted departments whose DepLeaderDR or DepLeader equals Parid.
            // ChildNodes and Leaf both become 'false' when another non-deleted department names
            // this one in DepLeaderDR.
            string sql = "SELECT DepId as ID,DepName as Name,CASE WHEN EXISTS(SELECT * FROM Department WHERE (DelFlag='false' or DelFlag is null) and DepLeaderDR =A.DepId) THEN 'false' ELSE 'true' END as ChildNodes,CASE WHEN EXISTS(SELECT * FROM Department WHERE (DelFlag='false' or DelFlag is null) and DepLeaderDR =A.DepId) THEN 'false' ELSE 'true' END as Leaf,'111' as ItemType,'333' as Img_idx FROM Department A where (A.DelFlag='false' or A.DelFlag is null) AND (A.DepLeaderDR='" + SqlText(Parid) + "' or A.DepLeader='" + SqlText(Parid) + "' )";
            return DataBaseAccess.CreateDBHelper(BasePhoneInterface.GetPath(DBName)).ExecuteTable(sql, DBConfig.ConnTimeout);
        }

        public override DataTable GetEmployeeList(string DBName, string loginid, string parid)
        {
            // Employee visibility uses the same three-flag scheme as the customer list. Here
            // YG1003 gives full access and YG1001 supplies isAuthorized.
            string roleMatch = "";
            string hasPermission = "";
            string isAuthorized = "";
            string sql = "SELECT Roleid FROM EmpInRole where quanxiancode='KH1001' ";
            DataTable table = DataBaseAccess.CreateDBHelper(BasePhoneInterface.GetPath(DBName)).ExecuteTable(sql, DBConfig.ConnTimeout);
            if ((table != null) && (table.Rows.Count > 0))
            {
                if (table.Rows[0]["Roleid"].ToString() != "login")
                {
                    roleMatch = "False";
                }
                else
                {
                    roleMatch = "True";
                }
            }
            sql = "SELECT Count(*) FROM EmpInRole where employeeCode='" + SqlText(loginid) + "' and quanxiancode='YG1003' ";
            table = DataBaseAccess.CreateDBHelper(BasePhoneInterface.GetPath(DBName)).ExecuteTable(sql, DBConfig.ConnTimeout);
            if ((table != null) && (table.Rows.Count > 0) && (Convert.ToInt32(table.Rows[0][0]) > 0))
            {
                hasPermission = "True";
            }
            else
            {
                hasPermission = "False";
            }
            sql = "SELECT Roleid FROM EmpInRole where employeeCode='" + SqlText(loginid) + "' and quanxiancode='YG1001' ";
            table = DataBaseAccess.CreateDBHelper(BasePhoneInterface.GetPath(DBName)).ExecuteTable(sql, DBConfig.ConnTimeout);
            if ((table != null) && (table.Rows.Count > 0))
            {
                if (table.Rows[0]["Roleid"].ToString() != "True")
                {
                    isAuthorized = "False";
                }
                else
                {
                    isAuthorized = "True";
                }
            }
            // Unlike the customer fragment, this one carries the whole column list and the FROM
            // and WHERE clauses, so the final SQL is just "SELECT " plus the fragment.
            string cmdText = " '111' as ItemType,'333' as Img_idx, ";
            // Leaf looks at Employee rather than Department: a department is not a leaf when any
            // non-deleted employee has it as DepInChargeID.
            object[] departmentColumns = new object[] { cmdText, "DepId as ID,DepName as Name,CASE WHEN EXISTS( SELECT * FROM Department WHERE (DelFlag='false' or DelFlag is null) and DepLeaderDR =A.DepId) THEN 'false' ELSE 'true' END as ChildNodes,CASE WHEN EXISTS( SELECT * FROM Employee WHERE (DelFlag='false' or DelFlag is null) and DepInChargeID=A.DepId) THEN 'false' ELSE 'true' END as Leaf FROM Department A where (A.DelFlag='false' or A.DelFlag is null) AND (A.DepLeaderDR='", SqlText(parid), "' or A.DepLeader='", SqlText(parid), "' )" };
            cmdText = string.Concat(departmentColumns);
            // For the root marker, all non-deleted departments are returned without the ChildNodes
            // and Leaf columns.
            if (parid == "-1")
            {
                cmdText = " '111' as ItemType,'333' as Img_idx, DepId as ID,DepName as Name FROM Department A where (A.DelFlag='false' or A.DelFlag is null)";
            }
            if ((roleMatch == "True") && (isAuthorized == "True"))
            {
                if (hasPermission == "True")
                {
                    sql = "SELECT " + cmdText;
                }
                else
                {
                    // The fragment ends inside its WHERE clause, which lets the AND appended here
                    // narrow the departments to those whose DepInChargeID equals the login id.
                    sql = "SELECT " + cmdText + " AND DepInChargeID='" + SqlText(loginid) + "'";
                }
            }
            else
            {
                // Both this branch and the full-permission branch run the fragment unchanged.
                sql = "SELECT " + cmdText;
            }
            return DataBaseAccess.CreateDBHelper(BasePhoneInterface.GetPath(DBName)).ExecuteTable(sql, DBConfig.ConnTimeout);
        }
    }
}
