/*
 * Builds one SQL query for a per-counterparty sales and returns report and runs it against the
 * database named by DbName, returning the rows as a DataTable. The permission counts are settled
 * first, then branches on UserId and those counts choose condition fragments. The fragments are
 * then appended to one StringBuilder in clause order: select list, joins, where conditions, and
 * the permission and sort filters at the end. SqlLit quotes every caller-supplied text value, and
 * AndCond joins optional fragments so that empty ones add nothing.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class BasicInfoSqliteWriter : ReportPhoneInterface
    {
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are passed by ref, so the branches below read the values left
            // after this call, which may differ from what the caller passed.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            
            DataTable datatable = new DataTable();

            StringBuilder sb = new StringBuilder();
            string A_Comm = "";
            string A_OuterComm = "";
            string sortID = "";
            // int.Parse throws on a non-numeric SortID. If SortID is null or matches no listed
            // OrderBy member, sortID stays empty and adds nothing to the query's tail.
            if (SortID != null)
            {
                if (int.Parse(SortID) == (int)OrderBy.单品)
                {
                    sortID = " and 1=1 ";
                }
                else if (int.Parse(SortID) == (int)OrderBy.商品)
                {
                    sortID = " and 1=1 ";
                }
                else if (int.Parse(SortID) == (int)OrderBy.类别)
                {
                    sortID = " and 1=1 ";
                }
                else if (int.Parse(SortID) == (int)OrderBy.品牌)
                {
                    sortID = " and 1=1 ";
                }
                else if (int.Parse(SortID) == (int)OrderBy.自定义二)
                {
                    sortID = " and 1=1 ";
                }
                else if (int.Parse(SortID) == (int)OrderBy.自定义一)
                {
                    sortID = " and 1=1 ";
                }
            }
            string B_Comm = "";
            string B_OuterComm = "";
            string A_BNum = "";
            // With an empty UserId only the two A_ fragments are set, so B_Comm, B_OuterComm and
            // A_BNum stay empty and add nothing.
            if (UserId == "")
            {
                A_Comm = "A.CommTypeID = A.BTypeID";
                A_OuterComm = "M.CommTypeID = M.BTypeID";
            }
            else
            {
                if (BNum == "0")
                {
                    A_Comm = "A.CommTypeID = A.BTypeID";
                }
                else
                {
                    A_Comm = "A.CommTypeID = ~A.BTypeID'+convert(nvarchar(10),A.BTypeID)+'~ or A.BTypeID = ~M.CommTypeID'+convert(nvarchar(10),A.BTypeID)+'~";
                    // This already starts with "and", because it is appended directly at the end
                    // of the query rather than through AndCond.
                    A_BNum = "and B.Property<>" + SqlLit(UserId) + "";
                }
                if (PNum == "0")
                {
                    A_OuterComm = "M.CommTypeID = M.BTypeID";
                }
                else if (BNum == "0")
                {
                    // The leading "or" makes AndCond pass this through unwrapped, so it extends
                    // the preceding condition instead of adding a new AND group.
                    A_OuterComm = "or A.CommTypeID = " + SqlLit(UserId) + "";
                }
                else
                {
                    // For UserId u1 this concatenates to "and A.BTypeID ='u1' or A.CommTypeID =
                    // 'u1'".
                    string[] pArray = new string[5];
                    pArray[0] = "and A.BTypeID =";
                    pArray[1] = SqlLit(UserId);
                    pArray[2] = " or A.CommTypeID = ";
                    pArray[3] = SqlLit(UserId);
                    pArray[4] = "";
                    A_OuterComm = string.Concat(pArray);
                }
                if (ENum == "0")
                {
                    B_Comm = "M.CommTypeID = ~'+convert(nvarchar(10),M.BTypeID)+'~ or M.BTypeID = ~'+convert(nvarchar(10),M.CommTypeID)+'~";
                }
                else
                {
                    B_Comm = "M.CommTypeID = ~'+convert(nvarchar(10),M.BTypeID)+'~";
                    B_OuterComm = "and M.BTypeID =" + SqlLit(UserId) + "";
                }
            }
            // Every retSql_ variable refers to the same sb, so only the order of these appends
            // matters. For @i = 1 with rows 2×5 and 3×4, xsje is 22, thje is 0 and xjje is 22.
            StringBuilder retSql_001 = sb.Append("select A.BTypeID, A.ManagerType as Mid, case when@GID <> 1 and B.HelpCode are not null then '**' else M.HelpCode end as HelpCode , A.BillDate, A.BillerID, A.ETypeID, A.BillNumber, A.KTypeID, A.STypeID as Vc_Br, A.CommTypeID as GID, 0 as RID, M.ParentID, C.TypeName as ParentName, A.BTypeID as GoodsID, case when@GID <> 1 and B.HelpCode is not null then '礨太集团实业股份有限公司' else M.Name end as GoodsName, '' as ChildID, '' as ChildName, Isnull(sum(case when @i = 1 then A.CommAmount else 0 end), 0) as xssl,  Isnull(sum(case when @i = 1 then A.CommAmount * A.UnitPrice else 0 end), 0) as xsje,  Isnull(sum(case when @i = 2 then A.CommAmount else 0 end), 0) as thsl,  Isnull(sum(case when @i = 2 then A.CommAmount * A.unitprice else 0 end), 0) as thje,  Isnull(sum(case when @i = 1 then A.CommAmount * A.unitprice else 0 end), 0) - Isnull(sum(case when @i = 2 then A.CommAmount * A.unitprice else 0 end), 0) as xjje , isnull(M.UserDef5,0) as Allowance, isnull(sum(case when @i = 1 then (A.CommAmount * A.UnitPrice) else 0 end), 0) * isnull(M.UserDef5, 0) As AllowancePrice ");
            StringBuilder retSql_002 = sb.Append(" from vc_store  (nolock) AS A inner join BillCenterType as B (nolock) on A.BillerID = B.TypeNumber left join BaseCenterType C ( nolock ) ON M.ParentID = C.ID ");
            StringBuilder retSql_003 = sb.Append("     left join vc_store (nolock) as M on A.BTypeID = M.BTypeID");
            // j is an int, so it is concatenated unquoted.
            StringBuilder retSql_004 = sb.Append(" where " + A_Comm + " and A.BTypeID = " + SqlLit(BTypeID_) + " and M.SupplierDefine16 = " + j + "");
            StringBuilder retSql_005 = sb.Append(" and A.checked =1 ");
            StringBuilder retSql_006 = sb.Append(AndCond(B_Comm) + AndCond(A_OuterComm) + AndCond(B_OuterComm));
            // Style 20 strings are cut to their first 10 characters, the date part, so both bounds
            // are inclusive whole days whatever the time of day.
            StringBuilder retSql_007 = sb.Append(" and convert(nvarchar(10), A.Date, 20) >= convert(nvarchar(10), " + SqlLit(BeginDate) + ", 20) and convert(nvarchar(10), A.Date, 20) <= convert(nvarchar(10), " + SqlLit(EndDate) + ", 20) and A.PTypeID = " + SqlLit(PTypeID_) + "");
            StringBuilder retSql_008 = sb.Append(" and A.KTypeID = " + SqlLit(KTypeID_) + " and A.DeptID in(select id from gy_suppliercenterlevel  where levelclass = 1 and  P_ID = " + SqlLit(DTypeID_) + ") and A.ETypeID = " + SqlLit(ETypeID) + " and A.BTypeID = " + SqlLit(BTypeID_) + " and M.SupplierDefine16 = " + j + " and M.BTypeID = " + SqlLit(BTypeID_) + " and M.SupplierDefine16 = " + j + "");
            StringBuilder retSql_009 = sb.Append(" and B.status > 0 and B.ROB = 1 and A.BTypeID = " + SqlLit(BTypeID_) + " and M.BTypeID = " + SqlLit(BTypeID_) + " " + A_BNum + sortID);

            // The empty datatable created above is handed to the query helper together with the
            // finished SQL text.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), datatable);
        }

        private static string SqlLit(string value)
        {
            // The escaped text is wrapped in single quotes, so callers must not add their own
            // quotes around the value.
            return "'" + EscapeSql(value) + "'";
        }

        private static string AndCond(string cond)
        {
            // A null fragment is treated like an empty one. The result is " " for empty input, "
            // or X" for input starting with "or " and " and (X)" for a bare condition.
            string c = (cond ?? "").Trim();
            if (c == "" || c.StartsWith("and ") || c.StartsWith("or "))
            {
                return " " + c;
            }
            return " and (" + c + ")";
        }
    }
}
