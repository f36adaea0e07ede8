/*
 * Manages the product lists attached to HTTP bills: bill headers live in HBill, each bill's
 * products live in HPType, and PromoPtype is a staging table of products. Callers pass
 * comma-separated tokens whose text after the last '|' is a product fullname; those names are
 * matched against ptype or PromoPtype, and matching rows are inserted into HPType with quantity,
 * price and comment set to zero. Numeric arguments go through SqlNumberInvariant before being
 * spliced into SQL text, and free text has its single quotes doubled. Each statement runs on the
 * connection that dboledb.OleDb returns for DBName.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Whitelist of the columns SetPriceOrQtyOrComment may write. The entry from this array is
        /// what reaches the SQL, not the caller's spelling.
        /// </summary>
        private static readonly string[] PutFields = new string[] { "putcomment", "putqty", "putprice" };

        /// <summary>
        /// Throws ArgumentException on null or on text that doesn't parse as an invariant-culture
        /// decimal, then returns the trimmed original text rather than the parsed value. For
        /// example, " 42 " becomes "42" and "1e3" stays "1e3", while "1,5" and "1,000" are rejected
        /// because NumberStyles.Float allows no thousands separator.
        /// </summary>
        private static string SqlNumberInvariant(string value)
        {
            decimal parsed;
            if (value == null || !decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
            {
                throw new ArgumentException("Value is not a number: " + value);
            }
            return value.Trim();
        }



        #region

        #region

        /// <summary>
        /// Adds to HPType one row per ptype row whose fullname matches a token, copying recid,
        /// ifkill and fullname with zeroed put values. It returns true however many rows were
        /// inserted.
        /// </summary>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {

            string idStr = btypeid;

            string[] typeidStr = idStr.Split(new char[] { ',' });
            string recidstr = string.Empty;

            for (int i = 0; i < typeidStr.Length; i++)
            {
                // Takes the text after the last '|', so "7|Widget" gives "Widget". A token with no
                // '|' gets LastIndexOf = -1, which yields index 0 and keeps the whole token.
                string idt = typeidStr[i].Substring(typeidStr[i].LastIndexOf('|') + 1);
                // A "(null)" token adds no fullname condition.
                if (idt == "(null)")
                {
                    recidstr = recidstr + "ℹ" + i;
                }
                else if (i == 0)
                {
                    // Single quotes are doubled, so O'Brien is matched as 'O''Brien'.
                    recidstr = recidstr + ";fullname='" + idt.Replace("'", "''") + "'";
                }
                else
                {
                    recidstr = recidstr + " OR fullname='" + idt.Replace("'", "''") + "'";
                }
            }

            string querystr = "select * from ptype where 1=1 and ( " + recidstr + ") ";

            DataTable dt = OleDbHelper.Query(dboledb.OleDb(DBName), querystr).Tables[0];

            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // billnid and the put values go in unquoted, recid is quoted as text, and
                        // ifkill is inserted as the value's string form.
                        string insertstr = "insert into HPType (billnid,recid,putqty,putprice,putcomment,ifkill,fullname) values ({0},'{1}',{2},{3},0,{4},'{5}')";
                        insertstr = string.Format(insertstr, SqlNumberInvariant(billNid), dr["recid"].ToString(), 0, 0, dr["ifkill"], dr["fullname"].ToString().Replace("'", "''"));
                        // One INSERT runs per matched row, each as a separate statement.
                        int resultInt = OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), insertstr);
                    }
                }
            }




            return true;
        }



        #endregion

        #region

        /// <summary>
        /// Creates the empty PromoPtype staging table unless the schema lookup on the named
        /// connection finds a table matching searchstr. In that case it returns true without
        /// creating anything, and it also returns true whatever the create reports.
        /// </summary>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            StringBuilder builder = new StringBuilder();





            string searchstr = "表";
            // The restriction array for "Tables" is catalog, schema, table name and type, so only
            // the table name is filtered.
            if (OperDB.OleDb(DBName).OleDbConnectionNew("标准库").GetSchema("Tables", new string[]{null,null,searchstr,null }).Rows.Count > 0)
            {

                #region
                return true;
                #endregion
            }

            #region
            builder = new StringBuilder();

            #region [PromoPtype]

            // SELECT TOP 0 … INTO with the never-true 1=2 copies only the column layout (bid,
            // recid, fullname, ifkill) into a new table, not any rows.
            builder.Append("select top 0 * into [PromoPtype] from (");
            builder.Append(" select  a.bid,p.recid,p.fullname,ifkill=0 from ptype as p ,ptypebtype as a where (a.fullname=p.fullname)");
            builder.Append(" and ");
            builder.Append(" 1=2 )pt ");
            #endregion

            int c = OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), builder.ToString());
            #endregion
            return true;
        }

        #endregion


        #region
        /// <summary>
        /// Turns the tokens into a fullname filter over PromoPtype, then inserts into HPType every
        /// ptype row whose fullname appears in that filtered set. It returns true even when nothing
        /// was inserted, and false only if an exception is thrown.
        /// </summary>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            try
            {
                string idStr = ptypeId;

                string[] typeidStr = idStr.Split(new char[] { ',' });
                string recidstr = string.Empty;

                for (int i = 0; i < typeidStr.Length; i++)
                {
                    string idt = typeidStr[i].Substring(typeidStr[i].LastIndexOf('|') + 1);
                    if (idt == "(null)")
                    {
                        recidstr = recidstr + "ℹ1";
                    }
                    else if (i == 0)
                    {
                        recidstr = recidstr + ";fullname='" + idt.Replace("'", "''") + "'";
                    }
                    else
                    {
                        recidstr = recidstr + " OR fullname='" + idt.Replace("'", "''") + "'";
                    }
                }

                string querystr = "select *  from  PromoPtype where  1=1 and (" + recidstr + ")";




                // billNid is quoted as text here, unlike CopyHttpbill, and querystr is embedded as
                // a derived table inside the IN subquery.
                string dt = string.Format("insert into HPType (billnid,recid,putqty,putprice,putcomment,ifkill,fullname) select '{0}' as billnid ,p.recid,0 as putqty,0 as putprice,0,0 as ifkill,p.fullname from ptype as p where p.fullname in (select fullname from ( {1}) as v)", (billNid ?? string.Empty).Replace("'", "''"), querystr);


                int rows = OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), dt);


                return true;

            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region
        /// <summary>
        /// When btypeid is given, BuildTypetable must succeed first or null is returned. count
        /// receives the scalar from the second query, and the returned page has nulls replaced:
        /// ifkill and the put numbers become 0 and the comment becomes ''.
        /// </summary>
        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {

            {
                bool tempToU20 = this.ToU20(DBName);
                if (!string.IsNullOrEmpty(btypeid))
                {
                    if (!this.BuildTypetable(btypeid, billNid, DBName))
                    {
                        return null;
                    }
                }
                bool tempToU22 = this.ToU20(DBName);
                // page acts as a row offset, not a page number. With page = 20 and pagesize = 10,
                // rows with rlistid from 21 through 30 are returned.
                string spArgs = string.Format("select d.billnid,d.recid,p.fullname,ifkill=iif(isnull(d.ifkill),0,d.ifkill),putcomment=iif(isnull(d.putcomment),'',d.putcomment),putqty=iif(isnull(d.putqty),0,d.putqty),putprice=iif(isnull(d.putprice),0,d.putprice) from B where rlistid between {0} and {1} and  d.billnid={2} ", page + 1, page + pagesize, SqlNumberInvariant(billNid));

                string str = string.Format("select d.* from C where D.billnid={0}", SqlNumberInvariant(billNid));
                count = Convert.ToInt32(OleDbHelper.GetSingle(dboledb.OleDb(DBName), str));
                return OleDbHelper.Query(dboledb.OleDb(DBName), spArgs).Tables[0];
            }
        }

        #endregion

        #region Price or Qty



        /// <summary>
        /// Sets the same quantity and price on every HPType row of the bill, and returns true when
        /// at least one row changed.
        /// </summary>
        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {

            string querystr = "update  HPType set putqty={0},putprice={1} where billnid={2}";
            // The first placeholder is qty and the second is price, matching the column order in
            // the SQL.
            querystr = string.Format(querystr, SqlNumberInvariant(qty), SqlNumberInvariant(price), SqlNumberInvariant(billNid));
            return OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), querystr) > 0;
        }




        #region

        /// <summary>
        /// SetPriceOrQtyOrComment,field=putcomment/putqty/putprice
        /// </summary>
        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string DBName)
        {
            // The case-insensitive match means "PutQty" is accepted and written as putqty.
            string column = PutFields.FirstOrDefault(f => string.Equals(f, field, StringComparison.OrdinalIgnoreCase));
            if (column == null)
            {
                throw new ArgumentException("Unknown field: " + field);
            }
            // The value is always quoted as text, even for putqty and putprice. recid must pass
            // the numeric check.
            string querystr = "update HPType set {0}='{1}' where recid={2}";
            querystr = string.Format(querystr, column, (value ?? string.Empty).Replace("'", "''"), SqlNumberInvariant(tyepid));
            return OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), querystr) > 0;
            
            
        }
        #endregion

        #endregion

        #region

        /// <summary>
        /// True when at least one HBill row has this bid.
        /// </summary>
        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            string querystr = "select count(*) from HBill where bid={0}";
            querystr = string.Format(querystr, SqlNumberInvariant(billnumberId));
            return Convert.ToInt32(OleDbHelper.GetSingle(dboledb.OleDb(DBName), querystr)) > 0;
        }

        #endregion

        #region

        #region
        /// <summary>
        /// Inserts the bill header with bid, objid and empid checked as numbers and the name with
        /// quotes doubled. Only when the insert affects a row and the follow-up statement also
        /// reports affected rows is SaveHttpTypeFullName's result returned; every other path
        /// returns true.
        /// </summary>
        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {




            string spArgs = "insert into HBill(bid,bname,objid,begdate,enddate,empid,date) values ({0},'{1}',{2},?,?,{3},?)  ";


            spArgs = string.Format(spArgs, SqlNumberInvariant(billnumberId), (httpBillName ?? string.Empty).Replace("'", "''"), SqlNumberInvariant(btypeid), SqlNumberInvariant(LoginID), endDate, LoginID, DateTime.Now);

            if (OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), spArgs) > 0)
            {
                string strquery = "select recid,fullname from BType  where recid={0} ";
                strquery = string.Format(strquery, DateTime.Now);
                if (OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), strquery) > 0)
                {
                    return SaveHttpTypeFullName(DBName);
                }
            }
            return true;
        }

        #endregion

        #region
        /// <summary>
        /// Updates the header by bid, and on success deletes every HPType row whose billnid equals
        /// that bill number. The product list therefore has to be re-added afterwards.
        /// </summary>
        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            string sqlupdate = " update HBill set bname='{0}',objid={1},begdate='{2}',enddate='{3}',empid={4} where bid={5} ";

            sqlupdate = string.Format(sqlupdate, (httpBillName ?? string.Empty).Replace("'", "''"), SqlNumberInvariant(btypeid), EscapeSqlText(staDate), EscapeSqlText(endDate), SqlNumberInvariant(LoginID), SqlNumberInvariant(billnumberId));

            if (OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), sqlupdate) > 0)
            {
                string sqlStr = "delete from HPType where billnid={0}";
                sqlStr = string.Format(sqlStr, SqlNumberInvariant(billnumberId));

                // The delete count isn't checked, so a bill that had no products still continues
                // on to the follow-up query.
                int resultInt = OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), sqlStr);

                string querystr = "select recid,fullname from BType  where recid='{0}'";

                querystr = string.Format(querystr, DateTime.Now, billnumberId);

                if (OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), querystr) > 0)
                {
                    return SaveHttpTypeFullName(DBName);
                }

            }

            return true;
        }
        #endregion

        #region


        /// <summary>
        /// Copies every PromoPtype row into HPType for billNid with quantity, price and comment set
        /// to 0. It returns false when PromoPtype is empty, because no row is inserted.
        /// </summary>
        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {


            bool tempToU2 = this.ToU20(DBName);
            // 0*p.ifkill gives 0 for any non-null ifkill.
            string insertstr = "insert into HPType (billnid,recid,putqty,putprice,putcomment,ifkill,fullname) select '{0}' as billnid ,p.recid,0,0,0,0*p.ifkill as ifkill,p.fullname from PromoPtype as p ";


            insertstr = string.Format(insertstr, (billNid ?? string.Empty).Replace("'", "''"));

            return OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), insertstr) > 0;
        }

        #endregion

        #region


        /// <summary>
        /// Removes one product from one bill, returning false when no row matched the recid and
        /// billnid pair.
        /// </summary>
        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            string sqlDelete = "delete from HPType where recid={0} and billnid={1}";
            sqlDelete = string.Format(sqlDelete, SqlNumberInvariant(typeid), SqlNumberInvariant(billnid));
            return OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), sqlDelete) > 0;
        }

        #endregion

        #region


        public override bool ClearHttpPromoPtype(string DBName)
        {
            // The statement text comes from the command table by key and is formatted with no
            // arguments. Any {n} placeholder in it would therefore throw FormatException.
            string sqlDel = string.Format(OleDbHelper.OleDb(DBName).CommandText(13473), new object[0]);
            // Zero affected rows returns false, so clearing an already-empty table reports
            // failure.
            if (OleDbHelper.ExecuteNonQuery(dboledb.OleDb(DBName), sqlDel) <= 0)
            {
                return false;
            }
            return true;
        }

        #endregion
        #endregion
        #endregion
    }
}
