/*
 * Runs dealer-registration and account-set queries for the ERPA8Solrarel edition by building T-SQL
 * text and sending it through DbHelperSQL to the database named by the caller. Each method
 * assembles its statement by string formatting or by joining string arrays, passing each value
 * placed inside a single-quoted literal through Quote. It then either executes the statement and
 * reports whether any row was affected, or returns the first table of the result. The methods
 * share no instance state, and each query gets a newly constructed DbHelperSQL. Reads come mostly
 * from eas_systemmasterdata.ad.ServerInfo and the eas_virtual_config registration tables, and
 * GetDealerstRegisterIstop copies unit data from the former into the latter.
 */
using Model;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Æì½¢
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a T-SQL '...' literal: O'Neil
        /// becomes O''Neil. Null stays null, and both string.Format and string.Join render a null
        /// argument as empty text, so a null input ends up as ''.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns false without touching the database when btypeid is empty. Otherwise it runs the
        /// statement built below and returns true only when ExecuteSql reports a count above zero.
        /// </summary>
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            string DateWhere = "";
            if (string.IsNullOrEmpty(staDate) == false)
            {
                DateWhere = DateWhere + string.Format("select ierp.own.fn_sys_str2date('{0}')=", Quote(staDate));
            }
            if (string.IsNullOrEmpty(endDate) == false)
            {
                DateWhere = DateWhere + string.Format("select ierp.own.fn_sys_str2date('{0}')=", Quote(endDate));
            }
            // btypeid is the only required argument: staDate and endDate may be empty, but an
            // empty btypeid ends the method here with false.
            if (string.IsNullOrEmpty(btypeid) == false)
            {
                DateWhere = DateWhere + string.Format("select '{0}'=", Quote(btypeid));
            }
            else
            {
                return false;
            }
            // {0} is the database prefix from QuoteIdentifier(billNid) and is used for every
            // table; {2} is the quoted start date, emitted as the constant column sdate. The inner
            // query counts detail rows per bill cid and dDate and is joined back to the header on
            // cid, so a header with no detail rows drops out of the result.
            String hql = String.Format(@"select a.*,ierp.own.fn_sys_date2str(a.dDate) as dDates from {0}.own.t_itf_httpbill a inner join (SELECT {0}.own.t_itf_httpbill.cid,{0}.own.t_itf_httpbill.dDate,COUNT(*) as count ,'{2}' as sdate    FROM  {0}.own.t_itf_httpbill  INNER JOIN   {0}.own.t_itf_httpbilldetail  ON   {0}.own.t_itf_httpbill.cid =  {0}.own.t_itf_httpbilldetail.cid group by {0}.own.t_itf_httpbill.cid,{0}.own.t_itf_httpbill.dDate)b on a.cid=b.cid;", QuoteIdentifier(billNid), DateWhere, Quote(staDate), Quote(billNid));
            if (new DbHelperSQL(DBName).ExecuteSql(hql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// ÅÐ¶ÏÊÇ·ñ¾­ÏúÉÌ×¢²á
        /// </summary>
        /// <returns></returns>
        public override bool IsHaveDealersData(string DbName)
        {
            // Reads the largest cname in ServerInfo; the method answers true when the returned
            // table has at least one row.
            var PingMingData = @"select  max(cname) From eas_systemmasterdata.ad.ServerInfo ";
            if (new DbHelperSQL(DbName).Query(PingMingData).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// »ñÈ¡¾­ÏúÉÌÏÂËùÓÐÕËÌ×
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDealersData(string VirualName, string DbName)
        {
            // A non-empty VirualName becomes a where clause matching ServerInfo.cname exactly;
            // empty or null leaves the query unfiltered, so every account set is listed.
            if (string.IsNullOrEmpty(VirualName) == false)
            {
                VirualName = string.Format("where a.cname='{0}'", Quote(VirualName));
            }
            else
            {
                VirualName = "";
            }
            // Column derivation example: cseries ' A01 ' and cname 'Shop' give accname 'A01_Shop',
            // and a null cseries gives '_Shop'. A ccreator of 'ABCDEFGH' yields usercode 'ABCD'
            // (characters 1–4) and nameinaccset 'EFGH' (from character 5, up to 9 characters).
            // statu is fixed at 0, an unnamed constant 1 column follows, and rows come newest
            // ddatecreate first.
            var PingMingData = String.Format(@"select a.cmasterunitid as userId, 
	ltrim(rtrim(isnull(a.cseries,'')))+'_'+ltrim(rtrim(a.cname)) as accname,
	substring(a.ccreator,1,4) as usercode,
	ltrim(rtrim(isnull(a.ce1,''))) as orgcode,
	substring(a.ccreator,5,9) as nameinaccset,
	a.ccreator as name,
	a.cloginverifycode as password,
	0 as statu,
	cmemo as register,
	ltrim(rtrim(isnull(cseries,''))) as firmcode,
	ltrim(rtrim(cname)) as firmname,
	ltrim(rtrim(cdatapath)) as dbname,
	'' as more,
    1,a.ddatecreate,a.cdatapath
from eas_systemmasterdata.ad.ServerInfo as a
{0} order by a.ddatecreate desc", VirualName);
            return new DbHelperSQL(DbName).Query(PingMingData).Tables[0];
        }
        /// <summary>
        /// »ñÈ¡³¤¾­ÏúÉÌ×¢²áÐÅÏ¢
        /// </summary>
        /// <param name="VirualName"></param>
        /// <returns></returns>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            // Filters registrations by the device serial imei.clientsn when a value is given;
            // otherwise every registration is loaded.
            if (string.IsNullOrEmpty(VirualName) == false)
            {
                VirualName = string.Format("Where  imei.clientsn='{0}'", Quote(VirualName));
            }
            else
            {
                VirualName = "";
            }
            // The batch first fills a table variable from eas_virtual_config, joining each
            // registration to its unit and control rows and left-joining the province and city
            // names so missing ones become null. It then joins the table variable to ServerInfo on
            // cmasterunitid, so only units that also exist in eas_systemmasterdata come back, with
            // ServerInfo.ccreator exposed as cusername.
            var PingMingData = String.Format(@" declare @unit as table  
                                                (
	                                                cmasterunitid varchar(50),
	                                                ccontactperson varchar(50),
	                                                cphone varchar(50),
	                                                caddress varchar(50),
	                                                cname varchar(50),
	                                                cprovincename varchar(50),
	                                                ccityname varchar(50),
	                                                ulockuserqualty varchar(50),
	                                                upaymoney varchar(50),
	                                                cuserlock varchar(50),
	                                                dusedate datetime,
	                                                udayforfree varchar(50),
	                                                cclientsn varchar(50)
                                                )
                                                insert into @unit
                                                SELECT mu.cmasterunitid,mu.ccontactperson,mu.cphone,mu.caddress,mu.cname,prov.cprovincename,ci.ccityname,
	                                                sys.ulockuserqualty,sys.upaymoney,sys.cuserlock,sys.dusedate,sys.udayforfree,imei.clientsn
                                                FROM eas_virtual_config..[ad].ImeiRegisterInfo AS imei
                                                INNER JOIN eas_virtual_config.[ad].Mmasterunit AS mu ON mu.cmasterunitid=imei.userid
                                                INNER JOIN eas_virtual_config.[ad].SysMasterCtrlsConsign AS sys ON sys.cmasterunitid = mu.cmasterunitid
                                                LEFT JOIN eas_virtual_config.[ad].Mprovince  AS prov ON prov.cprovinceid=mu.cprovince
                                                LEFT JOIN eas_virtual_config.[ad].Mcity AS ci ON ci.ccityid=mu.ccity   
                                                {0}   
                                                SELECT dsys.ccreator AS cusername,unit.ccontactperson,unit.cphone,unit.caddress,unit.cname,unit.cprovincename,unit.ccityname,
																																										unit.ulockuserqualty,unit.upaymoney,unit.cuserlock,unit.dusedate,unit.udayforfree
														                    FROM @unit as unit
														                    INNER JOIN eas_systemmasterdata.ad.ServerInfo as dsys on dsys.cmasterunitid = unit.cmasterunitid",
                                  VirualName);
            // The final select is the batch's only result set and is returned as Tables[0].
            return new DbHelperSQL(DbName).Query(PingMingData).Tables[0];
        }
        /// <summary>
        /// ÐÞ¸Ä³¤¾­ÏúÉÌ×¢²áÐÅÏ¢(ÕâÀïÐèÒªÐµÄÔÆÊý¾Ý¿â)
        /// </summary>
        /// <param name="Cusercode">ÕÊºÅ</param>
        /// <param name="Company">¹«Ë¾Ãû³Æ</param>
        /// <param name="Sheng">Ê¡</param>
        /// <param name="Shi">ÊÐ</param>
        /// <param name="RegisterType">Ê¹ÓÃ²úÆ·ÐÍºÅ 2002ÎªÂõ²½50ÕË </param>
        /// <param name="Person">ÁªÏµÈË</param>
        /// <param name="Tel">ªÞ‡Åº≈</param>
        /// <param name="Usercount">ÓÃ»§Éè±¸Êý</param>
        /// <param name="Payfor">ÊÚÈ¨µÄÓÐÐ§ÆÚ£¬ÖÁ</param>
        /// <param name="banben">°æ±¾£¬ÖÐÑÌ90°æ½ÓÊÕµ½ÎªZY90</param>
        /// <param name="id">dllpath</param>
        /// <returns></returns>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            // With a virtual name, only the ServerInfo row whose cname matches is updated. Without
            // one, every row whose ccreator starts with erpa8 is updated, so a single call can
            // change many rows.
            string virtualsql = "";
            if (string.IsNullOrEmpty(virtualname) == false)
            {
                virtualsql = string.Format(" and dsys.cname ='{0}'", Quote(virtualname));
            }
            else
            {
                virtualsql = "and dsys.ccreator like 'erpa8%' ";
            }
            // Pieces are joined with no separator, and each Quote call sits between literal quote
            // characters, producing cuserunit = 'value' , cwork = '...' and so on. Payfor is
            // stored in cmemo, banben in ce1 and id in cdatapath, which GetDealersData reads back
            // as register, orgcode and dbname.
            string[] str = new string[]{
"update dsys set cuserunit  = '",
Quote(Cusercode),
"' , cwork = '",
Quote(Company),
"' , cprovince  = '",
Quote(Sheng),
"' , ccity = '",
Quote(Shi),
"' , crowned = '",
Quote(RegisterType),
"' , cfullName = '",
Quote(Person),
"' , cmobilephone  = '",
Quote(Tel),
"' , unumber = '",
Quote(Usercount),
"' , cmemo  = '",
Quote(Payfor),
"' , ce1 = '",
Quote(banben),
"' , cdatapath = '",
Quote(id),
"' from eas_systemmasterdata.ad.ServerInfo as dsys where 1=1 ",
virtualsql,
""
};
            string PingMingData = string.Join("", str);
            // True when at least one row was updated. A null argument is written as an empty
            // string rather than SQL NULL.
            if (new DbHelperSQL(DbName).ExecuteSql(PingMingData) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// »ñÈ¡³¤¾­ÏúÉÌ×¢²áÐÅÏ¢(ÕâÀïÐèÒªÐµÄÔÆÊý¾Ý¿â)
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            // Same selector as UpdateDealersRegisterInfo. Here the chosen text is appended to the
            // inner join's ON condition instead of a WHERE clause.
            string virtualsql = "";
            if (string.IsNullOrEmpty(virtualname) == false)
            {
                virtualsql = string.Format(" and dsys.cname ='{0}'", Quote(virtualname));
            }
            else
            {
                virtualsql = "and dsys.ccreator like 'erpa8%' ";
            }
            // Batch steps, in order: pick one unit (top 1, no ordering) from ServerInfo joined to
            // the systemmasterdata Mmasterunit, and load its contact, region, crowned and phone
            // into variables. Next, read its control values from Sysmasterctrlsconsign. Then
            // update the eas_virtual_config Mmasterunit and SysMasterCtrlsConsign rows for that
            // id, insert a SysMasterCtrlsConsign row, and finally select the id.
            string[] str = new string[]{
"declare ",
"@cmasterunitid varchar(50), ",
"@ccontactperson varchar(255),  ",
"@cprovince varchar(36), ",
"@ccity varchar(36),  ",
"@crowned int, ",
"@returnValue varchar(500),",
"@cphone varchar(50),",
"@ucount int, ",
"@exframe int ",
"select top 1 @cmasterunitid=mu.cmasterunitid,@ccontactperson=mu.ccontactperson,@cprovince = mu.cprovince,@ccity = mu.ccity, @crowned = mu.crowned , ",
"@cphone=cphone ",
"from eas_systemmasterdata.ad.ServerInfo as dsys   ",
"inner JOIN eas_systemmasterdata.ad.Mmasterunit AS mu    on mu.cmasterunitid = dsys.cmasterunitid",
virtualsql,
" select ",
"        @returnValue = consctrl.ulockuserqualty ,",
"        @ucount=consctrl.upaymoney ,",
"        @exframe=consctrl.udayforfree ",
"     from  eas_systemmasterdata.ad.Sysmasterctrlsconsign as consctrl",
" where consctrl.cmasterunitid = @cmasterunitid",
" update  eas_virtual_config.[ad].Mmasterunit set ",
"        ccontactperson = isnull(@ccontactperson,''), ",
"        cprovince = isnull(@cprovince,''), ",
"        ccity = isnull(@ccity,''), ",
"        crowned = isnull(@crowned,''), ",
"        cphone = @cphone",
"        where cmasterunitid = @cmasterunitid   ",
"    ",
"update  eas_virtual_config.[ad].SysMasterCtrlsConsign  set ",
"        ulockuserqualty = isnull(@returnValue,''),",
"        udayforfree = isnull(@exframe,0),",
"        upaymoney = isnull(@ucount,0) ",
" where cmasterunitid = @cmasterunitid",
" insert eas_virtual_config.[ad].SysMasterCtrlsConsign ",
" (cmasterunitid,ulockuserqualty,udayforfree,upaymoney) " ,
" values(isnull(@cmasterunitid,''),isnull(@returnValue,''),isnull(@exframe,0),isnull(@ucount,0)  )" ,
" select @cmasterunitid","" 
                            
};
            // If no unit matches, every variable stays NULL and the updates match nothing. The
            // insert then stores '' as the id, '' as ulockuserqualty and 0 for both counts.
            string PingMingData = string.Join("", str);

            // The caller receives a one-row, one-column table holding the chosen unit id, or NULL
            // when nothing matched.
            return new DbHelperSQL(DbName).Query(PingMingData).Tables[0];

        }
        /// <summary>
        /// ÐÞ¸Ä³¤¾­ÏúÉÌ×¢²áÐÅÏ¢(ÕâÀïÐèÒªÐµÄÔÆÊý¾Ý¿â)
        /// </summary>
        /// <param name="Cusercode">ÕÊºÅ</param>
        /// <param name="Company">¹«Ë¾Ãû³Æ</param>
        /// <param name="Sheng">Ê¡</param>
        /// <param name="Shi">ÊÐ</param>
        /// <param name="Person">ÁªÏµÈË</param>
        /// <param name="Tel">ªÞ‡Åº≈</param>
        /// <param name="Usercount">ÓÃ»§Éè±¸Êý</param>
        /// <param name="Payfor">ÊÚÈ¨µÄÓÐÐ§ÆÚ£¬ÖÁ</param>
        /// <param name="banben">°æ±¾£¬ÖÐÑÌ90°æ½ÓÊÕµ½ÎªZY90</param>
        /// <returns></returns>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName)
        {
            // flag starts false and stays false when no Mmasterunit row has cseries equal to
            // uniqueid.
            bool flag = false;
            String hql = @"select a.ccreator as name,a.cname as accname ,cseries as firmcode";
            // hql supplies the leading select list as argument {1}, and {0} is the quoted uniqueid
            // matched against cseries. The query reads eas_virtual_config Mmasterunit and
            // left-joins province, city, control rows and a second Mmasterunit copy that provides
            // the contact.
            var PingMingData = String.Format("{1}, b.cprovincename,a.cname as firmname, c.ccityname,d.uselock, d.upaymoney,d.udayforfree,d.ulockuserqualty,e.ccontactperson as contact,cphone as phone from eas_virtual_config.[ad].Mmasterunit as a  left join eas_virtual_config.[ad].Mprovince as b on a.cprovince = b.cprovinceid left join eas_virtual_config.[ad].Mcity as c on a.ccity = c.ccityId  left join eas_virtual_config.[ad].SysMasterCtrlsConsign as d on a.cmasterunitid = d.cmasterunitid left join eas_virtual_config.[ad].Mmasterunit as e on a.cmasterunitid = e.cmasterunitid where a.cseries = '{0}'", Quote(uniqueid), hql);

            var MyData = new DbHelperSQL(DbName).Query(PingMingData).Tables[0];
            if (MyData.Rows.Count >= 1)
            {
                // The first column of the first row, ccreator aliased as name, is parsed as an
                // integer. A positive value returns true with no insert, zero or negative leads to
                // the insert, and non-numeric text makes int.Parse throw FormatException.
                if (int.Parse(MyData.Rows[0][0].ToString()) > 0)
                {
                    flag = true;
                }
                else
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    // Inserts into ad.ServerInfo of the connected database, with no database
                    // prefix, in the listed column order: type, uniqueid and pcid fill caction,
                    // cuniqueid and cpcuniqueid, then Cusercode through banben follow in parameter
                    // order.
                    string[] str = new string[]{
                    "insert into ad.ServerInfo (caction,cuniqueid,cpcuniqueid,cuserunit,cwork,cprovince,ccity,cfullName,cmobilephone,unumber,cmemo,ce1) values('",
                    Quote(type),
                    "','",
                    Quote(uniqueid),
                    "','",
                    Quote(pcid),
                    "','",
                    Quote(Cusercode),
                    "','",
                    Quote(Company),
                    "','",
                    Quote(Sheng),
                    "','",
                    Quote(Shi),
                    "','",
                    Quote(Person),
                    "','",
                    Quote(Tel),
                    "','",
                    Quote(Usercount),
                    "','",
                    Quote(PayFor),
                    "','",
                    Quote(banben),
                    "')"
                            };
                    stringBuilder.Append(string.Join("", str));
                    // Returns true only if the insert affected a row.
                    flag = new DbHelperSQL(DbName).ExecuteSql(stringBuilder.ToString()) > 0 ? true : false;

                }
            }
            return flag;

        }
        /// <summary>
        /// »ñÈ¡Éè±¸Ê¹ÓÃ×´Ì¬
        /// </summary>
        /// <param name="VirualName"></param>
        /// <returns></returns>
        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {
            // A non-empty name becomes a where clause on a.cname; an empty one adds nothing.
            if (string.IsNullOrEmpty(VirualName) == false)
            {
                VirualName = string.Format("where a.cname='{0}'", Quote(VirualName));
            }
            else
            {
                VirualName = "";
            }
            // The first branch lists ServerInfo devices with their unit's region names, control
            // flags and contact. The second lists eas_virtual_config registrations, taking
            // clientsn as uniqueid and freestr as pcid, with name and region columns set to null
            // so both branches have the same fourteen columns. UNION drops duplicate rows.
            var PingMingData = String.Format(@"(select
a.cuniqueid as uniqueid,cpcuniqueid as pcid,a.ccreator as name,a.cname as accname,cseries as firmcode,b.cprovincename, a.cname as firmname, c.ccityname,d.uselock, d.upaymoney,d.udayforfree,d.ulockuserqualty,e.ccontactperson as contact,cphone as phone from eas_systemmasterdata.ad.ServerInfo as a
LEFT JOIN eas_systemmasterdata.ad.Mmasterunit as e on a.cmasterunitid = e.cmasterunitid
left join eas_systemmasterdata.ad.Mprovince as b on e.cprovince = b.cprovinceid 
left join eas_systemmasterdata.ad.Mcity as c on e.ccity = c.ccityId
left join eas_systemmasterdata.ad.SysMasterCtrlsConsign as d on e.cmasterunitid = d.cmasterunitid ) union ( select
imei.clientsn as uniqueid, imei.freestr as pcid,null as name,null as accname,null as firmcode,null as cprovincename,null as firmname ,null as ccityname,
sys.uselock as uselock, sys.upaymoney as upaymoney, sys.udayforfree as udayforfree, sys.ulockuserqualty as ulockuserqualty,m.ccontactperson as contact,m.cphone as phone 
from eas_virtual_config.[ad].ImeiRegisterInfo as imei 
INNER JOIN eas_virtual_config.[ad].Mmasterunit as m on m.cmasterunitid=imei.userid
INNER JOIN eas_virtual_config.[ad].SysMasterCtrlsConsign as sys on m.cmasterunitid = sys.cmasterunitid){0}", VirualName);
            // The rows of the union come back as the first table.
            return new DbHelperSQL(DbName).Query(PingMingData).Tables[0];
        }
    }
}
