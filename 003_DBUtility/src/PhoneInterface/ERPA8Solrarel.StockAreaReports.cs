/*
 * Builds and runs two stock-by-location report queries against the database named by DbName,
 * returning the first table of each result. Each method calls getUserPower first, then maps SortID
 * to an ORDER BY column and turns the filter arguments into SQL fragments. It joins these into one
 * SELECT TOP query string and runs it through DbHelperSQL. The first method filters by item code
 * or standard, warehouse and transaction type. The second also joins storage bins, areas and
 * locations, and filters by area name, warehouse and item code.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        #region 报表
        /// <summary>
        /// 库存地点分析报表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            // Runs before the query is built; the six instance fields are passed by reference so
            // getUserPower can set them for this login and database.
            getUserPower(DbName, LoginID, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
            //排序参数
            StringBuilder builder = new StringBuilder();
            string colSortDesc = "";//指定单据列的排序规则
            // A null SortID, or any value outside 1 to 6, leaves colSortDesc empty, so no ORDER BY
            // is appended; values 1 and 5 both sort by a.ItemCode.
            if (SortID != null)
            {
                if (string.Equals(SortID.Trim(), "1"))
                {
                    colSortDesc = "a.ItemCode";
                }
                else if (string.Equals(SortID.Trim(), "2"))
                {
                    colSortDesc = "a.Standard";
                }
                else if (string.Equals(SortID.Trim(), "3"))
                {
                    colSortDesc = "a.Model";
                }
                else if (string.Equals(SortID.Trim(), "4"))
                {
                    colSortDesc = "a.MainUnit";
                }
                else if (string.Equals(SortID.Trim(), "5"))
                {
                    colSortDesc = "a.ItemCode";
                }
                else if (string.Equals(SortID.Trim(), "6"))
                {
                    colSortDesc = "f.Code";
                }
            }

            string strWhereKT = "";
            //单据查询参数--Begin
            string strWhereST = "";
            // Three branches: a blank value and any value other than "0" both give an IN filter
            // over f_split of the raw argument; only the exact string "0" reaches the loop below.
            if (string.Equals(STypeID_.Trim(), ""))
            {
                strWhereST = " AND s.TranType in (select value from f_split('" + SqlValue(STypeID_) + "'))";
            }
            else if (STypeID_ == "0")
            {
                // This branch only runs for "0", so the split yields ["0"] and the loop runs once;
                // the i == 0 case closes the parenthesis itself, giving " and (s.TranType=0)".
                string[] STypeID = STypeID_.Split(new char[] { ',' });
                for (int i = 0; i < STypeID.Length; i++)
                {
                    if (i == 0)
                    {
                        // The closing parenthesis is added here only for a one-element list; for
                        // longer lists the last element's branch adds it, keeping the OR chain
                        // grouped under one AND.
                        strWhereST = strWhereST + " and (s.TranType=" + STypeID[i] + (STypeID.Length == 1 ? ")" : "");
                    }
                    else if (i == STypeID.Length - 1)
                    {
                        strWhereST = strWhereST + " or s.TranType=" + STypeID[i] + ")";
                    }
                    else
                    {
                        strWhereST = strWhereST + " or s.TranType=" + STypeID[i] + "";
                    }
                }
            }
            else
            {
                strWhereST = " AND s.TranType in (select value from f_split('" + SqlValue(STypeID_) + "'))";
            }
            //单据查询参数--End
            //库房查询参数--Begin
            if (string.Equals(KTypeID_.Trim(), ""))
            {
                // Same scheme as the type filter, applied to y.WareHouseID: "0" gives " and
                // (y.WareHouseID=0)", and anything else gives an IN over f_split.
                strWhereKT = " AND y.WareHouseID in (SELECT value from f_split('" + SqlValue(KTypeID_) + "'))";
            }
            else if (KTypeID_ == "0")
            {
                string[] KTypeID = KTypeID_.Split(new char[] { ',' });
                for (int i = 0; i < KTypeID.Length; i++)
                {
                    if (i == 0)
                    {
                        strWhereKT = strWhereKT + " and (y.WareHouseID=" + KTypeID[i] + (KTypeID.Length == 1 ? ")" : "");
                    }
                    else if (i == KTypeID.Length - 1)
                    {
                        strWhereKT = strWhereKT + " or y.WareHouseID=" + KTypeID[i] + ")";
                    }
                    else
                    {
                        strWhereKT = strWhereKT + " or y.WareHouseID=" + KTypeID[i] + "";
                    }
                }
            }
            else
            {
                strWhereKT = " AND y.WareHouseID in (SELECT value from f_split('" + SqlValue(KTypeID_) + "'))";
            }
            //库房查询参数--End

            #region 处理自定义参数
            builder.Append("select top " + A8Top90Rows + " y.StockDirection as StockDirection1,y.WareHouseID as WareHouseID,y.ItemSKUID as ItemSKUID, a.InterID as PTypeID22, a.Standard as PID, a.Model as Spec,b.Code as UnitID, a.ItemCode as pNumber, a.Name as PName,c.QTY as Stock,a.ItemProperty,f.[Code] as Number, f.[Name] as Name");
            builder.Append(",at.Name as autoTableName,y.[AutoID] as autoInterID,mt.Name as manualTableName,y.[ManualID] as manualInterID");
            // ICInventory is inner-joined, so only items with an inventory row appear; unit and
            // warehouse are left joins and may come back null.
            builder.Append(" from t_Item a left outer join t_MeasureUnit b on a.SaleUnitID = b.InterID inner join ICInventory y on a.InterID=y.ItemID left outer join t_Stock f on y.WareHouseID = f.InterID"); //商品表头 计量单位 合计库存表 仓库
            // The balance is matched on item, warehouse and y.SBatch; with no matching
            // t_AccountView row, Stock is null rather than zero.
            builder.Append(" left outer join t_AccountView c on c.ItemID = y.ItemID and c.StockID = y.WareHouseID and c.LineID = y.SBatch left outer join t_ICItemCore x on y.ItemID=x.ItemID"); //商品表身
            // AutoID and ManualID resolve to a table name only when the gather definition is
            // nullable and visible and the table definition is not deleted and has non-negative
            // status; otherwise the name is null.
            builder.Append(" left outer join (SELECT wg.InterID, wt.Name FROM ICVouchTableDefine_Auto wt INNER JOIN ICVouchGatherDefine_Auto wg ON wt.InterID=wg.TableID AND wg.Nullable=1 AND wg.Visible=1 WHERE wt.Deleted<>1 AND wt.Status>=0 ) at on y.AutoID=at.InterID");
            builder.Append(" left outer join (SELECT wg.InterID, wt.Name FROM ICVouchTableDefine_Manual wt INNER JOIN ICVouchGatherDefine_Manual wg ON wt.InterID=wg.TableID AND wg.Nullable=1 AND wg.Visible=1 WHERE wt.Deleted<>1 AND wt.Status>=0 ) mt on y.ManualID=mt.InterID");
            // 1=1 lets every later fragment start with AND; the item-code and standard tests share
            // one parenthesis so the warehouse and type filters apply to both alternatives, and
            // only StockDirection 0 rows are kept.
            builder.Append(" where 1=1 and y.StockDirection=0 and (a.ItemCode in (SELECT Value From f_split('" + SqlValue(PTypeID_) + "'))");
            builder.Append(" or a.Standard in (SELECT Value From f_split('" + SqlValue(PTypeID_) + "')))" + strWhereKT + strWhereST + " ");
            // The previous fragment ends with a space, so "order by" stays separated; an empty
            // colSortDesc leaves the TOP rows in server order.
            builder.Append(colSortDesc == "" ? "" : "order by " + colSortDesc); //商品排序方法最终确定
            #endregion
            // Only the first table of the returned DataSet is used.
            return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), builder.ToString()).Tables[0];
        }

        /// <summary>
        /// 新版手机库存查询
        /// </summary>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            getUserPower(DbName, LoginID, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
            //排序参数
            StringBuilder builder = new StringBuilder();
            string colSortDesc = "";//指定单据列的排序规则
            // Same SortID mapping as GetStockAreaReport.
            if (SortID != null)
            {
                if (string.Equals(SortID.Trim(), "1"))
                {
                    colSortDesc = "a.ItemCode";
                }
                else if (string.Equals(SortID.Trim(), "2"))
                {
                    colSortDesc = "a.Standard";
                }
                else if (string.Equals(SortID.Trim(), "3"))
                {
                    colSortDesc = "a.Model";
                }
                else if (string.Equals(SortID.Trim(), "4"))
                {
                    colSortDesc = "a.MainUnit";
                }
                else if (string.Equals(SortID.Trim(), "5"))
                {
                    colSortDesc = "a.ItemCode";
                }
                else if (string.Equals(SortID.Trim(), "6"))
                {
                    colSortDesc = "f.Code";
                }
            }

            //库区及库房查询参数--Begin
            string strWhereST = "";
            // Area names in STypeID_ are always filtered; a non-empty KTypeID_ also restricts
            // y.WareHouseID and f.InterID, which the join makes equal, to the same list. No Trim
            // is applied here, so a value of spaces counts as non-empty.
            if (string.Equals(KTypeID_, ""))
            {
                strWhereST = " AND t2.Name in (select value from f_split('" + SqlValue(STypeID_) + "'))";
            }
            else
            {
                strWhereST = " AND t2.Name in (select value from f_split('" + SqlValue(STypeID_) + "')) AND y.WareHouseID in (SELECT value from f_split('" + SqlValue(KTypeID_) + "')) AND f.InterID in (SELECT value from f_split('" + SqlValue(KTypeID_) + "'))";
            }
            //库区及库房查询参数--End

            #region 处理自定义参数
            builder.Append("Select top " + A8Top90Rows + " a.InterID AS ProductID,e.Name AS BaseUnitName,b.Code AS BaseUnitNUmber,e1.Name AS ProductUnitName,e1.Code AS ProductUnitNumber,i.InterID as CargoTypeID,i.Name as CargoTypeName,h.InterID as CargoID,h.Code as CargoNumber,h.Name as CargoName,j.InterID as CargoRepositoryID,j.Name as CargoRepositoryName,");
            builder.Append("c.QTY as Stock,y.StkReserveQty as MinusStock,a.Standard AS PID,a.Name AS ProductName,a.SaleDecimal AS ProductPrecision,y.StockDirection as StockDirection1,a.ItemCode AS ProductNumber,a.ItemProperty as ProductProperty,t2.name as ReservoirNumber,a.Model AS Spec,f.[Code] as StockNumber,f.Name AS StockName,y.WareHouseID as WareHouseID");
            // Starts from ICInventory, so each inventory row is a candidate; the WHERE tests on
            // a.ItemCode, a.icstatus and t2.Name later drop rows whose left-joined item or area is
            // missing.
            builder.Append(" from ICInventory y left join t_Item a on y.ItemID=a.InterID"); //合计库存表 商品表头
            builder.Append(" left outer join t_MeasureUnit b on a.SaleUnitID = b.InterID"); //计量单位
            builder.Append(" left outer join t_Stock f on y.WareHouseID = f.InterID left outer join t_AccountView c on c.ItemID = y.ItemID and c.StockID = y.WareHouseID and c.LineID = y.SBatch"); //仓库
            // A bin matches only when both the warehouse and y.ManualID agree; t_STOCKBIN2 then
            // links the bin to its t_StockAreaEntry row, whose Name is compared with STypeID_.
            builder.Append(" left outer join t_STOCKBIN su on y.WareHouseID = su.StockID and y.ManualID=su.InterID");
            builder.Append(" left join t_STOCKBIN2 wh on su.InterID=wh.InterID left join t_StockAreaEntry t2 on t2.InterID=wh.DetailID");
            builder.Append(" left outer join t_ICItemCore x on y.ItemID=x.ItemID left outer join t_MeasureUnit e on x.C2 = e.InterID left outer join t_MeasureUnit e1 on x.C3 = e1.InterID"); //商品表身 单位
            // A location is matched on its code and on y.ManagerID as parent, and its category
            // comes from that parent, so CargoTypeID equals the location's ParentID when both are
            // found.
            builder.Append(" left outer join t_item_1030 h on y.LocationID = h.Number and y.ManagerID=h.ParentID left outer join t_item_1029 i on h.ParentID=i.InterID"); //仓位 仓位类别
            builder.Append(" left outer join t_item_3004 j on a.C5 = j.InterID"); //商品仓库类别
            builder.Append(" where 1=1 " + strWhereST + " and y.StockDirection=0");
            // With a non-empty KTypeID_ the warehouse IN test is appended again here, besides the
            // one in strWhereST; both are ANDed, so the rows match either way.
            builder.Append(" and a.ItemCode in (SELECT Value From f_split('" + SqlValue(PTypeID_) + "'))" + (string.Equals(KTypeID_, "") ? "" : " and y.WareHouseID in (SELECT value from f_split('" + SqlValue(KTypeID_) + "'))"));
            // Only rows with AuxPropID 0, a non-null BatchNo and item status 0 are kept.
            builder.Append(" and y.AuxPropID=0 and y.BatchNo is not null");
            builder.Append(" and a.icstatus=0 ");
            builder.Append(colSortDesc == "" ? "" : "order by " + colSortDesc); //商品排序方法最终确定
            #endregion
            // The column aliases in the SELECT above become the column names of the returned
            // table.
            return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), builder.ToString()).Tables[0];
        }
        #endregion
    }
}
