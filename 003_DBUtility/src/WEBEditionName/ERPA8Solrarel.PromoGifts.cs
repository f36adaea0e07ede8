/*
 * Saves and queries gift lines for promotion bills, building SQL text by string concatenation and
 * running it through the inherited GetBySql and UpdateBySql helpers against the named DBName. The
 * paged SavePromoGive override first calls the private-signature SavePromoGive to insert pmgift
 * rows. It copies whatever rows that insert returns into pmgift_List, then pages the kinds=1 rows.
 * The other methods read pmgift_List joined with ptype (and with promo for the master list), or
 * update single columns in it. They also update the promo header row for add and edit saves.
 */
using System;
using System.Linq;
using System.Data;
using DBUtility;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 获取你所要填写的赠送品类信息（WEBEdition-Name-限定版）专用
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        #region 写入Bill主数据给赠品信息
        /// <summary>
        /// 写入Bill主数据给赠品信息
        /// </summary>
        /// <param name="btypeid">选课类型(多个类型已“|”分开)</param>
        /// <param name="billNid">主键Nid</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public bool SavePromoGive(string btypeid, string billNid, string DBName)
        {
            // Any exception, including a segment with no '.' (IndexOf gives -1, so Substring
            // throws) or a null btypeid, ends in the catch and yields false.
            try
            {
                string ptypeId = btypeid;
                // Each '|' segment contributes one VALUES tuple, so "2.x|1.y|3.z" produces three
                // rows.
                string[] array = ptypeId.Split(new char[] { '|' });
                string BillInt = string.Empty;
                for (int i = 0; i < array.Length; i++)
                {
                    // Only the text before the first '.' is used as PtypeID, e.g. "12.abc" gives
                    // "12".
                    string intype = EscapeSqlText(array[i].Substring(0, array[i].IndexOf('.')));
                    // Type "1" never carries the bill key, even when it is the first segment.
                    if (intype == "1")
                    {
                        BillInt += "(0,0,'" + intype + "',0,''" + "),";
                    }
                    else
                    {
                        // Only the first segment, when its type is not "1", gets Pkinds 4 and Pnid
                        // = billNid. For "2.x|1.y" with billNid N1 this yields
                        // (0,0,'2',4,'N1'),(0,0,'1',0,'').
                        if (i == 0)
                        {
                            BillInt += "(0,0,'" + intype + "',4,'" + EscapeSqlText(billNid) + "'),";
                        }
                        else
                        {
                            BillInt += "(0,0,'" + intype + "',0,''" + "),";
                        }
                    }
                }
                // The trailing comma left by the loop is trimmed before the tuples are appended to
                // the INSERT.
                string strSql = "insert into pmgift(Ptype,Pqty,PtypeID,Pkinds,Pnid) values" + BillInt.TrimEnd(',');
                // The insert runs through GetBySql, and its returned rows are what gets copied
                // into pmgift_List below.
                DataTable table = this.GetBySql(strSql, DBName);

                //判断 table是否存在和实例化
                if (table.Rows.Count > 0 && table != null)
                {
                    #region Insert into pmgift拼合语句
                    // One tuple is built per returned row, all tied to billNid as Master_ID.
                    string strpd = string.Empty;
                    foreach (DataRow dr in table.Rows)
                    {
                        // An empty Kinds value is written as the literal 'false'; every other
                        // column is passed through as text.
                        strpd = strpd + string.Format("('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}'),", EscapeSqlText(billNid), string.IsNullOrEmpty(dr["Kinds"].ToString()) ? "false" : EscapeSqlText(dr["Kinds"].ToString()), EscapeSqlText(dr["PtypeID"].ToString()), EscapeSqlText(dr["Ptype"].ToString()), EscapeSqlText(dr["Pqty"].ToString()), EscapeSqlText(dr["Pnid"].ToString()), EscapeSqlText(dr["Gift_type"].ToString()), EscapeSqlText(dr["Auto_send_type"].ToString()), EscapeSqlText(dr["Promo_period"].ToString()), EscapeSqlText(dr["Five_ser"].ToString()), EscapeSqlText(dr["send_limit"].ToString()));
                    }
                    string strSql_P = "insert into pmgift_List(Master_ID,kinds,Gived_typeid,gived_type,Given_qty,Nid,Gift_type,Auto_send_type,Promo_period,Five_ser,send_limit) values" + strpd.TrimEnd(',');
                    // The affected-row count is not checked, so the method reports true once both
                    // statements run without throwing.
                    int obj = this.UpdateBySql(strSql_P, DBName);
                    #endregion
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region  写入Bill子数据给赠品信息
        /// <summary>
        /// 赠品品类列表
        /// </summary>
        /// <param name="count">记录的数目</param>
        /// <param name="btypeid">类型</param>
        /// <param name="billNid">billNid</param>
        /// <param name="pagesize">每页尺寸</param>
        /// <param name="page">当前页</param>
        /// <param name="DBName">数据库名称</param> 
        /// <returns></returns>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
        {
            // IsF5 is queried for DBName before anything is written.
            bool isf5 = this.IsF5(DBName);
            // The gift rows are written only when a type list is given; an empty btypeid skips
            // straight to the read.
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!this.SavePromoGive(btypeid, billNid, DBName))//如果写入主数据失败，则不插入赠品
                {
                    // Null, not an empty table, tells the caller that the write step failed.
                    return null;
                }
            }
            // page is used as a row offset: the first page kinds=1 IDs in ID order are skipped.
            // For example, page 0 with pagesize 10 returns the first 10 such rows.
            string getSql = string.Format(@"select top {0} [ID],Ptype,Pqty,'Kinds'=case isnull(Kinds,0)  when 1 then 'true' else 'false' end ,Pnid
,'ParentID'=case isnull(pmgift_List.Kinds,0)  when 1 then 1 else 0 end ,
case when p.whold_flag=1 then p.code else  'POSMNEW' +cast(ID as varchar) end 'Gived_Code',Gived_typeid,gived_type,Gift_type,
Auto_send_type,Promo_period,Five_ser,send_limit from pmgift_List join ptype as p on p.ptypeid=gived_typeid
 where kinds=1 and ID not in (select top {1} ID from pmgift_List where kinds=1 order by ID) order by ID", pagesize, page);
            // The total counts every kinds=1 row in pmgift_List, not only those of billNid, and
            // runs before the page query.
            count = Convert.ToInt32(this.GetBySql(string.Format("select count(1) from pmgift_List where kinds=1"), DBName).Rows[0][0]);
            // Each row carries Kinds as 'true'/'false', and ParentID as 1 or 0. Gived_Code is the
            // ptype code when whold_flag=1, otherwise 'POSMNEW' plus the row ID, e.g. POSMNEW42.
            return this.GetBySql(getSql, DBName);

        }
        /// <summary>
        /// 删除一个记录
        /// </summary>
        /// <param name="typeid">类型</param>
        /// <param name="billnumberid">billnumberid</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
        {
            // The row is removed only if its Master_ID equals the ID of the promo whose
            // billnumberid matches, so a mismatched pair deletes nothing.
            string sql = string.Format("delete from pmgift_List where ID='{0}' and Master_ID=(select ID from promo where billnumberid='{1}')", EscapeSqlText(typeid), EscapeSqlText(billnumberid));
            // True when UpdateBySql reports more than zero affected rows.
            return this.UpdateBySql(sql, DBName) > 0;
        }
        /// <summary>
        /// 获取主键为主表所有数据的赠品信息
        /// </summary>
        /// <param name="ptypeId">类型</param>
        /// <param name="strDateLD">滤单开始日期</param>
        /// <param name="endDateLD">滤单结束日期</param>
        /// <param name="strDateCX">促销开始日期</param>
        /// <param name="endDateCX">促销结束日期</param>
        /// <param name="pageSize">每页尺寸</param>
        /// <param name="page">当前页</param>
        /// <param name="counts">记录数</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Each supplied filter is appended as " and ..." after "where 1=1", and empty
            // arguments add nothing.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId))
            {
                strWhere += string.Format(" and p.ptypeid='{0}'", EscapeSqlText(ptypeId));
            }
            if (!string.IsNullOrEmpty(strDateLD))
            {
                // Dates are matched by equality on the stored columns, not as ranges.
                strWhere += string.Format(" and t1.date_start='{0}'", EscapeSqlText(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                strWhere += string.Format(" and t1.date_end='{0}'", EscapeSqlText(endDateLD));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                strWhere += string.Format(" and t1.pm_start='{0}'", EscapeSqlText(strDateCX));

            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                strWhere += string.Format(" and t1.pm_end='{0}'", EscapeSqlText(endDateCX));
            }
            // Rows are numbered by promo billno descending, and page acts as a row offset. For
            // example, page 20 with pageSize 10 returns row_num 21 to 30.
            string getSql = string.Format(@"select ID,Ptype,Pqty,Kinds,Pnid,N,Gived_Code,Gived_typeid,gived_type,Gift_type,OldID from (select ID,Ptype,Pqty,'Kinds'=case isnull(Kinds,0)  when 1 then 'true' else 'false' end ,Pnid
,'N'=case isnull(pmgift_List.Kinds,0)  when 1 then 1 else 0 end ,Gift_type,
case when p.whold_flag=1 then p.code else  'POSMNEW' +cast(ID as varchar) end 'Gived_Code',Gived_typeid,gived_type,ID as 'OldID',row_number() over(order by t1.billno desc) as row_num
 from pmgift_List join ptype as p on p.ptypeid=gived_typeid
join promo as t1 on t1.ID=pmgift_List.Master_ID where 1=1 {0}) as t  where t.row_num between {1} and {2} order by row_num", strWhere, page + 1, page + pageSize);
            // The count uses the same joins and filters as the page query, so it matches the
            // filtered total.
            string CountSql = string.Format(@"select count(1) from pmgift_List join ptype as p on p.ptypeid=gived_typeid
join promo as t1 on t1.ID=pmgift_List.Master_ID where 1=1{0}", strWhere);
            // The count query runs first, and the total is returned through the ref parameter.
            counts = Convert.ToInt32(this.GetBySql(CountSql, DBName).Rows[0][0]);
            return this.GetBySql(getSql, DBName);
        }
        /// <summary>
        /// 设置数量
        /// </summary>
        /// <param name="qty">数量</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override bool SetQty(string qty, string DBName)
        {
            // No WHERE clause, so the quantity is written to every row of pmgift_List.
            string strSql = string.Format(@"update pmgift_List set Pqty='{0}'", EscapeSqlText(qty));
            return this.UpdateBySql(strSql, DBName) > 0;
        }
        /// <summary>
        /// 赠送品数量
        /// </summary>
        /// <param name="pqty">赠送品数量</param>
        /// <param name="billNumberID">单据号ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            // billNumberID is matched against pmgift_List.ID, so exactly the one gift line with
            // that ID is changed.
            string strSql = string.Format(@"update pmgift_List set  Pqty='{0}' where ID ='{1}'", EscapeSqlText(pqty), EscapeSqlText(billNumberID));
            return this.UpdateBySql(strSql, DBName) > 0;
        }
        /// <summary>
        /// 更新 
        /// </summary>
        /// <param name="typeid">修改的ID</param>
        /// <param name="fieldValue">修改的值</param>
        /// <param name="fieldName">修改的字段</param>
        /// <param name="fieldValue2">第二个修改的值</param>
        /// <param name="fieldName2">第二个修改的字段</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            // The column name is bracket-quoted while the value is escaped text, so both ID and
            // value are compared and stored as strings.
            string strSql = string.Format(@"update pmgift_List set  {1}='{2}' where ID='{0}'", EscapeSqlText(typeid), QuoteIdentifierOrNull(fieldName), EscapeSqlText(fieldValue));
            // A second update for the same ID is appended to the same batch only when fieldValue2
            // is non-empty; fieldName2 is then used as the column.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                strSql += string.Format(@" update pmgift_List set  {1}='{2}' where ID='{0}'", EscapeSqlText(typeid), QuoteIdentifierOrNull(fieldName2), EscapeSqlText(fieldValue2));
            }
            return this.UpdateBySql(strSql, DBName) > 0;
        }

        /// <summary>
        /// F5编辑保存主表和子表数据
        /// </summary>
        /// <param name="check">促销类型</param>
        /// <param name="pmStartDate">促销开始日期</param>
        /// <param name="pmEndDate">促销结束日期</param>
        /// <param name="strdatename">滤单开始日期</param>
        /// <param name="enddatename">滤单结束日期</param>
        /// <param name="txtbfullname">操作人名</param>
        /// <param name="rsRemark">备注</param>
        /// <param name="billNid">保存主键</param>
        /// <param name="billnumberId">保存单号</param>
        /// <param name="loginid">登录人员ID</param>
        /// <param name="DBName">账套名称</param>
        /// <returns></returns>
        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // All four checks run against billnumberId before the header update.
            bool level1 = IfF5Promo.IsF5Fastener(this, billnumberId, DBName);
            bool level2 = IfF5Approved.IsF5Fastener(this, billnumberId, DBName);
            bool level3 = IsCouponValue.IsF5Fastener(this, billnumberId, DBName);
            bool level4 = IsSPromo.IsF5Fastener(this, billnumberId, DBName);

            // salesCount is set to the number of '|' segments in check, e.g. "1.a|3.b" gives 2.
            string[] checks = check.Split(new char[] { '|' });
            // Sets isf5 to 'F' and stamps opertime with Contsant.DateFormatA and CreateDate with
            // DateTime.Now's default text. overongoing takes GetMaxID for the bill, and the OUTPUT
            // clause returns the new isf5 value.
            string strSql = string.Format(@"update promo set isf5='F',operator='{2}',Bnid='{1}',
opertime='{4}',pm_start='{5}',pm_end='{6}',salesCount='{7}',date_start='{9}',date_end='{10}',CreateUserID='{3}',CreateDate='{13}'
,Remark='{12}',overongoing ={11} output inserted.isf5 where ID='{0}'", EscapeSqlText(billnumberId), EscapeSqlText(billNid), EscapeSqlText(txtbfullname), EscapeSqlText(loginid), DateTime.Now.ToString(Contsant.DateFormatA), EscapeSqlText(pmStartDate), EscapeSqlText(pmEndDate), checks.Length, EscapeSqlText(check), EscapeSqlText(strdatename), EscapeSqlText(enddatename), this.GetMaxID(billnumberId, DBName).ToString(), EscapeSqlText(rsRemark), DateTime.Now, DBName);
            // Success means at least one promo row with ID = billnumberId was updated.
            return this.UpdateBySql(strSql, DBName) > 0;
        }

        /// <summary>
        /// 编辑保存主表和子表数据
        /// </summary>
        /// <param name="check">促销类型</param>
        /// <param name="pmStartDate">促销开始日期</param>
        /// <param name="pmEndDate">促销结束日期</param>
        /// <param name="strdatename">滤单开始日期</param>
        /// <param name="enddatename">滤单结束日期</param>
        /// <param name="txtbfullname">操作人名</param>
        /// <param name="rsRemark">备注</param>
        /// <param name="billNid">保存主键</param>
        /// <param name="billnumberId">保存单号</param>
        /// <param name="loginid">登录人员ID</param>
        /// <param name="DBName">账套名称</param>
        /// <returns></returns>
        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // The ID lookup is passed to UpdateBySql, and its result is kept as masterID.
            string getID = string.Format("select ID from promo where billnumberid='{0}'", EscapeSqlText(billnumberId));
            int masterID = this.UpdateBySql(getID, DBName);

            bool level1 = IfF5Promo.IsF5Fastener(this, billnumberId, DBName);
            bool level2 = IfF5Approved.IsF5Fastener(this, billnumberId, DBName);
            bool level3 = IsCouponValue.IsF5Fastener(this, billnumberId, DBName);
            bool level4 = IsSPromo.IsF5Fastener(this, billnumberId, DBName);

            string[] checks = check.Split(new char[] { '|' });
            // Unlike the F5 save, this leaves isf5, Bnid, the creator fields and opertime
            // untouched and rewrites only the editable header fields.
            string strSql = string.Format(@"update promo set operator='{0}',
pm_start='{3}',pm_end='{4}',salesCount='{2}',date_start='{5}',date_end='{6}',
Remark='{7}',overongoing ={8}  where ID='{9}'", EscapeSqlText(txtbfullname), EscapeSqlText(check), checks.Length, EscapeSqlText(pmStartDate), EscapeSqlText(pmEndDate), EscapeSqlText(strdatename), EscapeSqlText(enddatename), EscapeSqlText(rsRemark), this.GetMaxID(billnumberId, DBName).ToString(), EscapeSqlText(billnumberId));
            // The row is matched by ID = billnumberId, as in the F5 save.
            return this.UpdateBySql(strSql, DBName) > 0;
        }
        #endregion

        /// <summary>
        /// Wraps a column name in square brackets and doubles any ']' inside it, e.g. "a]b" becomes
        /// "[a]]b]". A null name is returned as null.
        /// </summary>
        private static string QuoteIdentifierOrNull(string name)
        {
            return name == null ? null : "[" + name.Replace("]", "]]") + "]";
        }
    }
}
