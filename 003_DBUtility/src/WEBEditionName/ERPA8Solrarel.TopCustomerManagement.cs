/*
 * Reads and writes top-level customer records: marking them left or resumed, registering machines,
 * listing and counting customers under parent ids, and maintaining the industry dictionary. Every
 * method builds one SQL string by concatenating or formatting caller values, with text values
 * passed through SqlText. Each method then runs the string against the account database named by
 * its DbName/DBName argument. GetCustomer and GetCustomerCount share the same filter so a page
 * list and its total agree, and GetCustomerBack pairs with GetCustomerCountBack the same way. The
 * SqlInList helper at the bottom turns a comma list of parent ids into a quoted IN list.
 */
using System;
using System.Data;
using Model;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// A8新系统顶级客户管理
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        #region 离厂或复产
        /// <summary>
        /// 离厂或复产
        /// </summary>
        /// <param name="Guid">id</param>
        /// <param name="deleted">1离厂,0复产</param>
        /// <param name="VirualName">正式账套还是虚拟账套</param>
        /// <param name="DbName">账套</param>
        /// <returns></returns>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            // The stored virtualname carries a suffix: a given name gets "2" appended (e.g. "demo"
            // becomes "demo2"), while an empty or null name is replaced by "3".
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = VirualName + "2";//虚拟
            }
            else
            {
                VirualName = "3";//正式
            }

            // Besides setting the deleted flag, the update stamps productiveDate with the server
            // time and resets approve to 0, so any state change needs approving again.
            string _sql = string.Concat("update p_viptop set deleted='", SqlText(deleted), "',productiveDate=getdate(),approve=0 where GUID='", SqlText(Guid), "' and virtualname='", SqlText(VirualName), "'");
            // Success means at least one row changed; if no row matches both the GUID and the
            // suffixed virtualname, the method returns false without an error.
            if (ExecSQLTransaction(DbName, _sql) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 修改注册信息
        /// <summary>
        /// 修改注册信息
        /// </summary>
        /// <param name="type">普通Free/授权AUTH/</param>
        /// <param name="uniqueid">机器码</param>
        /// <param name="pcid">授权码</param>
        /// <param name="Cusercode">用户编码</param>
        /// <param name="Company">公司名</param>
        /// <param name="Sheng">省</param>
        /// <param name="Shi">市</param>
        /// <param name="Person">联系人</param>
        /// <param name="Tel">电话</param>
        /// <param name="Usercount">ERU数</param>
        /// <param name="PayFor">支付</param>
        /// <param name="banben">版本</param>
        /// <param name="virualname">虚拟正式</param>
        /// <returns></returns>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            //备注信息
            string caozuor = "";
            // caozuor is the given name repeated six times with commas (e.g. "X" gives
            // "X,X,X,X,X,X"), or a fixed six-part text when no name is given; it is used only as a
            // lookup key below.
            if (!string.IsNullOrEmpty(virualname))
            {
                caozuor = virualname + "," + virualname + "," + virualname + "," + virualname + "," + virualname + "," + virualname + "";
            }
            else
            {
                caozuor = "生成正式,生成正式,生成正式,生成正式,生成正式,生成正式";
            }
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            bool result_boole = false;

            // Looks for an existing row with this machine code and the same caozuor text before
            // inserting anything.
            string _sql = string.Concat("select count(*) as cot from p_viptop where uniqueid='", SqlText(uniqueid), "' and caozuor='", SqlText(caozuor), "'");
            DataTable dt = GetRowDataTable(DbName, _sql);
            // If the query returns null or no rows, neither branch runs and the method returns
            // false.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // An existing match counts as success: the method returns true without
                    // inserting or updating, so repeated calls do not add duplicate rows.
                    if (Convert.ToInt32(dt.Rows[0][0].ToString()) > 0)
                    {
                        result_boole = true;
                    }
                    else
                    {
                        // Column mapping is positional: pcid is stored in filemd5 and PayFor in
                        // needpay, so the value order here must match the column list.
                        strSql.Append(string.Concat(new string[] {
                            "Insert into p_viptop(type,uniqueid,filemd5,cusercode,company,sheng,shi,person,tel,usercount,needpay,banben,virualname)Values('"
                            , SqlText(type), "','"
                            , SqlText(uniqueid), "','"
                            , SqlText(pcid), "','"
                            , SqlText(Cusercode), "','"
                            , SqlText(Company), "','"
                            , SqlText(Sheng), "','"
                            , SqlText(Shi), "','"
                            , SqlText(Person), "','"
                            , SqlText(Tel), "','"
                            , SqlText(Usercount), "','"
                            , SqlText(PayFor), "','"
                            , SqlText(banben), "','"
                            , SqlText(virualname), "');" }));
                        // result_boole only becomes true when the insert reports an affected row.
                        if (ExecSQLTransaction(DbName, strSql.ToString()) > 0)
                            result_boole = true;
                    }
                }
            }
            return result_boole;
        }
        #endregion

        #region 客户列表
        /// <summary>
        /// 客户列表
        /// </summary>
        /// <param name="name">模糊查询</param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid">父id</param>
        /// <returns></returns>
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {

            // Rows are always restricted to a parent id set: the caller's comma list via
            // SqlInList, or a fixed single GUID when parid is empty.
            string _swhere = "";
            if (!string.IsNullOrEmpty(parid))
            {
                _swhere = string.Format(" and vip.parentid in ({0})", SqlInList(parid));
            }
            else
            {
                _swhere = string.Format(" and vip.parentid in ({0})", "'00000000-0000-0000-0000-000000000000'");
            }
            if (!string.IsNullOrEmpty(name))
            {
                // The same search text is matched as a substring against company, user code, link
                // man, landline and qq; a row matching any one of them is kept.
                _swhere += string.Format(" and (vip.company like '%{0}%' or vip.cusercode like '%{0}%' or vip.linkman like '%{0}%' or vip.landline like '%{0}%' or vip.qq like '%{0}%') ", SqlText(name));
            }
            // page is used as a zero-based row offset, not a page number: page=20, pagesize=10
            // selects rows 21 through 30, and the caller must advance page by pagesize. The
            // subqueries resolve sort, cooperation and nature names from the code minus its last
            // four characters, and isNewLog is 1 when the joined log entry is under seven days
            // old.
            string _sql = string.Format("select * from (SELECT  ROW_NUMBER() over(order by  vip.deleted desc,(case when vip.icount>0 then vip.addtime else dateadd(yy,-100,getdate()) end ) desc,vip.parentid,vip.industrytypes,vip.headoffice,vip.profession,vip.province,vip.cooperation,vip.nature,vip.legalperson,vip.approved,vip.registeredadd,vip.licencecode,(SELECT top 1 end_date FROM p_vipserviceinfo where reference=vip.reference  order by end_date desc) as enddate,vip.isimportement,vip.zqcode,vip.dbname,vip.accountInitDate,vip.sysCode,vip.notaxguider,vip.memo,vip.bigRegion,vip.agent,vip.hardcode,vip.uniquecode,vip.userremark,vip.deleted,vip.tuicode,vip.guid,vip.singnsoft,vip.pcid,vip.language,vip.sysversion,vip.islawful,vip.reference,vip.cooperation,vip.comstatus,vip.isbusiness,(SELECT name FROM d_vipsort where code=substring(vip.sortno,1,(len(vip.sortno)-4)) ) as sortname ,(SELECT name FROM d_vipsort where sortno=vip.sortno ) as sortmyname,(SELECT name FROM d_vipsort where code=substring(vip.cooperation,1,(len(vip.cooperation)-4)) ) as cooperationname,(SELECT name FROM d_vipsort where code=substring(vip.nature,1,(len(vip.nature)-4)) ) as naturename,(SELECT name FROM d_vipprofession where pcode=substring(sysversion,1,(len(sysversion)-4)) ) as sysname,(select name from d_vipprofession where code=vip.profession) as professionname,(select icount from p_vipytaccount where virid=vip.virid and comid=vip.comid) as icount,(case when (log.addtime>getdate()-7) then 1 else 0 end) as isNewLog,convert(varchar(20),vip.lastimport,120) as pubtime  FROM p_viptop as Vip left join p_vipLogtop as log on vip.comid=log.comid and vip.virid=log.virid  where vip.bigRegion in(1,2,3) {0}) as t where t.myrow>={1} and t.myrow<={2} order by t.status desc,t.bigRegion desc,t.deleted desc,(case when t.icount>0 then t.addtime else dateadd(yy,-100,getdate()) end ) desc,t.parentid,t.isNewLog desc,t.industrytypes,t.headoffice,t.profession,t.province,t.cooperation,t.nature,t.magsyver desc,t.magsyn desc,(case when magsyver>0 then 0 else 1 end),t.magsy desc,t.status desc,t.legalperson,t.approved,t.registeredadd,t.licencecode,t.enddate,t.isimportement,t.zqcode,t.dbname,t.accountInitDate,t.sysCode,t.notaxguider,t.memo,t.magnd_j DESC,t.agent,t.hardcode,t.filemd5,t.uniquecode,t.userremark,t.fileid,t.guid,t.singnsoft,t.MaDate,t.versionsign,t.pcid,t.language,t.sysname,t.sysversion,t.islawful,t.reference,t.cooperation,t.comstatus,t.isbusiness,t.sortname,t.sortmyname,t.cooperationname,t.naturename,t.professionname,t.icount,t.isNewLog,t.pubtime"
                        , _swhere, page + 1, page + pagesize);
            // Paging totals should come from GetCustomerCount, which repeats this WHERE clause;
            // changing the filter in one method without the other makes the counts disagree with
            // the pages.
            return GetRowDataTable(DBName, _sql);
        }
        #endregion

        #region 客户增加地址
        /// <summary>
        /// 客户增加地址
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            // With no parid the extra filter stays empty and every row passing the fixed
            // conditions in the query is returned.
            string _swhere = "";
            if (!string.IsNullOrEmpty(parid))
            {
                // One specific parid value takes a separate branch that formats a parentid filter
                // with a single null argument instead of the sale lookup.
                if (parid == "ZC87L79IGS")
                {
                    _swhere = string.Concat(_swhere, string.Format(" and parentid in ('{0}')", new object[1]));
                }
                else
                {
                    // Otherwise a row matches if its parentid equals parid or if parid appears as
                    // a virid in d_VIPsale, whose parentid values are then accepted too.
                    _swhere = string.Concat(_swhere, string.Format(" and (parentid='{0}' or parentid in (select parentid from d_VIPsale where virid='{0}'))", SqlText(parid)));
                }
            }

            // Only rows with deleted = 0, isBusiness = 1 and non-empty IndustryTypes qualify. For
            // virtualname empty or ending in '2', yeardate (default 1900-01-01) must be today or
            // later by day; for any other virtualname the start is 1900-01-01, the day difference
            // is positive and the row is dropped. industrytypes and address get a second part
            // appended depending on short lengths of other columns, and dates are cut to their
            // first 10 characters.
            string _sql = string.Format("SELECT IDENTITY(int,1,1) AS myrow,companyid,cooperation,nature,legalperson,approved,registeredadd,licencecode,isimportement,zqcode,dbname,accountInitDate,sysCode,notaxguider,memo,bigRegion,agent,hardcode,uniquecode,userremark,guid,singnsoft,versionsign,pcid,language,isbusiness,sortno,indate,comid,virid,cusercode,company,shortname,headoffice,chaircompany,tuicode,referer,comstatus,sysversion,profession,enterprise,colleague,people,line,joining,deleted,pubman,lasttime,industrytypes + (CASE WHEN (LEN(countries) <= 5) THEN ',' + industrytypes2 WHEN (LEN(ascription) <= 5) THEN ',' + industrytypes3 ELSE '' END) AS industrytypes, province + (CASE WHEN (LEN(city) <= 5) THEN ',' + city WHEN (LEN(county) <= 5) THEN ',' + county ELSE '' END) AS address, enterprise AS taxpartnername, colleague AS linkname, (CASE WHEN (LEN(line) >= 1) THEN people + ' (' + line + ')' ELSE CASE WHEN (LEN(willFuture) >= 1) THEN people + ' (' + willFuture + ')' ELSE people END END) AS linkperson, people + CASE WHEN (LEN(willFuture) >= 1) THEN ' ' + willFuture ELSE '' END AS linkperson2, ISNULL(people, '') AS linkperson4, LEFT(ISNULL(indate, '1900-01-01'), 10) + ',' + ISNULL(pubman, '') AS pubman2, ISNULL(line, '') AS linktel, ISNULL(willFuture, '') AS linktel2, LEFT(ISNULL(lasttime, '1900-01-01'), 10) AS lasttimedate FROM (SELECT LEN(partentid) / 36 AS ff, *  FROM p_vipytaccount WHERE (deleted = 0) AND datediff(   dd,    case when (virtualname='' or virtualname Like '%2') then ISNULL(yeardate, '1900-01-01') else '1900-01-01' end,    getdate()) <= 0 AND virid IN (SELECT virid FROM p_vipytaccount AS A WHERE  (EXISTS (SELECT * FROM dbo.p_vipytaccount AS B WHERE (dbo.p_vipytaccount.partentid IS NULL OR partentid = '00000000-0000-0000-0000-000000000000') AND (dbo.p_vipytaccount.isBusiness = 1) AND (dbo.p_vipytaccount.compaflyid = comid) AND (virid <> B.virid)) OR partentid IS NULL OR partentid = '00000000-0000-0000-0000-000000000000' OR (isBusiness = 0 AND default2 <> '是')) AND (deleted = 0)) AND isBusiness = 1 AND IndustryTypes<>'' {0}) AS TX", _swhere);
            return GetRowDataTable(DBName, _sql);
        }
        #endregion

        #region 获取客户数
        /// <summary>
        ///获取客户数
        /// </summary>
        /// <param name="name">模糊查询</param>
        /// <param name="parid">父id</param>
        /// <returns></returns>
        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            // Built exactly like the filter in GetCustomer, so the count matches the number of
            // rows that paging can reach.
            string _swhere = "";
            if (!string.IsNullOrEmpty(parid))
            {
                _swhere = string.Format(" and vip.parentid in ({0})", SqlInList(parid));
            }
            else
            {
                _swhere = string.Format(" and vip.parentid in ({0})", "'00000000-0000-0000-0000-000000000000'");
            }
            if (!string.IsNullOrEmpty(name))
            {
                _swhere += string.Format(" and (vip.company like '%{0}%' or vip.cusercode like '%{0}%' or vip.linkman like '%{0}%' or vip.landline like '%{0}%' or vip.qq like '%{0}%') ", SqlText(name));
            }

            // The count reads p_viptop alone without the log join used by GetCustomer; one
            // customer with several log rows appears once here.
            string _sql = string.Format("select count(*) as cot from p_viptop as vip where bigRegion in(1,2,3) {0} ", _swhere);
            // The counting itself is delegated to StringHelper.GetRowCount with the same database
            // name.
            return StringHelper.GetRowCount(DBName, _sql);
        }
        #endregion

        #region 客户回收站列表
        /// <summary>
        /// 客户回收站列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid">父id</param>
        /// <returns></returns>
        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            // Unlike GetCustomer, parid is treated as one id, quoted with SqlText, not split as a
            // comma list, and there is no name search; paging uses the same offset rule (rows
            // page+1 to page+pagesize).
            string _sql = string.Format("select * from (SELECT  ROW_NUMBER() over(order by  vip.deleted desc,(case when vip.icount>0 then vip.addtime else dateadd(yy,-100,getdate()) end ) desc,vip.parentid,vip.industrytypes,vip.headoffice,vip.profession,vip.province,vip.cooperation,vip.nature,vip.legalperson,vip.approved,vip.registeredadd,vip.licencecode,(SELECT top 1 end_date FROM p_vipserviceinfo where reference=vip.reference  order by end_date desc) as enddate,vip.isimportement,vip.zqcode,vip.dbname,vip.accountInitDate,vip.sysCode,vip.notaxguider,vip.memo,vip.bigRegion,vip.agent,vip.hardcode,vip.uniquecode,vip.userremark,vip.deleted,vip.tuicode,vip.guid,vip.singnsoft,vip.pcid,vip.language,vip.sysversion,vip.islawful,vip.reference,vip.cooperation,vip.comstatus,vip.isbusiness,(SELECT name FROM d_vipsort where code=substring(vip.sortno,1,(len(vip.sortno)-4)) ) as sortname ,(SELECT name FROM d_vipsort where sortno=vip.sortno ) as sortmyname,(SELECT name FROM d_vipsort where code=substring(vip.cooperation,1,(len(vip.cooperation)-4)) ) as cooperationname,(SELECT name FROM d_vipsort where code=substring(vip.nature,1,(len(vip.nature)-4)) ) as naturename,(SELECT name FROM d_vipprofession where pcode=substring(sysversion,1,(len(sysversion)-4)) ) as sysname,(select name from d_vipprofession where code=vip.profession) as professionname,(select icount from p_vipytaccount where virid=vip.virid and comid=vip.comid) as icount,(case when (log.addtime>getdate()-7) then 1 else 0 end) as isNewLog,convert(varchar(20),vip.lastimport,120) as pubtime  FROM p_viptop as Vip left join p_vipLogtop as log on vip.comid=log.comid and vip.virid=log.virid  where vip.bigRegion in(1,2,3) and vip.parentid in('{0}')) as t where t.myrow>={1} and t.myrow<={2}"
                        , SqlText(parid)
                        , page + 1, page + pagesize);
            return GetRowDataTable(DBName, _sql);
        }
        #endregion

        #region 获取客户数回收站
        /// <summary>
        ///获取客户数回收
        /// </summary>
        /// <param name="parid">父id</param>
        /// <returns></returns>
        public override int GetCustomerCountBack(string parid, string DBName)
        {
            // Uses the same single-id parentid and bigRegion filter as GetCustomerBack so both
            // agree on the recycle-bin total.
            string _sql = string.Format("select count(*) as cot from p_viptop where parentid in ('{0}') and bigRegion in(1,2,3) ", SqlText(parid));
            return StringHelper.GetRowCount(DBName, _sql);
        }
        #endregion

        #region 获取行业分类
        /// <summary>
        ///获取行业分类
        /// </summary>
        /// <returns></returns>
        public override DataTable GetIndustryType(string DBName)
        {
            // Returns every dictionary row, including ones whose true_false flag is 'false';
            // callers that need only active industries must filter on that column.
            string _sql = "SELECT * FROM d_vipindustrydict";
            return GetRowDataTable(DBName, _sql);
        }
        #endregion

        #region 删除行业分类
        /// <summary>
        /// 删除行业分类
        /// </summary>
        /// <param name="Nub">行业编号</param>
        /// <returns></returns>
        public override bool DelTrade(int Nub, string DBName)
        {
            // Nub is an int and is formatted straight into the statement; this is a physical
            // delete, so a later AddTrade with the same name inserts a new row with a new nub
            // instead of reactivating it.
            string _sql = string.Format("delete d_vipindustrydict where nub={0}", Nub);
            // True only when at least one row was removed; an unknown nub returns false.
            if (StringHelper.CountExecuteSqlTransaction(DBName, _sql) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 新增行业分类
        /// <summary>
        /// 新增行业分类
        /// </summary>
        /// <param name="tradeName">行业名称</param>
        /// <returns></returns>
        public override bool AddTrade(string tradeName, string DBName)
        {
            // Name lookup decides between three outcomes: reactivate an inactive entry, refuse an
            // active duplicate, or insert a new one.
            string _sql = string.Format("select * from  d_vipindustrydict where name='{0}'", SqlText(tradeName));
            DataTable dt = StringHelper.Query(DBName, _sql).Tables[0];
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // A row flagged 'false' is switched back to 'true' by its nub; only the first
                    // matching row is checked if the name occurs more than once.
                    if (dt.Rows[0]["true_false"].ToString() == "false")
                    {
                        _sql = string.Format("update d_vipindustrydict set true_false='true' where nub={0}", dt.Rows[0]["nub"]);
                        if (StringHelper.CountExecuteSqlTransaction(DBName, _sql) > 0)
                            return true;
                        else
                            return false;
                    }
                    else
                        return false;
                }
            }
            // A new name is inserted with the next free nub and flagged active.
            _sql = string.Format("insert into  d_vipindustrydict (nub,true_false,name) select isnull(max(nub),0)+1,'true','{0}' from d_vipindustrydict ", SqlText(tradeName));  //--插入对应的编码
            // With an empty dictionary isnull(max(nub),0)+1 yields nub 1; otherwise one above the
            // current highest.
            if (StringHelper.CountExecuteSqlTransaction(DBName, _sql) > 0)
                return true;
            else
                return false;
        }
        #endregion

        /// <summary>
        /// Accepts a comma-separated list whose items may be bare or already single-quoted and
        /// returns each item single-quoted for use in an SQL IN clause.
        /// </summary>
        private static string SqlInList(string values)
        {
            // Example: "a, 'b''c' ,d" splits into "a", " 'b''c' " and "d".
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // An item wrapped in quotes has them stripped and its doubled quotes collapsed, so
                // "'b''c'" becomes b'c before SqlText runs; this keeps pre-quoted input from being
                // quoted twice.
                if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                // Every item, including an empty one from a trailing comma, is re-wrapped in
                // quotes after SqlText.
                items[i] = "'" + SqlText(item) + "'";
            }
            // The example above yields 'a','b'c','d' with whatever SqlText produces for each inner
            // value.
            return string.Join(",", items);
        }
    }
}
