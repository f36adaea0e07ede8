/*
 * Builds and runs SQL Server batches for product group settings, user rights cleanup, login
 * duplicate checks and online user records. Every caller-supplied text value goes through
 * EscapeSql before being spliced into the SQL text. The database name is turned into a connection
 * string by GetConnectString, and SQLHelper runs each batch. Results reach callers as affected-row
 * counts, true when that count is positive, a row count or a DataTable.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside its literal, e.g. O'Brien becomes
        /// O''Brien. Null is returned as null, and string concatenation turns that into an empty
        /// literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            // The delete followed by a fresh insert leaves a single row for the group holding only
            // groupname, so any other columns return to their defaults.
            string strSql = " DELETE FROM ptypesortsetdata WHERE groupname='" + EscapeSql(ptypeId) + "' ";
            strSql = strSql + "INSERT INTO ptypesortsetdata (groupname) VALUES('" + EscapeSql(ptypeId) + "') ";

            return SQLHelper.ExecuteNonQuery(GetConnectString(DBName), strSql) > 0;
        }

        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            // Each comma-separated entry must contain '|', because Substring(0, IndexOf('|'))
            // throws ArgumentOutOfRangeException when the index is -1. A null list throws
            // NullReferenceException.
            string[] string1 = commodityBtypeid.Split(',');

            string sqlPtypeidGroup = "";
            // DateTime.Now is formatted with the current culture's date format before being
            // embedded as text.
            string sqlPtypeid = string.Format("if not exists(select * from ptypesortsetdata where groupname='{0}') insert ptypesortsetdata(groupname,lastedittime) values('{0}','{1}');", EscapeSql(ptypeid), DateTime.Now);
            for (int i = 0; i < string1.Length; i++)
            {
                string ptypeidString = string1[i].Substring(0, string1[i].IndexOf('|'));
                // An entry whose key equals this literal resets profileid to 1 on every
                // ptypesortdata row. Otherwise the first entry gets '2' and later ones '3'. For
                // "A|x,B|y", A is set to 2 and B to 3.
                if (ptypeidString == "版")
                {
                    sqlPtypeidGroup += string.Format("UPDATE ptypesortdata SET profileid = '{0}';", 1);
                    sqlPtypeid += string.Format("UPDATE ptypesortdata SET profileid = '{0}';", 1);
                }
                else if (i == 0)
                {
                    sqlPtypeidGroup += string.Format("UPDATE ptypesortdata SET profileid = '2' WHERE dataname = '{0}';", EscapeSql(ptypeidString));
                    sqlPtypeid += string.Format("UPDATE ptypesortdata SET profileid = '2' WHERE dataname = '{0}';", EscapeSql(ptypeidString));
                }
                else
                {
                    sqlPtypeidGroup += string.Format("UPDATE ptypesortdata SET profileid = '3' WHERE dataname = '{0}';", EscapeSql(ptypeidString));
                    sqlPtypeid += string.Format("UPDATE ptypesortdata SET profileid = '3' WHERE dataname = '{0}';", EscapeSql(ptypeidString));
                }
            }
            // After the entries, the group's own key is upserted into ptypesortdata with profileid
            // 2.
            sqlPtypeid += string.Format("if not exists(select * from ptypesortdata where dataname='{0}') insert ptypesortdata(profileid,dataname) values(2,'{0}') else update ptypesortdata set profileid='2' where dataname='{0}';", EscapeSql(ptypeid));
            // This batch clears the group's ptypesortset rows and then applies the same per-entry
            // updates that sqlPtypeid also contains, so those updates run in both batches.
            string strSqlGroup = string.Format("DELETE FROM ptypesortset WHERE groupname='{1}'; {0}", sqlPtypeidGroup, EscapeSql(ptypeid));
            // Before the rebuilt statements run, this removes ptypesortdata rows with profileid 1
            // or 3 whose dataname also appears in btypesortdata with profileid 1.
            string strSql = string.Format(" DELETE FROM ptypesortdata WHERE profileid IN(1,3) AND dataname in(select btypesortdata.dataname from btypesortdata where btypesortdata.profileid=1); {0}", sqlPtypeid);
            // The group batch runs first and its count is ignored. Only the second batch decides
            // the returned bool.
            SQLHelper.ExecuteNonQuery(GetConnectString(DBName), strSqlGroup);
            return SQLHelper.ExecuteNonQuery(GetConnectString(DBName), strSql) > 0;
        }

        public override DataTable GetFastCommodities(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Columns are renamed to Customer-prefixed and remark aliases. unitconvert joins two
            // values as "a*b", so 12 and 1 give "12*1", and isnull yields '' when either value is
            // NULL.
            strSql.Append("select c.fastcode as CustomerCode,c.recommendcom as CustomerName"
                + ",c.unit as CustomerUnit"
                + ",c.caf1 as CustomerType,c.time,c.enterprise,c.placeoforigin,createuser,modified,IsTransfer"
                + ",type as remark,c.storegehours,c.smalltotal,c.barcodes,barcode=c.detailid,remark2=c.ID,remark3=c.opticalcode"
                + ",unitconvert=cast(isnull(convert(nvarchar(10),c.unitconvert) +'*'+convert(nvarchar(10),c.unitconvert2),'') as nvarchar(20))"
                + " ,p.aaa,convert(nvarchar(10),isnull(p.unitconvert,'')) as unitconvert1"
                + ",standard,batchno,producedarea,validday,batch");
            // Only the first result table is returned.
            return SQLHelper.Query(GetConnectString(DBName), strSql.ToString()).Tables[0];
        }

        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
        {
            // Both the group name and typeid must match, so other typeids in the same group are
            // kept.
            string strSql = string.Format(" DELETE FROM ptypesortset WHERE groupname='" + EscapeSql(ptypeId) + "' and typeid='" + EscapeSql(typeid) + "';");
            return SQLHelper.ExecuteNonQuery(GetConnectString(DBName), strSql) > 0;
        }

        public override int DelCollection(string nub, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete Collection where ID='" + EscapeSql(nub) + "';");
            // The raw affected-row count is returned, 0 when no Collection row has that ID.
            return SQLHelper.ExecuteNonQuery(GetConnectString(DBName), strSql.ToString());
        }

        public override int DeleteUserRights(string LoginID, int Num, string DBName)
        {
            string loginId = EscapeSql(LoginID);
            StringBuilder strSql = new StringBuilder();
            // Num is an int and is appended unquoted. Only UserRights is filtered through Users by
            // both LoginID and Num, while the later deletes match on LoginID alone.
            strSql.Append("delete UserRights where UID in(select ID from Users where LoginID='" + loginId + "' and Num=" + Num + ");");
            strSql.Append("delete FuncAuthority where LoginID='" + loginId + "';");
            strSql.Append("delete ClassListAuthority where LoginID='" + loginId + "';");
            strSql.Append("delete SPriceAuthority where LoginID='" + loginId + "';");
            strSql.Append("delete SPriceAuthoEffAccess where LoginID='" + loginId + "';");
            strSql.Append("delete SysAuthority where LoginID='" + loginId + "';");
            strSql.Append("delete GiftAuthority where LoginID='" + loginId + "';");
            strSql.Append("delete SalesmanDataAccess where LoginID='" + loginId + "';");
            strSql.Append("delete DepotAuthority where LoginID='" + loginId + "';");
            strSql.Append("delete RSaleRankAuth where LoginID='" + loginId + "';");
            strSql.Append("delete VipAuthority where LoginID='" + loginId + "';");
            strSql.Append("delete DepotPriceAuthority where LoginID='" + loginId + "';");
            strSql.Append("delete PTypeAuthority where LoginID='" + loginId + "';");
            strSql.Append("delete PTypeGroupAuthority where LoginID='" + loginId + "';");
            strSql.Append("delete SPriceExportAuthority where LoginID='" + loginId + "';");
            strSql.Append("delete UserTypeAuthority where LoginID='" + loginId + "';");
            // SetDataBaseAuth rows are removed only when Type is '1'.
            strSql.Append("delete SetDataBaseAuth where LoginID='" + loginId + "' AND Type='1';");
            // These two tables key the login under Ecode and EmpCode, and only rows with AppName
            // 'Lephone' are removed.
            strSql.Append("delete StoChkViewAuth where Ecode='" + loginId + "' and AppName='Lephone';delete lwp_myreportview where EmpCode='" + loginId + "' and AppName='Lephone';");
            return SQLHelper.ExecuteNonQuery(GetConnectString(DBName), strSql.ToString());
        }

        public override int RepeatLoginID(string LoginID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from UserRights A inner join Users B on A.UID = B.ID WHERE B.LoginID = '" + EscapeSql(LoginID) + "'; ");
            // Counts joined UserRights rows rather than distinct users, so a login with three
            // rights rows returns 3. 0 means the login has no rights.
            return SQLHelper.Query(GetConnectString(DBName), strSql.ToString()).Tables[0].Rows.Count;
        }

        public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, String LoginID, String OperationType, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // OperationType is compared case-sensitively. Any value other than "Update" or
            // "Delete", and also null or empty, leaves the batch empty. A null loginsetOrIsStop
            // throws once one of those two matches.
            if (!string.IsNullOrEmpty(OperationType))
            {
                if (OperationType.Equals("Update"))
                {
                    if (loginsetOrIsStop.Equals("LoginSet"))
                    {
                        strSql.Append("delete Onlineusers where LoginID='" + EscapeSql(LoginID) + "';");
                    }
                    else
                    {
                        // Refreshes Transtime to the server's current time instead of removing the
                        // row.
                        strSql.Append("update onlineusers set Transtime=getDate() where LoginID='" + EscapeSql(LoginID) + "';");
                    }
                }
            }
            if (!string.IsNullOrEmpty(OperationType))
            {
                if (OperationType.Equals("Delete"))
                {
                    if (loginsetOrIsStop.Equals("LoginSet"))
                    {
                        strSql.Append("delete Onlineusers where LoginID='" + EscapeSql(LoginID) + "';");
                    }
                    else
                    {
                        // Under "Delete" the row is removed whichever flag is passed.
                        strSql.Append("delete onlineusers where LoginID='" + EscapeSql(LoginID) + "';");
                    }
                }
            }
            return SQLHelper.ExecuteNonQuery(GetConnectString(DBName), strSql.ToString());
        }
    }
}
