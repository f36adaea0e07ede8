/*
 * Builds a SQL text for a bill review listing from the caller's flags, runs it against the
 * database chosen by DbName, and returns the rows as a DataTable. Table names come from
 * BillNumberID and BillTypeID; QuoteName bracket-quotes them before they are concatenated into the
 * text. SortID is mapped to a label in ColumnSort. IsBusiness picks one of four branches ("1"/"3",
 * "27", "7", or anything else), and inside the first two, BillTypeID picks a sub-branch. The
 * assembled text goes to DBHelerCom.Instance.GetDataTable with the connection string from
 * DBPubConfiInfo.Instance.GetPathConStr.
 */
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 通用接口类
    /// </summary>
    public partial class LanriRix: BasePhoneInterface
    {
        /// <summary>
        /// Turns a possibly dotted name into bracket-quoted parts joined by dots, doubling any
        /// closing bracket inside a part, for example "dbo.Bill]X" becomes "[dbo].[Bill]]X]".
        /// </summary>
        private static string QuoteName(string name)
        {
            // A null name yields an empty string, so that table name simply drops out of the SQL
            // text instead of throwing.
            if (name == null) return "";
            // Each segment between dots is quoted separately, so "a.b" gives "[a].[b]" rather than
            // one identifier "[a.b]".
            return string.Join(".", name.Split('.').Select(part => "[" + part.Replace("]", "]]") + "]"));
        }

        #region 1.7 获取单据审核查询

        /// <summary>
        /// 1.7 获取单据审核查询
        /// </summary>
        /// <param name="SortID"></param>
        /// <param name="UsedType"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            // Starts empty and is passed into GetDataTable; the value returned by that call
            // replaces it before it is returned.
            System.Data.DataTable dt_Return = new System.Data.DataTable();
            // Both names are quoted once here and reused by every branch below.
            string billNumberName = QuoteName(BillNumberID);
            string billTypeName = QuoteName(BillTypeID);

            #region 判断列数

            // Stays empty when SortID is null or matches none of the codes below, and is appended
            // verbatim in the "1"/"3" and "27" branches.
            string ColumnSort = "";

            //门店退货
            if (SortID != null)
            {
                // Each test is an exact string comparison, so a code with leading zeros or spaces
                // matches nothing and leaves ColumnSort empty.
                if (Common.NullToStr(SortID) == "12982")
                {
                    ColumnSort = "门店退货";
                }
                else if (Common.NullToStr(SortID) == "14008")
                {
                    ColumnSort = "门店订货";
                }
                else if (Common.NullToStr(SortID) == "14197")
                {
                    ColumnSort = "配送订货";
                }
                else if (Common.NullToStr(SortID) == "889")
                {
                    ColumnSort = "配送退货";
                }
                else if (Common.NullToStr(SortID) == "1217111")
                {
                    ColumnSort = "QS验收";
                }
                else if (Common.NullToStr(SortID) == "677")
                {
                    ColumnSort = "采购订货";
                }
            }

            #endregion

            // "1" and "3" produce identical SQL; any other value falls to the later branches.
            if (IsBusiness == "1" || IsBusiness == "3")
            {
                // For this fixed list of bill type codes, the detail table b is joined to the
                // master a on AutoID = MasterID; every other code takes the else branch.
                if (BillTypeID == "921" || BillTypeID == "889" || BillTypeID == "985" || BillTypeID == "805" || BillTypeID == "2516378" || BillTypeID == "941" || BillTypeID == "2516383" || BillTypeID == "2516390" || BillTypeID == "2516397" || BillTypeID == "2516404" || BillTypeID == "2516411" || BillTypeID == "2516418" || BillTypeID == "2516425" || BillTypeID == "2516430" || BillTypeID == "2516435" || BillTypeID == "2516440" || BillTypeID == "1217111" || BillTypeID == "180525")
                {
                    // Status from YS and QSYS: YS=0, QSYS=0 gives '新单'; YS=5, QSYS=0 gives '已验收';
                    // YS=0, QSYS=2 gives 'QS验收'; both above zero gives '已验收'. Negative values
                    // match no case and yield NULL.
                    strSql.Append(" a." + billNumberName + " as '总厅编号', ( CASE WHEN b.YS=0 AND b.QSYS=0 THEN '新单' WHEN b.YS>0 AND b.QSYS=0 THEN '已验收' WHEN b.YS = 0");
                    strSql.Append(" AND b.QSYS > 0 THEN 'QS验收' WHEN b.YS> 0 AND b.qsys> 0 THEN '已验收' END  ) YsZT,b.YSDate,");
                    // TSInt is SC minus YS minus QSYS as floats, for example SC=10, YS=6, QSYS=1
                    // gives 3.
                    strSql.Append(" (CAST(SC AS FLOAT)-CAST(YS AS FLOAT)-CAST(QSYS AS FLOAT)) AS TSInt,CAST(SC AS FLOAT) CJCInt ");
                    strSql.Append(" from " + billNumberName + " a WITH (NOLOCK) LEFT JOIN " + billTypeName + " b WITH (NOLOCK) on a.AutoID = b.MasterID left join " + billNumberName + " c WITH (NOLOCK) on c.KeyID = b.KeyID left join " + billTypeName + " HH WITH (NOLOCK) on  HH.ID=b.CommodityID ");
                    // Picks C.SL through C.SL4 by b.wtype 0 to 4; any other wtype gives NULL.
                    strSql.Append(" , '申请数量' =CASE WHEN b.wtype= 0 THEN C.SL WHEN B.WTYPE= 1 THEN C.SL1 WHEN B.WTYPE= 2 THEN C.SL2 WHEN B.WTYPE= 3 THEN C.SL3 WHEN B.WTYPE= 4 THEN C.SL4 END */ ");
                    strSql.Append(ColumnSort);
                }
                else
                {
                    // Chooses which column of a is matched to b.MasterID, depending on the bill
                    // type code.
                    string Dh_ZTBH = "";
                    if (BillTypeID == "677" || BillTypeID == "695")
                    {
                        Dh_ZTBH = "OSheetNo";
                    }
                    else if (BillTypeID == "2518303" || BillTypeID == "717")
                    {
                        Dh_ZTBH = "HQPSOrderNo";
                    }
                    else
                    {
                        Dh_ZTBH = "BillNumberID";
                    }
                    strSql.Append(" ,df=" + billNumberName + ",FSort=b.RKSort,RKSort=b.RKSort_Out,a.FSort as FSort_T ");
                    strSql.Append(" from " + billNumberName + " a WITH (NOLOCK) LEFT JOIN " + billTypeName + " b WITH (NOLOCK) on a." + Dh_ZTBH + " = b.MasterID ");
                    // 金额 is YS times AveragePrice when FJE is 0 (YS=4, price 2.5 gives 10),
                    // negated ChkPrice when FJE is negative, otherwise ChkPrice. 数量 is YS+QSYS
                    // when FYS is negative or SC is below YS+QSYS (SC=5, YS=4, QSYS=3 gives 7),
                    // else SC.
                    strSql.Append(" ,'金额' =case when FJE=0  then (YS * b.AveragePrice) when FJE <0 then -b.ChkPrice else b.ChkPrice end, CAST(ChkPrice AS FLOAT) JEInt,'数量' =case when FYS<0 or (cast(SC as float)<cast(YS as float)+cast(QSYS as float)) then cast(YS as float)+cast(QSYS as float) else sc end");
                    strSql.Append(" ," + billNumberName + " AS '仓库名称' ");
                    strSql.Append(",a.Remark AS '备注',b.Batch AS p_ph,isnull(b.SCRQ,b.ScDate) as p_scrq ");
                    strSql.Append(" left join " + billNumberName + " a WITH (NOLOCK) LEFT JOIN " + billTypeName + " on tmp.KeyID=b.KeyID ");
                    strSql.Append(",isnull(cast(b.isfree AS BIT),0) as p_sfzs,'退货物流码'=b.logiccode,a.AspectProperty as AspectProperty,zpszhq = (isnull(b.zpszhq,0)) ");
                    strSql.Append(" left join " + billNumberName + " a WITH (NOLOCK) left join " + billTypeName + " on sp.ID=b.CommodityID ");
                    strSql.Append(",'生成时间'=convert(VARCHAR(100),a.BillDate,23) ");
                    strSql.Append(" left join " + billNumberName + " c WITH (NOLOCK) on c.KeyID = b.KeyID left join " + billTypeName + " K WITH (NOLOCK) on  K.ID=b.WBID ");
                    // Keeps only rows whose effective quantity is positive: b.ys when FYS is
                    // negative, otherwise sc.
                    strSql.Append(" where 1=1 and (cast(case when FYS<0 then b.ys else sc end as float)>0)");
                }
            }
            else if (IsBusiness == "27")
            {
                // A shorter code list than the "1"/"3" branch, so codes such as 2516378 or 1217111
                // take the else path here.
                if (BillTypeID == "921" || BillTypeID == "889" || BillTypeID == "985" || BillTypeID == "805" || BillTypeID == "941")
                {
                    strSql.Append(" from " + billNumberName + " a WITH (NOLOCK) LEFT JOIN " + billTypeName + " b WITH (NOLOCK) on a.AutoID = b.MasterID ");
                    strSql.Append(" (CAST(SC AS FLOAT)-CAST(YS AS FLOAT)-CAST(QSYS AS FLOAT)) AS TSInt,CAST(SC AS FLOAT) CJCInt ");
                    strSql.Append(" left join " + billNumberName + " c WITH (NOLOCK) on c.KeyID = b.KeyID left join " + billTypeName + " HH WITH (NOLOCK) on  HH.ID=b.CommodityID ");
                    strSql.Append(" , '申请数量' =CASE WHEN b.wtype= 0 THEN C.SL WHEN B.WTYPE= 1 THEN C.SL1 WHEN B.WTYPE= 2 THEN C.SL2 WHEN B.WTYPE= 3 THEN C.SL3 WHEN B.WTYPE= 4 THEN C.SL4 END */ ");
                    strSql.Append(ColumnSort);
                }
                else
                {
                    // FSortOther is set only for code 753. FSortName defaults to '订货' and is
                    // replaced for the purchase and distribution codes.
                    string FSortOther = "";
                    string FSortName = "订货";
                    if (BillTypeID == "665" || BillTypeID == "677" || BillTypeID == "2518303")
                    {
                        FSortName = "采购订货";
                    }
                    else if (BillTypeID == "601" || BillTypeID == "695" || BillTypeID == "717")
                    {
                        FSortName = "配送订货";
                    }
                    else if (BillTypeID == "753")
                    {
                        FSortOther = " ,'FSort' = (case when c.RKSort is null then '要货' else c.RKSort end) ";
                    }
                    strSql.Append(" from " + billNumberName + " a WITH (NOLOCK) LEFT JOIN " + billTypeName + " b WITH (NOLOCK) on a.AutoID = b.MasterID ");
                    strSql.Append(" ,'预算日期'=convert(varchar(100),a.Finvaliddate,23),costprice = b.Price_out,Batch AS p_ph,czy,CONVERT(varchar(100),b.ScDate,23) as p_scrq,'介质'=y5value ");
                    strSql.Append(" CAST(SC AS FLOAT) CJCInt,YS YsInt,(CAST(SC AS FLOAT)-CAST(YS AS FLOAT)-CAST(QSYS AS FLOAT)) AS TSInt " + FSortName + ",a." + billNumberName + " AS '仓库名称' ");
                    strSql.Append("  ,CONVERT(varchar(100), b.DueDate,23) as p_dxrq,cast(isnull(b.isfree,0) AS BIT) as p_sfzs");
                    // FSortName is the fallback label when b.RKSort is null, and it is also
                    // embedded below as a quoted literal filter on RKSort.
                    strSql.Append(" ,'FSort' = (case when b.RKSort is null then '" + FSortName + "' else b.RKSort end) ");
                    strSql.Append(" from " + billNumberName + " a WITH (NOLOCK) left join " + billTypeName + " b WITH (NOLOCK) on a.AutoID = b.MasterID ");
                    strSql.Append(" left join Picklist K WITH (NOLOCK) on  K.ID=b.WBID ");
                    // FSortName only ever holds one of three fixed strings, so this literal never
                    // carries caller text.
                    strSql.Append(" and b.RKSort='" + FSortName + "'");
                    strSql.Append(" where 1=1 ");
                    strSql.Append(" from " + billNumberName + " a WITH (NOLOCK) LEFT JOIN " + billTypeName + " HH WITH (NOLOCK) on  HH.ID=b.CommodityID ");
                    strSql.Append(",'生成时间'=convert(VARCHAR(100),a.BillDate,23) ");
                    // FSortOther adds a second FSort expression based on c.RKSort, labelling null
                    // as '要货'; for every other code it adds nothing.
                    strSql.Append(" left join " + billNumberName + " c WITH (NOLOCK) on c.KeyID = b.KeyID left join " + billTypeName + " HH WITH (NOLOCK) on  HH.ID=b.CommodityID " + FSortOther);
                    strSql.Append(" and isnull(b.quantity,0)>0");
                    // ColumnSort is appended directly after RKSort= with no quoting, and adds
                    // nothing when SortID was not recognised.
                    strSql.Append(" ,RKSort=" + ColumnSort);
                }
            }
            else if (IsBusiness == "7")
            {
                strSql.Append(" from " + billNumberName + " a WITH (NOLOCK) LEFT JOIN " + billTypeName + " b WITH (NOLOCK) on a.AutoID = b.MasterID ");
                // Union of two ApplyForm sets with apply type 5. The first holds unapproved forms
                // (ApproveStatus<>1) whose Fje or FAllYs is positive; the second holds approved
                // forms whatever their amounts. Both exclude CancelMark=1 and require
                // SparePartsTopID above 0.
                strSql.Append(" (select * from ApplyForm WITH (NOLOCK)  where exists (select * from SparePartsDJSHTable  WITH (NOLOCK)  where SparePartsDJSHTable.DJID=ApplyForm.AutoID and SparePartsDJSHTable.ApplyType=5 and SparePartsDJSHTable.ApproveStatus<>1) and (cast(Fje as float)>0 or cast(FAllYs as float)>0) and cast(CancelMark as float)<>1 and cast(SparePartsTopID as float)>0 union all  select * from ApplyForm WITH (NOLOCK) where exists (select * from SparePartsDJSHTable WITH (NOLOCK) where SparePartsDJSHTable.DJID=ApplyForm.AutoID and SparePartsDJSHTable.ApplyType=5 and SparePartsDJSHTable.ApproveStatus=1) and cast(CancelMark as float)<>1 and cast(SparePartsTopID as float)>0  ) as a WITH (NOLOCK) ");
                strSql.Append(" ," + billNumberName + " AS '仓库名称' ");
                // Spare-part detail rows are tied to the form through SparePartsTopID, and the
                // part master through SparePartsID.
                strSql.Append(" left join SpareAPPChild AS b WITH (NOLOCK) ON a.SparePartsTopID=b.MasterID  left join SpareParts AS sp WITH (NOLOCK) ON sp.ID=b.SparePartsID ");
                strSql.Append(" from " + billNumberName + " a WITH (NOLOCK) LEFT JOIN " + billTypeName + " HH WITH (NOLOCK) on  HH.ID=b.CommodityID ");
                strSql.Append(" left join Picklist K WITH (NOLOCK) on  K.ID=b.WBID ");
                strSql.Append(" from " + billNumberName + " a WITH (NOLOCK) left join " + billTypeName + " b WITH (NOLOCK) on a.AutoID = b.MasterID ");
                strSql.Append(" where 1=1 ");
                strSql.Append(" FROM " + billNumberName + " c WITH (NOLOCK) on c.KeyID = b.KeyID left join " + billTypeName + " tmp WITH (NOLOCK) on tmp.KeyID=b.KeyID ");
                // Drops detail rows whose quantity is null or not positive.
                strSql.Append(" and isnull(b.quantity,0)>0");
            }
            else
            {
                // Any other IsBusiness value, null included, contributes only the three quantity
                // columns and none of the table-name text.
                strSql.Append(" CAST(SC AS FLOAT) CJCInt,YS YsInt,(CAST(SC AS FLOAT)-CAST(YS AS FLOAT)-CAST(QSYS AS FLOAT)) AS TSInt ");
            }

            // DbName selects the connection string; whatever GetDataTable returns is handed back
            // to the caller unchanged.
            dt_Return = DBHelerCom.Instance.GetDataTable(DBPubConfiInfo.Instance.GetPathConStr(DbName), strSql.ToString(), dt_Return);
            return dt_Return;
            
        }
        #endregion
    }
}
