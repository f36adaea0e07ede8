/*
 * Overrides the phone-interface lookups for one backend: serial records, price-adjustment rows,
 * bills awaiting audit, the bill-approval call, the audit right, product images, and several
 * reference lists. Every method builds its connection string from DbName through
 * DataHelper.BuildCYConnectionString and then follows one of two paths. Some compose SQL text and
 * run it through RunSelect or RunSelectCY; these pass caller values through EscapeSqlLiteral
 * before placing them inside quoted literals. The others call a stored procedure through RunSP
 * with SqlParameter values. The methods share no fields or state, so they can be called in any
 * order.
 */
using DBUtility;
using DBUtility.PhoneInterface;
using Model;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        /// 串码信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Serial"></param>
        /// <returns></returns>
        public override DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
        {
            // The optional ReadId filter stays empty unless STypeID_ is non-null and non-empty
            // after ToSafeString, so the query then spans all ReadIds.
            string insql = "";
            if (STypeID_ != null)
            {
                if (FormatUtils.ToSafeString(STypeID_) != "")
                {
                    insql = String.Format(" and ReadId = '{0}'", EscapeSqlLiteral(STypeID_));
                }
            }

            // Only slots 0 to 5 are filled. String.Concat treats the remaining null elements as
            // empty strings, so the unused slots add nothing to the SQL.
            string[] strArray = new string[0x20];
            strArray[0] = "select Serial.ReadId,ReadName,ProdDate,InStockDate,OutStockDate,KillDate,SerialState,Comment,Serial.TypeId,UseType,Packing,SaleDate,SalePrice,Serial.ClientId,ClientName from Serial left join Client on Client.ClientId = Serial.ClientId where SerialId = '";
            strArray[1] = EscapeSqlLiteral(Serial);

            // Whatever the caller passes as KtypeId is compared against the IsStop column, not a
            // KtypeId column.
            strArray[2] = "' and IsStop = '";

            strArray[3] = EscapeSqlLiteral(KtypeId);
            strArray[4] = "' ";
            // The optional ReadId clause goes last so that it follows the closing quote of the
            // IsStop literal.
            strArray[5] = insql;

            string Sql = string.Concat(strArray);
            DataTable getCYData = new DataTable();
            // The left join keeps serials that have no matching Client row, with null ClientName
            // in that case.
            return DataHelper.RunSelect(DataHelper.BuildCYConnectionString(DbName), DBUtility.FormatUtils.ToSafeString(Sql), getCYData);
        }
        /// <summary>
        /// 调整价明细
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="PTypeID"></param>
        /// <param name="BTypeID"></param>
        /// <param name="STYPEID"></param>
        /// <returns></returns>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            StringBuilder strString = new StringBuilder("");
            DataTable getCYData = new DataTable();
            // The filters build up as " and ..." fragments. The WHERE clause begins with 1=1 so
            // that an empty fragment still yields valid SQL.
            string insql = "";
            if (FormatUtils.ToSafeString(PTypeID) != "")
            {
                try
                {
                    string IsL = PTypeID;

                    // Split on '2' gives one element only when PTypeID has no '2' character. For
                    // example, "1345" is filtered to PCTypeid '56', while "1234" is filtered to
                    // every PCTypeid except '52'.
                    if (IsL.Split(new char[] { '2' }).Length == 1)
                    {
                        insql = String.Format(" and  PTypeid = '{0}' and PCTypeid = '56' ", EscapeSqlLiteral(PTypeID));
                    }
                    else
                    {
                        insql = String.Format(" and  PTypeid = '{0}' and PCTypeid <> '52' ", EscapeSqlLiteral(PTypeID));
                    }
                }
                catch
                {
                    // If the split throws, the code falls back to the same filter used for an id
                    // without a '2'.
                    insql = String.Format(" and  PTypeid = '{0}' and PCTypeid = '56' ", EscapeSqlLiteral(PTypeID));
                }
            }
            if (FormatUtils.ToSafeString(BTypeID) != "")
            {
                // The BTypeID filter is appended to any PTypeID filter, so both can apply at once.
                insql = insql + String.Format(" and BTypeID = '{0}' ", EscapeSqlLiteral(BTypeID));
            }
            // Names are looked up with correlated subqueries rather than joins, so a missing
            // lookup row yields a null column instead of dropping the price row.
            strString.Append(" select (select ptypename from ptype where ptype.PTypeId = TList.PTypeId) ProductName,PriceTrackId,Comment,(select typename from ptypecl c where c.typeid = TList.PCTypeId) PriceType ");
            strString.Append(" ,ReadId,UnitPrice,MinPrice,LastPrice,DiscountRate,BeginTime,EndTime,State ");
            strString.Append(" ,(select brandname from brand c where c.brandid = TList.BrandId) BrandName ");
            strString.Append(" ,(select typename from ptypecl c where c.typeid = TList.CTypeId) Class ");
            // Holiday is read from the parent of the CTypeId class, one level up in ptypecl.
            strString.Append(" ,(select stypename from ptypecl c where c.typeid = (select parentid from ptypecl d where d.typeid = TList.CTypeId)) Holiday ");
            strString.Append(" ,(select btypename from btype c where c.BTypeid=TList.BTypeid) BTypeName ");
            strString.Append(" from PriceTrack TList ");
            strString.Append(" where 1=1 " + insql);
            return DataHelper.RunSelect(DataHelper.BuildCYConnectionString(DbName),
                DBUtility.FormatUtils.ToSafeString(strString), getCYData);
        }

        /// <summary>
        /// 单据审批
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <returns></returns>
        public override DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid)
        {
            DataTable dt = new DataTable();

            // Only bill types 2222 and 2215 are sent to the procedure as 39499. Every other value,
            // including null, becomes 14008.
            if (billtypeid == "2222" || billtypeid == "2215")
            {
                billtypeid = "39499";
            }
            else
            {
                billtypeid = "14008";
            }
            // IsSystem and IsAutoAudit are always sent as "0". Only the employee, bill id and
            // mapped type vary per call.
            IDataParameter[] parameters = new IDataParameter[]
            {
                    new SqlParameter("@EmployeId", Etypeid),
                    new SqlParameter("@Id", Billid),
                    new SqlParameter("@BillTypeId", billtypeid),
                    new SqlParameter("@IsSystem", "0"),
                    new SqlParameter("@IsAutoAudit", "0")
            };
            dt = DataHelper.RunSP(DataHelper.BuildCYConnectionString(DbName), "sp_BillApprove7", parameters, dt);
            return dt;
        }

        /// <summary>
        /// 审核的单据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <returns></returns>
        public override DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate , string EndDate ,
             string BillCode, string BillTypeID, string Comment, string AudState)
        {
            DataTable dt = new DataTable();
            DataTable ShowDataTable = new DataTable();
            // These sequential checks each compare against the current value. None of the
            // replacement codes matches a later key, so each input is remapped at most once. For
            // example, 2341 becomes 2222 and stays 2222.
            if (FormatUtils.ToSafeString(BillTypeID) == "805")
            {
                BillTypeID = "2255";
            }
            if (FormatUtils.ToSafeString(BillTypeID) == "2341")
            {
                BillTypeID = "2222";
            }
            if (FormatUtils.ToSafeString(BillTypeID) == "921")
            {
                // Codes 921 and 665 are assigned to themselves, so they reach the procedure
                // unchanged, like any code not listed here.
                BillTypeID = "921";
            }
            if (FormatUtils.ToSafeString(BillTypeID) == "665")
            {
                BillTypeID = "665";
            }
            if (FormatUtils.ToSafeString(BillTypeID) == "2338")
            {
                // The 2222 and 2215 produced from 2341 and 2338 are the codes that
                // GetBillDateorPerson maps to 39499.
                BillTypeID = "2215";
            }
            if (FormatUtils.ToSafeString(BillTypeID) == "2590")
            {
                BillTypeID = "2262";
            }
            if (FormatUtils.ToSafeString(BillTypeID) == "12502")
            {
                BillTypeID = "2269";
            }


            #region 加载审核的数据
            IDataParameter[] parameters = new IDataParameter[]
            {
                    new SqlParameter("@EmployeId", OperatorId),
                    new SqlParameter("@BeginDate", StartDate),
                    new SqlParameter("@EndDate", EndDate),
                    new SqlParameter("@BillCode", BillCode),
                    new SqlParameter("@BillType", BillTypeID),
                    new SqlParameter("@STypeId", STypeID_),
                    new SqlParameter("@Comment", Comment),
                    new SqlParameter("@AudState", AudState)
            };
            // The result comes from sp_GetBillListToAudit, which receives the dates, bill code,
            // comment and audit state exactly as the caller passed them.
            ShowDataTable = DataHelper.RunSP(DataHelper.BuildCYConnectionString(DbName), "sp_GetBillListToAudit", parameters, ShowDataTable);
            #endregion

            return ShowDataTable;
        }

        /// <summary>
        /// 是否有审核权限
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ETypeID_"></param>
        /// <returns></returns>
        public override Boolean GetIfAudit(string DbName, string ETypeID_)
        {
            Boolean IsAudit = false;
            string Sql = "";

            // The query counts Employee rows with this id whose IsAudit is 1. The count text is
            // then turned into the returned flag by DBHelper.StrToBoolean.
            Sql = String.Format("select count(*) from Employee where EmployeeId = '{0}' and IsAudit = 1 ", EscapeSqlLiteral(ETypeID_));
            IsAudit = DBHelper.StrToBoolean(DataHelper.RunSelectCY(DataHelper.BuildCYConnectionString(DbName), DBUtility.FormatUtils.ToSafeString(Sql)));
            return IsAudit;
        }

        /// <summary>
        /// 商品图片信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override String images(string DbName, string ptypeid)
        {
            String sql = "";
            // The image is read by position: column 1 in the row, because ptypeid is selected
            // first.
            sql = String.Format("select ptypeid,image from  ptype where PTypeId = '{0}' ", EscapeSqlLiteral(ptypeid));
            DataTable Tb = new DataTable();
            try
            {
                // Any exception from the query is swallowed, leaving Tb without rows, so the
                // method falls through to the no-image text. The check below reads Tb, the table
                // handed to RunSelect, rather than getT.
                DataTable getT = DataHelper.RunSelect(DataHelper.BuildCYConnectionString(DbName), DBUtility.FormatUtils.ToSafeString(sql), Tb);
            }
            catch (Exception)
            {
            }

            // Rows[0] is only read when at least one row exists, because of short-circuit
            // evaluation. When several products share the id, only the first row is used.
            if (FormatUtils.ToSafeInt(Tb.Rows.Count) > 0 && !(Tb.Rows[0][1] is DBNull))
            {
                // Assumes a non-null image column holds a byte array; a DBNull image yields the
                // no-image text.
                return Convert.ToBase64String((byte[])Tb.Rows[0][1]);
            }
            else
            {
                return "暂无图片";
            }
        }

        /// <summary>
        /// 经销商
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            string strSql = "";
            // Only clients that are not stopped and have ArriveMoney above zero are listed.
            strSql = "select ClientId, ClientName from Client where IsStop= 0 and ArriveMoney>0";
                DataTable UserTable = new DataTable();
                DataTable ShowDataTable = DataHelper.RunSelect(DataHelper.BuildCYConnectionString(DbName),
                DBUtility.FormatUtils.ToSafeString(strSql), UserTable);
                return ShowDataTable;
        }
        /// <summary>
        /// 会员
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere)
        {
            string strSql = "";
            // Every card type row is returned with no filter.
            strSql = "select CardTypeId,CardTypeName,Integral,CardCount,CardName from BelratorVipCardType  ";
            DataTable UserTable = new DataTable();
            DataTable ShowDataTable = DataHelper.RunSelect(DataHelper.BuildCYConnectionString(DbName),
            DBUtility.FormatUtils.ToSafeString(strSql), UserTable);
            return ShowDataTable;
        }
        /// <summary>
        /// 会员信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            string strSql = "";
            // The left join keeps cards whose CardLevel matches no card type, with a null
            // CardTypeName.
            strSql = " SELECT [CardId],info.[CardCode],info.[PassCode],info.[CardBalance],info.[CardTotal],info.[TotalIntegral],info.[CardName],info.[CardTel], "+ 
            "info.[CardLevel],info.[CardState],info.[LogOutOrBook],info.[IServiceTimes],info.[AddDate] "+
	        ",Type.CardTypeName  FROM [BelratorVipCardInfo]  info "+ 
	        " left join BelratorVipCardType Type on info.CardLevel=Type.CardTypeId ";
            DataTable UserTable = new DataTable();
            DataTable ShowDataTable = DataHelper.RunSelect(DataHelper.BuildCYConnectionString(DbName),
            DBUtility.FormatUtils.ToSafeString(strSql), UserTable);
            return ShowDataTable;
        }
        /// <summary>
        /// 库存表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            StringBuilder strCon = new StringBuilder("");
            // The stock list is always limited to the fixed kTypeId '2129'.
            strCon.Append(" select Name,KtypeName,Qty,Skid,TypeId from Goodsstocks I where kTypeId = '2129' ");
            string strSql = strCon.ToString();
            DataTable UserTable = new DataTable();
            DataTable ShowDataTable = DataHelper.RunSelect(DataHelper.BuildCYConnectionString(DbName),
            DBUtility.FormatUtils.ToSafeString(strSql), UserTable);
            return ShowDataTable;
        }
        /// <summary>
        /// 费用项目
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            string strSql = "";
            // Only fee items with State 0 are listed.
            strSql = "select FeeName,FeeId,State,Comment  from fee where State=0";
            DataTable UserTable = new DataTable();
            DataTable ShowDataTable = DataHelper.RunSelect(DataHelper.BuildCYConnectionString(DbName),
                DBUtility.FormatUtils.ToSafeString(strSql), UserTable);
            return ShowDataTable;
        }
        /// <summary>
        /// 核算部门
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            string strSql = "";
            // The query climbs two levels of the AType hierarchy from strWhere. For example, if
            // A's parent is B and B's parent is C, passing A returns the row for C. An unknown id,
            // or one without a grandparent, returns an empty table.
            strSql = String.Format(@"select Atypeid, ATypeName from Atype where Atypeid in
                                         (select parentid from AType where Atypeid in
                                         (select parentid from AType where Atypeid = '{0}'))", EscapeSqlLiteral(strWhere));
            DataTable UserTable = new DataTable();
            DataTable ShowDataTable = DataHelper.RunSelect(DataHelper.BuildCYConnectionString(DbName),
                DBUtility.FormatUtils.ToSafeString(strSql), UserTable);
            return ShowDataTable;
        }
    }
}
