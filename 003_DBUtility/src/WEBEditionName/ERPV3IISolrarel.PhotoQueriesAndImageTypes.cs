/*
 * Reads and maintains photo records in INTF_IMG and the image type catalogue in INTF_IMAGETYPE,
 * plus a few lookups in INTF_CIRCS, INTF_FACE and a user table. Every method opens its own helper
 * through DBHelperFactory.CreateDBHelper for the given database name, builds SQL text with each
 * caller value passed through SqlText, and returns either the first result table or a bool that is
 * true when at least one row was affected or found. No state is kept between calls.
 * GetPhotoQueryUrl and GetPhotoQueryList build the same filter clauses, so a change to one filter
 * should be mirrored in the other.
 */
namespace DBUtility.WEBEditionName
{
	using System.Data;
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        public override string ifdatecount(string weeks, string DBName)
        {
            string empty = string.Empty;
            // Matches vouchers exactly the given number of weeks back that also fall on today's
            // weekday.
            string str2 = $" WHERE ( ( datediff(ww , VOUCHERDATE , {$"getdate()"} ) = '{SqlText(weeks)}' ) AND ( datepart(dw , VOUCHERDATE) = {$"datepart(dw , getdate())"} ) )";
            DataTable table = DBHelperFactory.CreateDBHelper(DBName).ExecuteDataset($"{$"SELECT TOP 1 PATH + '/'+ FILENAME PATH FROM INTF_IMG {str2} "} ORDER BY READTIME DESC").Tables[0];
            if (table.Rows.Count > 0)
            {
                // With TOP 1 there is at most one row, so the result is that row's path, for
                // example PATH "img/a" and FILENAME "b.jpg" give "img/a/b.jpg". It stays empty
                // when nothing matches.
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    empty = $"{$"/"}{$"{table.Rows[i][0].ToString()}{$""}"}";
                }
                // Drops the "/" that the loop put in front of the value.
                empty = empty.Substring(1);
            }
            return empty;
        }

        public override bool ifdatejiaban(string weeks, string DBName)
        {
            // The result is true only when no INTF_CIRCS row falls exactly the given number of
            // days back. Both branches below return false once any row exists.
            bool flag = true;
            string str = $" WHERE ( ( DATEDIFF(dd , CHECKINTIME , {$"getdate()"} ) = '{SqlText(weeks)}' ) )";
            DataTable table = DBHelperFactory.CreateDBHelper(DBName).ExecuteDataset($"{$"SELECT  * FROM INTF_CIRCS {str}"}").Tables[0];
            if (table.Rows.Count > 0)
            {
                if ($"{table.Rows[0][$""]}{$""}" == $"{$"签退"}{$""}")
                {
                    flag = false;
                    return flag;
                }
                flag = false;
            }
            return flag;
        }

        public override DataTable GetUserDataTable(string DBName)
        {
            return DBHelperFactory.CreateDBHelper(DBName).ExecuteDataset($"{$"SELECT USERCODE FROM UFSYSTEM.DBO.ZT_DD_USERAPP WHERE USERCODE = {$"'@bsyFaceAccount'"}"}").Tables[0];
        }

        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            string empty = string.Empty;
            if (!string.IsNullOrEmpty(bdate))
            {
                // datediff(d, VOUCHERDATE, bdate) <= 0 keeps vouchers dated on or after bdate, and
                // the edate clause below keeps those on or before edate. Both dates are inclusive.
                empty = $"{empty}{$" datediff(d , VOUCHERDATE , {$"'"}{SqlText(bdate)}{$"'"}) <= 0 AND "}";
            }
            if (!string.IsNullOrEmpty(edate))
            {
                empty = $"{empty}{$" datediff(d , VOUCHERDATE , {$"'"}{SqlText(edate)}{$"'"}) >= 0 AND"}";
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                // btypeid is matched against CM and etypeid against TYPENAME.
                empty = $"{empty}{$"( CM = {$"'"}{SqlText(btypeid)}{$"'"}) AND"}";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                empty = $"{empty}{$"( TYPENAME = {$"'"}{SqlText(etypeid)}{$"'"} ) AND"}";
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                empty = $"{empty}{$"(IMAGETYPE = {$"'"}{SqlText(imagetype)}{$"'"}) AND"}";
            }
            // Each filter ends in AND, so the closing "1=1" completes the last condition. With no
            // filters the clause is simply WHERE 1=1.
            string str3 = $" WHERE {empty} 1=1 ";
            string str4 = $"   {$"SELECT  MAX(VOUCHERID)  VOUCHERID FROM INTF_IMG {str3}"}";
            // Returns a single row holding the highest VOUCHERID that passes the filters, or NULL
            // when none passes.
            return DBHelperFactory.CreateDBHelper(DBName).ExecuteDataset(str4).Tables[0];
        }

        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            string empty = string.Empty;
            if (!string.IsNullOrEmpty(bdate))
            {
                empty = $"{empty}{$" datediff(d , VOUCHERDATE , {$"'"}{SqlText(bdate)}{$"'"}) <= 0 AND "}";
            }
            if (!string.IsNullOrEmpty(edate))
            {
                empty = $"{empty}{$" datediff(d , VOUCHERDATE , {$"'"}{SqlText(edate)}{$"'"}) >= 0 AND"}";
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                empty = $"{empty}{$"( CM = {$"'"}{SqlText(btypeid)}{$"'"}) AND"}";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                empty = $"{empty}{$"( TYPENAME = {$"'"}{SqlText(etypeid)}{$"'"} ) AND"}";
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                empty = $"{empty}{$"(IMAGETYPE = {$"'"}{SqlText(imagetype)}{$"'"}) AND"}";
            }
            string str2 = string.Empty;
            // When chk1 is "1", only vouchers dated from 15 days ago up to today, inclusive, are
            // kept.
            if (chk1 == "1")
            {
                str2 = $"{$" datediff(d , VOUCHERDATE , getdate() ) >= 0 AND datediff(d , VOUCHERDATE , getdate() ) <= 15 AND"}";
            }
            else
            {
                str2 = $"";
            }
            // page is used directly as the OFFSET row count, not multiplied by pagesize. For
            // example, page 20 with pagesize 10 returns rows 21 to 30 in READTIME descending
            // order. BillDate uses style 23 (yyyy-mm-dd), and weekday depends on the server's
            // DATEFIRST setting.
            object[] objArray1 = new object[] { $"SELECT *, CONVERT(varchar(100), VOUCHERDATE, 23) AS BillDate,datepart(dw , VOUCHERDATE) AS weekday", $"", $" FROM INTF_IMG WHERE ", empty, " ", str2, $" 1=1 ORDER BY READTIME DESC OFFSET ", page, $" ROWS FETCH NEXT ", pagesize, $" ROWS ONLY" };
            string str3 = string.Concat(objArray1);
            string[] textArray2 = new string[] { $"SELECT *", $"", $" FROM INTF_IMG WHERE ", empty, " ", str2, $" 1=1" };
            string str4 = string.Concat(textArray2);
            // count comes from a separate query without paging, so it is the total number of
            // filtered rows. Because it runs separately, it can differ from the page if data
            // changes between the two queries.
            DataTable table = DBHelperFactory.CreateDBHelper(DBName).ExecuteDataset(str4).Tables[0];
            count = table.Rows.Count;
            return DBHelperFactory.CreateDBHelper(DBName).ExecuteDataset(str3).Tables[0];
        }

        public override DataTable ImageType(string DBName)
        {
            // Only types with ISSTOP = 1 are listed. AddImgType inserts new types with ISSTOP '1',
            // so they appear here immediately.
            string str = $"SELECT TYPENAME,TYPE,ISSTOP FROM INTF_IMAGETYPE WHERE ISSTOP = 1 ";
            return DBHelperFactory.CreateDBHelper(DBName).ExecuteDataset(str).Tables[0];
        }

        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            // Setting ISSTOP to any value other than 1 removes that TYPE from the ImageType list.
            if (DBHelperFactory.CreateDBHelper(DBName).ExecuteNonQuery($"{$"UPDATE INTF_IMAGETYPE SET ISSTOP = '{SqlText(isstop)}' WHERE TYPE = '{SqlText(typeusercode)}'"}") > 0)
            {
                return true;
            }
            return false;
        }

        public override bool AddImgType(string typename, string DBName)
        {
            object obj2 = DBHelperFactory.CreateDBHelper(DBName).ExecuteScalar($"{$"SELECT MAX(TYPE) FROM INTF_IMAGETYPE"}");
            string str = string.Empty;
            // The next type number is MAX(TYPE) + 1, for example "7" gives 8. An empty table
            // yields NULL, which becomes "", so the first type gets 1. A non-numeric maximum makes
            // int.Parse throw.
            int num = (string.IsNullOrEmpty($"{obj2}{$""}") ? 0 : int.Parse($"{obj2}{$""}")) + 1;
            str = $"{num}";
            string cmdText = $"INSERT INTO INTF_IMAGETYPE (TYPE ,TYPENAME,ISSTOP) VALUES ( {$"'"}{str}{$"'"} , {$"'"}{SqlText(typename)}{$"'"} , {$"'1'"}  )";
            if (DBHelperFactory.CreateDBHelper(DBName).ExecuteNonQuery(cmdText) > 0)
            {
                return true;
            }
            return false;
        }

        public override bool IsImgType(string typename, string DBName)
        {
            string str = $"SELECT * FROM INTF_IMAGETYPE WHERE TYPENAME = {$"'"}{SqlText(typename)}{$"'"}";
            // This is true when at least one type already carries that name.
            if (DBHelperFactory.CreateDBHelper(DBName).ExecuteDataset(str).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // When UpdataimageMylistType reports success, the method returns true without touching
            // INTF_IMAGETYPE.
            if (UpdataimageMylistType(typename, DBName))
            {
                return true;
            }
            string cmdText = $"UPDATE INTF_IMAGETYPE SET TYPENAME = {$"'"}{SqlText(typename)}{$"'"} WHERE TYPE = {$"'"}{SqlText(num)}{$"'"}";
            if (DBHelperFactory.CreateDBHelper(DBName).ExecuteNonQuery(cmdText) > 0)
            {
                return true;
            }
            return false;
        }

        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // A row is deleted only when both VOUCHERID and CM match. The method returns false
            // when no row matched.
            string cmdText = $"DELETE FROM INTF_IMG WHERE VOUCHERID = {$"'"}{SqlText(BillId)}{$"'"} AND CM = {$"'"}{SqlText(typeid)}{$"'"}";
            if (DBHelperFactory.CreateDBHelper(DBName).ExecuteNonQuery(cmdText) > 0)
            {
                return true;
            }
            return false;
        }

        public override DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            // The parameter named typename is compared with CM, the same column deleteImgData uses
            // alongside VOUCHERID.
            string str2 = $" AND CM = {$"'"}{SqlText(typename)}{$"'"}";
            string cmdText = $" SELECT * FROM INTF_IMG WHERE VOUCHERID = {$"'"}{SqlText(BillId)}{$"'"} {str2}";
            return DBHelperFactory.CreateDBHelper(DBName).ExecuteDataset(cmdText).Tables[0];
        }

        public override DataTable GetWLTUserRegisterInfo(string DbName)
        {
            // Returns every INTF_FACE row unfiltered.
            string cmdText = $"SELECT * FROM INTF_FACE";
            return DBHelperFactory.CreateDBHelper(DbName).ExecuteDataset(cmdText).Tables[0];
        }
    }
}
