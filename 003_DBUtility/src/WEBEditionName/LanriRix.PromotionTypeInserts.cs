/*
 * Turns rows and IDs into SQL text and runs it against the database that dbHelper.getConnString
 * resolves from DBName. InsertPtype looks up extra fields for each input row and sends every row's
 * insert in one batch, and the InsertBtype, InsertStock and InsertEtype methods each write one
 * record whose form depends on whether an ID was given. The other methods create the promoBType
 * table only when it is missing, page through promoRec with optional filters, and delete one
 * promotion record from several tables at once. Each value that comes from a caller or a row goes
 * through EscapeSql before it is put into the SQL text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {

        public int InsertPtype(DataTable dt, string DBName)
        {
            // Collects one formatted statement per input row, so the whole table is written in a
            // single ExecuteSql call at the end.
            string strSql = string.Empty;
            string Code = string.Empty;
            string num = string.Empty;
            string DJ = string.Empty;
            string spzl = string.Empty;
            DataTable ptypeDt;
            if (dt.Rows.Count > 0)
            {

                for (int j = 0; j < dt.Rows.Count; j++)
                {

                    // DJ and spzl are left empty for a row whose lookup finds nothing.
                    Code = dt.Rows[j]["货号"].ToString();//货号  
                    // num and Code together select the row in the lookup query, and num is also
                    // stored as slot 5 of the insert.
                    num = dt.Rows[j][StringTable.GetString(1013724)].ToString();
                    string querySql = StringTable.GetString(1013739) + EscapeSql(num) + StringTable.GetString(1013957) + EscapeSql(Code) + StringTable.GetString(3626);
                    // Only the first result table of the query is read.
                    ptypeDt = DbHelperSQLP.Query(dbHelper.getConnString(DBName), querySql).Tables[0];
                    if (ptypeDt.Rows.Count > 0)
                    {
                        // If the lookup returns several rows, only the first one supplies DJ and
                        // spzl.
                        DJ = ptypeDt.Rows[0][StringTable.GetString(236874)].ToString();
                        spzl = ptypeDt.Rows[0][StringTable.GetString(29112)].ToString();
                    }
                    else
                    {
                        // These are reset for each row so that a value found for an earlier row is
                        // not carried into a row with no match.
                        DJ = string.Empty;
                        spzl = string.Empty;
                    }
                    // The eight slots fill placeholders {0} to {7} of the string-table template,
                    // and slot 7 is the current time in the current culture's default format.
                    object[] values = new object[8];
                    values[0] = EscapeSql(dt.Rows[j][StringTable.GetString(1012395)].ToString());
                    values[1] = EscapeSql(dt.Rows[j][StringTable.GetString(1013986)].ToString());
                    values[2] = EscapeSql(DJ);
                    values[3] = EscapeSql(spzl);
                    values[4] = EscapeSql(dt.Rows[j][StringTable.GetString(281703)].ToString());
                    values[5] = EscapeSql(num);
                    values[6] = EscapeSql(dt.Rows[j][StringTable.GetString(1014007)].ToString());
                    values[7] = DateTime.Now.ToString();
                    strSql = strSql + string.Format(StringTable.GetString(236906), values);
                }
            }
            // Returns whatever ExecuteSql reports for the whole batch, not a count per row.
            return DbHelperSQLP.ExecuteSql(dbHelper.getConnString(DBName), strSql);
        }
        public int InsertBtype(string billNumberID, string btypeid, string DBName)
        {
            string strSql;
            // With no btypeid, a different template is used that takes only the bill ID, a
            // single-quote character and the current time.
            if (Common.IsEmptyByStr(btypeid))
            {
                strSql = string.Format(StringTable.GetString(1014014), EscapeSql(billNumberID), (char)39, DateTime.Now.ToString());
                return DbHelperSQLP.ExecuteSql(dbHelper.getConnString(DBName), strSql);
            }
            // billNumberID and btypeid go in slots 0 and 1, and the quote character and current
            // time go in slots 3 and 4.
            object[] objArr = new object[5];
            objArr[0] = EscapeSql(billNumberID);
            objArr[1] = EscapeSql(btypeid);
            objArr[3] = (char)39;
            objArr[4] = DateTime.Now.ToString();
            strSql = string.Format(StringTable.GetString(237730), objArr);
            return DbHelperSQLP.ExecuteSql(dbHelper.getConnString(DBName), strSql);
        }
        public int InsertStock(string billNumberID, string ktypeid, string DBName)
        {
            string strSql;
            // Same two-way pattern as InsertBtype, with ktypeid choosing which template is used.
            if (Common.IsEmptyByStr(ktypeid))
            {
                strSql = string.Format(StringTable.GetString(1014354), EscapeSql(billNumberID), (char)39, DateTime.Now.ToString());
                return DbHelperSQLP.ExecuteSql(dbHelper.getConnString(DBName), strSql);
            }
            object[] objArr = new object[5];
            objArr[0] = EscapeSql(billNumberID);
            objArr[1] = EscapeSql(ktypeid);
            objArr[3] = (char)39;
            objArr[4] = DateTime.Now.ToString();
            strSql = string.Format(StringTable.GetString(238348), objArr);
            return DbHelperSQLP.ExecuteSql(dbHelper.getConnString(DBName), strSql);

        }
        public int InsertEtype(string billNumberID, string etypeid, string DBName)
        {
            string strSql;
            // Same two-way pattern as InsertBtype, with etypeid choosing which template is used.
            if (Common.IsEmptyByStr(etypeid))
            {
                strSql = string.Format(StringTable.GetString(1014694), EscapeSql(billNumberID), (char)39, DateTime.Now.ToString());
                return DbHelperSQLP.ExecuteSql(dbHelper.getConnString(DBName), strSql);
            }
            object[] objArr = new object[5];
            objArr[0] = EscapeSql(billNumberID);
            objArr[1] = EscapeSql(etypeid);
            objArr[3] = (char)39;
            objArr[4] = DateTime.Now.ToString();
            strSql = string.Format(StringTable.GetString(238972), objArr);
            return DbHelperSQLP.ExecuteSql(dbHelper.getConnString(DBName), strSql);

        }
        public bool CreatePromoBtype(string DBName)
        {
            StringBuilder allStrSql = new StringBuilder();
            string iDBName = "promoBType";
            //做库表中是否有promoBType
            if (Common.Convert32ToBoolean(tablesOperate.IsTablesExist(dbHelper.getConnString(DBName), iDBName)))
                return false;
            allStrSql = new StringBuilder();
            allStrSql.Append("CREATE TABLE promoBType (" +
                     " [ID] [int] IDENTITY (1, 1) NOT NULL ,"
                    + " [Htypeid] [char] (20) NULL ,"
                    + " [Ptypeid] [char] (20) NULL ,"
                    + " [Ztypeid] [char] (20) NULL ,"
                    + " [Caddress] [nchar] (300) NULL "
                    + " ) ON [PRIMARY] ");
            int tableBtypeResult = tablesOperate.CreateTables(dbHelper.getConnString(DBName), allStrSql);
            // True only when CreateTables returns a non-zero result.
            return tableBtypeResult != 0;
        }
        public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Each filter fragment begins with "and", so it can follow "where 1=1". For example,
            // ptypeId "X" alone gives "and Ptype like '%X%' ".
            string strSqlWhere = string.Empty;
            if (!Common.IsEmptyByStr(ptypeId))
            {
                strSqlWhere += string.Format("and Ptype like '%{0}%' ", EscapeSql(ptypeId));
            }
            if (!Common.IsEmptyByStr(strDateLD))
            {
                strSqlWhere += string.Format("and LDstartdate >= '{0}' ", EscapeSql(strDateLD));
            }
            if (!Common.IsEmptyByStr(endDateLD))
            {
                strSqlWhere += string.Format("and LDenddate <= '{0}' ", EscapeSql(endDateLD));
            }
            if (!Common.IsEmptyByStr(strDateCX))
            {
                strSqlWhere += string.Format("and CXstartdate >= '{0}' ", EscapeSql(strDateCX));
            }
            if (!Common.IsEmptyByStr(endDateCX))
            {
                strSqlWhere += string.Format("and CXenddate <= '{0}' ", EscapeSql(endDateCX));
            }
            // The same filter text fills {0} of the paged query template, and pageSize and page
            // fill {1} and {2}.
            string strSql = string.Format(StringTable.GetString(1015226), strSqlWhere, pageSize, page);
            string strSqlCounts = string.Format("select count(*) from promoRec where 1=1 {0}", strSqlWhere);
            // counts is set from a separate count query that runs before the page itself is
            // fetched. With the example filter, that query is "select count(*) from promoRec where
            // 1=1 and Ptype like '%X%' ".
            counts = Convert.ToInt32(dbHelper.GetSingle(dbHelper.getConnString(DBName), strSqlCounts));
            return DbHelperSQLP.Query(dbHelper.getConnString(DBName), strSql).Tables[0];
        }

        public override bool DelPrmnotionData(string Id, string DBName)
        {
            // The first statement is built from string-table parts around the current time,
            // formatted with a string-table format, and the escaped Id.
            string sql = StringTable.GetString(247802) + DateTime.Now.ToString(StringTable.GetString(21734)) + StringTable.GetString(247915) + EscapeSql(Id) + "';";
            // The five deletes remove rows whose recordid equals Id and are sent in the same batch
            // as the first statement.
            sql += string.Format("delete from Htype_promo where recordid='{0}';", EscapeSql(Id));
            sql += string.Format("delete from Stype_promo where recordid='{0}';", EscapeSql(Id));
            sql += string.Format("delete from Ptype_promo where recordid='{0}';", EscapeSql(Id));
            sql += string.Format("delete from Ztype_promo where recordid='{0}';", EscapeSql(Id));
            sql += string.Format("delete from Etype_promo where recordid='{0}';", EscapeSql(Id));
            // True when the batch reports more than zero, with every statement counted together.
            if (DbHelperSQLP.ExecuteSql(dbHelper.getConnString(DBName), sql) > 0)
                return true;
            else
                return false;
        }
    }
}
