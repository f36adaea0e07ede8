/*
 * Builds and runs two T-SQL queries for a phone client: a stock listing filtered by goods-type and
 * warehouse prefixes, and a bill-approval check through a stored procedure. The stock method first
 * resolves the user's permission strings, then picks price expressions and a sort column before
 * assembling one SELECT. Every caller-supplied string goes into the SQL text through SqlLiteral,
 * and the integer bill type is placed in the text unquoted.
 */
using System;
using System.Data;
using System.Text;
using Model;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {

        #region 库存查询

        public override System.Data.DataTable GetXNStockReport(string DbName, string SortID,
              string STypeID_, string KTypeID_, string PTypeID_,
              int j, string UserId, string PNum, string KNum)
        {
            // PNum and KNum are passed by ref, so the permission values tested below are the ones
            // getUserPower leaves, not the caller's arguments.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string tmpSort = "";
            // A null SortID leaves tmpSort empty, so rows sort by DC.TypeID alone; any unlisted
            // value, such as "1", adds GoodsCode as the second key.
            if (SortID != null)
            {
                if (SortID.Trim().Equals("4"))//批次
                {
                    tmpSort = ", ModelNumber";
                }
                else if (SortID.Trim().Equals("5"))//长度
                {
                    tmpSort = ", TotalDepth";
                }
                else if (SortID.Trim().Equals("6"))//辅助属性
                {
                    tmpSort = ", AuxPropertyName";
                }
                else if (SortID.Trim().Equals("7"))//规格型号
                {
                    tmpSort = ", GroupName";
                }
                else
                {
                    tmpSort = ", GoodsCode";
                }
            }

            // Iprice feeds the Price column, Iprice1 the CostPrice column and Iprice2 the inner
            // ReferPrice column, and each is spliced in as raw SQL.
            string Iprice = "";
            string Iprice1 = "";
            string Iprice2 = "";
            string tmpPTypeID = "";
            string tmpKTypeID = "";
            string userIdSql = SqlLiteral(UserId);
            // Unless the argument equals ALLPrefix, ALLPrefix is appended, turning the id into the
            // pattern used by the stock-sum LIKE filters.
            if (PTypeID_.Trim().Equals(ALLPrefix))
                tmpPTypeID = ALLPrefix;
            else
                tmpPTypeID = PTypeID_ + ALLPrefix;
            if (KTypeID_.Trim().Equals(ALLPrefix))
                tmpKTypeID = ALLPrefix;
            else
                tmpKTypeID = KTypeID_ + ALLPrefix;
            // For this one fixed user id, all three price columns are forced to 0 whatever the
            // permissions are.
            if (UserId.Equals("署名"))
            {
                Iprice = "0";
                Iprice1 = "0";
                Iprice2 = "0";
            }
            else
            {
                // When UFNC_SuperAndPriceRank returns more than 1 for the user, real cost is
                // shown; otherwise the CASE yields 0.
                if (PNum.Equals(NonePrefix))
                    Iprice = "0";
                else
                    Iprice = @"CASE  WHEN (dbo.UFNC_SuperAndPriceRank(" + userIdSql + @",4,1,'CostPrice')>1)
                                 THEN CostPrice
                           ELSE 0
                      END ";
                // KNum matching NonePrefix zeroes both columns; with only PNum matching
                // NonePrefix, both show the per-user reference price without the rank check.
                if (KNum.Equals(NonePrefix))
                {
                    Iprice1 = "0";
                    Iprice2 = "0";
                }
                else if (PNum.Equals(NonePrefix))
                {
                    Iprice2 = "dbo.UFNG_GetReferPriceByGoods(" + userIdSql + ", GoodsID)";
                    Iprice1 = "dbo.UFNG_GetReferPriceByGoods(" + userIdSql + ", GoodsID)";
                }
                else
                {
                    Iprice2 = @"CASE  WHEN (dbo.UFNC_SuperAndPriceRank(" + userIdSql + @",4,1,'CostPrice')>1)  
                            THEN dbo.UFNG_GetReferPriceByGoods(" + userIdSql + @", GoodsID) ELSE 0 END";
                    Iprice1 = @"CASE  WHEN (dbo.UFNC_SuperAndPriceRank(" + userIdSql + @",4,1,'CostPrice')>1)  
                            THEN CostPrice ELSE 0 END + 0 * dbo.UFNG_GetReferPriceByGoods(" + userIdSql + @", GoodsID)";
                }
            }
            strSql.AppendLine("SELECT  ");
            // The row numbers follow TypeID, GoodsCode and AuxPropertyID, which can differ from
            // the final ORDER BY when SortID picks another column.
            strSql.AppendLine(" row_number() over (order by DC.TypeID, GoodsCode, DC.AuxPropertyID ) as No, ");
            strSql.AppendLine("  GoodsCode,");
            strSql.AppendLine("  GoodsName,");
            strSql.AppendLine("  (CASE WHEN DC.AuxPropertyID<=0 THEN '' ELSE DC.AuxPropertyName END) AS AuxPropertyName,");
            strSql.AppendLine("  TypeName,");
            strSql.AppendLine("  (CASE WHEN DC.STID=0 THEN '' ELSE GroupName END) AS GroupName,");
            strSql.AppendLine("  " + Iprice);
            strSql.AppendLine("  as Price,");
            strSql.AppendLine("  " + j + " as BillType,");
            strSql.AppendLine("  DC.PCurrentStock,");
            strSql.AppendLine("  DC.PCurrentStock2,");
            strSql.AppendLine("  (DC.PCurrentStock - DC.PCurrentStock2) as PdifferenceCurrent,");
            strSql.AppendLine("  DC.AuxUnitName,");
            strSql.AppendLine("  " + Iprice1);
            // PCurrentStock1 sums the view's stock for the same goods under the same type and
            // warehouse patterns as the inner PCurrentStock.
            strSql.AppendLine("  as CostPrice, (SELECT ISNULL(SUM(S.PCurrentStock),0) FROM dbo.vw_GoodsCurrentStockDetailEx S WHERE S.GoodsID = DC.GoodsID AND S.PTypeID LIKE " + SqlLiteral(tmpPTypeID));
            strSql.AppendLine("   AND S.KTypeID LIKE " + SqlLiteral(tmpKTypeID) + ") as PCurrentStock1,");
            strSql.AppendLine("  '' as TotalDepth,");
            strSql.AppendLine("  '' as ModelNumber,");
            strSql.AppendLine("  '' as Height,");
            strSql.AppendLine("  '' as Width,");
            strSql.AppendLine("  '' as Specs,");
            strSql.AppendLine("  '' as KTypeName ");
            strSql.AppendLine(" FROM ");
            strSql.AppendLine("  (SELECT ");
            strSql.AppendLine("   GoodsID, GoodsCode, GoodsName, AuxPropertyID, AuxPropertyName,");
            strSql.AppendLine("   TypeID, TypeName, STID, GroupName, AuxUnitName, CostPrice,");
            strSql.AppendLine("   TotalDepth, ModelNumber,");
            // The inner PCurrentStock replaces the view's own value with a sum across every
            // matching view row for that GoodsID.
            strSql.AppendLine("   (SELECT ISNULL(SUM(X.PCurrentStock),0) FROM dbo.vw_GoodsCurrentStockDetailEx X WHERE X.GoodsID = V.GoodsID AND X.PTypeID LIKE " + SqlLiteral(tmpPTypeID));
            strSql.AppendLine("    AND X.KTypeID LIKE " + SqlLiteral(tmpKTypeID) + ") AS PCurrentStock,");
            strSql.AppendLine("   PCurrentStock2,");
            strSql.AppendLine("   0 AS PCurrentStock1,");
            strSql.AppendLine("   AuxPropertyID AS AuxID,");
            strSql.AppendLine("   " + Iprice2);
            strSql.AppendLine("   AS ReferPrice");
            strSql.AppendLine("  FROM dbo.vw_GoodsCurrentStockDetailEx V");
            strSql.AppendLine("  WHERE V.BillType = " + j + " ");
            strSql.AppendLine(" ) DC ");
            // Matches the type itself or any type whose id starts with it, e.g. "0001" keeps
            // TypeID "0001" and "000105".
            strSql.AppendLine(" WHERE (DC.TypeID LIKE " + SqlLiteral(PTypeID_ + "%") + " OR DC.TypeID = " + SqlLiteral(PTypeID_) + ") ORDER BY DC.TypeID" + tmpSort);
            return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), strSql.ToString(), dt);
        }

        #endregion


        #region  审批

        public override DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {
            // The two prefix markers stand for fixed bill kinds, 19095 and 19424, and any other
            // value is passed through unchanged.
            if (BillIndexType.Equals(ALLPrefix))
                BillIndexType = "19095";//调拨单
            if (BillIndexType.Equals(NonePrefix))
                BillIndexType = "19424";//装配单
            string s = @"declare @ret as int
                                      declare @istrans as int
                                      declare @BIndex as int
                                      EXEC ST_IsAudit_AppBillPass " + SqlLiteral(BillNumberId) + ", " + SqlLiteral(OperatorId) + ", " + SqlLiteral(BillIndexType) + @", @ret OUTPUT, @istrans OUTPUT
                                      select @ret as 'Column1',@istrans as 'TransNumber'
                ";
            return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), s).Tables[0];
        }

        #endregion

        /// <summary>
        /// Quotes a value as a T-SQL string literal by doubling embedded single quotes, e.g. O'Neil
        /// becomes 'O''Neil'; null becomes the unquoted keyword NULL.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            if (value == null)
                return "NULL";
            return "'" + value.Replace("'", "''") + "'";
        }


    }
}
