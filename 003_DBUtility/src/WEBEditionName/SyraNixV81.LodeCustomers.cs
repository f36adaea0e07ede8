/*
 * Maintains links between customers and lodes in the database whose name is passed encrypted to
 * DbHelperSQL. UpOrDownCustomersByLode sends one three-statement batch that flips IsOver on the
 * relationship row, writes the sort onto the customer and moves the lode's CustomerCount by one.
 * The two area methods count customers with null IsOver not yet linked to the mixed lode, then
 * insert new mixed links whose Sort continues from that count. DelCusLode flags a mixed link with
 * IsNot=1 instead of deleting it.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 上/下架更新
        /// </summary>
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The comparison is case-sensitive, so any value other than exactly "up" takes the
            // down branch, and a null operation throws.
            if (operation.Equals("up"))
            {
                // CustomerCount goes up by one whether or not the first update matched a
                // relationship row; the case expression leaves the customer's Sort equal to sort
                // either way.
                strSql.Append("update SyraNixV8.dbo.SyraNixCustomerLodeRelationship set Sort='" + EscapeSql(sort) + "',IsOver=0 where FMID='" + EscapeSql(lodeid) + "' and FCID in (select FCID from SyraNixV8.dbo.SyraNixCustomerLodeRelationship where FMID='" + EscapeSql(lodeid) + "' and FCID='" + EscapeSql(num) + "');update SyraNixV8.dbo.SyraNixCustomer set Sort=case when Sort='" + EscapeSql(sort) + "' then Sort else '" + EscapeSql(sort) + "' end where FCID='" + EscapeSql(num) + "';update SyraNixV8.dbo.SyraNixLodeNav set CustomerCount=CustomerCount+1 where ID='" + EscapeSql(lodeid) + "';");
            }
            else
            {
                // Mirrors the up branch but sets IsOver=1, clears LastBuyDate and lowers
                // CustomerCount by one.
                strSql.Append("update SyraNixV8.dbo.SyraNixCustomerLodeRelationship set Sort='" + EscapeSql(sort) + "',IsOver=1 where FMID='" + EscapeSql(lodeid) + "' and FCID in (select FCID from SyraNixV8.dbo.SyraNixCustomerLodeRelationship where FMID='" + EscapeSql(lodeid) + "' and FCID='" + EscapeSql(num) + "');update SyraNixV8.dbo.SyraNixCustomer set Sort=case when Sort='" + EscapeSql(sort) + "' then Sort else '" + EscapeSql(sort) + "' end,LastBuyDate=NULL where FCID='" + EscapeSql(num) + "';update SyraNixV8.dbo.SyraNixLodeNav set CustomerCount=CustomerCount-1 where ID='" + EscapeSql(lodeid) + "';");
            }
            // All three statements run in a single ExecuteSql call, and its return value is passed
            // straight back.
            return DbHelperSQL.ExecuteSql(DBEncrypt.Encrypt(DBName), strSql.ToString());
        }

        /// <summary>
        /// 按区域查询客户--BZ
        /// </summary>
        public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            int intRow = 0;
            StringBuilder strSql = new StringBuilder();
            // BtypeLode is placed unquoted, so it must be numeric text; this count is the base for
            // the new row's Sort.
            strSql.Append("select FCID from SyraNixV8.[dbo].SyraNixCustomer where FCID not in (select FCID from SyraNixV8.dbo.SyraNixCustomerMixedLodeRelationship where FMID=" + BtypeLode + ") and IsOver is null  ");
            DataTable countOne = DbHelperSQL.Query(DBEncrypt.Encrypt(DBName), strSql.ToString()).Tables[0];
            if (countOne.Rows.Count > 0)
            {
                intRow = countOne.Rows.Count;
            }
            strSql.Clear();
            // strWhere is used here as a raw condition and below as the FCID value, so the
            // caller's text must fit both uses.
            strSql.Append("select FCID from SyraNixV8.[dbo].SyraNixCustomer where " + strWhere + " and IsOver is null and FCID not in (select FCID from SyraNixV8.dbo.SyraNixCustomerMixedLodeRelationship where FMID=" + BtypeLode + ")");
            DataTable countTow = DbHelperSQL.Query(DBEncrypt.Encrypt(DBName), strSql.ToString()).Tables[0];
            int intOne = 0;
            // A link is inserted only when no unlinked customer matches strWhere; for example,
            // with 5 unlinked customers and no match, Sort becomes '6'.
            if (countTow.Rows.Count <= 0)
            {
                intRow += 1;
                strSql.Clear();
                strSql.Append(@"Insert Into SyraNixV8.dbo.SyraNixCustomerMixedLodeRelationship
                        (FCID,FMID,CaoZuoYuan,AddDate,Sort)
                        VALUES('" + strWhere + "','" + BtypeLode + "','" + loginid + "','" + DateTime.Now + "','" + intRow + "')");
                // When no insert runs, intOne stays 0 and that is returned.
                intOne = DbHelperSQL.ExecuteSql(DBEncrypt.Encrypt(DBName), strSql.ToString());
            }
            return intOne;
        }

        /// <summary>
        /// 按区域查询客户
        /// </summary>
        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string strIn = "";
            // A filtered value of "Null" becomes FCID in (FCID), which matches every customer
            // whose FCID is not null; an empty filter returns 0 before any query.
            if (Common.StringHelper.StringFilter(strWhere).Equals("Null"))
            {
                strIn = "(FCID)";
            }
            else if (!Common.StringHelper.StringFilter(strWhere).Equals(""))
            {
                strIn = "(" + Common.StringHelper.StringFilter(strWhere) + ")";
            }
            else
            {
                return 0;
            }
            strSql.Append("select FCID from SyraNixV8.[dbo].SyraNixCustomer where FCID in " + strIn + " and IsOver is null and FCID not in (select FCID from SyraNixV8.dbo.SyraNixCustomerMixedLodeRelationship where FMID=" + BtypeLode + ")");
            DataTable countOne = DbHelperSQL.Query(DBEncrypt.Encrypt(DBName), strSql.ToString()).Tables[0];
            int intTow = 0;
            if (countOne.Rows.Count > 0)
            {
                int intOne = 0;
                strSql.Clear();
                // This counts unlinked customers before any insert, including those found just
                // above.
                strSql.Append("select FCID from SyraNixV8.[dbo].SyraNixCustomer where FCID not in (select FCID from SyraNixV8.dbo.SyraNixCustomerMixedLodeRelationship where FMID=" + BtypeLode + ") and IsOver is null  ");
                DataTable countTow = DbHelperSQL.Query(DBEncrypt.Encrypt(DBName), strSql.ToString()).Tables[0];
                if (countTow.Rows.Count > 0)
                {
                    intOne = countTow.Rows.Count;
                }
                // Each match gets the next Sort in turn: if 5 customers are unlinked and 3 of them
                // match, they receive 6, 7 and 8.
                for (int i = 0; i < countOne.Rows.Count; i++)
                {
                    intOne += 1;
                    strIn = @"Insert Into SyraNixV8.dbo.SyraNixCustomerMixedLodeRelationship
                        (FCID,FMID,CaoZuoYuan,AddDate,Sort)
                        VALUES('" + countOne.Rows[i][0].ToString() + "','" + BtypeLode + "','" + loginid + "','" + DateTime.Now + "','" + intOne + "')";
                    // intTow is overwritten on every pass, so only the last insert's result is
                    // returned.
                    intTow = DbHelperSQL.ExecuteSql(DBEncrypt.Encrypt(DBName), strIn);
                }
            }
            return intTow;
        }

        /// <summary>
        /// 删除客户标签中的
        /// </summary>
        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The mixed link is kept and flagged with IsNot=1, and the customer's LastBuyDate is
            // cleared in the same batch.
            strSql.Append("update SyraNixV8.dbo.SyraNixCustomerMixedLodeRelationship set IsNot=1 where FCID='" + EscapeSql(num) + "' and FMID='" + EscapeSql(lodeid) + "';");
            strSql.Append("update SyraNixV8.dbo.SyraNixCustomer set LastBuyDate=NULL where FCID='" + EscapeSql(num) + "';");
            return DbHelperSQL.ExecuteSql(DBEncrypt.Encrypt(DBName), strSql.ToString());
        }
    }
}
