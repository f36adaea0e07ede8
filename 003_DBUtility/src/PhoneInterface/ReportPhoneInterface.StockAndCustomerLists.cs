/*
 * Builds and runs two list queries for a phone client, one for stock rows and one for customer
 * rows, against the database that SpecialDBFactory returns for DBName. Each method first runs up
 * to three lookup queries that set the flags sy, sa and ca to one of two StringTable values or
 * leave them empty. It then builds a filter fragment from parid (and, for customers, from the
 * search fields) and wraps it in one of two SQL shapes picked by those flags. All SQL text comes
 * from StringTable, and each caller value passes through EscapeSql before it is concatenated.
 */
using DBUtility.PhoneInterface;
using Newtonsoft.Json;
using Support;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns the first table of the final stock query, choosing between a plain wrapper and
        /// one that also embeds loginid.
        /// </summary>
        public override DataTable GetStockList(string DBName, string loginid, string parid)
        {
            // Here sa and ca are only computed when the first lookup returns rows, so with an
            // empty first result all three flags stay empty.
            string sy = "";
            string sa = "";
            string ca = "";
            string sql = StringTable.GetString(1486049);
            DataTable dt = SpecialDBFactory.DataBase(DBName).Query(sql).Tables[0];
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // sy depends only on one column of the first row compared with a fixed
                    // looked-up value.
                    if (dt.Rows[0][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                    {
                        sy = StringTable.GetString(12982);
                    }
                    else
                    {
                        sy = StringTable.GetString(39499);
                    }
                    // Any row at all for this loginid sets sa to the 12982 value, and no row sets
                    // the 39499 value.
                    sql = string.Concat(StringTable.GetString(1487428), EscapeSql(loginid), StringTable.GetString(1487519));
                    dt = SpecialDBFactory.DataBase(DBName).Query(sql).Tables[0];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        sa = StringTable.GetString(12982);
                    }
                    else
                    {
                        sa = StringTable.GetString(39499);
                    }
                    // With no rows, ca keeps its current value, and the checks below treat an
                    // empty ca like the 39499 value because they only test inequality with 12982.
                    sql = string.Concat(StringTable.GetString(1486332), EscapeSql(loginid), StringTable.GetString(16124));
                    dt = SpecialDBFactory.DataBase(DBName).Query(sql).Tables[0];
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            if (dt.Rows[0][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
                            {
                                ca = StringTable.GetString(12982);
                            }
                            else
                            {
                                ca = StringTable.GetString(39499);
                            }
                        }
                    }
                }
            }
            string stockSql = StringTable.GetString(272482);
            string finalSql = "";
            // The escaped parid is inserted twice into the base fragment, even when parid is null
            // or empty.
            stockSql = string.Concat(new string[]
            {
                stockSql,
                StringTable.GetString(1686541),
                EscapeSql(parid),
                StringTable.GetString(1486467),
                EscapeSql(parid),
                StringTable.GetString(1686576)
            });
            // This particular parid value drops the parid filter and keeps only the base fragment.
            if (parid == StringTable.GetString(1486543))
            {
                stockSql = StringTable.GetString(272482);
            }
            if (sy == StringTable.GetString(12982) || sa == StringTable.GetString(39499))
            {
                if (ca != StringTable.GetString(12982))
                {
                    // This branch can be true only when sy matched, because a passing test with a
                    // non-matching sy means sa is 39499.
                    if (sa == StringTable.GetString(12982))
                    {
                        finalSql = string.Concat(StringTable.GetString(1686657), stockSql);
                    }
                    else
                    {
                        // This is the only shape here that brings loginid into the final stock
                        // query.
                        finalSql = string.Concat(new string[]
                        {
                            StringTable.GetString(1686819),
                            stockSql,
                            StringTable.GetString(1488143),
                            EscapeSql(loginid),
                            StringTable.GetString(1487353)
                        });
                    }
                }
                else
                {
                    finalSql = string.Concat(StringTable.GetString(1686657), stockSql);
                }
            }
            else
            {
                finalSql = string.Concat(StringTable.GetString(1686657), stockSql);
            }
            return SpecialDBFactory.DataBase(DBName).Query(finalSql).Tables[0];
        }

        /// <summary>
        /// Works like GetStockList, but the flag lookups run unconditionally and the final shape
        /// depends on sy rather than on sy or sa.
        /// </summary>
        public override DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py)
        {
            string sy = "";
            string sa = "";
            string ca = "";
            string sql = StringTable.GetString(1486049);
            DataTable dt = SpecialDBFactory.DataBase(DBName).Query(sql).Tables[0];
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                    {
                        sy = StringTable.GetString(12982);
                    }
                    else
                    {
                        sy = StringTable.GetString(39499);
                    }
                }
            }
            // This uses a different lookup prefix from the stock version's sa query but the same
            // suffix, and it sets sa from row presence alone.
            sql = string.Concat(StringTable.GetString(1488176), EscapeSql(loginid), StringTable.GetString(1487519));
            dt = SpecialDBFactory.DataBase(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                sa = StringTable.GetString(12982);
            }
            else
            {
                sa = StringTable.GetString(39499);
            }
            sql = string.Concat(StringTable.GetString(1486332), EscapeSql(loginid), StringTable.GetString(16124));
            dt = SpecialDBFactory.DataBase(DBName).Query(sql).Tables[0];
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
                    {
                        ca = StringTable.GetString(12982);
                    }
                    else
                    {
                        ca = StringTable.GetString(39499);
                    }
                }
            }
            string finalSql = "";
            string queryStr1 = StringTable.GetString(272482);
            // An empty parid leaves the bare base fragment, and the special parid value also
            // reverts to it.
            if (!Common.IsNullOrEmpty(parid))
            {
                queryStr1 = string.Concat(new string[]
                {
                    queryStr1,
                    StringTable.GetString(1486434),
                    EscapeSql(parid),
                    StringTable.GetString(1486467),
                    EscapeSql(parid),
                    StringTable.GetString(1486500)
                });
                if (parid == StringTable.GetString(1486543))
                {
                    queryStr1 = StringTable.GetString(272482);
                }
            }
            // A non-empty usercode replaces the fragment entirely, which discards any parid
            // filter, and then splices in usercode, fullname and py, even when fullname or py is
            // empty.
            if (!Common.IsNullOrEmpty(QueryCondition.GetPostStr(usercode)))
            {
                queryStr1 = StringTable.GetString(272482);
                queryStr1 = string.Concat(new string[]
                {
                    queryStr1,
                    StringTable.GetString(1488312),
                    EscapeSql(QueryCondition.GetPostStr(usercode)),
                    StringTable.GetString(1486597),
                    EscapeSql(QueryCondition.GetPostStr(fullname)),
                    StringTable.GetString(1687073),
                    EscapeSql(QueryCondition.GetPostStr(py)),
                    StringTable.GetString(849695)
                });
            }
            if (sy == StringTable.GetString(12982))
            {
                if (ca != StringTable.GetString(12982))
                {
                    if (sa == StringTable.GetString(12982))
                    {
                        finalSql = string.Concat(StringTable.GetString(1488449), queryStr1, StringTable.GetString(1488655));
                    }
                    else
                    {
                        // This is the only customer shape that includes loginid, reached only when
                        // sy matches, ca does not hold 12982 and sa does not hold 12982.
                        finalSql = string.Concat(new string[]
                        {
                            StringTable.GetString(1687118),
                            queryStr1,
                            StringTable.GetString(1487320),
                            EscapeSql(loginid),
                            StringTable.GetString(1488996)
                        });
                    }
                }
                else
                {
                    finalSql = string.Concat(StringTable.GetString(1488449), queryStr1, StringTable.GetString(1488655));
                }
            }
            else
            {
                finalSql = string.Concat(StringTable.GetString(1488449), queryStr1, StringTable.GetString(1488655));
            }
            return SpecialDBFactory.DataBase(DBName).Query(finalSql).Tables[0];
        }
    }
}
