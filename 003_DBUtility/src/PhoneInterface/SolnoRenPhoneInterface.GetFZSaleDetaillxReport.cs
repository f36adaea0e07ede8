/*
 * Builds and runs one SQL query that lists sales bill lines (goods, quantity, price, cost, gross
 * profit, discount, client, handler, store) for a date range, and returns the result as a
 * DataTable. GetFZSaleDetaillxReport first reloads the caller's permission flags, then turns them
 * into goods and client restrictions, builds an OR-chained goods-type clause from the STypeID_
 * list, and appends every filter to one StringBuilder before passing the text to MySqlDataAdapter.
 */
using Model;
using System;
using System.Data;
using System.Text;
using static DBUtility.CommDBHelper;
using Microsoft.SqlServer.Server;
using System.Data.SQLite;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        #region 销售明细表
        /// <summary>
        /// 销售明细表.
        /// </summary>
        /// <param name="DbName">数据库.</param>
        /// <param name="SortID">排序.</param>
        /// <param name="STypeID_">供应商.</param>
        /// <param name="BeginDate">开始日期.</param>
        /// <param name="EndDate">结束日期.</param>
        /// <param name="KTypeID_">客户类型.</param>
        /// <param name="PTypeID_">商品分类.</param>
        /// <param name="ETypeID">职员.</param>
        /// <param name="BTypeID_">门店.</param>
        /// <param name="UserId">用户.</param>
        /// <param name="PNum">商品权限.</param>
        /// <param name="BNum">往来权限.</param>
        /// <param name="ENum">职员权限.</param>
        /// <returns></returns>
        public override DataTable GetFZSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // Overwrites the passed PNum, BNum and ENum through ref with the values loaded for
            // UserId, so the arguments the caller supplies for these are replaced before any check
            // below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable DT = new DataTable();
            StringBuilder TempSql = new StringBuilder();
            string StrSaleOutBack = string.Empty;
            string GoodsIDStr, ClientIDStr, GoodsIDStr_, ClientIDStr_;
            string StrSTypeID = string.Empty;

            // ENum is set to "A" here and is not read again in this method, so no handler
            // permission filter is built.
            ENum = "A";
            //商品权限
            if (PNum.Equals("A"))
            {
                GoodsIDStr = "1=1";
                GoodsIDStr_ = " ";
            }
            else
            {
                GoodsIDStr = "ComputerBody.GoodsID IN(SELECT GoodsID FROM GoodsRight)";
                GoodsIDStr_ = " AND ComputerBody.GoodsID IN(SELECT GoodsID FROM GoodsRight WHERE UserId='" + EscapeSql(UserId) + "')";
            }
            //客户往来权限
            if (BNum.Equals("A"))
            {
                ClientIDStr = "1=1";
                ClientIDStr_ = "";
            }
            else
            {
                ClientIDStr = "ComputerHead.ClientID IN(SELECT SType FROM CommAgent)";
                ClientIDStr_ = " AND ComputerHead.ClientID IN(SELECT DTypeID FROM DepartmentUserRelationNew dur INNER JOIN HHInstalledBranch ib ON(dur.UserId='" + EscapeSql(UserId) + "' AND dur.BranchId=ib.BranchId) INNER JOIN Client c ON(ib.Currenid=c.BranchId OR  ib.RegionId=c.BranchId))";
            }


            string PTypeIdString = "";
            // A null or blank STypeID_ adds no extra goods-type clause.
            if (Func.CheckNull(STypeID_).Trim() == "")
            {
                PTypeIdString = "";
            }
            else
            {
                string[] STypeIdArray = STypeID_.Split(',');
                if (STypeIdArray.Length == 1)
                {
                    PTypeIdString = "AND GoodsInfo.SType IN(" + QuoteSqlList(STypeID_) + ")";
                }
                else
                {
                    // Joins each listed value as its own IN test with OR, all inside one bracket.
                    // For "x,y" the result is "AND (GoodsInfo.SType in(x)OR GoodsInfo.SType
                    // in(y))", with each value quoted by QuoteSqlList.
                    PTypeIdString = "AND (";
                    for (int i = 0; i < STypeIdArray.Length; i++)
                    {
                        if (i == 0)
                        {
                            PTypeIdString += "GoodsInfo.SType in(" + QuoteSqlList(STypeIdArray[i]) + ")";
                        }
                        else if (i == STypeIdArray.Length - 1)
                        {
                            PTypeIdString += "OR GoodsInfo.SType in(" + QuoteSqlList(STypeIdArray[i]) + "))";
                        }
                        else
                        {
                            PTypeIdString += "OR GoodsInfo.SType in(" + QuoteSqlList(STypeIdArray[i]) + ")";
                        }

                    }
                }
            }

            TempSql.Append("SELECT ComputerHead.BillNumber AS 单据编号,Convert(Char(10),ComputerHead.BillDate,120) AS 单据日期,ComputerBody.GoodsID,Convert(Char(50),GoodsInfo.GoodsName) AS 商品名称,Convert(Char(50),GoodsInfo.Mnemonic)AS 助记符,");
            // Gross profit is the line total minus unit cost times quantity. For example, a total
            // of 100 with a cost of 8 and a quantity of 10 gives 20.
            TempSql.Append(" ROUND(ComputerBody.Number,3) AS 销售量,ComputerBody.Price AS 销售单价,ComputerBody.PrimeCost  AS 成本价, ComputerBody.TotalMoney AS 销售总价,(ComputerBody.TotalMoney-(ComputerBody.PrimeCost*ComputerBody.Number)) as 毛利,");
            // The weighted unit price is the whole bill's TotalMoney divided by its TotalNumber,
            // so every line of one bill shows the same value.
            TempSql.Append(" ComputerBody.Discount AS 折扣,ComputerBody.DiscountMoney AS 折扣额,ComputerHead.ClientID,ComputerHead.ClientName,ComputerHead.TotalMoney AS 单据金额,ClientTypeName AS 客户类别 ,ComputerHead.SManID AS 会计ID ,ComputerHead.SManName  AS 经办人,GoodsInfo.SType AS 商品类别 ,GoodsInfo.Specification  AS 规格,GoodsInfo.Model AS 型号,BranchTypeName AS 门店名称,BranchType.CallName AS 预留名称,GoodsInfo.Unit 单位,GoodsInfo.MainNameDisplay,ComputerHead.TotalMoney/ComputerHead.TotalNumber as 加权单价,");
            TempSql.Append("ComputerHead.typeName as 单据类型");
            // Bill head and body rows must match on all three of BillNumber, BranchID and
            // BillType. Matching on BillNumber alone could join lines from other branches or bill
            // types.
            TempSql.Append(" FROM (ComputerHead INNER JOIN ComputerBody ON ComputerHead.BillNumber = ComputerBody.BillNumber AND ComputerHead.BranchID = ComputerBody.BranchID AND ComputerHead.BillType = ComputerBody.BillType) INNER JOIN GoodsInfo ON ComputerBody.GoodsID = GoodsInfo.GoodsID AND " + GoodsIDStr + " INNER JOIN ClientType ON ComputerHead.ClientType=ClientType.ClientTypeID AND " + ClientIDStr);
            TempSql.Append(" INNER JOIN  SManInfo ON ComputerHead.SManID=SManInfo.SManID");
            TempSql.Append(" INNER JOIN BranchType ON ComputerHead.BranchType=BranchType.BranchTypeID");
            // Only bills whose BillZF is 0 are kept.
            TempSql.Append(" Where ComputerHead.BillZF=0");
            // Both date bounds are inclusive and are compared as quoted strings.
            TempSql.Append(" AND ComputerHead.BillDate>='" + EscapeSql(BeginDate) + "'  AND ComputerHead.BillDate<='" + EscapeSql(EndDate) + "' " + StrSTypeID + ClientIDStr_ + GoodsIDStr_);
            // GoodsInfo.SType must match the PTypeID_ list and also the STypeID_ clause when that
            // clause is present. If a list is empty, the IN test has no values.
            TempSql.Append(" AND GoodsInfo.SType in(" + QuoteSqlList(PTypeID_) + ") AND ComputerHead.BranchID in(" + QuoteSqlList(BTypeID_) + ")");
            TempSql.Append(" AND ComputerHead.ClientType in(" + QuoteSqlList(KTypeID_) + ") AND ComputerHead.SManID in(" + QuoteSqlList(ETypeID) + ") " + PTypeIdString);
            // Keeps only rows whose handler's SManTypeID begins with "0".
            TempSql.Append(" AND SManInfo.SManTypeID like '0%'");
            TempSql.Append(" " + StrSaleOutBack);


            // Runs the query on DbName, fills DT and returns the DataTable.
            return MySqlDataAdapter(DbName, Func.CheckNull(TempSql), DT);

        }
        #endregion
    }
}
