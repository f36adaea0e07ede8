/*
 * Builds and runs the SQL for promotion bills. It fills BillPromo format templates with bill
 * numbers, ids and values, then runs the text through OperationSql against the connection string
 * resolved from DBName. Reads return a DataTable or a count, and writes return true when the
 * reported affected-row count is above zero. GetPromoPtype and GetPromoEtype first run a
 * per-partner step, GetNoEmployee or LoadSupplier, when a btypeid list is given. If that step
 * reports failure, they return null instead of a table.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 超市版扩展方法类,不同版本重写
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        #region 促销类型
        //促销类型
        /// <summary>
        /// 获取促销自定义类型
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            bool isSuccess = IsErpV3IITop90Version(DBName);
            // The partner step runs only when btypeid has content; a null or empty list goes
            // straight to paging.
            if (!btypeid.isNullOrEmpty())
            {
                // GetNoEmployee returns false both when its batch changed no rows and when
                // anything inside it threw, so callers get null in either case and must check for
                // it.
                if (!GetNoEmployee(btypeid, billNid, DBName))
                {
                    return null;//一个往来单位只能对应一个员工
                }
            }
            // The template receives page+1 and page+pagesize, so page acts as a row offset: page
            // 20 with pagesize 10 passes 21 and 30.
            string strWhere = string.Format(BillPromo.SundLoadPromoPtype, page + 1, page + pagesize, billNid);
            string sqlCount = string.Format(BillPromo.LoadPromoPtypeCount, billNid);
            // The total is read by a separate scalar query filtered only by billNid, so it does
            // not depend on the page asked for; Convert.ToInt32 turns a null result into 0.
            count = Convert.ToInt32(OperationSql.ExecuteScalar(DBConnSql.getConnString(DBName), sqlCount));
            return OperationSql.getDataTable(DBConnSql.getConnString(DBName), strWhere);//明细表
        }

        /// <summary>
        /// 单据明细促销类型删除
        /// </summary>
        /// <param name="typeid">促销类型ID</param>
        /// <param name="billNumberID">单据编号</param>
        /// <param name="DBName">数据库对照名</param>
        /// <returns>true:有执行成功,false:没有执行成功</returns>
        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            // typeid and billNumberID are formatted straight into the SQL text, so they must
            // already be in the form the template expects.
            string sqlWhere = string.Format(BillPromo.DelPromoPtypeByTypeidBillNumberID, typeid, billNumberID);
            // False covers both a delete that matched nothing and a statement that affected no
            // rows.
            return OperationSql.ExecuteNonQuery(DBConnSql.getConnString(DBName), sqlWhere) > 0;
        }

        /// <summary>
        /// 设置单价
        /// </summary>
        /// <param name="price"></param>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            string sqlWhere = string.Format(BillPromo.UpdatePromoPtypePrices, price, billNumberID);
            return OperationSql.ExecuteNonQuery(DBConnSql.getConnString(DBName), sqlWhere) > 0;
        }

        /// <summary>
        /// 设置子单价
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue2"></param>
        /// <param name="fieldName2"></param>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
        {
            string sqlh = BillPromo.UpdatePromoPtypePrice;
            // fieldName is placed into the SQL text, so it selects which column the update writes.
            string sqlWhere = string.Format(sqlh, typeid, fieldName, fieldValue, billNumberID);
            if (!fieldValue2.isNullOrEmpty())
            {
                // The second update is appended to the same batch only when fieldValue2 is
                // non-empty, so both updates go to the database in one call and share one
                // affected-row result.
                sqlWhere += string.Format(sqlh, typeid, fieldName2, fieldValue2, billNumberID);
            }
            return OperationSql.ExecuteNonQuery(DBConnSql.getConnString(DBName), sqlWhere) > 0;
        }
        #endregion

        #region 促销行业表
        //促销行业表
        /// <summary>
        /// 创建促销行业表
        /// </summary>
        /// <param name="DBName">数据库对照名</param>
        /// <returns></returns>
        public bool CreatePromoEtype(string DBName)
        {
            var sb = new StringBuilder();
            string tableName = "t_promoetype";
            // If the table, under the name GetSortingSetTableName gives for DBName, is already
            // reported by ExistTable, the method stops with false and runs nothing.
            if (DBUtility.DbTableLogic.ExistTable(DBUtility.ADOHelper.GetSortingSetTableName(DBName, tableName), "UserDefinedPromotions"))
            {
                return false;
            }

            sb.Clear();
            // StringBuilder.Append returns the same builder, so sqlFieldProperty and sb are one
            // object and every later Append lands in sb.
            var sqlFieldProperty = sb.Append("([ptypeid] [int] IDENTITY(1,1) NOT NULL,");
            sqlFieldProperty.Append(" [billnumberid] [nvarchar](30) NOT NULL,");
            sqlFieldProperty.Append(" [resetprice] [decimal](15, 2) NOT NULL DEFAULT ((0))," );
            sqlFieldProperty.Append(" [loginid] [nvarchar](50) NULL,");     //修改人
            sqlFieldProperty.Append(" [moddate] [datetime] NULL,");   //修改时间
            // True only when the call reports more than zero affected rows.
            return OperationSql.ExecuteNonQuery(DBConnSql.getConnString(DBName), sb.ToString()) > 0;
        }
        #endregion

        #region 企业备案
        /// <summary>
        /// 获取是否已经生成企业备案草稿 按往来单位获取 如果往来单位存储类型为员工则一个往来单位只能生成一个企业备案草稿
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool GetNoEmployee(string btypeid,string billNid, string DBName)
        {
            try
            {
                //一个往来单位只能对应一个员工
                var idStrings = btypeid.Split(','); //获取往来单位ID集合
                // strs gathers the employee ids: the first is added bare, and each later one is
                // wrapped by the StrencterpriseFilingWhere template before being appended.
                string strs = string.Empty; //拼装往来单位ID
                // Each comma-separated entry is split at its first '(' into id and kind, so an
                // entry such as "12(employee" yields id "12" and kind "employee"; only the exact
                // kind text "employee" is kept.
                for (int i = 0; i < idStrings.Length; i++)
                {
                    var GetStr = idStrings[i].Substring(idStrings[i].IndexOf('(') + 1);
                    if (GetStr.Equals("employee"))//如果往来单位是员工的话
                    {
                        // An entry with no '(' whose whole text is "employee" reaches Substring(0,
                        // -1) here, which throws and ends in the catch below as false.
                        var GetBtypeId = idStrings[i].Substring(0, idStrings[i].IndexOf('('));//获取供应商id
                        if (strs.Length != 0)
                        {
                            strs = string.Concat(strs, string.Format(BillPromo.StrencterpriseFilingWhere, GetBtypeId));
                        }
                        else
                        {
                            strs = string.Concat(strs, GetBtypeId);
                        }
                    }
                }
                // When no entry was an employee, strs is empty and the template is filled with an
                // empty string.
                string strSql = string.Format(BillPromo.BtypeEnterpriseFilingSql, strs);
                System.Data.DataTable dt = OperationSql.getDataTable(DBConnSql.getConnString(DBName), strSql);//选出当前往来单位含有的员工ID
                string strWhere = string.Empty;//拼接sql所需类型字段
                // One EnterpriseFilingSql statement is built per returned row, each given billNid,
                // the row's ptypeid twice and the literal column names "personnelid" and "linkid",
                // and all are joined into one batch.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strWhere = strWhere + string.Format(BillPromo.EnterpriseFilingSql,billNid,dt.Rows[i]["ptypeid"].caToString(),
                        "personnelid",
                        dt.Rows[i]["ptypeid"].caToString(),
                        "linkid");
                }
                // With no rows returned, strWhere stays empty and is still handed to
                // ExecuteNonQuery.
                return OperationSql.ExecuteNonQuery(DBConnSql.getConnString(DBName), strWhere) > 0;
            }
            catch
            {
                // Every exception here, from parsing the ids, the lookup query or the batch, is
                // swallowed and reported as false.
                return false;
            }
        }
        #endregion

        #region 促销实体表
        //促销实体表
        /// <summary>
        /// 获取促销关联实体
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            bool isSuccess = IsPromoEtypeR(DBName);
            if (!btypeid.isNullOrEmpty())
            {
                // Same gate as in GetPromoPtype, using LoadSupplier: a false result makes the
                // method return null before any paging query runs.
                if (!LoadSupplier(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // Paging values are passed the same way as for promotion types: page 0 with pagesize
            // 15 gives 1 and 15.
            string strWhere = string.Format(BillPromo.SundLoadPromoEtype, page + 1, page + pagesize, billNid);
            string sqlCount = string.Format(BillPromo.LoadPromoEtypeCount, billNid);
            count = Convert.ToInt32(OperationSql.ExecuteScalar(DBConnSql.getConnString(DBName), sqlCount));
            return OperationSql.getDataTable(DBConnSql.getConnString(DBName), strWhere);//明细表
        }

        /// <summary>
        /// 单据明细促销实体删除
        /// </summary>
        /// <param name="typeid">促销实体ID</param>
        /// <param name="billNumberID">单据编号</param>
        /// <param name="DBName">数据库对照名</param>
        /// <returns>true:有执行成功,false:没有执行成功</returns>
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            // Both ids are formatted into the delete text; the result is true only when at least
            // one row was removed.
            string sqlWhere = string.Format(BillPromo.DelPromoEtypeByETypeidBillNumberID, typeid, billNumberID);
            return OperationSql.ExecuteNonQuery(DBConnSql.getConnString(DBName), sqlWhere) > 0;
        }
        #endregion

        #region 促销启用
        /// <summary>
        /// 促销价格启用
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            bool IsPromoPeriRoD2 = IsPromoPeriR(DBName);
            bool IsPromoPeriCD2 = IsPromoPeriC(DBName);
            bool IsPromoPtypeRD2 = IsErpV3IITop90Version(DBName);
            bool IsPromoEtypeRD2 = IsPromoEtypeR(DBName);
            bool IsPromoEtypeCD2 = IsPromoEtypeC(DBName);
            // Five insert templates, each filled with the same billNumberID, are concatenated in a
            // fixed order (ptype, peri, perid, etype, eperi) and sent as one batch.
            string strSql = string.Format(BillPromo.InsertIntoPromoPtype, billNumberID);
            strSql += string.Format(BillPromo.InsertIntoPromoPeri, billNumberID);
            strSql += string.Format(BillPromo.InsertIntoPromoPerid, billNumberID);
            strSql += string.Format(BillPromo.InsertIntoPromoEtype, billNumberID);
            strSql += string.Format(BillPromo.InsertIntoPromoEperi, billNumberID);

            // One affected-row total comes back for the whole batch, so true means at least one of
            // the inserts changed rows.
            return OperationSql.ExecuteNonQuery(DBConnSql.getConnString(DBName), strSql) > 0;
        }

        /// <summary>
        /// 促销价格启用/反审验证
        /// </summary>
        /// <param name="billNumberId"></param>
        /// <returns></returns>
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            string strSql = string.Format(BillPromo.SundBoolPtomoPtype, billNumberId);
            // The scalar result is converted with caToInt; any value above zero counts as true.
            return OperationSql.ExecuteScalar(DBConnSql.getConnString(DBName), strSql).caToInt() >0;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 保存促销时段
        /// </summary>
        /// <param name="check">时段内容参数</param>
        /// <param name="pmStartDate">计划执行孔起始时间</param>
        /// <param name="pmEndDate">计划执行孔结束时间</param>
        /// <param name="strdatename"></param>
        /// <param name="enddatename"></param>
        /// <param name="txtbfullname"></param>
        /// <param name="rsRemark"></param>
        /// <param name="billNid"></param>
        /// <param name="billnumberId"></param>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddSavePeriod(string check,string pmStartDate, string pmEndDate,
            string strdatename, string enddatename, string txtbfullname,
            string rsRemark, string billNid,string billnumberId,
            string loginid, string DBName)
        {
            bool IsPromoPeriRD2 = IsPromoPeriR(DBName);
            bool IsPromoPeriCD2 = IsPromoPeriC(DBName);
            bool IsPromoPtypeRD2 = IsErpV3IITop90Version(DBName);
            bool IsPromoEtypeRD2 = IsPromoEtypeR(DBName);
            bool IsPromoEtypeCD2 = IsPromoEtypeC(DBName);
            // These three calls run before the insert SQL is built, each with the same bill number
            // and DBName.
            bool SetPromoPtypeRD2 = SetPtypeReset(billnumberId, DBName);//是否多单位
            bool SetPermoEtypeRD2 = SetPermoEtypeR(billnumberId, DBName);//是否多单位
            bool SetPromoDtailD2 = SetPromoDtail(billnumberId, DBName);//明细重置价格权限

            #region   //修改与新建共用代码
            // check is split on commas only to count its parts: "a,b,c" gives 3, and an empty
            // string gives 1 because Split returns one empty element.
            string[] prdfullname = check.Split(',');
            // The template gets the part count and the raw check text, a UTC time from
            // getUtcDate("UTC") plus a local DateTime.Now, and the value caCount returns for
            // PromoPeriodSql(billnumberId), all formatted as text into one statement.
            string strSql1 =string.Format( BillPromo.InsertPromoPZCS,
                billnumberId,
                billNid,
                txtbfullname,
                loginid,
                DBConnSql.getUtcDate("UTC"),
                pmStartDate,
                pmEndDate,
                prdfullname.Length,
                check,
                strdatename,
                enddatename,
                OperationSql.caCount(DBConnSql.getConnString(DBName), 
                BillPromo.PromoPeriodSql(billnumberId)),
                rsRemark,
                System.DateTime.Now);
            #endregion

            // The whole period save is a single statement; true means it reported at least one
            // affected row.
            return OperationSql.ExecuteNonQuery(DBConnSql.getConnString(DBName), strSql1) > 0;
        }
        #endregion

    }
}
