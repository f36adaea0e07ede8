/*
 * Builds and runs two SQL Server queries for the phone interface: a product sale-price listing
 * with never-sold catalogue items appended, and a product stock-quantity listing. Each public
 * method builds SQL text in a StringBuilder and collects SqlParameter values in a list.
 * FillParameterized then runs that text against the connection string from
 * SQLDBUtility.GetConnString and fills a new DataTable. ToParameterList turns a comma-separated
 * value into numbered parameters, adds them to the same list, and returns their names for an IN
 * clause, so it must run before FillParameterized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        #region 获取前90页单价
        /// <summary>
        /// 获取前90页单价
        /// </summary>
        /// <param name="SortID">排序条件</param>
        /// <param name="STypeID_">供应商类型</param>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="KTypeID_">仓库类型</param>
        /// <param name="PTypeID_">产品类型</param>
        /// <param name="ETypeID">经办人类型</param>
        /// <param name="BTypeID_">往来单位类型</param>
        /// <param name="UserId">登录人Id</param>
        /// <param name="PNum">产品数量</param>
        /// <param name="BNum">往来单位数量</param>
        /// <param name="KNum">仓库数量</param>
        public override DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int LevelNum, string ENum)
        {
            // This runs first because the rights filters below read PNum, BNum, KNum and ENum, and
            // this call can overwrite them through ref.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            List<SqlParameter> parameters = new List<SqlParameter>();
            // An empty value means no ORDER BY is added at the end; a null or unknown SortID
            // leaves it empty. A, E and F sort by sale date ascending, B by sale date descending,
            // C by counterpart name and D by product name.
            string OrderByType = "";
            if (SortID != null)
            {
                if (SortID.Trim().Equals("A"))
                {
                    OrderByType = "CAST(B.sdate as datetime)";
                }
                else if (SortID.Trim().Equals("B"))
                {
                    OrderByType = "CAST(B.sdate as datetime) DESC";
                }
                else if (SortID.Trim().Equals("C"))
                {
                    OrderByType = "C.FName";
                }
                else if (SortID.Trim().Equals("D"))
                {
                    OrderByType = "A.FName";
                }
                else if (SortID.Trim().Equals("E"))
                {
                    OrderByType = "CAST(B.sdate as datetime)";
                }
                else if (SortID.Trim().Equals("F"))
                {
                    OrderByType = "CAST(B.sdate as datetime)";
                }
            }
            //条件部分
            string s_dq = "";
            string s_style = "";
            string s_blank1 = "";
            string s_blank2 = "";
            // "ALL" becomes "0", so every LIKE @ETypeID + '%' filter matches type ids starting
            // with 0, and the item subquery's level floor is set to 4.
            if (ETypeID.Equals("ALL"))
            {
                ETypeID = "0";
                LevelNum = 4;
            }
            // A UserId of "0" adds no rights filters. Otherwise each of BNum, PNum, KNum and ENum
            // that equals "A" leaves its filter off, and any other value adds one.
            if (!UserId.Equals("0"))
            {
                // UserId may be a list: "5,7" adds @UserId0=5 and @UserId1=7 and returns
                // "@UserId0,@UserId1" for the IN lists below.
                string userIds = ToParameterList("@UserId", UserId, parameters);
                if (BNum.Equals("A"))
                {
                    s_blank1 = string.Concat(s_blank1, " ");
                }
                else
                {
                    // s_blank1 is placed inside the parenthesised clause after the
                    // transaction-type subquery, and s_blank2 after the date range.
                    s_blank1 = string.Concat(s_blank1, "  and Fuserid<>0 ");
                    s_blank2 = string.Concat("  and Fuserid in (", userIds, ") ");
                }
                if (PNum.Equals("A"))
                {
                    s_blank1 = string.Concat(s_blank1, " ");
                }
                else
                {
                    s_blank1 = string.Concat(s_blank1, "  and Ftypeid<>0 ");
                    s_blank2 = string.Concat(s_blank2, "  and Ftypeid in (select Ftypeid from t_userright where Fuserid in (", userIds, ")) ");
                }
                if (KNum.Equals("A"))
                {
                    s_blank1 = string.Concat(s_blank1, " ");
                }
                else
                {
                    s_blank1 = string.Concat(s_blank1, "  and FItemID<>0 ");
                    s_blank2 = string.Concat(s_blank2, "  and FItemID in (select FItemID from t_userright where Fuserid in (", userIds, ")) ");
                }
                if (ENum.Equals("A"))
                {
                    s_dq = "";
                }
                else
                {
                    // s_dq follows the transaction-type subquery, and s_style follows the date
                    // range.
                    s_dq = " and Finteractionflag=10014";
                    s_style = string.Concat("  and FPOStyle in (", userIds, ")");
                }
            }
            // Null inputs become empty strings, so the matching LIKE prefix filters match any
            // value.
            parameters.Add(new SqlParameter("@ETypeID", ETypeID ?? ""));
            parameters.Add(new SqlParameter("@BeginDate", BeginDate ?? ""));
            parameters.Add(new SqlParameter("@EndDate", EndDate ?? ""));
            parameters.Add(new SqlParameter("@BTypeID", BTypeID_ ?? ""));
            parameters.Add(new SqlParameter("@KTypeID", KTypeID_ ?? ""));
            StringBuilder ssql = new StringBuilder();
            // The first branch lists checked sale lines, grouped per product, counterpart, date,
            // type and quantities, with the highest price in each group.
            ssql.Append("select A.FNumber as FNumber, A.FName as FName,B.sdate as sdate,C.FName as SName,D.ftype as FType,");
            ssql.Append("isnull(max(D.Fprice),0) as FPrice,isnull(D.Fqty1,0) as ckqty,isnull(D.Fqty2,0) as rkqty, isnull(A.Fremark,'') as bgg,");
            ssql.Append("isnull(A.Fspecification,'') as xhm,isnull(A.Fname,'') as spmc from t_stockbill B,t_item C,Salesheet as D,Product A ");
            ssql.Append(" where ( (D.ftype<>50) and (B.FInteractionflag=10004 or B.FInteractionflag=4) and B.FCheckerDate<>''");
            ssql.Append(" and A.FNumber=D.FNumber and B.FconnectionObject=C.FItemid and D.Finterid=B.Finterid");
            ssql.Append(" and A.FNumber in (select item.FNumber from t_item as Item ");
            ssql.Append("left join product as prod on prod.FNumber=substring(item.Fdescription,3,500) ");
            // LevelNum is an int and is written into the text as digits, not passed as a
            // parameter.
            ssql.Append(string.Concat("where Item.FTypeID like @ETypeID + '%' and Item.FLevel>=", LevelNum, ") "));
            ssql.Append(" and B.Ftrantype in (select FItemid from t_Item where -1=desity");
            ssql.Append(string.Concat(")", s_dq));
            ssql.Append(string.Concat(" ", s_blank1, " "));
            ssql.Append(")");
            // The end bound gets " 23:59:59.999" added, so entries at any time on the end day are
            // still included.
            ssql.Append(string.Concat(" and B.sdate >=@BeginDate and B.sdate <=@EndDate + ' 23:59:59.999'", s_style, s_blank2));
            ssql.Append(" and C.FTypeID like @BTypeID + '%' and D.FKTypeID like @KTypeID + '%' and B.FETypeID like @ETypeID + '%'");
            // The second branch adds catalogue items that have no Salesheet row. Each gets FType
            // '50', zero quantities and its item id in the SDate column. The first branch excludes
            // ftype 50, so '50' marks rows that come only from this branch.
            ssql.Append(string.Concat(" group by A.FNumber , A.FName ,B.sdate,C.FName,D.ftype ,D.Fqty1,D.Fqty2 ,A.Fremark,D.Fentry,A.Fspecification,A.FName "
                + "union all select item.Fnumber as FNumber, substring(item.Fdescription,3,500) as FName,item.Fitemid as SDate,'' as SName,'50' as FType,isnull(item.Fprice,0) as FPrice,0 as ckqty,0 as rkqty,'' as bgg,max(isnull(prod.Fspecification,'')) as xhm,"
                + "max(isnull(prod.Fname,'')) as spmc from t_item as Item left join product as prod on prod.FNumber=substring(item.Fdescription,3,500) "
                + "where Item.FTypeID like @ETypeID + '%' and Item.FLevel>=", LevelNum, " and item.fnumber not in (select FNumber from Salesheet) "));
            // The ORDER BY applies to the whole UNION ALL result, not just to the second branch.
            ssql.Append(string.Concat(" and (item.FTypeID like @ETypeID + '%' or item.FParentTypeID like @ETypeID + '%') group by Item.FNumber,substring(Item.Fdescription,3,500),Item.Fitemid,Item.Fprice, Item.FName", OrderByType == "" ? "" : " order by " + OrderByType));
            return FillParameterized(SQLDBUtility.GetConnString(DbName), ssql.ToString(), dt, parameters);
        }
        #endregion

        /// <summary>
        /// Names are the prefix plus the index, and each value is trimmed. An empty string still
        /// gives one parameter with an empty value, because Split returns one element. A null
        /// string throws on Split.
        /// </summary>
        private static string ToParameterList(string prefix, string values, List<SqlParameter> parameters)
        {
            string[] items = values.Split(',');
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < items.Length; i++)
            {
                string name = prefix + i;
                if (i > 0)
                {
                    names.Append(",");
                }
                names.Append(name);
                parameters.Add(new SqlParameter(name, items[i].Trim()));
            }
            return names.ToString();
        }

        private static DataTable FillParameterized(string connString, string sql, DataTable dt, List<SqlParameter> parameters)
        {
            // The adapter opens and closes the connection itself, and the using blocks dispose the
            // command and connection. The same DataTable instance that was passed in is filled and
            // returned.
            using (SqlConnection conn = new SqlConnection(connString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters.ToArray());
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }

        #region 获取产品数量
        /// <summary>
        /// 获取产品数量
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="KTypeid"></param>
        /// <param name="PTypeid"></param>
        /// <returns></returns>
        public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable dt = new DataTable();
            List<SqlParameter> parameters = new List<SqlParameter>();
            
            string s_blank = "";
            StringBuilder ssql = new StringBuilder();
            // s_blank is used only in the FAqty3 subquery, so the product-type and item filters
            // narrow that sum and not the product list itself.
            if (PTypeid.ToString().Trim() != "")
            {
                parameters.Add(new SqlParameter("@PTypeid", PTypeid.Trim()));
                s_blank = string.Concat(s_blank, " and Ftypeid=@PTypeid ");
            }
            if (KTypeid.ToString().Trim() != "")
            {
                // KTypeid may be comma-separated; each entry becomes @KTypeid0, @KTypeid1 and so
                // on inside the FItemID IN list.
                s_blank = string.Concat(s_blank, " and FItemID in (", ToParameterList("@KTypeid", KTypeid, parameters), ")");
            }
            ssql.Append("select A.FNumber as FNumber,A.FName,isnull(A.fspecification,'') as Fxhm,");
            // FAuxNum comes from the first ordermo row for the first stock-bill entry of bill type
            // 77 with the given description. It is 0 when nothing matches.
            ssql.Append("isnull(A.fremark,'') as Fbgg,B.FItemid,B.Fprice,isnull((select top 1 FAuxNum from ordermo");
            ssql.Append(" where FinterID =(Select top 1 ICStockBillEntry.FInterID from ICStockBillEntry left join ICStockBill on");
            ssql.Append(" ICStockBill.FInterID = ICStockBillEntry.FInterID ");
            ssql.Append(" where FItemNumber = A.FNumber and [FBillType] = 77");
            ssql.Append(" and [FDESCRIPTION] = '免检')), 0) as FAuxNum,");
            ssql.Append("isNull((Select sum(FPlanQty) from IcMoOrder where FPNumber =A.FNumber Group By FPNumber),0) as FAqty2,");
            // The three stock columns FAqty, ForderQty1 and FAqty1 are added only when
            // t_temitemstockqty has an FStockStatusId column. The result's column set therefore
            // differs by database, and callers must handle both shapes.
            if (SQLDBUtility.GetSingleValue(SQLDBUtility.GetConnString(DbName), "select case when exists(select 1 from syscolumns where id=object_id('t_temitemstockqty') and name='FStockStatusId') then 'True' else 'False' end", 0) != "False")
            {
                ssql.Append("(Select FStockQty + FInStockQty From t_temitemstockqty where FPtypeid =A.Ftypeid and FPNumber = A.Fnumber) as FAqty ,"
                    + "(Select FStockQty + FInStockQty - FReserveQty From t_temitemstockqty where FPtypeid =A.Ftypeid and FPNumber = A.Fnumber) as ForderQty1 ,"
                    + "(Select FInStockQty From t_temitemstockqty where FPtypeid =A.Ftypeid and FPNumber = A.Fnumber) as FAqty1 ,");
            }
            ssql.Append(string.Concat("isNull((Select sum(FInStockQty) from temitemstockqty Where FPNumber =A.Fnumber", s_blank));
            ssql.Append("),0) as FAqty3, 0 as Fistem ");
            // Type ids are compared as varchar text. The left join keeps products with no price
            // row, which then have null FItemid and Fprice.
            ssql.Append("from Product A left Join price B on Convert(varchar(20),A.FTypeId) = Convert(varchar(20),B.FTypeId) and A.FNumber = B.FPNumber ");
            return FillParameterized(SQLDBUtility.GetConnString(DbName), ssql.ToString(), dt, parameters);
        }
        #endregion
    }
}
