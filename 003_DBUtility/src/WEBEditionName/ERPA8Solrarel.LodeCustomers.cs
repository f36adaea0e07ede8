/*
 * Builds and runs SQL statements that reorder, add and delete rows tied to a lode id and a type
 * lode, against the database named by DBName. Every statement is assembled by joining text
 * fragments looked up by integer key with the caller's values, then run through SqlHelper on the
 * connection string for DBName. The two insert methods share one numbering step: they count the
 * rows already stored for BtypeLode and give new rows sort values that continue from that count.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
public partial class ERPA8Solrarel : BaseWEBEditionName
{

    /// <summary>
    /// Fetches the SQL fragment stored under key; all statement text in this class comes from here.
    /// </summary>
    private static string Sql(int key)
    {
        return DataAccessHelpers.ResourceStrings.GetString(key);
    }

/// <summary>
    /// 上级下级指向
    /// </summary>
    public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
    {
        System.Text.StringBuilder strSql = new System.Text.StringBuilder();

        // Any operation other than the fragment under 114915, null included, takes the else
        // branch. The two templates differ only in the leading fragment and the fragments after
        // the first num and the second sort.
        if (operation == Sql(114915))
        {
            strSql.Append(Sql(114920) + SqlText(sort) + Sql(115110) + SqlText(lodeid) + Sql(115137) + SqlText(lodeid) + Sql(115172) + SqlText(num) + Sql(115193) + SqlText(sort) + Sql(115276) + SqlText(sort) + Sql(115422) + SqlText(num) + Sql(115449) + SqlText(lodeid) + Sql(75));
        }
        else {
            strSql.Append(Sql(115480) + SqlText(sort) + Sql(115110) + SqlText(lodeid) + Sql(115137) + SqlText(lodeid) + Sql(115670) + SqlText(num) + Sql(115193) + SqlText(sort) + Sql(115695) + SqlText(sort) + Sql(115422) + SqlText(num) + Sql(115449) + SqlText(lodeid) + Sql(75));
        }

        // Returns the affected-row count that ExecuteNonQuery reports for the combined statement.
        return DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.PubConstant.GetConnectionString(DBName), strSql.ToString());
    }

    public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName)
    {
        int sort = 0;
        System.Text.StringBuilder strCount = new System.Text.StringBuilder();
        strCount.Append(Sql(115841) + BtypeLode + Sql(75));
        DataTable dtCount = DBUtility.SqlHelper.ExecuteDataset(DBUtility.PubConstant.GetConnectionString(DBName), strCount.ToString()).Tables[0];
        if (dtCount.Rows.Count > 0)
        {
            // Equal to the row count in every case, since an empty table leaves sort at 0.
            sort = dtCount.Rows.Count;
        }

        System.Text.StringBuilder strExists = new System.Text.StringBuilder();
        strExists.Append(Sql(115944) + strWhere + Sql(116047) + BtypeLode + Sql(75));
        DataTable dtExists = DBUtility.SqlHelper.ExecuteDataset(DBUtility.PubConstant.GetConnectionString(DBName), strExists.ToString()).Tables[0];

        int result = 0;
        // Inserts only when the existence query returns no rows; otherwise nothing is written and
        // 0 is returned.
        if (dtExists.Rows.Count <= 0)
        {
            // Continues numbering after the existing rows, e.g. 3 rows already counted gives the
            // new row sort 4.
            sort += 1;
            System.Text.StringBuilder strInsert = new System.Text.StringBuilder();
            strInsert.Append(string.Concat(new object[] {
                Sql(116076), strWhere, Sql(13738), BtypeLode, Sql(13738), loginid, Sql(13738),
                DateTime.Now.ToString(), Sql(13738), sort, Sql(116246) }));
            result = DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.PubConstant.GetConnectionString(DBName), strInsert.ToString());
        }
        return result;
    }

    public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
    {
        System.Text.StringBuilder strSql = new System.Text.StringBuilder();
        string where = "";
        // A null strWhere throws NullReferenceException here; empty or whitespace input leaves
        // where empty.
        if (strWhere.ToString().Trim() == Sql(28256))
        {
            where = Sql(116257);
        }
        else if (strWhere.ToString().Trim() != "")
        {
            where = Sql(116302) + strWhere + Sql(116347);
        }
        strSql.Append(Sql(116396) + where + Sql(116501) + BtypeLode + Sql(97044));
        DataTable dtAreas = DBUtility.SqlHelper.ExecuteDataset(DBUtility.PubConstant.GetConnectionString(DBName), strSql.ToString()).Tables[0];

        int result = 0;
        if (dtAreas.Rows.Count > 0)
        {
            int sort = 0;
            System.Text.StringBuilder strCount = new System.Text.StringBuilder();
            strCount.Append(Sql(115841) + BtypeLode + Sql(75));
            DataTable dtCount = DBUtility.SqlHelper.ExecuteDataset(DBUtility.PubConstant.GetConnectionString(DBName), strCount.ToString()).Tables[0];
            if (dtCount.Rows.Count > 0)
            {
                sort = dtCount.Rows.Count;
            }

            // Inserts one row per area found, using its first column, with sort values running on
            // from the existing count, e.g. 2 existing rows and 3 areas give 3, 4, 5.
            for (int row = 0; row < dtAreas.Rows.Count; row++)
            {
                sort += 1;
                where = string.Concat(new object[] {
                    Sql(116729), dtAreas.Rows[row][0].ToString(), Sql(13738), BtypeLode, Sql(13738), loginid, Sql(13738),
                    DateTime.Now.ToString(), Sql(13738), sort, Sql(116246) });
                // result is overwritten on each pass, so only the last insert's count is returned,
                // or 0 when no areas match.
                result = DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.PubConstant.GetConnectionString(DBName), where);
            }
        }
        return result;
    }

    public override int DelCusLode(string num, string lodeid, string DBName)
    {
        System.Text.StringBuilder strSql = new System.Text.StringBuilder();
        // num appears twice in the statement, around lodeid.
        strSql.Append(Sql(116897) + SqlText(num) + Sql(116992) + SqlText(lodeid) + Sql(117117) + SqlText(num) + Sql(75));
        return DBUtility.SqlHelper.ExecuteNonQuery(DBUtility.PubConstant.GetConnectionString(DBName), strSql.ToString());
    }

}
}
