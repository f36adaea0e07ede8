/*
 * Builds and runs three SQL queries that read stock rows either from the table named [0] or from a
 * per-login temp table, joined to the goods table, and returns the rows summed by goods, colour
 * and size. The caller also gets the ungrouped detail rows in dts and rows grouped by goods and
 * price in kdt. getUserPower must run first, because it sets PNum, which picks the source table.
 * The goods, store, type, colour and size filter strings are built once and appended unchanged to
 * all three queries.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;

using DBUtility;
using Model;
using System.Drawing.Drawing2D;
using ICSharpCode.SharpZipLib.Zip;
using System.Web;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using System.Data.SQLite;
using zlib;
using Support;
namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {


        public override DataTable GetFZStockAreaDetailReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, ref DataTable kdt, ref DataTable dts)
        {
            // PNum through ENum are shared fields filled by reference here, and PNum is read on
            // the next step.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder strSql = new StringBuilder();
            string pWhere = "";
            string kwhere = "";
            string swhere = "";
            string zWhere = "";
            // Any other PNum value selects the login's temp table. For example, LoginID "ab]c"
            // gives [Temp_ab]]c_P], and a null LoginID gives [Temp__P].
            if (PNum == "Query_08")
            {
                pWhere = "[" + "0" + "]";
            }
            else
            {
                pWhere = "[Temp_" + EscapeIdentifier(LoginID) + "_P]";
            }

            // Any value other than "2" limits pW.GoodsID to the FullName values of goods whose
            // FullName or ShortCode contains the given text.
            if (PTypeID_ != "2")
            {
                string[] pArray = { " (pW.GoodsID ) IN (select FullName from " + DataBaseTable.Goods + " where FullName like '%", EscapeSql(PTypeID_), "%' or ShortCode like '%", EscapeSql(PTypeID_), "%') " };
                kwhere = string.Concat(pArray);
            }

            // A blank or whitespace-only list produces the #005 marker followed by the untrimmed
            // value.
            if (KTypeID_.ToString().Trim() == "")
            {
                zWhere = "#005" + EscapeSql(KTypeID_) + "";
            }
            else
            {
                // The first item gets a #001 prefix, middle items get #001#002, and the last item
                // also gets a trailing #001. For example, "A,B,C" becomes
                // "#001A#001#002B#001#002C#001".
                string[] kArray = KTypeID_.Split(',');
                for (int i = 0; i < kArray.Length; i++)
                {
                    if (i == 0)
                    {
                        zWhere = zWhere + "#001" + EscapeSql(kArray[i]) + "";
                    }
                    else if (i == kArray.Length - 1)
                    {
                        zWhere = zWhere + "#001#002" + EscapeSql(kArray[i]) + "#001";
                    }
                    else
                    {

                        zWhere = zWhere + "#001#002" + EscapeSql(kArray[i]) + "";
                    }
                }
                // A value with no comma splits into one item and ends up as "#001A#002".
                if (kArray.Length == 1)
                {
                    zWhere = zWhere + "#002";
                }
            }
            // Unlike the store list, a single value with no comma skips the split and gets the
            // #006 marker directly, just like a blank one.
            if (STypeID_.ToString().Trim() == "")
            {
                swhere = "#006" + EscapeSql(STypeID_) + "";
            }
            else if (!STypeID_.Contains(","))
            {
                swhere = "#006" + EscapeSql(STypeID_) + "";
            }
            else
            {
                string[] sArray = STypeID_.Split(',');
                for (int i = 0; i < sArray.Length; i++)
                {
                    if (i == 0)
                    {
                        swhere = swhere + "#001" + EscapeSql(sArray[i]) + "";
                    }
                    else if (i == sArray.Length - 1)
                    {
                        swhere = swhere + "#001#002" + EscapeSql(sArray[i]) + "#001";
                    }
                    else
                    {
                        swhere = swhere + "#001#002" + EscapeSql(sArray[i]) + "";
                    }
                }
                if (sArray.Length == 1)
                {
                    swhere = swhere + "#002";
                }
            }
            // Colour and size markers are added only for non-null, non-empty values, and they come
            // after the type fragment.
            if (ColorID != "" && ColorID != null)
            {
                swhere = swhere + "#003" + EscapeSql(ColorID) + "";
            }
            if (SizeID != "" && SizeID != null)
            {
                swhere = swhere + "#004" + EscapeSql(SizeID) + "";
            }


            // This query does no grouping, so dts holds one row per matching source row.
            strSql.Append(" SELECT pW.FullName as GoodsFullName,ShortCode,Spec,t.GoodsID,IsSales,ColorID as ColorFullName,SizeID as SizeFullName,BarCode,UnitName,Qty as qty,SalePrice,Total as total ");
            strSql.Append("  from " + pWhere);
            strSql.Append(" as t left join " + DataBaseTable.Goods + " as pW on pW.GoodsID=t.GoodsID ");
            strSql.Append(" where 0=0 " + kwhere + zWhere + swhere);
            dts = DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[0];

            strSql = new StringBuilder();
            // Rows are grouped by GoodsID and SalePrice. The summed qty and total are repeated as
            // zsqty and zstotal, and GoodsFullName and SupperName hold fixed literals.
            strSql.Append(" SELECT '#系统用#' as GoodsFullName,ShortCode,Spec,t.GoodsID,IsSales,ColorID as ColorFullName,SizeID as SizeFullName,BarCode, ");
            strSql.Append(" UnitName, sum(Qty) as qty,SalePrice,sum(Total) as total,");
            strSql.Append(" sum(Qty) as zsqty,'XTY' as SupperName,sum(Total) as zstotal ");
            strSql.Append(" from " + pWhere);
            strSql.Append(" as t left join " + DataBaseTable.Goods + " as pW on t.GoodsID=pW.GoodsID ");
            strSql.Append(" where 1=1 " + kwhere + zWhere + swhere);
            strSql.Append(" group by t.GoodsID,SalePrice");
            kdt = DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[0];

            // The inner query groups by goods, colour, size and price. The outer query regroups by
            // goods, colour, size and IsSales, so SalePrice is averaged over the distinct price
            // groups and not weighted by quantity. For example, prices 10 and 20 with quantities 1
            // and 3 give 15, not 17.5.
            strSql = new StringBuilder();
            strSql.Append(" SELECT 'row123_sum' as GoodsFullName,MAX(ShortCode) as ShortCode,MAX(Spec) as Spec,GoodsID,IsSales,ColorFullName,SizeFullName,MAX(BarCode) as BarCode, ");
            strSql.Append(" max(UnitName) as UnitName, sum(qty) as qty,AVG(SalePrice) as SalePrice,sum(total) as total, ");
            strSql.Append(" '' as zsqty,'' as SupperName,0 as zstotal ");
            strSql.Append(" from ( SELECT ShortCode,Spec,t.GoodsID,IsSales,ColorID as ColorFullName,SizeID as SizeFullName,BarCode, ");
            strSql.Append(" UnitName, sum(Qty) as qty,SalePrice,sum(Total) as total,");
            strSql.Append(" 0 as zstotal ");
            strSql.Append("   from " + pWhere);
            strSql.Append(" as t left join " + DataBaseTable.Goods + " as pW on t.GoodsID=pW.GoodsID ");
            strSql.Append(" where 1=1 " + kwhere + zWhere + swhere);
            strSql.Append(" group by t.GoodsID,ColorID,SizeID,SalePrice ");
            strSql.Append(" ) as g ");
            strSql.Append(" group by GoodsID,ColorFullName,SizeFullName,IsSales ");
            strSql.Append(" order by GoodsID ");
            strSql.Append(" ,ColorFullName,SizeFullName ");
            return DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Doubling each ] lets the value sit inside square brackets as part of one identifier, and
        /// null is returned as null.
        /// </summary>
        private static string EscapeIdentifier(string value)
        {
            return value == null ? null : value.Replace("]", "]]");
        }


    }
}
