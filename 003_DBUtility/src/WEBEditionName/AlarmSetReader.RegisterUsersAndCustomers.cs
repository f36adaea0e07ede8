/*
 * Runs SQL against a SQLite database to read, update and delete rows of tb_userregister, and to
 * page, count and list rows of tb_customer joined to contract and telephone tables. Each method
 * builds its SQL text by concatenating caller strings, opens a connection with
 * SQLiteHelper.OpenSQLiteConnection(DbName) and runs the statement through ExecuteDataTable or
 * ExecuteNonQuery. No method stores anything between calls, so they need no particular order. The
 * customer filters double single quotes in caller text, and LeavingorRestong passes its values
 * through SqlText.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;


namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {


       /// <summary>
       /// Counts undeleted registrations with a nonzero UserCode whose guid is a logs key; the
       /// subquery groups logs by key, keeps keys that occur exactly once and takes one of them
       /// with Limit 1, so at most one guid is matched.
       /// </summary>
       public override  Int32 GetUserRegisterCount(string VirualName, string DbName)
        {
            string tableadd;
            // With VirualName "X" the filter becomes " where BBNX=0", which compares a column
            // whose name ends in the suffix; a null or empty suffix compares BBN with a fixed text
            // value instead.
            if (!string.IsNullOrEmpty(VirualName))
                tableadd = " where BBN" + VirualName + "=0";
            else
                tableadd = "where BBN='全部'";

             string cSql = "Select Count(registerid) From tb_userregister where UserCode<>'0' and Deleted='0' and   guid  in      (Select    a.NAME     From      (   Select `key` As NAME From logs  " + tableadd + "  group By `key` Having (COUNT(id) = 1) Limit 1  ) A )";
            // A Count query yields exactly one row, so Rows[0][0] exists and holds the number.
            return Convert.ToInt32(SQLiteHelper.ExecuteDataTable(SQLiteHelper.OpenSQLiteConnection(DbName), cSql).Rows[0][0]);


        }


       public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
       {
           string tableadd;
           if (!string.IsNullOrEmpty(VirualName))
           {
               tableadd = " where BBN" + VirualName + "=0";
           }
           else
           {
               tableadd = "where BBN='全部'";
           }
           // The five pieces are joined by String.Concat; uniqueid is placed without quotes, so it
           // must be numeric text.
           string[] sqlParts = new string[5];
           // Both UniqueID tests must hold, so a row can match only when uniqueid is "0"; for
           // example, uniqueid "7" matches no row and the method returns false.
           sqlParts[0] = "Delete From tb_userregister Where UniqueID=" + 0 + " And UniqueID=";
           sqlParts[1] = uniqueid;
           sqlParts[2] = " and Deleted=" + 0;
           sqlParts[3] = tableadd;
           sqlParts[4] = " ";
           string cSql = String.Concat(sqlParts);
           // Returns true only when at least one row was removed.
           if (SQLiteHelper.ExecuteNonQuery(SQLiteHelper.OpenSQLiteConnection(DbName), cSql) > 0)
           {
               return true;
           }

           return false;
       }


        public  override  bool DelAllRegisterUser(string VirualName,string DbName)
        {

            // The parameter is reused to hold the filter: "X" gives " where UniqueIDX='0'", and
            // null or empty gives "where UniqueID='0'".
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = " where UniqueID" + VirualName + "='" + 0 + "'";
            else
                VirualName = "where UniqueID='" + 0 + "'";

            string cSql = "Delete From tb_userregister " + VirualName + " ";
            // A statement that removes no rows returns false.
            if (SQLiteHelper.ExecuteNonQuery(SQLiteHelper.OpenSQLiteConnection(DbName), cSql) > 0)
            {
                return true;
            }
            return false;

        }


        public override bool LeavingorRestong(string Guid, string deleted,string VirualName, string DbName)
        {
            // The suffix becomes a UniqueID filter on the literal '0', as in DelAllRegisterUser.
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = " where UniqueID" + VirualName + "='" + 0 + "'";
            else
                VirualName = "where UniqueID='" + 0 + "'";
            string[] sqlParts = new string[7];
            sqlParts[0] = "Update tb_userregister Set deleted='";
            // The deleted value and Guid pass through SqlText before they are placed inside single
            // quotes.
            sqlParts[1] = SqlText(deleted);
            sqlParts[2] = "' where guid='";
            sqlParts[3] = SqlText(Guid);
            sqlParts[4] = "' and registerid>" + 0 + " and ";
            sqlParts[5] = VirualName;
            sqlParts[6] = " ";
            string cSql = String.Concat(sqlParts);
            // True when at least one row's deleted column was set.
            if (SQLiteHelper.ExecuteNonQuery(SQLiteHelper.OpenSQLiteConnection(DbName), cSql) > 0)
            {
                return true;
            }
            return false;
        }

        public override bool Updatep(string type, string uniqueid,string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben,string virualname, string DbName)
        {
            string tableadd ="";
            if (!string.IsNullOrEmpty(virualname))
                tableadd= " where UniqueID" +virualname + "='" + 0 + "'";
            else
                tableadd = "where UniqueID='" + 0 + "'";

            StringBuilder updata = new StringBuilder();
            bool result = false;

            // Looks up registrations with the given numeric UniqueID and a positive registerid;
            // only the first returned row is checked below.
            string selectSql = String.Concat("Select  * From tb_userregister Where UniqueID=", uniqueid, " and registerid>0", tableadd);
            DataTable datatable = SQLiteHelper.ExecuteDataTable(SQLiteHelper.OpenSQLiteConnection(DbName), selectSql);
            // When nothing matches, result stays false and no update is run.
            if (Convert.ToInt32(datatable.Rows.Count) > 0)
            {
                // A Usercount above zero returns true without writing. A value that does not parse
                // as an integer, such as an empty string, makes Convert.ToInt32 throw a
                // FormatException.
                if (Convert.ToInt32(datatable.Rows[0]["Usercount"].ToString()) > 0)
                {
                    result = true;
                }
                else
                {

                    updata.Append(String.Concat(new string[] { "update tb_userregister set ", type, "','", uniqueid, "','", pcid, "','", Cusercode, "','", Company, "','", Sheng, "','", Shi, "','", Person, "','", Tel, "','", Usercount, "','", PayFor, "','", banben, "' where UniqueID", virualname, "='" + 0 + "'" }));
                    // The outcome is true only when the update changed at least one row.
                    result = SQLiteHelper.ExecuteNonQuery(SQLiteHelper.OpenSQLiteConnection(DbName), updata.ToString()) > 0;
                }
            }
            return result;
        }

        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            string sqlwhere = "";
            // Without parid the pattern is '%%', which matches every non-null TrueName.
            if (!string.IsNullOrEmpty(parid))
                sqlwhere = string.Concat(new string[] { sqlwhere, " And a.TrueName LIKE  '%", parid.Replace("'", "''"), "%'  " });
            else
                sqlwhere = string.Concat(new string[] { sqlwhere, " And a.TrueName LIKE  '%", "", "%'  " });
            // A non-empty name replaces sqlwhere rather than extending it, so the TrueName
            // condition is dropped and only the phone or contract-code match applies.
            if (!string.IsNullOrEmpty(name))
                sqlwhere = string.Concat(new string[] { " AND (bb.Telphone like '%", name.Replace("'", "''"), "%' or cc.constractcode  like '%", name.Replace("'", "''"), "%') " });

            // page is used directly as the row offset, not as a page number. With pagesize 20 and
            // page 40, rows 41 to 60 are returned. The charindex test keeps only customers whose
            // id, wrapped in '|', appears in the AdditionalCode text for tb_customer.
            string cSql = string.Format("Select distinct a.*,bb.TelPhone from tb_customer as a left Join  tb_customercontractinfo as cc on a.customerid= cc.customerid   left join tb_telphone bb on a.customerid=bb.customerid where  1=1 and charindex('|'||a.customerid||'|',(select substring_index(AdditionalCode ,@, 1) from AdditionalCodeDesc where typ='tb_customer'),1)>0  {0} Order by DATEDIFF('2017-7-29',a.CreateDate) ASC limit {1} offset {2}", sqlwhere, pagesize, page);
            return SQLiteHelper.ExecuteDataTable(SQLiteHelper.OpenSQLiteConnection(DBName), cSql);
        }

        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(parid))
            {
                // A parid containing '@' switches to the AdditionalCode list filter and ignores
                // the rest of parid. Otherwise CreateUser is matched with LIKE and no wildcards,
                // which is an exact match unless parid itself contains % or _.
                if (parid.Contains('@'))
                    str = String.Concat(str, " AND charindex('|'||a.customerid||'|',(select substring_index(AdditionalCode ,@, 1) from AdditionalCodeDesc where typ='tb_customer'),1)>0 ");
                else
                    str = String.Concat(str, " AND a.CreateUser LIKE   '" + parid.Replace("'", "''") + "'");
            }
            string cSql = "Select a.customerid,a.customername,a.telphone,a.parfield from tb_customer as a where 1=1" + str + " Order by DATEDIFF('2017-7-29',a.CreateDate) Asc ";
            return SQLiteHelper.ExecuteDataTable(SQLiteHelper.OpenSQLiteConnection(DBName), cSql);
        }

        /// <summary>
        /// Builds the same filter as GetCustomer, so the total agrees with the pages that method
        /// returns.
        /// </summary>
        public override Int32 GetCustomerCount(string name, string parid, string DBName)
        {
            string sqlwhere = "";
            if (!string.IsNullOrEmpty(parid))
                sqlwhere = string.Concat(new string[] { sqlwhere, " And a.TrueName LIKE  '%", parid.Replace("'", "''"), "%'  " });
            else
                sqlwhere = string.Concat(new string[] { sqlwhere, " And a.TrueName LIKE  '%", "", "%'  " });
            if (!string.IsNullOrEmpty(name))
                 sqlwhere = string.Concat(new string[] { " AND (bb.Telphone like '%", name.Replace("'", "''"), "%' or cc.constractcode  like '%", name.Replace("'", "''"), "%') " });

                // Distinct customerid is needed because the left joins repeat a customer once per
                // contract or phone row.
                string cSql = string.Format(" Select Count(Distinct a.customerid) From tb_customer as a left Join  tb_customercontractinfo as cc on a.customerid= cc.customerid   left join tb_telphone bb on a.customerid=bb.customerid where  1=1 AND charindex('|'||a.customerid||'|',(select substring_index(AdditionalCode ,@, 1) from AdditionalCodeDesc where typ='tb_customer'),1)>0 {0}  ", sqlwhere);
            return ComClass.IntTry(SQLiteHelper.ExecuteDataTable(SQLiteHelper.OpenSQLiteConnection(DBName), cSql).Rows[0][0]);
        }

        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            // parid is inserted as a raw SQL fragment, so callers pass a complete condition that
            // begins with AND, or an empty string for no filter.
            string cSql2 = string.Format("Select distinct a.*,bb.TelPhone from tb_customer as a left Join  tb_customercontractinfo as cc on a.customerid= cc.customerid left Join tb_CustomerUserDel b on  a.customerid=b.customerid   left join tb_telphone bb on a.customerid=bb.customerid where  1=1 AND charindex('|'||a.customerid||'|',(select substring_index(AdditionalCode ,@, 1) from AdditionalCodeDesc where typ='tb_customer'),1)>0 {0} Order by DATEDIFF('2017-7-29',a.CreateDate) ASC limit {1} offset {2}", parid, pagesize, page);
            return SQLiteHelper.ExecuteDataTable(SQLiteHelper.OpenSQLiteConnection(DBName), cSql2);
        }

        public override Int32 GetCustomerCountBack(string parid, string DBName)
        {
            // parid is again a raw fragment placed after the fixed conditions.
            string cSql2 = string.Format(" Select Count( distinct a.customerid) From tb_customer as a left Join  tb_customercontractinfo as cc on a.customerid= cc.customerid left Join  tb_telphone bb on a.customerid=bb.customerid where 1=1  AND charindex('|'||a.customerid||'|',(select substring_index(AdditionalCode ,@, 1) from AdditionalCodeDesc where typ='tb_customer'),1)>0 {0} ", parid);
        return Convert.ToInt32(SQLiteHelper.ExecuteDataTable(SQLiteHelper.OpenSQLiteConnection(DBName), cSql2).Rows[0][0]);
        }

        public override DataTable GetIndustryType(string DBName)
        {
            // Returns one IndustryName column for every row, in no set order.
            const string cSql = "Select IndustryName From  FPsiCSOfSaleIndustry";
            return SQLiteHelper.ExecuteDataTable(SQLiteHelper.OpenSQLiteConnection(DBName), cSql);
        }

        public override bool DelTrade(int Nub, string DBName)
        {
            // Nub is an int, so only a number reaches the SQL; the method returns true when that
            // registerid was deleted.
            string cSql = string.Format("Delete From tb_userregister Where registerid={0}", Nub);
            if (SQLiteHelper.ExecuteNonQuery(SQLiteHelper.OpenSQLiteConnection(DBName), cSql) > 0)
            {
                return true;
            }
            return false;
        }
    }
}
