/*
 * Builds one T-SQL stock-detail query from product, color, size and warehouse filters plus the
 * user's permission flags, runs it against the connection for DbName and returns the rows as a
 * DataTable. Permission flags are loaded first, then the text filters are escaped and turned into
 * join and condition fragments. Those fragments are spliced into the second, filtered branch of a
 * UNION, and the outer queries add warehouse, color and size names. QuoteSql only adds quotes, so
 * values must be escaped before reaching it.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetStockMXReport(string DbName, string KTypeID_,
            string PTypeID_, string ColorID, string SizeID, int j, string LoginID, string PNum, string KNum, int NotZreo, string STypeID_)
        {
            // PNum and KNum are passed by ref, so the values tested further down are whatever this
            // call leaves in them, not necessarily the caller's arguments.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // These escapes must run before any QuoteSql call, because QuoteSql wraps its input in
            // quotes without changing it.
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            ColorID = EscapeSql(ColorID);
            SizeID = EscapeSql(SizeID);
            LoginID = EscapeSql(LoginID);

            string sqlWhere = "";
            StringBuilder strSql = new StringBuilder();
            if (!ZNetPub.FlagIsNullAndEmpty(PTypeID_))
            {
                // Only product IDs beginning with "0" add this join. It matches goods whose own ID
                // equals the value with StandFlag 0, and goods with StandFlag 1 whose StandPTypeID
                // equals it.
                if (PTypeID_.StartsWith("0"))
                {
                    string[] strsqls = { sqlWhere, @"
INNER JOIN (
    SELECT PTypeID
    FROM Goods
    WHERE StandFlag= 0
      AND PTypeID=", QuoteSql(PTypeID_), @"
    UNION
    SELECT PTypeID
    FROM Goods
    WHERE StandFlag= 1
      AND StandPTypeID=", QuoteSql(PTypeID_), @"
) N ON N.PTypeID = A.PTypeID" };

                    sqlWhere = String.Concat(strsqls);
                }
            }

            if (!ZNetPub.FlagIsNullAndEmpty(ColorID))
            {
                // Color and size both join TColorAndSizeDefine and are told apart by
                // ColorAndSizeFlag, 0 for color and 1 for size.
                sqlWhere = String.Concat(sqlWhere, @"
INNER JOIN TColorAndSizeDefine(NOLOCK) D ON D.ColorAndSizeFlag=0 AND D.ColorAndSizeID=", QuoteSql(ColorID), "");
            }

            if (!ZNetPub.FlagIsNullAndEmpty(SizeID))
            {
                sqlWhere = String.Concat(sqlWhere, @"
INNER JOIN TColorAndSizeDefine(NOLOCK) B ON B.ColorAndSizeFlag=1 AND B.ColorAndSizeID=", QuoteSql(SizeID), "");
            }

            if (!ZNetPub.FlagIsNullAndEmpty(KTypeID_))
            {
                sqlWhere = String.Concat(sqlWhere, @"
INNER JOIN TKType(NOLOCK) TK ON TK.KTypeID=", QuoteSql(KTypeID_), "");
            }

            string KtCloumnPrice = "";
            string ViewPriceTrans = "";
            string otherColumn = "";
            string bjsql = "";
            // A LoginID of "0" fixes both price fragments and leaves otherColumn and bjsql empty.
            // Otherwise PNum decides KtCloumnPrice and bjsql, and KNum decides otherColumn.
            if (ZNetPub.CompareStr(LoginID, "0"))
            {
                KtCloumnPrice = "Null";
                ViewPriceTrans = "0";
            }
            else
            {
                if (ZNetPub.CompareStr(PNum, "1"))
                {
                    KtCloumnPrice = "Null";
                }
                else
                {
                    KtCloumnPrice = "0";
                    bjsql = String.Concat("0.0", QuoteSql(LoginID), "");
                }

                if (ZNetPub.CompareStr(KNum, "1"))
                {
                    ViewPriceTrans = "0";
                }
                else
                {
                    ViewPriceTrans = "0";
                    otherColumn = String.Concat("0.0", QuoteSql(LoginID), "");
                }
            }

            string sqlKT = "";
            // Only the value 1 adds the outer nonzero-quantity filter.
            if (NotZreo == 1)
            {
                sqlKT = " AND KQty<>0 ";
            }

            string KTypeID = "";
            // A blank or whitespace-only warehouse argument adds no warehouse condition.
            if (ZNetPub.CompareStr((KTypeID_.TrimStart()).TrimEnd(), ""))
            {
                KTypeID = "";
            }
            else
            {
                // Parts are not trimmed. For example, "01,02,03" yields "AND (TK.KTypeID='01'OR
                // TK.KTypeID='02'OR TK.KTypeID='03') ", while a lone "01" yields " AND
                // TK.KTypeID='01'".
                string[] strs = KTypeID_.Split(',');
                if (strs.Length == 1)
                {
                    KTypeID = String.Concat(" AND TK.KTypeID=", QuoteSql(KTypeID_), "");
                }
                else
                {
                    for (int i = 0; i < strs.Length; i++)
                    {
                        if (i == 0)
                        {
                            KTypeID = String.Concat(KTypeID, "AND (TK.KTypeID=", QuoteSql(strs[i]), "");
                        }
                        else if (i == strs.Length - 1)
                        {
                            KTypeID = String.Concat(KTypeID, "OR TK.KTypeID=", QuoteSql(strs[i]), ") ");
                        }
                        else
                        {
                            KTypeID = String.Concat(KTypeID, "OR TK.KTypeID=", QuoteSql(strs[i]), "");
                        }
                    }
                }
            }

            strSql.Append(@"SELECT KTypeName,PTypeName,ColorName,ColorID,SizeName,SizeID,BarCode,PTypeID,KQty,TransQty,TraQty,");
            strSql.Append(@"CostPrice,SaleTotal ");
            strSql.Append(@" FROM( SELECT KTypeName,PTypeName,TC.ColorName,A.ColorID,TS.SizeName,A.SizeID,LBarCode AS BarCode,A.PTypeID,");
            strSql.Append(@"KQty,TransQty,TraQty,");
            strSql.Append(@"ISNULL(COSTPrice, 0) CostPrice,KQty*COSTPrice AS SaleTotal ");
            // The first UNION branch sums nonzero TStockIC quantities per product with no filters,
            // and its warehouse, color and size columns are blank.
            strSql.Append(@" FROM ( SELECT *
               FROM ( 
                     SELECT DISTINCT '' KTypeName,G.PTypeName PTypeName,'' ColorName,'' ColorID,'' SizeName,'' SizeID,G.BarCode LBarCode,G.PTypeID,C.KQty,'0' CostPrice,0 CostPrice,0 debttotal,0 total,'0' TransQty,'0' TraQty,(C.KQty*ISNULL(G.CostPrice,0)) AS SaleTotal " + KtCloumnPrice);
            strSql.Append(@"
                     FROM    
                     (select isnull(SUM(b.KQty),0) KQty,a.PTypeID
                       from Goods(NOLOCK) AS a
                       INNER JOIN TStockIC AS b ON a.PTypeID=b.PTypeID
                       WHERE b.KQty<>0 GROUP BY a.PTypeID) C INNER JOIN Goods(NOLOCK) G ON C.PTypeID=G.PTypeID UNION ");
            // The second branch sums the same quantities, restricted by the joins in sqlWhere and
            // the warehouse condition built above.
            strSql.Append(@" SELECT KTypeName ,G.PTypeName PTypeName ,'' ColorName,'' ColorID, '' SizeName ,'' SizeID ,G.BarCode LBarCode,G.PTypeID,M.KQty, ");
            strSql.Append(@"'' CostPrice,0 CostPrice ,0 total,TransQty,TraQty");
            strSql.Append(@",KQty*ISNULL(G.CostPrice,0) SaleTotal " + ViewPriceTrans);
            // The pieces are placed in this order: join fragments, then otherColumn, bjsql and the
            // warehouse condition. All of them come before the WHERE on the next line.
            strSql.Append(String.Concat(new string[] { @" 
                      FROM(SELECT SUM(b.KQty)  KQty ,a.PTypeID FROM Goods(NOLOCK) a INNER JOIN TStockIC b 
                      ON a.PTypeID=b.PTypeID
                      ", sqlWhere, otherColumn, bjsql, KTypeID }));
            // Color and size names come from LEFT OUTER JOINs, so rows without a matching name are
            // kept with NULL names.
            strSql.Append(@" WHERE 1=1 AND b.KQty<>0 GROUP BY a.PTypeID) M INNER JOIN Goods(NOLOCK) G ON M.PTypeID=G.PTypeID)T INNER JOIN TKType TK ON T.KTypeID=TK.KTypeID LEFT OUTER JOIN TColorAndSize TC ON TC.ColorID=T.ColorID and TC.ColorAndSizeFlag=0  LEFT OUTER JOIN TColorAndSize TS ON T.SizeID=TS.SizeID and TS.ColorAndSizeFlag=1 ");
            strSql.Append(@" WHERE 1=1 AND KQty<>0) A WHERE 1=1 " + sqlKT);
            DataTable dt = new DataTable();
            return SQLServerDAL.Query(DBUtil.GetConnectionString(DbName), strSql.ToString(), dt);
        }

        /// <summary>
        /// Returns the value between single quotes, and null becomes an empty quoted string. It
        /// does no escaping of its own.
        /// </summary>
        private static string QuoteSql(string escapedValue)
        {
            return String.Concat("'", escapedValue ?? "", "'");
        }
    }
}
