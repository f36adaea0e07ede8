/*
 * Registers a business partner for phone clients and serves price-tracking history, two lookup
 * lists and pending-approval bills, all by overriding methods of ERPA8Solrarel. AddBtype inserts a
 * column/value dictionary as a new row, fetches the partner id from a stored procedure, then links
 * the follow-up approval, location and line records under that id. The three list methods build
 * SQL text and pass it to PZBase.GlobaInterface.ReturnDataTable, while GetNoApproved passes named
 * parameters to a stored procedure instead. Every caller-supplied value spliced into SQL text
 * first goes through EscapeSqlText or ToSqlInList, which double single quotes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Phone-interface data access for this edition: it registers business partners and serves the
    /// price-tracking lists, pick lists and pending-approval lists, overriding the ERPA8Solrarel
    /// versions.
    /// </summary>
    public class ERPA8Top93 : ERPA8Solrarel
    {

        public ERPA8Top93()
		{
        }

        /// <summary>
        /// Returns the new partner id, or "" when the insert yields no rows. Steps run in order:
        /// insert, id lookup, optional self-link of BtypeID, then follow-up records. Errors from
        /// the follow-up records are swallowed, so the id is still returned. FullName must not be
        /// null, because GetByteCount and Trim are called on it.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            Dictionary<string, object> items = new Dictionary<string, object>();//item（键值对）
            DataTable dt = new DataTable();
            items.Add("ParID", Parid);
            items.Add("ExpTypeID", "101001");
            items.Add("ExpCode", UserCode);
            items.Add("FullName", FullName);
            // Descript keeps the whole name while it fits in 20 bytes of the default encoding,
            // otherwise its first 10 characters. Example: a 15-character ASCII name is 15 bytes
            // and is kept whole, while a 25-character one becomes its first 10 characters.
            items.Add("Descript", ((System.Text.Encoding.Default.GetByteCount(FullName) <= 20) ? FullName : FullName.Substring(0, 10)));
            items.Add("Note", "");
            items.Add("TelAndAddress", TelAndAddress);
            items.Add("Abstract", "");
            items.Add("BankID", "");
            items.Add("BankAccount", "");
            items.Add("MnemCode", "");
            items.Add("SetAmount", "0");
            items.Add("Receivable", "0");
            items.Add("LinkComment1", LinkComment1);
            items.Add("LinkSex1", "1");
            items.Add("ShareState", "YGSKC330313L000000025");
            items.Add("SetDate", AppConfig.ShortDate);
            items.Add("Colligate2", AppConfig.ShortDate);
            items.Add("LinkTel1", LinkTel1);
            items.Add("LinkBirthday1", "");
            items.Add("LinkOfficeTel1", "");
            items.Add("LinkHomeTel1", "");
            items.Add("LinkFax", "");
            items.Add("LinkPost1", "");
            items.Add("LinkAddr1", "");
            items.Add("LinkOICQ1", "");
            items.Add("LinkMan1", LinkMan1);
            items.Add("LinkSex2", "1");
            items.Add("LinkEmail1", "");
            items.Add("LinkMan2", "");
            items.Add("LinkComment2", "");
            items.Add("LinkBirthday2", "");
            items.Add("LinkMobile1", LinkMobile1);
            items.Add("LinkOfficeTel2", "");
            items.Add("LinkHomeTel2", "");
            items.Add("LinkFax2", "");
            items.Add("LinkMobile2", "");
            items.Add("LinkTel2", "");
            items.Add("LinkSex3", "1");
            items.Add("PriceType", "110002");
            items.Add("LinkPost2", "");
            items.Add("LinkAddr2", "");
            items.Add("LinkOICQ2", "");
            items.Add("LinkEmail2", "");
            items.Add("LinkMan3", "");
            items.Add("LinkComment3", "");
            items.Add("LinkBirthday3", "");
            items.Add("LinkOfficeTel3", "");
            // SetTime is formatted with the current culture, so its text depends on the server's
            // regional settings.
            items.Add("SetTime", DateTime.Now.ToString());
            items.Add("rate", "1");
            items.Add("UserState", "1");
            items.Add("Invoicetitle", FullName.Trim());
            items.Add("PriDisRate", "0");
            items.Add("DefTemplNoEmp", "");
            items.Add("ReticuleFeeRate", "0");
            items.Add("ETypeID", "");
            items.Add("QuacFeeRate", "0");
            items.Add("DefTemplNoStore", "");
            items.Add("Builder", "");
            items.Add("Checker", "");
            items.Add("SetYear", "0");
            // Cby carries GatherBTypeID, and the same value later decides whether BtypeID is
            // pointed at the partner itself.
            items.Add("Cby", GatherBTypeID);
            items.Add("SetPeriod", "0");
            items.Add("ZuoFei", "0");
            items.Add("EorAAgentBillID", "");
            // The helper returns a table, and only a non-empty table counts as a successful insert
            // here.
            dt = DBHelperFactory.CreateDBHelper(DbName).Add("t_ba_base_businesspartner", CommUtils.CreateParameters(items));
            string id = "";
            if (dt.Rows.Count > 0)
            {
                DbHelperSQL dbHelperSQL = DBHelperFactory.CreateDBHelper(DbName);
                string[] cmdparam = new string[5];
                // Builds the text usp_OtherceMobilEditCustomer 'code','name', with quotes doubled
                // so that a value such as O'Neil becomes 'O''Neil' and stays a single argument.
                cmdparam[0] = "usp_OtherceMobilEditCustomer '";
                cmdparam[1] = EscapeSqlText(UserCode);
                cmdparam[2] = "','";
                cmdparam[3] = EscapeSqlText(FullName);
                cmdparam[4] = "'";
                // The procedure's single scalar result is taken as the new partner's id and is
                // used as the key for every following step.
                id = dbHelperSQL.GetSingle(string.Concat(cmdparam), 0).ToString();
                // Without a gathering partner, the row's BtypeID is set to its own id and
                // LASTUPDATEDT is refreshed.
                if (GatherBTypeID == "")
                {
                    DbHelperSQL dbHelperSQL2 = DBHelperFactory.CreateDBHelper(DbName);
                    string[] cmdparam2 = new string[5];
                    cmdparam2[0] = "UPDATE t_ba_base_businesspartner SET BtypeID = '";
                    cmdparam2[1] = id;
                    cmdparam2[2] = "' ,LASTUPDATEDT = GETDATE() WHERE ID = '";
                    cmdparam2[3] = id;
                    cmdparam2[4] = "' ";
                    dbHelperSQL2.ExecuteSql(string.Concat(cmdparam2));
                }
                // The empty catch makes every step below best-effort: a failure leaves the partner
                // row in place and still returns id.
                try
                {
                    if (id != "")
                    {
                        // The existence check and the update go through the implementation chosen
                        // by editionname, while the insert branch calls this instance's own
                        // method.
                        BasePhoneInterface BPF = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        if (BPF.UpdateCustomerifexists(DbName, id))
                        {
                            // TelAndAddress is passed for two consecutive arguments, and the
                            // boolean result is not acted on.
                            if (BPF.UpdateCustomerupdate(DbName, id, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {

                            }
                        }
                        else
                        {
                            // When no pending record exists for this id, one is created, with
                            // loginid passed twice.
                            bool upPriceTrackingbool = UpdateCustomerinsertdatashenhe(DbName, "", id, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // A null Longitude throws here, and the catch above absorbs it, so
                        // location and line records are skipped.
                        if (Longitude.ToString() != "")
                        {
                            bool AddPriceTrackingLocus_JC = savedata(DbName, id, Longitude, Latitude);
                        }
                        // A line-delivery record is written only when LineID is non-empty.
                        if (!objUtils.IsEmpty(LineID))//线路交货点
                        {
                            bool priceTrackingChuLikeBool = insertnewbtypeid(DbName, id, LineID, loginid);
                        }
                    }
                }
                catch
                { }
                return id;
            }
            else
            {
                return id;
            }
        }
        /// <summary>
        /// 获取最近提交的价格追踪单
        /// </summary>
        /// <param name="PTypeID">价格类型</param>
        /// <param name="BTypeID">商业伙伴id</param>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            // Returns up to ten of the most recent active price-tracking rows as the union of two
            // top-5 queries. Rows with a null Usedstatus count as 1029.
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            // fix filters the first query on its own columns; fixTo filters the second query on
            // the joined partner table b.
            string fix = "";
            if (objUtils.ConvertStringTo(PTypeID).ToString() != "")
            {
                try
                {
                    string type = PTypeID;
                    // A single type id becomes an equality test, and a comma list becomes an IN
                    // list. Example: "A,B" gives " and ptypeid in('A','B')".
                    if (type.Split(new char[] { ',' }).Length == 1)
                    {
                        fix = " and ptypeid='" + EscapeSqlText(PTypeID) + "'";
                    }
                    else
                    {
                        fix = " and ptypeid in(" + ToSqlInList(PTypeID) + ")";
                    }
                }
                catch
                {
                    // If building the list throws, the whole PTypeID falls back to a single quoted
                    // equality value.
                    fix = " and ptypeid='" + EscapeSqlText(PTypeID) + "'";
                }

            }
            if (objUtils.ConvertStringTo(BTypeID).ToString() != "")
            {
                fix = fix + " and btypeid='" + EscapeSqlText(BTypeID) + "'";
            }


            // Builds the same filter as fix, but qualified with alias b for the joined partner
            // table.
            string fixTo = "";
            if (objUtils.ConvertStringTo(PTypeID).ToString() != "")
            {
                try
                {
                    string type = PTypeID;
                    if (type.Split(new char[] { ',' }).Length == 1)
                    {
                        fixTo = " and b.ptypeid='" + EscapeSqlText(PTypeID) + "'";
                    }
                    else
                    {
                        fixTo = " and b.ptypeid in(" + ToSqlInList(PTypeID) + ")";
                    }
                }
                catch
                {
                    fixTo = " and b.ptypeid='" + EscapeSqlText(PTypeID) + "'";
                }

            }
            if (objUtils.ConvertStringTo(BTypeID).ToString() != "")
            {
                fixTo = fixTo + " and b.btypeid='" + EscapeSqlText(BTypeID) + "'";
            }
            // The first branch takes rows whose DOrderType matches STYPEID and returns an empty
            // VarietyName.
            strSql.Append("SELECT ID,BtypeID,PtypeID,PriceTag,PriceTagPrice,SubPriceTag,SubPriceTagPrice,Description,ts,Purpose,PurposeComment,Memo,Position,'' as VarietyName,SaleManID,Utype,EType,OPerOrg,0 as childCount  from(	 ");
            strSql.Append("Select Top 5 DTracking.ID,DTracking.BtypeID,DTracking.PtypeID,DTracking.PriceTag,DTracking.PriceTagPrice,DTracking.SubPriceTag,");
            strSql.Append("DTracking.SubPriceTagPrice,DTracking.Description,DTracking.ts,dtracking.Purpose,dtracking.PurposeComment,DTracking.Memo,DTracking.Position,DTracking.SaleManID,");
            strSql.Append("'' as Utype,'' as EType,dtracking.OperOrg From T_MA_Market_PriceTracking DTracking where isnull(DTracking.Usedstatus,1029)=1029" + fix);
            // A null STYPEID passes through EscapeSqlText unchanged and concatenates as empty
            // text, so it matches rows whose DOrderType is null or ''.
            strSql.Append(" and isnull(DTracking.DOrderType,'')='" + EscapeSqlText(STYPEID) + "' Order By DTracking.ts Desc");
            // UNION rather than UNION ALL drops rows that are identical in every column across the
            // two branches.
            strSql.Append(") as a UNION SELECT ID,BtypeID,PtypeID,PriceTag,PriceTagPrice,SubPriceTag,SubPriceTagPrice,Description,ts,Purpose,PurposeComment,Memo,Position,VarietyName,SaleManID,Utype,EType,OPerOrg,0 as childCount from( ");
            strSql.Append("Select Top 5 dTracking.ID,dTracking.BtypeID,dTracking.PtypeID,dTracking.PriceTag,dTracking.PriceTagPrice,dTracking.SubPriceTag,dTracking.SubPriceTagPrice,dTracking.Description,dTracking.ts,");
            strSql.Append("dtracking.Purpose,dtracking.PurposeComment,dTracking.Memo,dTracking.Position,pr.ID as VarietyName,dTracking.SaleManID,'' as Utype,'' as EType,dTracking.OperOrg ");
            // The second branch takes rows with a non-empty hastcolSub6, exposing the matching
            // pr.ID as VarietyName through the left join.
            strSql.Append("From T_MA_Market_PriceTracking dTracking left join T_Ba_Market_PriceTracking3 pr on dTracking.hastcolSub6=pr.ID ");
            strSql.Append("join t_BA_Base_BusinessPartner b   on dtracking.btypeid=b.id ");
            // This branch also requires the row's price type to be a child of PTypeID, and the
            // whole PTypeID string is used as that parent id.
            strSql.Append("where isnull(dTracking.Usedstatus,1029)=1029 and dTracking.hastcolSub6<>''  " + fixTo + " and dTracking.ptypeid in (Select ID From T_BD_Base_PriceType Where ParID='" + EscapeSqlText(PTypeID) + "') ");
            strSql.Append(" Order By dTracking.ts Desc");
            strSql.Append(") as b");
            return PZBase.GlobaInterface.ReturnDataTable(DBHelperFactory.CreateDBHelper(DbName), strSql.ToString(), dt);
        }
        /// <summary>
        /// 费用参照（业务单据相关方的下拉项）
        /// </summary>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            string strSql = "";

            // Unions partner accounts, whose code and name are the trimmed AccountNum followed by
            // approvedloadcapacity, with companies, persons, departments and partners. Each source
            // is tagged with its own CreationID constant, and partners show code-name. Account
            // rows come only from partners whose corporationid differs from corpid.
            strSql = @"  select b.id,b.AccountNum as MnemCode,null as cby,b.btypeid,b.account,b.bankid,b.parid, RTRIM(b.AccountNum) + b.approvedloadcapacity as code, RTRIM(b.AccountNum) + b.approvedloadcapacity as name,  22103 as creationid,1001 as modified,c.corporationid,c.corpid,c.smbid,c.usereaddrid,c.useremployeeid,c.usereaddr,c.useremployee,c.eorabillid,c.eoraagenttype,c.eoraqualitytype,c.quacfeerate,c.reticulefeerate,c.htattachment,c.htcomment,C.LASTUPDATEDT,c.itemmasterid,c.descriptt from t_ba_base_businessPartnerAccount b,t_ba_base_businessPartner c where c.corporationid <> c.corpid and b.parid =c.id  union select id,'' as MnemCode,null as cby ,b.* ,'' as corporationid,'' as corpid,'' as smbid,'' as usereaddrid,'' as useremployeeid ,'' as usereaddr,'' as useremployee,'' as eorabillid,'' as eoraagenttype,'' as eoraqualitytype, '' as quacfeerate , '' as reticulefeerate,'' as htattachment,'' as htcomment,'' as lastupdatedt,'' as itemmasterid,'' as descriptt from (select id, code,code as name,22103 as CreationID,1001 as modified  from vw_ba_base_company union select id ,code,code as name, '22901' as CreationID,1001 as modified from vw_ba_base_person union select id ,code,code as name, '22903' as CreationID,1001 as modified from  vw_ba_base_operationaldepartment union select id ,code as code,code +'-'+name as name, '22106' as CreationID,1001 as modified from vw_ba_base_businessPartner) b";
            DataTable dt = new DataTable();
            return PZBase.GlobaInterface.ReturnDataTable(DBHelperFactory.CreateDBHelper(DbName), strSql, dt);
        }
        /// <summary>
        /// 往来单位参照（核算公司负责资金停留在此的往来单位）
        /// </summary>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            string strSql = "";

            // Unions companies, persons, departments, stores and partners into one list.
            // Departments are named code-name, stores code name, and partners code-name(full
            // region name) via dbo.GETREGIONALLNAME. The partner branch also fills RegionId from
            // that function.
            strSql = @"select '' as thecurrency,isnull(b.descriptt,'') as descriptt,0 as DescriptDetail,1 as AccountingMethod,b.Id,B.LASTUPDATEDT,b.RegionID,b.UsedStatus,b.Code,b.Name,b.cby,nution,b.BankID,b.BankAccount from (select c.descriptt,0 as DescriptDetail,1 as AccountingMethod,c.Id,c.RegionID,c.UsedStatus,c.Code,c.Name,C.LASTUPDATEDT,null as cby,nution,'' as BankID,'' as BankAccount from vw_ba_base_company c  union  select '' as descriptt,0 as DescriptDetail,1 as AccountingMethod,p.Id,p.RegionID,p.UsedStatus,p.Code,p.Name,p.LASTUPDATEDT,null as cby,p.nution,'' as BankID,'' as BankAccount from vw_ba_base_person p union select '' as descriptt,0 as DescriptDetail,1 as AccountingMethod,o.Id,o.RegionID,o.UsedStatus,o.Code,cast (o.code as varchar(32)) + '-' +o.Name as name, O.LASTUPDATEDT,null as cby,o.nution,'' as BankID,'' as BankAccount	from vw_ba_base_operationaldepartment o	union select '' as descriptt,0 as DescriptDetail,1 as AccountingMethod,S.Id,S.RegionID,S.UsedStatus,S.Code,cast (s.code as varchar(32)) + ' ' +S.Name as name,S.LASTUPDATEDT,null as cby,s.nution,'' as BankID,'' as BankAccount	from vw_ba_base_store s	union select '' as descriptt,R.ContractETypeid as AccountingMethod,R.ContractDetail as DescriptDetail,R.id,dbo.GETREGIONALLNAME(R.Id) as RegionId,R.UsedStatus,R.Code, cast (R.Code as varchar(32))+ '-' + R.Name + '(' + dbo.GETREGIONALLNAME(R.Id) + ')' as Name, R.LASTUPDATEDT,cby,nution,'' as BankID,'' as BankAccount from vw_ba_base_businessPartner R) b";
            DataTable dt = new DataTable();
            return PZBase.GlobaInterface.ReturnDataTable(DBHelperFactory.CreateDBHelper(DbName), strSql, dt);
        }
        /// <summary>
        /// 获取未审核单据
        /// </summary>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // Null BillTypeID becomes "" only when EditionName is empty as well, because the check
            // is on their concatenation.
            if (objUtils.ConvertStringTo(BillTypeID + EditionName) == "")
            {
                if (BillTypeID == null) { BillTypeID = ""; }
            }
            // Five incoming bill type ids are swapped for other ids before the query runs. Each
            // check sees the result of the previous one, and none of the replacement ids is tested
            // again.
            if (BillTypeID == "1003002113457740")
            {
                BillTypeID = "1003002113701500";
            }
            if (BillTypeID == "1003002114038532")
            {
                BillTypeID = "1003002112422683";
            }
            if (BillTypeID == "1003002113904000")
            {
                BillTypeID = "1003002112589418";
            }
            if (BillTypeID == "1003002113125863")
            {
                BillTypeID = "1003002113125944";
            }
            if (BillTypeID == "1003002115217528")
            {
                BillTypeID = "1003002113667131";
            }
            // Values travel as named parameters to usp_Common_Proc_GetNeedAudit, so no quote
            // escaping is needed here.
            IDataParameter[] parameters = new IDataParameter[9];
            parameters[0] = DataParam.CreateParam("OperatorId", OperatorId);
            parameters[1] = DataParam.CreateParam("StartDate", StartDate);
            parameters[2] = DataParam.CreateParam("EndDate", EndDate);
            parameters[3] = DataParam.CreateParam("BillCode", BillCode);
            parameters[4] = DataParam.CreateParam("BillTypeID", BillTypeID);
            parameters[5] = DataParam.CreateParam("STypeID", STypeID_);
            parameters[6] = DataParam.CreateParam("Comment", Comment);
            parameters[7] = DataParam.CreateParam("AudState", AudState);
            DataTable dt = new DataTable();
            return PZBase.GlobaInterface.ReturnDataTable(DBHelperFactory.CreateDBHelper(DbName), "usp_Common_Proc_GetNeedAudit", parameters, dt);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal. Example:
        /// O'Neil becomes O''Neil. Null passes through unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma list into quoted SQL items. Each item is trimmed and loses one surrounding
        /// pair of quotes before being escaped and requoted. Example: " 'A', B" becomes 'A','B'. A
        /// lone ' is too short to strip, so it becomes ''''.
        /// </summary>
        private static string ToSqlInList(string value)
        {
            string[] parts = value.Split(new char[] { ',' });
            for (int i = 0; i < parts.Length; i++)
            {
                string item = parts[i].Trim();
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2);
                }
                parts[i] = "'" + EscapeSqlText(item) + "'";
            }
            return string.Join(",", parts);
        }
    }

}
