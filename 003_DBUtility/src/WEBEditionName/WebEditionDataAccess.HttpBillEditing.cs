/*
 * Builds MySQL text and runs it through SQLHelper against the database that
 * OmniUtility.GetTypeOfiOmni(DBName) selects, to manage promotion bills: header rows in
 * promo_httpbill, product-type lines in promo_HttpPtype, and product lines copied into HttpBill.
 * CreateHttpPromoPtype creates the line and sort tables on demand, and GetHttpPtype and
 * SavePromoHttpPtpype call it before they use them. GetHttpPtype can first append lines through
 * SaveHttpPtype and then reads one page of a bill's lines. SaveAddHttpBill and SaveUpdateHttpBill
 * upsert the header and, when rows are affected, continue into SavePromoHttpPtpype, which sets
 * COPYSTATE to 1.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess:BaseWEBEditionName
    {
        /// <summary>
        /// Finds the distinct products on the bill that match the requested types, then runs one
        /// insert into HttpBill per product; returns true whenever it reaches the end.
        /// </summary>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            string uId = btypeid;
            // btypeid is a comma list whose items carry a type code before a '-', e.g. "12-a,34-b"
            // yields codes 12 and 34.
            string[] arr = uId.Split(',');
            string uIdWhere = string.Empty;
            for (int i = 0; i < arr.Length; i++)
            {
                // Each item must contain '-': for an item without one, IndexOf returns -1 and
                // Substring throws ArgumentOutOfRangeException. An empty btypeid splits into one
                // empty item and throws the same way.
                string u = EscapeSqlWithBackslash(arr[i].Substring(0, arr[i].IndexOf('-')));
                // A code of % is turned into a LIKE test for any of the three type columns
                // starting with 85, instead of an equality test.
                if (u == "%")
                {
                    uIdWhere += " and " + "(b.ProType1 like '85%' or b.ProType2 like '85%' or b.ProType3 like '85%')";
                }
                else
                {
                    // Only the first code is joined with 'and'; later codes are joined with 'or'.
                    // For example, codes 12 and 34 give " and (..='12'..) or (..='34'..)".
                    if (i == 0)
                        uIdWhere += " and " + "(b.ProType1='" + u + "' or b.ProType2='" + u + "' or b.ProType3='" + u + "')";
                    else
                        uIdWhere += " or " + "(b.ProType1='" + u + "' or b.ProType2='" + u + "' or b.ProType3='" + u + "')";
                }
            }

            // GProduct is joined on ProPID = PID so the filter can test the product's three type
            // columns; distinct keeps one row per product.
            string sql = "select distinct a.ProPID from HttpBill a,GProduct b where a.ProPID=b.PID and a.BillNID='" + EscapeSqlWithBackslash(billNid) + "' "
                + uIdWhere;
            DataTable dt = SQLHelper.Query(OmniUtility.GetTypeOfiOmni(DBName), sql).Tables[0];

            // A null table or zero rows skips the copy loop, and the method still returns true.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (var item in dt.Rows)
                    {
                        DataRow dr = (DataRow)item;
                        // Selects from HttpBill joined with GProduct, keeps rows whose type
                        // columns end with {1}, and gives the new row max(sequence)+10. For
                        // example, existing sequences 10 and 20 give 30.
                        string sqltmp = "insert into HttpBill(`BillNID`,`ProPID`,`MOBILE_CODE`,`addboy`,`addtime`,ptypeid,sequence)(" +
                            "select @billNid,B.PID,'{0}','['+@addboy+']',NOW(),'{1}',max(sequence)+10 from `HttpBill` Bi,`GProduct` B  where Bi.ProPID=B.PID and (B.ProType1 like '%{1}' or B.ProType2 like '%{1}' or B.ProType3 like '%{1}')" +
                            " and proPID=@ProPID)";


                        // {0}, the MOBILE_CODE value, receives the escaped bill id, and {1}, used
                        // for ptypeid and the type suffix test, receives this row's ProPID.
                        sqltmp = string.Format(sqltmp, EscapeSqlWithBackslash(billNid), dr["ProPID"], System.DateTime.Now, this.Attach);

                        int reval = SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sqltmp);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Checks only promo_httpptypesort with Common.Constant.Sql_ExistsTable formatted with the
        /// database and table name. Any returned row counts as existing and skips the DDL;
        /// otherwise both CREATE TABLE IF NOT EXISTS statements run in one batch.
        /// </summary>
        public override bool CreateHttpPromoPtype(string DBName)
        {

            StringBuilder sql = new StringBuilder();
            string tb = "promo_httpptypesort";
            // Because only the sort table is tested, promo_HttpPtype is created only while the
            // sort table is absent.
            if (SQLHelper.QueryTable(OmniUtility.GetTypeOfiOmni(DBName), string.Format(Common.Constant.Sql_ExistsTable, DBName, tb)).Rows.Count  > 0)
                return true;
            sql = new StringBuilder();
            sql.AppendLine(
                                        @"
                                            CREATE TABLE IF NOT EXISTS `promo_httpptypesort` (
                                                                  `Type` int(11) NOT NULL AUTO_INCREMENT,
                                                                  `TypeID` int(11) NOT NULL,
                                                                  `ParentID` int(11) NOT NULL,
                                                                  `Name` text CHARACTER SET utf8 NOT NULL,
                                                                  `UserTypeId` char(36) CHARACTER SET utf8 NOT NULL,
                                                                  `TIMESTAMP` datetime NOT NULL,
                                                                  `sequence` int(11) DEFAULT NULL,
                                                                  `inHomAddName` text NOT NULL,
                                                                  `isDelType` int(11) NOT NULL DEFAULT '0',
                                                                  `PTypeCodeURL` text NOT NULL,
                                                                  `PTypeCodeUseFlag` int(1) NOT NULL DEFAULT '0',
                                                                  `frontTypFlag` int(1) NOT NULL,
                                                                  PRIMARY KEY (`Type`)
                                                                ) ENGINE=MyISAM DEFAULT CHARSET=latin1 AUTO_INCREMENT=1  ;
                                        ");
            // The key (BillNID, ptypeid, sequence) lets the same type appear on one bill several
            // times with different sequence values.
            sql.AppendLine(
                                        @"
                                            CREATE TABLE IF NOT EXISTS `promo_HttpPtype` (
                                                                  `BillNID` varchar(50) CHARACTER SET utf8 NOT NULL,
                                                                  `ptypeid` int(11) NOT NULL,
                                                                  `sequence` int(11) NOT NULL,
                                                                  `MOBILE_CODE` varchar(50) CHARACTER SET utf8 DEFAULT NULL,
                                                                  `addboy` varchar(50) CHARACTER SET utf8 DEFAULT NULL,
                                                                  `addtime` datetime DEFAULT NULL,
                                                                  `payboy` varchar(50) CHARACTER SET utf8 DEFAULT NULL,
                                                                  `paytime` datetime DEFAULT NULL,
                                                                  `deleteboy` varchar(50) CHARACTER SET utf8 DEFAULT NULL,
                                                                  `deltime` datetime DEFAULT NULL,
                                                                  `CreateTime` datetime NOT NULL,
                                                                  PRIMARY KEY (`BillNID`,`ptypeid`,`sequence`)
                                                                ) ENGINE=MyISAM DEFAULT CHARSET=latin1;
                                                                  
                                        ");
            // The DDL row count is discarded, and the method returns true after running the batch.
            int reval = SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sql.ToString());
            return true;
        }

        /// <summary>
        /// Builds the same type filter as CopyHttpbill from ptypeId, then runs an insert that
        /// appends a promo_HttpPtype row with sequence max+10.
        /// </summary>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            // Any exception, including an item without '-', is turned into false, which makes
            // GetHttpPtype return null.
            try
            {
                string uId = ptypeId;
                string[] arr = uId.Split(',');
                string uIdWhere = string.Empty;
                for (int i = 0; i < arr.Length; i++)
                {
                    string u = EscapeSqlWithBackslash(arr[i].Substring(0, arr[i].IndexOf('-')));
                    if (u == "%")
                    {
                        uIdWhere += " and " + "(b.ProType1 like '85%' or b.ProType2 like '85%' or b.ProType3 like '85%')";
                    }
                    else
                    {
                        if (i == 0)
                            uIdWhere += " and " + "(b.ProType1='" + u + "' or b.ProType2='" + u + "' or b.ProType3='" + u + "')";
                        else
                            uIdWhere += " or " + "(b.ProType1='" + u + "' or b.ProType2='" + u + "' or b.ProType3='" + u + "')";
                    }
                }

                string sqltmp = @"insert into promo_HttpPtype(BillNID,ptypeid,`MOBILE_CODE`,`addboy`,`addtime`,sequence)(
                                     select @billNid,@typeid,'{0}',@addboy,NOW(),max(sequence)+10 from promo_HttpPtype  where proPID=@ProPID {1}
                                 )";
                sqltmp = string.Format(sqltmp, uIdWhere, EscapeSqlWithBackslash(billNid));
                int reval = SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sqltmp);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns one page of a bill's type lines and sets count through the ref parameter. It
        /// ensures the tables exist, then adds lines when btypeid is non-empty, returning null if
        /// that step fails. It ensures the tables again before building the read.
        /// </summary>
        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            bool re = CreateHttpPromoPtype(DBName);
            // A null or empty btypeid skips the insert step and goes straight to reading.
            if (!String.IsNullOrEmpty(btypeid))
            {
                if (!SaveHttpPtype(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            bool rre = CreateHttpPromoPtype(DBName);
           // The inner query orders the bill's lines by sequence and applies LIMIT page+1,
           // page+pagesize. For example, page 0 and pagesize 20 give LIMIT 1,20, which skips one
           // row and takes up to 20. The result is rejoined to promo_HttpPtype on ptypeid, then to
           // systemty for tname_zh and to gproduct for price, quantity and comments.
           string sql = string.Format(@"SELECT
                b.pid,
                CODE,
                tname_zh,
                b.bprice1,
                b.Qty,
                b.Comments,
                MOBILE_CODE
            FROM (
            SELECT b.* FROM
            (SELECT * FROM promo_HttpPtype  WHERE BillNID=@billNid ORDER BY sequence LIMIT {1},{2}) a INNER JOIN
            promo_HttpPtype b ON a.`ptypeid`=b.`ptypeid`)  a
            INNER JOIN systemty c ON a.ptypeid=c.ptypeid
            INNER JOIN gproduct b ON a.`ptypeid`=b.`PID`
            WHERE BillNID=@billNid ORDER BY sequence",page+1,page+pagesize,EscapeSqlWithBackslash(billNid));

            string sqlCount = string.Format(@"SELECT * FROM promo_HttpPtype WHERE BillNID=@billNid ORDER BY sequence", EscapeSqlWithBackslash(billNid));
            // Convert.ToInt32 turns a null scalar into 0, so count is 0 when the query returns
            // nothing.
            count = Convert.ToInt32(SQLHelper.ExecuteScalar(OmniUtility.GetTypeOfiOmni(DBName), sqlCount));
            return SQLHelper.Query(OmniUtility.GetTypeOfiOmni(DBName), sql).Tables[0];
        }

        /// <summary>
        /// Returns true only when the update affects at least one row.
        /// </summary>
        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            string sql = string.Format(@"UPDATE   promo_HttpPtype SET Qty=@Qty,bprice1=@bprice1 WHERE   BillNID=@BillNID", EscapeSqlWithBackslash(qty), EscapeSqlWithBackslash(price), EscapeSqlWithBackslash(billNid));
            int reval = SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sql);
            return reval > 0;
        }

        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string DBName)
        {
            // field is inserted into the SQL as a column name, so it is first limited to letters,
            // digits and underscores. Null, or a value such as "Qty;", returns false before any
            // query runs.
            if (field == null || !Regex.IsMatch(field, "^[A-Za-z0-9_]+$"))
                return false;
            // The validated field appears both as the column and as the parameter name, e.g. field
            // Qty gives "SET Qty=@Qty".
            string sql = string.Format(@"UPDATE   promo_HttpPtype SET {0}=@{0} WHERE   BillNID=@BillNID", field, EscapeSqlWithBackslash(value), EscapeSqlWithBackslash(tyepid));
            int reval = SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sql);
            return reval > 0;
        }

        /// <summary>
        /// Reports that the bill exists when the scalar from promo_httpbill converts to a number
        /// above zero.
        /// </summary>
        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            string sql = string.Format(@" SELECT * FROM promo_httpbill WHERE BillNID=@BillNID", EscapeSqlWithBackslash(billnumberId));
            int reval = Convert.ToInt32(SQLHelper.ExecuteScalar(OmniUtility.GetTypeOfiOmni(DBName), sql));
            return reval > 0;
        }

        /// <summary>
        /// Upserts a bill header with CopyState 0 and the add login and time. On a duplicate
        /// BillNID it updates the name, type, dates and update login and time instead.
        /// </summary>
        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate,
            string endDate, string LoginID, string DBName)
        {
            string sqltmp =
                @"INSERT INTO promo_httpbill (BillNID,`BillNName`,btypeid,`beginDate`,`overDate`,`CopyState`,addlogin,addtime) values(@BillNID, @BillNName,@btypeid,@beginDate,@overDate,0,
                        @addlogin, @addtime)
                        ON DUPLICATE KEY UPDATE BillNName=@BillNName,btypeid=@btypetid,`beginDate`=@beginDate,`overDate`=@overDate,
                        updatelogin=@addlogin, updatetime=@addtime";
            sqltmp = string.Format(sqltmp, EscapeSqlWithBackslash(billnumberId), EscapeSqlWithBackslash(httpBillName), EscapeSqlWithBackslash(btypeid), EscapeSqlWithBackslash(staDate), EscapeSqlWithBackslash(endDate), EscapeSqlWithBackslash(LoginID),
                System.DateTime.Now);
            int reval = SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sqltmp);
            // A zero affected count ends with false, and the bill is not marked copied.
            if (reval > 0)
            {
                string sql = string.Format(@"SELECT * FROM  promo_httpbill WHERE BillNID='{0}'", System.DateTime.Now,
                    EscapeSqlWithBackslash(billnumberId));
                int rst = SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sql);
                // The follow-up select must report rows before SavePromoHttpPtpype marks the bill;
                // otherwise the method falls through to false.
                if (rst > 0)
                {
                    return SavePromoHttpPtpype(billnumberId, DBName);
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the same upsert as SaveAddHttpBill, but a fresh insert fills updatelogin and
        /// updatetime rather than addlogin and addtime.
        /// </summary>
        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate,
            string endDate, string LoginID, string DBName)
        {
            string sqltmp =
                @"INSERT INTO promo_httpbill (BillNID,`BillNName`,btypeid,`beginDate`,`overDate`,`CopyState`, updatelogin, updatetime) values(
                      @BillNID, @BillNName,@btypeid,@beginDate,@overDate,0,
                        @updatelogin, @updatetime)
                        ON DUPLICATE KEY UPDATE BillNName=@BillNName,btypeid=@btypetid,`beginDate`=@beginDate,`overDate`=@overDate,
                         updatelogin=@updatelogin, updatetime=@updatetime";
            sqltmp = string.Format(sqltmp, EscapeSqlWithBackslash(billnumberId), EscapeSqlWithBackslash(httpBillName), EscapeSqlWithBackslash(btypeid), EscapeSqlWithBackslash(staDate), EscapeSqlWithBackslash(endDate), EscapeSqlWithBackslash(LoginID));
            int reval = SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sqltmp);
            if (reval > 0)
            {
                string sql = string.Format(@"SELECT * FROM  promo_httpbill WHERE BillNID='{0}'", EscapeSqlWithBackslash(billnumberId));
                int rst = SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sql);
                string sqlState = string.Format(@"SELECT * FROM  promo_httpbill WHERE BillNID='{0}'", System.DateTime.Now,
                    EscapeSqlWithBackslash(billnumberId));
                // The bill is passed to SavePromoHttpPtpype only when this second select reports
                // rows; otherwise the method returns false.
                if (SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sqlState) > 0)
                {
                    return SavePromoHttpPtpype(billnumberId, DBName);
                }
            }
            return false;
        }

        /// <summary>
        /// Ensures the tables exist, then sets COPYSTATE to 1 on the bill's header row. Returns
        /// true only when the update affects a row.
        /// </summary>
        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            bool re = CreateHttpPromoPtype(DBName);
            string sql = string.Format(@"UPDATE promo_HttpBill a SET COPYSTATE=1 WHERE BillNID=@BillNID", EscapeSqlWithBackslash(billNid));
            int reval = SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sql);
            return reval > 0;
        }

        /// <summary>
        /// Deletes every promo_HttpPtype line of the bill with that type, whatever its sequence.
        /// Returns false when nothing matched.
        /// </summary>
        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            string sql = string.Format(@"DELETE FROM  promo_HttpPtype  WHERE BillNID=? AND ptypeid=?", EscapeSqlWithBackslash(billnid), EscapeSqlWithBackslash(typeid));
            int reval = SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sql);
            return reval > 0;
        }

        public override bool ClearHttpPromoPtype(string DBName)
        {
            // TRUNCATE empties promo_HttpPtype for all bills at once, not just one bill, and the
            // method returns true whatever the row count.
            string sql = string.Format(@"TRUNCATE promo_HttpPtype ");
            int reval = SQLHelper.ExecuteNonQuery(OmniUtility.GetTypeOfiOmni(DBName), sql);
            return true;
        }
    }
}
