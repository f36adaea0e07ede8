/*
 * Reads and edits promotion schemes (ZTPROMOPTYPE) and tiered promotion rows (ZTPROMOETYPE) for
 * one bill, seeds ZTBILLLIST rows, and writes the default plan rows into ztpmplan and
 * ztpmpromopln. Each method builds its SQL text with string.Format and sends it through SqlHelper
 * against the database named by DBName. The two paged readers first run their setup helpers and,
 * when a btypeid is given, a fill step; if that step fails they return null before querying.
 * InsertIntoPromo and AddSavePeriod run a fixed series of setup helpers before their own
 * statements. None of those helper results are checked.
 */
using System;
using System.Data;
using System.Text;
using Model;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPA8Solrarel
    /// 完整版的 实现
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        #region 获取和保存促销方案
        /// <summary>
        /// 获取 促销方案 数据分页
        /// </summary>
        /// <param name="btypeid">供应商 btypeid 可为 null</param>
        /// <param name="billNid">单据usid</param>
        /// <param name="pagesize">每页几条数据页数</param>
        /// <param name="page">页数</param>
        /// <param name="count">总数量</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>促销方案列表</returns>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            var noEmployee = this.GetNoEmployee(DBName);//ztbilllist 创建 无销售员单据列表
            if (!string.IsNullOrEmpty(btypeid))//用于判断选了供应商时
            {
                // When this fill step reports failure, the caller gets null rather than an empty
                // table, so callers must tell the two apart.
                if (!this.GetPtptype(btypeid, billNid, DBName))//插入ztpromoptype(客户促销表)
                {
                    return null;
                }
            }
            // page is used as a row offset, not a page index. With page=20 and pagesize=10, the
            // inner query keeps rownum up to 29 and the outer filter keeps rn 21 to 29.
            string strSql = string.Format(@"select * from (select FPROMOTYPEID, FPROMOTYPE, FDESC, FDATE, FSTARTDATE, FENDDATE,
            FAUXPTYPECREA, FAUXPTYPEMGR, FAUXPTYPEEXE, FFORMID,FBRANCHNO,FEMPID, rownum as rn from ZTPROMOPTYPE where FBILLNUMBERID='{2}' and rownum<{1}) z1 where z1.rn>={0} ", page + 1, page + pagesize, billNid);
            string sqlcount = string.Format(@"select count(*)
            from ZTPROMOPTYPE where FBILLNUMBERID='{0}'", billNid);

            // count is the total number of rows for the whole bill, not for the page. It is set
            // before the page query runs.
            count = Convert.ToInt32(SqlHelper.GetSingle(DBName, sqlcount));
            //取第一张表直接返回
            return SqlHelper.Query(DBName, strSql).Tables[0];
        }

        /// <summary>
        /// 根据主键删除表中数据
        /// </summary>
        /// <param name="typeid">typeid</param>
        /// <param name="billNumberID">billNumberID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>True成功，Fase失败</returns>
        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            // typeid and billNumberID are placed unquoted, so they must already be valid SQL
            // literals. The method returns true only if at least one row was deleted.
            string strSql = string.Format(@"delete from ZTPROMOPTYPE where  FPROMOTYPEID={0} and FBILLNUMBERID={1}", typeid, billNumberID);
            return SqlHelper.ExecuteSql(DBName, strSql) > 0;
        }

        /// <summary>
        ///设置全部更新促销价
        /// </summary>
        /// <param name="price">FALLPRICE</param>
        /// <param name="billNumberID">FBILLNUMBERID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>True成功，Fase失败</returns>
        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            // price is inserted as raw SQL text. The result is true only when some ZTBILL row for
            // that bill number changed.
            string strSql = string.Format(@"update ZTBILL set FALLPRICE={0} where FBILLNUMBERID={1}", price, billNumberID);
            return SqlHelper.ExecuteSql(DBName, strSql) > 0;
        }

        /// <summary>
        /// 设置促销类型
        /// </summary>
        /// <param name="typeid">typeid</param>
        /// <param name="fieldValue">字段值</param>
        /// <param name="fieldName">字段名</param>
        /// <param name="fieldValue2">第二个字段值，可为空</param>
        /// <param name="fieldName2">第二个字段名</param>
        /// <param name="billNumberID">BILLNUMBERID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>True成功，Fase失败</returns>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
        {
            // fieldName becomes a column name in the SQL and fieldValue a quoted string, so
            // fieldName must be an existing ZTPROMOPTYPE column.
            string strSql = string.Format(@"update ZTPROMOPTYPE set {1}='{2}' where FPROMOTYPEID={0} and FBILLNUMBERID={3}", typeid, fieldName, fieldValue,
                billNumberID);
            // The second update is added only when fieldValue2 is non-empty. It is appended to the
            // same string, so both updates go to the database in one call.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                strSql += string.Format(@"update ZTPROMOPTYPE set {1}='{2}' where FPROMOTYPEID={0} and FBILLNUMBERID={3}", typeid, fieldName2, fieldValue2,
                    billNumberID);
            }
            return SqlHelper.ExecuteSql(DBName, strSql) > 0;
        }
        #endregion

        #region 无销售单据列表创建（ztbilllist）
        /// <summary>
        /// 无销售单据列表创建（ztbilllist）
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The row with BNAME 'TESTCOUNT' acts as a marker, so the default list row is inserted
            // at most once.
            string strCom = @"SELECT 1 FROM ZTBILLLIST WHERE BNAME='TESTCOUNT'";
            if (SqlHelper.Query(DBName, strCom).Tables[0].Rows.Count <= 0)//判断表中是否有值 没有创建 
            {
                strSql = new StringBuilder();
                strSql.Append("INSERT INTO ZTBILLLIST ");
                strSql.Append(@" (BNAME,BTYPE,BBILL,BID,BUSERPARAM,BOBJECTID,BFLAG,field1) VALUES('TESTCOUNT','3','ztProGroup','21','1','OTHERS','False','2')");
                return SqlHelper.ExecuteSql(DBName, strSql.ToString()) > 0;
            }
            // A false result also covers the case where the marker row already exists. It
            // therefore does not by itself mean the insert failed.
            return false;
        }
        #endregion

        #region 无销售单据列表创建（ztbilllist）
        /// <summary>
        /// 无销售单据列表创建（ztbilllist）
        /// </summary>
        /// <param name="btypeid">供应商 btypeid</param>
        /// <param name="billNid">单据usid</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>True成功，Fase失败</returns>
        public bool GetNoEmployee(string btypeid, string billNid, string DBName)
        {
            try
            {
                // btypeid is a comma-separated list; each entry is cut at its first "*" by
                // NumberLib.StringLine before use.
                string[] emp = btypeid.Split(',');
                string whereStr = string.Empty;
                for (int i = 0; i < emp.Length; i++)
                {
                    string str = NumberLib.StringLine(emp[i], emp[i].IndexOf("*", System.StringComparison.Ordinal) + 1);
                    if (str == "all")
                    {
                        // An "all" entry adds an FEMPID=0 condition on the alias s followed by
                        // emp.Length-2. With three entries the alias is s1.
                        whereStr += string.Format(@" and s{0}.FEMPID=0 ", emp.Length - 2);
                    }
                    else
                    {
                        if (i == 0)
                        {
                            whereStr += string.Format(@" and FBTYPEID='{0}'", str);
                        }
                        else
                        {
                            // Entries after the first are looked up in bPtype, and rows whose
                            // FSORT starts with that FSORT value are matched. For example, an
                            // FSORT of '0001' matches '0001%'.
                            whereStr += string.Format(@" and FSORT like (select p{0}.FSORT from bPtype p{0} where p{0}.FTYPEID='{1}')||'%' ", emp.Length - 2, str);
                        }
                    }
                }
                string strSql = string.Format(@"select * from ZTBILLLIST {0}", whereStr);
                DataTable ds = CommonFun.ReturnTable(SqlHelper.Query(DBName, strSql));
                string strSql2 = string.Empty;
                for (int i = 0; i < ds.Rows.Count; i++)
                {
                    // One insert is appended per ZTBILLLIST row found, each taking FID, FSORT and
                    // BID from the current max FID plus one. All the inserts are sent as a single
                    // batch.
                    strSql2 += string.Format(@"insert into ztbilllist(FID,FSORT,BNAME,BTYPE,BBILL,BID,BUSERPARAM,BOBJECTID,BFLAG,FBILLNUMBERID,field1,field2,field3,ETYPEID,ETYPE,FBTYPEBRANCHNO)
                        values(NVL(max(FID),0)+1,NVL(max(FID),0)+1,'{0}',{1},'{2}',NVL(max(FID),0)+1,'{3}','{4}','FALSE','{5}','其他','2',0,0,' ',' ') ", ds.Rows[i]["BNAME"], ds.Rows[i]["BTYPE"], ds.Rows[i]["BBILL"], ds.Rows[i]["BUSERPARAM"], ds.Rows[i]["BOBJECTID"], billNid);
                }
                return SqlHelper.ExecuteSql(DBName, strSql2) > 0;
            }
            catch
            {
                // Any exception while splitting, querying or inserting gives false, and the error
                // is swallowed.
                return false;
            }
        }
        #endregion

        #region 获取和保存阶梯数量
        /// <summary>
        /// 获取 阶梯数量 列表表格
        /// </summary>
        /// <param name="btypeid">供应商 btypeid 可为 null</param>
        /// <param name="billNid">单据usid</param>
        /// <param name="pagesize">每页几条数据页数</param>
        /// <param name="page">页数</param>
        /// <param name="count">总数量</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>datatable列表</returns>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // The result of CreatePromoEtype is not used, so a false result here, including
            // "marker already present", does not stop the read.
            var billList = this.CreatePromoEtype(DBName);//ztbilllist 创建 无销售单据列表
            if (!string.IsNullOrEmpty(btypeid))//用于判断选了供应商时
            {
                // As in GetPromoPtype, a failed fill with a supplier selected returns null before
                // any paging.
                if (!this.GetPtetype(btypeid, billNid, DBName))//插入ZTPROMOETYPE(客户促销阶梯表)
                {
                    return null;
                }
            }

            // Paging uses the same offset scheme as GetPromoPtype. With page=0 and pagesize=10
            // this gives rn 1 to 9.
            string strSql = string.Format(@"select * from (select FBILLFLAG,FPROMOTYPEID,FETYPEID,FBTYPE,FBNAME,FETYPE,FENAME,FDESC,FSTARTDATE,FENDDATE,FISPROMO,FAUXQTY,FAUXPRICE,FPERCENT,FDISCOUNT,FBILLNUMBERID,rownum as rn from ZTPROMOETYPE where FBILLNUMBERID='{2}' and rownum<{1})z1 where z1.rn>={0} ", page + 1, page + pagesize, billNid);
            string sqlcount = string.Format(@"select count(*) from ZTPROMOETYPE where FBILLNUMBERID='{0}'", billNid);

            count = Convert.ToInt32(SqlHelper.GetSingle(DBName, sqlcount));
            //取第一张表直接返回
            return SqlHelper.Query(DBName, strSql).Tables[0];
        }

        /// <summary>
        /// 根据主键删除对应促销类型数据
        /// </summary>
        /// <param name="typeid">typeid</param>
        /// <param name="billNumberID">billNumberID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>True成功，Fase失败</returns>
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            // Deletes tier rows by promotion type ID within one bill. Both values go into the SQL
            // unquoted.
            string strSql = string.Format(@"delete from ZTPROMOETYPE where FPROMOTYPEID={0} and FBILLNUMBERID={1}", typeid, billNumberID);
            return SqlHelper.ExecuteSql(DBName, strSql) > 0;
        }
        #endregion

        #region 插入缺失的默认活动数据
        /// <summary>
        /// 系统默认自动生成插入缺失的默认活动数据
        /// </summary>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            // These setup helpers run in a fixed order before the deletes, and their results are
            // ignored.
            bool b1 = this.CreateZtBillList(DBName);//bBilllist(单据列表) 创建 
            bool b2 = this.CreateTemInsertToPromo(DBName);//创建临时表(bTempInsertToPromo) 
            bool b3 = this.GetNoEmployee(DBName);//ztbilllist 创建 无销售员单据列表 
            bool b4 = this.CreatePromoEtype(DBName);//ztbilllist 创建 无销售单据列表
            bool b5 = this.GetPtetype(DBName);//ZTPROMOETYPE(客户促销阶梯表)
            // All deletes are joined into one string and run in a single ExecuteSql call, so the
            // result reflects that one call's affected-row count.
            string strSql = string.Format(@"delete from ZTMCOST2 where FBILLNUMBERID='{0}'", billNumberID);//删除全部数据
            strSql += string.Format(@" delete from ZTMCOST1 where FBILLNUMBERID='{0}'", billNumberID);
            strSql += string.Format(@" delete from ZTMCOST where FBILLNUMBERID='{0}'", billNumberID);
            strSql += string.Format(@" delete from ZTMCOST2 where FBILLNUMBERID='{0}'", billNumberID);
            strSql += string.Format(@" delete from ZTMCOST1 where FBILLNUMBERID='{0}'", billNumberID);

            return SqlHelper.ExecuteSql(DBName, strSql) > 0;
        }
        #endregion

        #region 系统默认自动生成插入
        /// <summary>
        /// 判断单据是否已有促销方案
        /// </summary>
        /// <param name="billNumberId">BILLNUMBERID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            string strSql = string.Format(@" SELECT FBILLNUMBERID FROM ztpmplan WHERE FBILLNUMBERID='{0}'", billNumberId);
            // The result is true when the first FBILLNUMBERID returned converts to a positive
            // integer.
            return Convert.ToInt32(SqlHelper.GetSingle(DBName, strSql)) > 0;
        }

        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // The same setup sequence as InsertIntoPromo runs first, followed by the three
            // ztpmplan helpers. None of their results stop the insert.
            bool b1001 = this.CreateZtBillList(DBName);//bBilllist(单据列表) 创建 
            bool b1002 = this.CreateTemInsertToPromo(DBName);//创建临时表(bTempInsertToPromo) 
            bool b1003 = this.GetNoEmployee(DBName);//ztbilllist 创建 无销售员单据列表 
            bool b1004 = this.CreatePromoEtype(DBName);//ztbilllist 创建 无销售单据列表
            bool b1005 = this.GetPtetype(DBName);//ZTPROMOETYPE(客户促销阶梯表)
            // The number of comma-separated entries in check is what gets written, not the entries
            // themselves. For example, "a,b,c" yields 3.
            string[] arr = check.Split(',');//按逗号拆分
            bool b1006 = this.checkrs8(billnumberId, DBName);//删除ztpmplan 0值数据
            bool b1007 = this.updaterv0(billnumberId, DBName);//非销售单据0值插入数据处理
            bool b1008 = this.checkrs9(billnumberId, DBName);//判断ztpmplan表中数据是否为空 ！无销售员单据添加新字段 

            // enddatename ({10}) is used as a column name in ztpmplan and receives the entry
            // count. FBRANCHNO gets the current year, and strdatename ({9}) only sits inside a SQL
            // comment. In ztpmpromopln, fid comes from ISEQUENCES.nextVal, and the CASE gives 1
            // when the current max FGROUPNO is 0, otherwise max+1 (4 becomes 5). Values match
            // columns by position only.
            string strSql = string.Format(@"insert into ztpmplan (FBILLNUMBERID,FBTYPE,FBTYPEID,FBVALUE,FBVALUEID,FPTYPEID,FPTYPE,FCCATEID,FCCATE,FUSERNAME,FDATE,FEMPID,FSTARTDATE,FENDDATE,{10},FBILLFLAG,FBRANCHNO,FTYPE,FREMARK,FSYSMAN,FSYSTIME,FMAKER,FMAKEDATE)values('{0}','{7}','0','员工','0','0','默认分类','0','无员工','{2}',sysdate,0,{5},{6},'{7}','FALSE','{4}','单据默认',/*{9}*/'{12}','{2}',sysdate,'{3}',sysdate)"
                + @"insert into ztpmpromopln(fid,FBTYPE,FBTYPEID,FBVALUE,ztpmpromopln.FBVALUEID,FPTYPE,FPTYPEID,FCCATE,FCCATEID,FETYPEID,FETYPE,FENAME,FBILLFLAG,FDISCOUNT,FPERCENT,FSTARTDATE,FENDDATE,FSTIME,FNID,FBILLNUMBERID,FDATE,FEMPID,FMAKER,FMAKEDATE,FSYSMAN,FSYSTIME)values((select ISEQUENCES.nextVal as fid from DUAL),'2','0','员工','0','0','默认分类','0',0,'{4}','1','零售价','FALSE','0','0','false','false',(case when (select max(FGROUPNO) from ztpmpromopln)=0 then 1 else(select max(FGROUPNO) from ztpmpromopln)+1 end),'{0}','{5}','0','{2}','{6}','{2}','{6}')",
                billnumberId, billNid, txtbfullname, loginid, DateTime.Now.Year, pmStartDate, pmEndDate, arr.Length, check, strdatename, enddatename,
                this.GetMaxGroupNo(billnumberId, DBName).ToString(), rsRemark, DateTime.Now);
            // Both inserts are sent in one string, and true means the call reported at least one
            // affected row.
            return SqlHelper.ExecuteSql(DBName, strSql) > 0;
        }
        #endregion
    }
}
