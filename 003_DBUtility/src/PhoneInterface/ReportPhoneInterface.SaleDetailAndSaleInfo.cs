/*
 * Builds and runs the mobile sales-detail report query, and a parameterised sales-info query for
 * today's date. GetSaleDetailReport first settles the user's permission flags through
 * getUserPower. It then turns those flags into a data-permission WHERE fragment and an optional
 * salesperson-sector filter, and assembles one large SELECT over t_PZDetail and its joined tables.
 * Every caller-supplied value goes into the SQL text through EscapeSqlValue or ToSqlInList. The
 * result is filled into a new DataTable by DbHelperSQL.Query.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface :BasePhoneInterface
    {
        /// <summary>
        /// Returns one row per detail line joined to its bill header, goods, category, warehouse
        /// and employee names. Rows are limited by permission, a half-open date range and four ID
        /// lists.
        /// </summary>
        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are passed by ref, so the flags tested below are the values left
            // after getUserPower, not necessarily the caller's.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dtNow = new DataTable();
            StringBuilder strSELECT = new StringBuilder();
            string WEtypeFiled = "";
            string FromAndWhere = "";

            string PZReadOnlyWhere = string.Empty;
            // For the EntityState.CMBPhoneReadOnlyCond user, the read-only condition is applied to
            // both aliases. WEtypeFiled and FromAndWhere stay empty, so no sector filter or WEtype
            // column is added.
            if (UserId.Equals(EntityState.CMBPhoneReadOnlyCond))
            {
                PZReadOnlyWhere = CommWhere.PDAGetPDAReadOnlyCondition(PZReadOnlyWhere, TableAliasName.PZ);
                PZReadOnlyWhere = CommWhere.PDAGetPDAReadOnlyCondition(PZReadOnlyWhere, TableAliasName.PZI);
            }
            else
            {
                // Each flag picks independently between the read-only condition and the no-form
                // condition for its alias, and each call appends to the same PZReadOnlyWhere.
                if (PNum.Equals("1"))
                {
                    PZReadOnlyWhere = CommWhere.PDAGetPDAReadOnlyCondition(PZReadOnlyWhere, TableAliasName.PZ);
                }
                else
                {
                    PZReadOnlyWhere = CommWhere.GetPDANoFormCondition(PZReadOnlyWhere, TableAliasName.PZ, UserId, "1");
                }

                if (BNum.Equals("1"))
                {
                    PZReadOnlyWhere = CommWhere.PDAGetPDAReadOnlyCondition(PZReadOnlyWhere, TableAliasName.PZI);
                }
                else
                {
                    PZReadOnlyWhere = CommWhere.GetPDANoFormCondition(PZReadOnlyWhere, TableAliasName.PZI, UserId, "0");
                }

                // An ENum of "1" leaves rows unrestricted by sector; any other value adds the
                // WEtype column and the sector filter together.
                if (ENum.Equals("1"))
                {
                    WEtypeFiled = "";
                }
                else
                {
                    // The trailing comma matters because this text is spliced in before s.fullname
                    // in the select list.
                    WEtypeFiled = "w.fullname as WEtype,";
                    // Keeps only lines whose WEtypeId is one of the sectors listed for this UserId
                    // in Usr_sector.
                    FromAndWhere = " and t1.WEtypeId in (select fullSectorId from Usr_sector where UserId = '" + EscapeSqlValue(UserId) + "') ";
                }
            }
            // SaledQty is Amt1 minus Amt2, and the current batch quantity is Qty_UpDown minus
            // that, with NULLs read as 0. For example, Qty_UpDown 10, Amt1 7 and Amt2 2 give
            // SaledQty 5 and a current quantity of 5.
            StringBuilder sBuilder = strSELECT.AppendFormat(@"select t1.PZI_ID,t1.PZI_BillType,g.fullName as WarehouseName,(isnull(t1.Qty_UpDown,0)-(isnull(Amt1,0)-isnull(Amt2,0))) as _Qty_Current_Batch_number,[EndTime],[danhao],(isnull(Amt1,0)-isnull(Amt2,0)) as SaledQty,[POSAddress],");
            // Append is used rather than AppendFormat, so the brace in the replace literal is not
            // read as a format item. The comment column is filled only when EntityState is 6,
            // taking the highest-VersionNum approval row for this line.
            sBuilder.Append(@"[POSKinds],[POSMachine],[POSSequence],[POSRetailers],Qty_Used_tp,t1.EntityState,t1.PDA_UpDown,t1.ContractEType,t1.ContractEvent,[POS_PhoneInterface] as PhoneInterface,t1.CommentId,d.fullName as CTypeFullName,case when t1.EntityState=6 THEN (SELECT TOP 1 replace(comment,'#216E616D65{','') FROM t_ApprovalVersion where t_ApprovalVersion.masterId=t1.PZI_id AND t_ApprovalVersion.CMID=m20.CMID order by VersionNum desc) else NULL end as comment,");
            sBuilder.AppendFormat(@"t1.STypeId,m20.OrderCode,m20.PTypeId,m20.BTypeId,m20.KTypeId,m20.Qty_Used,m20.E_Last_UpdBillDate,m20.U_UpDown,m20.reqid,t1.discountAmt,t1.CTypeId,t1.CurrencyRate,m20.PZDetailID,t1.PZI_ID,m20.BATCH_NUMBER,m20.CTNRQty,t1.ContractHtype,");
            // A zero width or height is returned as NULL rather than 0.
            sBuilder.AppendFormat(@"t1.VehicleNo,t1.InvoiceCode,m20.Prc,m20.PrcOther,m20.Cost,m20.cInfo,m20.CInfo2,m20.memorabiliaId,m20.memorabiliaNo,case when m20.width=0 then NULL else m20.width end as width,case when m20.Height=0 then NULL else m20.Height end as Height,");
            // {0} is WEtypeFiled, which is either empty or the WEtype column with its comma.
            sBuilder.AppendFormat(@"m20.Qty,m20.Qty_UpDown,m23.Operator AS E_OPERATOR,m23.BGUID,{0} s.fullname as STypeName,t.StyleCode,p.TotalAmt as PZAmt,p.Cost as PZCost,", WEtypeFiled);
            sBuilder.AppendFormat(@"ISNULL(t.fullname,'') AS PTypeName,p.BDate as PZBillDate,b.fullname AS BTypeName,k.fullname AS KTypeName,p.E_UpdPerson as PZEUpdPerson,p.E_AddDate as PZEAddDate,");
            sBuilder.AppendFormat(@"p.UserId2  as PZBTypeId,p.ETypeId AS PZETypeId,p.KTypeId2  as PZBTypeId2,p.GLSMID as PZIGLSMID,p.IsEnd AS PZIIsEnd,k1.fullname AS KTypeName2,ISNULL(e.fullName,'') AS ETypeName,p.PZTxt as PZITxt,");
            sBuilder.AppendFormat(@"p.Remark as PZRemark,k2.fullName as CarName,r.fullname as CompanyName,y.fullname as AccountingTypeName,ke.fullname as KTypeName3,m.fullname as memorabiliaTypeName,");
            sBuilder.AppendFormat(@"p.ImgPath,d.fullname as CTFullName,p.CurrencyRate as PZICurrencyRate,p.GoodsCfgId,p.GoodsCfgDetailId,t.IsOilType,M34.goodsCfgScheme as GoodsCfgScheme,p.PType AS PZPType,t.commcode as CommCode,t.PTypeExtCode as PTExtCode,");
            // FullNames takes the header's clienttxt when OperType is 15 and the customer category
            // name otherwise.
            sBuilder.AppendFormat(@"s.SortId AS SortId,p.Writeoff as PZWriteoff,p.Invoice as WInvoice,p.name_cn as SName,p.reqId as PZReqId,p.isGroup as SFGroup,m33.PZBatchNumber,p.BDate as PZBDate,p.E_AddDate as PZAddDate,p.STypeId2,case when p.OperType=15 then p.clienttxt else b.fullname end as FullNames");
            sBuilder.AppendFormat(@" FROM t_PZDetail t1 ");
            sBuilder.AppendFormat(@"INNER JOIN t_piclass_20 m20 WITH (NOLOCK) ON m20.PZDetailId = t1.PZDetailId  ");
            sBuilder.AppendFormat(@"INNER JOIN t_pi_23 m23 WITH (NOLOCK) ON t1.PZI_ID=m23.PZI_ID ");
            sBuilder.AppendFormat(@" left join Usr_sector as w on t1.WEtypeId = w.fullSectorId ");
            sBuilder.AppendFormat(@"left join usr_category as d on t1.CtypeId=d.rtypeId ");
            sBuilder.AppendFormat(@"left join Usr_Submitted as g on t1.KtypeId=g.rtypeId ");
            sBuilder.AppendFormat(@"Inner Join usr_Departments as r on m23.delegation=r.rtypeId ");
            sBuilder.AppendFormat(@"left join usr_Submitted as k on t1.rtypeId=k.rtypeId left join usr_Submitted as k1 on t1.rtypeId2=k1.rtypeId ");
            sBuilder.AppendFormat(@"left join usr_category as d1 on t1.rtypeId3=d1.rtypeId left join usr_Submitted as k2 on t1.INTNo=k2.rtypeId ");
            sBuilder.AppendFormat(@"left join usr_PZRemarkClass as m on t1.remarkClassId=m.rtypeId ");
            sBuilder.AppendFormat(@"left join usr_Submitted as ke on t1.rtypeId6=ke.rtypeId INNER JOIN t_pz_20 p ON p.PZID = t1.PZID ");
            sBuilder.AppendFormat(@"left join usr_accountingCategory as y on p.accountingCategory=y.rtypeId ");
            sBuilder.AppendFormat(@"left join t_PZCarInfo as m33 on p.PZID=m33.PZID  ");
            sBuilder.AppendFormat(@"left join usr_memorabiliaGoods as m34 on m20.memorabiliaId=m34.memorabiliaId ");
            sBuilder.AppendFormat(@"LEFT JOIN usr_goodssort as s ON s.typeid=m20.styleid ");
            sBuilder.AppendFormat(@"LEFT JOIN usr_goods as t ON t.typeid=m20.typeid LEFT JOIN Usr_category AS b ON b.rtypeId = p.UserId2  ");
            sBuilder.AppendFormat(@" LEFT JOIN Usr_employee AS e ON e.rtypeId = p.ETypeId ");
            // Only goods with IsOneOff = 0 are reported.
            strSELECT.Append(" WHERE t.IsOneOff = 0 ");

            //加入数据权限条件
            strSELECT.AppendFormat(" AND ({0}) ", PZReadOnlyWhere);
            // FromAndWhere already starts with " and", so it is appended with no joining keyword.
            strSELECT.Append(FromAndWhere);

            // BeginDate is inclusive and EndDate exclusive. Both are quote-escaped before being
            // placed inside the literals.
            strSELECT.AppendFormat(" AND (p.BDate >= '{0}' AND p.BDate < '{1}')", EscapeSqlValue(BeginDate), EscapeSqlValue(EndDate));

            // Each ID list is rebuilt by ToSqlInList into quoted, escaped items.
            strSELECT.AppendFormat(" and t.PTypeId in ({0}) ", ToSqlInList(PTypeID_));
            strSELECT.AppendFormat(" and t1.BtypeId in ({0}) ", ToSqlInList(BTypeID_));
            strSELECT.AppendFormat(" and t1.KtypeId in ({0}) ", ToSqlInList(KTypeID_));
            strSELECT.AppendFormat(" and t1.ProviderId in ({0}) ", ToSqlInList(ETypeID));
            strSELECT.AppendFormat("   ORDER BY  ", string.Empty);
            // Sorts by goods type, then by larger discount first, then by bill ID.
            strSELECT.AppendFormat(" t.PTypeId asc,t1.discountAmt desc,t1.PZI_iD asc ");
            // The whole statement runs as one text query against DbName and fills dtNow.
            return DbHelperSQL.Query(DbName, strSELECT.ToString(), dtNow);
        }

        /// <summary>
        /// Queries with three named parameters, Mode and a one-day date range, against the schema
        /// that CommDBSchema resolves for DbName.
        /// </summary>
        public override DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
          
            var SqlText = new StringBuilder();
            DataTable dtNow = new DataTable();
            Dictionary<string, object> _SqlParameter = new Dictionary<string, object>();
            // Both bounds are today's date as yyyy-MM-dd, so the range starts and ends on the same
            // day.
            var beginDate = DateTime.Now.ToString("yyyy-MM-dd");
            var endDate = DateTime.Now.ToString("yyyy-MM-dd");

            _SqlParameter.Add("Mode", Cmode);
            _SqlParameter.Add("beginDate", beginDate);
            _SqlParameter.Add("endDate", endDate);

            return SqlParameterHepler.Query(CommDBSchema.GetDBSchema(DbName), SqlText.ToString(), dtNow, _SqlParameter);

        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a SQL string literal; for
        /// example, a'b becomes a''b. A null input returns null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated ID string into a quoted SQL IN list; a null or empty input is
        /// returned unchanged.
        /// </summary>
        private static string ToSqlInList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            // Each item is trimmed. If it is already wrapped in single quotes, one pair is
            // stripped and its doubled quotes are undone, and it is then re-escaped and re-quoted
            // so quoting is never applied twice. For example, 1, '2','a''b' becomes
            // '1','2','a''b'.
            return string.Join(",", ids.Split(',')
                .Select(id => id.Trim())
                .Select(id => id.Length >= 2 && id.StartsWith("'") && id.EndsWith("'") ? id.Substring(1, id.Length - 2).Replace("''", "'") : id)
                .Select(id => "'" + EscapeSqlValue(id) + "'"));
        }
    }
}
