/*
 * Runs SQL Server reads and writes for collection records, customer signature listings, senior
 * visit plan rows and label-level rows, each on a connection from SqlHelper.GetConnection for the
 * database name the caller passes. Most statements are built by string concatenation with values
 * passed through EscapeSql; only DeleteCollectionInfo binds a SqlParameter. Plan rows inserted by
 * NewSeniorCallPlanning carry refid 0, which is the key UpdateSeniorCallPlanning matches on. No
 * fields are kept here, and each method builds its SQL and runs it immediately.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 删除集合明细
        /// </summary>
        /// <param name="nub">编号</param>
        public override int DeleteCollectionInfo(string nub, string DBName)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@nub", SqlDbType.NVarChar)				};
            parameters[0].Value = nub;

            // Removes the matching rows outright, unlike DelCollection, which only flags the same
            // table's rows as deleted.
            return SqlHelper.ExecuteSql(SqlHelper.GetConnection(DBName), CommandType.Text, "delete from TdepartmentCollection where code=@nub", parameters);
        }
        /// <summary>
        /// 删除主表数据
        /// </summary>
        /// <param name="nub">编号</param>
        public override int DelCollection(string nub, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Soft delete: rows stay in TdepartmentCollection with Deleted set to 1, so reads must
            // filter on Deleted to hide them.
            sb.AppendFormat(" update TdepartmentCollection set Deleted=1 where code='{0}'", EscapeSql(nub));

            return SqlHelper.ExecuteSql(SqlHelper.GetConnection(DBName), CommandType.Text, sb.ToString());
        }

        /// <summary>
        /// 获取客户签单统计
        /// </summary>
        public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string strsql1 = "";
            string strsql2 = "";
            string strsql3 = "";

            // When ifs is "1", only the order-reply branch gets a customer filter, and it also
            // matches an absent id.
            if (ifs.Equals("1"))
            {
                if (string.IsNullOrEmpty(btypeid))
                {
                    // An empty id becomes the text null, so the clause reads isnull(null,'') and
                    // matches rows whose btypeid is null or empty; the reassigned value is also
                    // checked further down.
                    btypeid = "null";
                    strsql1 = " and isnull(M.btypeid,'')=isnull(" + btypeid + ",'')";
                }
                else
                    strsql1 = " and isnull(M.btypeid,'')=isnull('" + EscapeSql(btypeid) + "','')";
            }
            else
            {
                // In any other mode, filters are added only when an id is given: strsql1 on the
                // customer row, strsql2 on archive items, and strsql3 on the archive header's
                // etypeid.
                if (!string.IsNullOrEmpty(btypeid))
                {
                    strsql1 = " AND  R.btypeid= '" + EscapeSql(btypeid) + "'";
                    strsql2 = " and btypeid= '" + EscapeSql(btypeid) + "'";
                    strsql3 = " and M.etypeid = '" + EscapeSql(btypeid) + "'";
                }
            }
            string strbtypeid = "";
            // Turns the "null" marker back into an empty string, so the isnull(...,'') comparisons
            // below match records without an id.
            if (btypeid.Equals("null"))
            {
                strbtypeid = "";
            }
            else
                strbtypeid = EscapeSql(btypeid);
            // Date limits are pasted in as text and reach only the first archive-item branch
            // (strsql2) and the archive header (strsql3).
            if (!string.IsNullOrEmpty(starttime))
            {
                strsql2 = strsql2 + " and b.date>='" + EscapeSql(starttime) + "'";
                strsql3 = strsql3 + " and M.Date>='" + EscapeSql(starttime) + "'";
            }
            if (!string.IsNullOrEmpty(endtime))
            {
                strsql2 = strsql2 + " and b.date<='" + EscapeSql(endtime) + "'";
                strsql3 = strsql3 + " and M.Date<='" + EscapeSql(endtime) + "'";
            }
            string wherestr = string.Empty;
            // Compares with the exact text "True", as bool.ToString produces; for example, chk1
            // "True" and chk2 "False" give " btypeid=f6 and TypeList<>f6".
            if (chk1.Equals("True"))
            {
                wherestr = wherestr + " btypeid=f6";
            }
            else
            {
                wherestr = wherestr + " btypeid<>f6";
            }
            if (chk2.Equals("True"))
            {
                wherestr = wherestr + " and TypeList=f6";
            }
            else
            {
                wherestr = wherestr + " and TypeList<>f6";
            }
            // Returns distinct rows of number, customer name and the last 7 characters of
            // SignImage, not a count. Set t unions order replies and jOrder rows, set T2 picks one
            // f6 value per archive, and the outer query compares both against f6.
            strSql.Append("select distinct Number,Btype,SignImage from (select t.Number,t.Btype,t.SignImage,t.btypeid,t.TypeList,T2.f6 from (");
            strSql.Append(" select M.nub as Number,R.Name as Btype,RIGHT(SIGNIMAGE,7) as SignImage,M.Id,M.btypeid,R.TypeList from bOrderCallReply M left join customer R on R.Number=M.btypeid");
            // Keeps only allotment rows holding the largest GUID per dsid in codegroup '06', and
            // then requires their FP ids to appear in the matching '07' and '06' template rows.
            strSql.Append(" where M.Deleted=0 and M.Approver is not null and M.Id in( select distinct FPID from dbo.TBGAllotSel inner join (SELECT max(GUID) as GUID FROM TBGAllotSel WHERE (codegroup = '06') GROUP BY dsid) as stable on TBGAllotSel.GUID=stable.GUID");
            strSql.Append(" where (FPBTYPEID in (select TBGAllotTem.BTYPEID  from TBGAllotTem where TBGAllotTem.TBGAllotid=TBGAllotSel.TBGAllotid and codegroup='07') and FPBGID in (select TBGAllotTem.BGID  from TBGAllotTem where TBGAllotTem.TBGAllotid=TBGAllotSel.TBGAllotid and codegroup='06')))");
            // strsql1 applies only to the bOrderCallReply branch; the jOrder branch is filtered by
            // strbtypeid instead.
            strSql.Append(" and R.groupnum='HY060'" + strsql1 + " union");
            strSql.Append(" select M.Number,BType.Name as Btype,RIGHT(SIGNIMAGE,7) as SignImage,M.Id,M.BTypeID as btypeid,BType.TypeList from jOrder M left join BType on BType.Number=M.BTypeNum");
            strSql.Append(" where M.Deleted=0 and M.Approver is not null");
            strSql.Append(" and isnull(M.BTypeID,'')='" + strbtypeid + "'");
            // Groups candidates per jlodeid. max(f6) keeps the largest string among them,
            // whichever row has the newest CreateDate.
            strSql.Append(" )as t inner join ( select jlodeid as jorderid,max(CreateDate) as NewDate,max(f6) as f6 from ( select B.jlodeid,B.CreateDate,isnull(B.Text01,B.btypeid) as f6 from TLodeArchivesItem B where B.Deleted=0");
            strSql.Append(" " + strsql2);
            // The remaining candidates take etypeid for customers in group HY060 or CW104 to
            // CW108, or the username, with no date limit.
            strSql.Append(" union select B.jlodeid,B.CreateDate,B.etypeid as f6 from TLodeArchivesItem B where B.Deleted=0 and isnull(B.btypeid,'')='" + strbtypeid + "'");
            strSql.Append(" and B.etypeid in (select btypeid from customer where groupnum='HY060')");
            strSql.Append(" union select B.jlodeid,B.CreateDate,B.etypeid as f6 from TLodeArchivesItem B where B.Deleted=0 and isnull(B.btypeid,'')='" + strbtypeid + "'");
            strSql.Append(" and B.etypeid in (select btypeid from customer where groupnum in('CW104','CW105','CW106','CW107','CW108'))");
            strSql.Append(" union select B.jlodeid,B.CreateDate,B.username as f6 from TLodeArchivesItem B where B.Deleted=0 and isnull(B.btypeid,'')='" + strbtypeid + "') as tempYBMBCS group by jlodeid");
            strSql.Append(" ) as T2 on t.Id=T2.jorderid left join TLodeArchives M on M.Id=T2.jorderid where 1=1" + strsql3);
            // Keeps rows where either the id or TypeList equals strbtypeid, then adds the
            // chk1/chk2 conditions.
            strSql.Append(" ) as T1 where (isnull(btypeid,'')='" + strbtypeid + "' or isnull(TypeList,'')='" + strbtypeid + "') and" + wherestr);

            return SqlHelper.Query(SqlHelper.GetConnection(DBName), strSql.ToString()).Tables[0];

        }

        /// <summary>
        /// 新增高层拜访计划表
        /// </summary>
        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Stores date as both txtDate and modifieddate, today's date as createdate, refid 0
            // and a new GUID.
            strSql.Append("insert into jbVisitJTEXT01(jbVisitID,refid,etypeid,Name,txtDate,modifieddate,Code,SortNum,guid,createdate,etype,officeid,Worker)values('" + EscapeSql(billid) + "',0,'" + EscapeSql(etypeid) + "','" + EscapeSql(name) + "','" + EscapeSql(date) + "','" + EscapeSql(date) + "','','0',NEWID(),'" + DateTime.Now.ToString("yyyy-MM-dd") + "','部门经理','','');");
            return SqlHelper.ExecuteSql(SqlHelper.GetConnection(DBName), CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 更新高层拜访计划表
        /// </summary>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Targets only the refid 0 row of the bill, as written by NewSeniorCallPlanning.
            strSql.Append("update jbVisitJTEXT01 set etypeid='" + EscapeSql(etypeid) + "',Name='" + EscapeSql(name) + "',txtDate='" + EscapeSql(date) + "',modifieddate='" + EscapeSql(date) + "' where jbVisitID='" + EscapeSql(billid) + "' and refid=0");
            return SqlHelper.ExecuteSql(SqlHelper.GetConnection(DBName), CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 根据簽到ID 查询列表
        /// </summary>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // top 1 has no ORDER BY, so if several rows match, which one comes back is not fixed.
            sb.AppendFormat(@"select top 1 * from jbVisitJTEXT01 where jbVisitID='{0}' and etypeid='{1}'", EscapeSql(billid), EscapeSql(customerid));

            return SqlHelper.Query(SqlHelper.GetConnection(DBName), sb.ToString()).Tables[0];
        }


        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {
            string strSql_count = @"select Count(1) from TBtypeLevel";

            // The count covers the whole table and is returned through ref, independent of the
            // page requested.
            count = SqlHelper.GetCount(SqlHelper.GetConnection(DBName), strSql_count);

            StringBuilder sb = new StringBuilder();

            // page is a row offset, not a page number: page 20 with pagesize 10 yields row numbers
            // 21 to 30 ordered by number, and that slice is then re-sorted by nub.
            sb.AppendFormat(@"select * from (select ROW_NUMBER() over(order by number) as n, * FROM TBtypeLevel) as A where A.n>={0} and A.n<={1} order by A.nub", page + 1, (page + pagesize));
            return SqlHelper.Query(SqlHelper.GetConnection(DBName), sb.ToString()).Tables[0]; 
        }

        /// <summary>
        /// 判断是否该标签名称是存在
        /// </summary>
        /// <param name="lodeName">标签名称</param>
        public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
        {
            string strSql = @"SELECT    
                                    chkname   
                             FROM        
                                     TBtypeLevel
                             WHERE       
                                     lodeName ='" + EscapeSql(lodeName) + "' and EtypeId='" + EscapeSql(etypeid) + "'";
            // Returns the number of matching rows, so 0 means the name is not yet used for that
            // etypeid.
            return SqlHelper.Query(SqlHelper.GetConnection(DBName), strSql).Tables[0].Rows.Count;
        }
    }
}
