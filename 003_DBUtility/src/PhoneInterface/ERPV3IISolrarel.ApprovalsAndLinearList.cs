/*
 * Maps bill type codes to the codes the database stored procedures use, then approves bills or
 * checks their audit state through those procedures, and builds and runs a SQL item listing with
 * prices, property quantities and a picture address. GetLinearList first picks an ORDER BY
 * expression from SortID and loads permission flags into the inherited PNum, BNum, KNum, ANum,
 * SNum and ENum fields through getUserPower. It then adds permission subqueries based on PNum and
 * KNum. Comma-separated kind and brand ids become SqlParameters through BuildLinearInList, and the
 * assembled text runs with those parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
   public partial class ERPV3IISolrarel:BasePhoneInterface
    {
        /// <summary>
        /// 单据审核接口
        /// </summary>
        /// <param name="OperatorId">操作员ID</param>
        /// <param name="StartDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="BillCode">单据编号</param>
        /// <param name="BillTypeID">单据类型</param>
        /// <param name="Comment">失败原因</param>
        /// <param name="IfAudit">0,false   1,true</param>
        public override DataTable IsApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string IfAudit)
        {
            // Codes not listed pass through unchanged. For example "201" and "202" both become
            // "21", "0102" becomes "13" and "0502" becomes "22", while "12" and "16" keep their
            // value.
            if (BillTypeID == "201")
            {
                BillTypeID = "21";
            }
            else if (BillTypeID == "202")
            {
                BillTypeID = "21";
            }
            else if (BillTypeID == "12")
            {
                BillTypeID = "12";
            }
            else if (BillTypeID == "0102")
            {
                BillTypeID = "13";
            }
            else if (BillTypeID == "0301")
            {
                BillTypeID = "14";
            }
            else if (BillTypeID == "0502")
            {
                BillTypeID = "22";
            }
            else if (BillTypeID == "16")
            {
                BillTypeID = "16";
            }
            // The dates and flags are passed as the caller's strings without parsing, so their
            // format is left to p_IsApproved.
            SqlParameter[] param = new SqlParameter[7] {
                new SqlParameter("@OperatorId",OperatorId),
                new SqlParameter("@StartDate",StartDate),
                new SqlParameter("@EndDate",EndDate),
                new SqlParameter("@BillCode",BillCode),
                new SqlParameter("@BillTypeID",BillTypeID),
                new SqlParameter("@Comment",Comment),
                new SqlParameter("@IfAudit",IfAudit)
            };
            DataTable Temp = new DataTable();
            // The empty DataTable created above is replaced by the helper's result, which is
            // returned as it is.
            Temp = SQLHelper.ExecuteDataTable(Program.GetConnString(DbName), CommandType.StoredProcedure, "p_IsApproved", param);
            return Temp;
        }

        /// <summary>
        /// The result is the opposite of the helper's boolean: when ExecuteNonqueryStored returns
        /// true this method returns false.
        /// </summary>
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
            bool B = true;

            // The mapping matches IsApproved except here "0304" becomes "202", "0505" is kept, and
            // "16" is not handled. Because this is an else-if chain, "0304" mapped to "202" is not
            // remapped again to "21".
            if (BillType == "201")
            {
                BillType = "21";
            }
            else if (BillType == "202")
            {
                BillType = "21";
            }
            else if (BillType == "0304")
            {
                BillType = "202";
            }
            else if (BillType == "12")
            {
                BillType = "12";
            }
            else if (BillType == "0102")
            {
                BillType = "13";
            }
            else if (BillType == "0301")
            {
                BillType = "14";
            }
            else if (BillType == "0502")
            {
                BillType = "22";
            }
            else if (BillType == "0505")
            {
                BillType = "0505";
            }

            SqlParameter[] param = new SqlParameter[3]{
            new SqlParameter("@OperatorId",OperatorId),
            new SqlParameter("@BillID",BillNumberId),
            new SqlParameter("@BillTypeID",BillType)
            };

            if (SQLHelper.ExecuteNonqueryStored(Program.GetConnString(DbName), "p_IsIfAudit", param))
            {
                B = false;
            }
            else
            {
                B = true;
            }
            return B;
        }

        /// <summary>
        /// 会员卡充值
        /// </summary>
        public override string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode)
        {
            throw new Exception();
        }

        /// <summary>
        /// Returns one row per item matching the kind, brand and permission filters, optionally
        /// ordered by a chosen quantity or date column. Only the kind and brand ids are sent as
        /// parameters.
        /// </summary>
        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo)
        {
            DataTable Tem = new DataTable();
            StringBuilder sb = new StringBuilder();
            List<SqlParameter> queryParams = new List<SqlParameter>();

            string str_KMenter = "";

            string sort = "";

            string goodsName = "";
            // A null or unrecognised SortID leaves goodsName empty, so no ORDER BY is added.
            // Matching is trimmed and case-sensitive, so " hot " orders by isnull(sh.fsellcount,0)
            // Desc, but "Hot" does not.
            if (SortID != null)
            {
                if (SortID.Trim() == "power")
                {
                    goodsName = "isnull(sp.fqty,0) Desc";
                }
                else if (SortID.Trim() == "sales")
                {
                    goodsName = "isnull(se.fqty,0) Desc";
                }
                else if (SortID.Trim() == "hotspare")
                {
                    goodsName = "isnull(hp.fqty,0) Desc";
                }
                else if (SortID.Trim() == "hot")
                {
                    goodsName = "isnull(sh.fsellcount,0) Desc";
                }
                else if (SortID.Trim() == "new")
                {
                    goodsName = "isnull(pp.fcreatedate,0) Desc";
                }
                else if (SortID.Trim() == "id")
                {
                    goodsName = "isnull(et.fitemid,0) Desc";
                }
            }

            #region step 1 权限判断

            // This must run before PNum and KNum are read below, because it fills the permission
            // fields by ref.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            string str_GetKind = "";

            // KTypeID_ must not be null, since Trim is called on it. A blank value adds no kind
            // filter.
            if (String.IsNullOrEmpty(KTypeID_.Trim()))
            {
                str_GetKind = "";
            }
            else
            {
                // For example, "3,5" yields "and pt.FItemClassID in (@KType0,@KType1)" and adds
                // two parameters to queryParams.
                str_GetKind = "and pt.FItemClassID " + string.Format(@" in ({0}) ", BuildLinearInList(KTypeID_, "@KType", queryParams));
            }

            string str_GetBrand = "";
            if (!String.IsNullOrEmpty(PTypeID_.Trim()))
            {
                // The brand list works like the kind list but uses the "@PType" prefix, so its
                // parameter names never collide with the kind parameters in the shared list.
                str_GetBrand = "and de. FItemClassID" + string.Format(@" in ({0})", BuildLinearInList(PTypeID_, "@PType", queryParams));
            }

            #endregion

            // Single quotes are doubled because the user id is written into the subquery text
            // below instead of being passed as a parameter.
            string userIdSql = UserId == null ? null : UserId.Replace("'", "''");

            // For this user id both permission filters stay empty.
            if (UserId == "20151009082029201")
            {
                sort = "";
                str_KMenter = "";
            }
            else
            {
                // When PNum is "0" there is no position filter. Otherwise pp.PosListID must appear
                // in this user's ICSortPositionEntry rows with Patent 3018.
                if (PNum == "0")
                {
                    sort = "";
                }
                else
                {
                    sort = "and pp.PosListID " + string.Format(@" in (select PosListID from ICSortPositionEntry scm where scm.UserID='{0}' and Patent=3018)", userIdSql);
                }
                // When KNum is "0" there is no filter. If only PNum is "0", a single Patent 3027
                // subquery is used. Otherwise the position must satisfy both the 3029 and 3027
                // subqueries.
                if (KNum == "0")
                {
                    str_KMenter = "";
                }
                else if (PNum == "0")
                {
                    str_KMenter = "and pp.PosListID " + string.Format(@" in (select PosListID from ICSortPositionEntry scm where scm.UserID='{0}' and Patent=3027)", userIdSql);
                }
                else
                {
                    string[] Arr = new string[] { " and pp.PosListID in (select PosListID from ICSortPositionEntry  re where re.UserID = '", userIdSql, "' and re.Patent= 3029 ) and pp.PosListID in (select PosListID from ICSortPositionEntry scm where scm.UserID='", userIdSql, "' and Patent=3027)" };
                    str_KMenter = string.Concat(Arr);
                }
            }


            // Every row gets a constant type column of 1 ahead of the item columns.
            sb.Append("select 1 type");
            sb.Append(@",pp.fid
                        ,et.FItemID
                        ,et.FName 
                        ,pp.FPrice
                        ,ISNULL(Sc.FPicAddress, '') AS picAddress
                        ,ISNULL(pp.FPrice1, 0) AS FPrice1
                        ,ISNULL(pp.FPrice2, 0) AS FPrice2
                        ,ISNULL(pp.FPrice3, 0) AS FPrice3
                        ,ISNULL(pp.FPrice4, 0) AS FPrice4
                        ,ISNULL(pp.FPrice5, 0) AS FPrice5
                        ,ISNULL(pp.FPrice6, 0) AS FPrice6
                        ,ISNULL(pp.FPrice7, 0) AS FPrice7
                        ,ISNULL(pp.FPrice8, 0) AS FPrice8
                        ,ISNULL(pp.FPrice9, 0) AS FPrice9
                        ,ISNULL(pp.FPrice10, 0) AS FPrice10
                        ,isnull(Convert(int,hp.fqty),'0.0')as F_HOTSPARE
                        ,isnull(Convert(int,se.fqty),'0.0')as F_SALES
                        ,isnull(Convert(int,sp.fqty),'0.0')as F_POWER
                        ,isnull(Convert(int,sh.FSellCount),'0.0')as F_HOT
                        ,isnull(Convert(int,pp.fcreatedate),'0.0') as F_CREATEDATE
                        "
           );

            sb.Append(@" from t_ICItem pp");

            sb.Append(@" inner join t_ICItem et on et.FItemID = pp.FItemID 
									  left join t_ItemPlusInfo as pi on et.FItemID=pi.FItemID 
									  left join t_ICItemSecondProperty as sp on sp.FItemID = et.FItemID 
									  left join t_ICItemNormalProperty as se on se.FItemID = et.FItemID 
									  left join t_ICItemHotSpareProperty as hp on hp.FItemID = et.FItemID 
								");

            sb.Append(@" left outer join fg_get_icitem as de on de.fitemid = pp.fitemid 
									  left outer join fg_get_icitemperdetail as pf on (pf.fbillitemid = et.fitemid) 
								");

            sb.Append(@" left outer join fg_get_icitemsdetailpichost as Sc on Sc.fitemidb = et.fitemid ");

            // Each filter appended after this base condition starts with "and", so an empty filter
            // string only adds spaces and the WHERE clause stays valid.
            sb.Append(" where pt.fitemclassid not in (0,3000)");

            sb.Append(" " + sort + " ");

            sb.Append(" and pt.FShortNumber not like '00%'");

            sb.Append(" and isnull(et.FDeleted,0) != 1");

            sb.Append(" " + str_KMenter + " " + str_GetKind);

            sb.Append(" and et.FOrItModel = 'bQ4AAAAB/RTBTKXX'");

            // The brand filter has to come before ORDER BY, which is added last and only when a
            // sort key was chosen.
            sb.Append(" " + str_GetBrand + (goodsName == "" ? "" : " order by  " + goodsName));

            // queryParams holds only the kind and brand parameters created by BuildLinearInList.
            Tem = SQLHelper.ExecuteDataTable(Program.GetConnString(DbName), CommandType.Text, sb.ToString(), queryParams.ToArray());

            return Tem;
        }

        private static string BuildLinearInList(string values, string prefix, List<SqlParameter> parameters)
        {
            string[] items = values.Split(',');
            string[] names = new string[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                names[i] = prefix + i;
                parameters.Add(new SqlParameter(names[i], items[i].Trim()));
            }
            return string.Join(",", names);
        }

    }
}
