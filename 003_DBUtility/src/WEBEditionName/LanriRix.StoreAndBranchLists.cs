/*
 * Builds SQL text for a named database and runs it through DbHelperSQL.getDataBase(DBName): it
 * sets or clears a logo path and lists goods, stores, employees, handlers and user accounts, some
 * with counts for paging. Query text comes from StringTable templates filled by string.Format or
 * concatenation, with most caller text first passed through EscapeSqlOrEmpty so a quote cannot end
 * the literal early. The goods, store and employee lists first pick a scope clause from parid, and
 * a matching search field with a non-blank term then replaces that clause rather than adding to
 * it. Updates report success as an affected-row count above an IntConstants threshold, and counts
 * are read with GetSingle and converted to int.
 */
using Model;
using Support;
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 公共版部分
    /// </summary>
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 更新顶级连锁总部总部Logo图片文件路径
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UpdateMainLog(string DBName, string path)
        {
            //要查的sql语句检索指定数据库更新文件路径
            string sqlstr = string.Format(StringTable.GetString(162807), EscapeSqlOrEmpty(path), StringTable.GetString(163147));
            //更新方法,成功返回true,失败返回false
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sqlstr) > IntConstants.GetIndex(90244);
        }

        /// <summary>
        /// 删除Logo图片
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelUplodaLogoImg(string DBName)
        {
            //要查的sql语句
            string sqlstr = StringTable.GetString(163826);
            // True only when ExecuteSql reports more affected rows than the threshold from
            // IntConstants, so a statement that matches no rows reports failure.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sqlstr) > IntConstants.GetIndex(90248);
        }

        /// <summary>
        /// 商品信息
        /// </summary>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            // Starts empty so that, whatever branch runs below, the template on the final query
            // always gets a string rather than null.
            string strWhere = string.Empty;
            //判断门店ID是否为空
            if (string.IsNullOrWhiteSpace(parid))
            {
                //门店ID为空查总部门店
                strWhere = StringTable.GetString(164011);
            }
            else
            {
                //判断门店ID取门店数据
                if (parid.Length != 0)
                {
                    // The escaped parid goes into the template's first slot; for example a parid
                    // of A'1 is written as A''1.
                    strWhere = string.Format(StringTable.GetString(163986), EscapeSqlOrEmpty(parid), StringTable.GetString(3626));
                }
            }

            // Both the field selector and the term must be non-blank before any search clause is
            // built; otherwise the parid scope from above stays in force.
            if (!string.IsNullOrWhiteSpace(aSel) && !string.IsNullOrWhiteSpace(aCondition))
            {
                // Each branch replaces strWhere completely, so a search by any of these three
                // fields no longer carries the parid scope; an aSel matching none of them keeps
                // the scope clause.
                if (aSel.Equals(StringTable.GetString(39499)))
                {
                    strWhere = string.Format(StringTable.GetString(980601), EscapeSqlOrEmpty(aCondition), StringTable.GetString(980648));
                }
                else if (aSel.Equals(StringTable.GetString(12982)))
                {
                    strWhere = string.Format(StringTable.GetString(980691), EscapeSqlOrEmpty(aCondition), StringTable.GetString(980736));
                }
                else if (aSel.Equals(StringTable.GetString(14008)))
                {
                    strWhere = string.Format(StringTable.GetString(980781), EscapeSqlOrEmpty(aCondition), StringTable.GetString(980822));
                }
            }
            // The chosen clause fills the first slot of the outer query template, and a second
            // fixed fragment fills the other.
            string sqlstr = string.Format(StringTable.GetString(980867), strWhere, StringTable.GetString(981171));
            // Query returns a DataSet, and the table is taken at the position given by
            // IntConstants, so the template must yield at least that many result tables.
            return DbHelperSQL.getDataBase(DBName).Query(sqlstr).Tables[IntConstants.GetIndex(90252)];
        }

        /// <summary>
        /// 取门店列表信息
        /// </summary>
        /// <param name="selType">编号/合同号/门店ID</param>
        /// <param name="nameORcode">编号/合同号/门店ID值</param>
        /// <param name="pagesize">每页取多少数据</param>
        /// <param name="page">第几页</param>
        /// <param name="parid">总部/门店ID</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {

            // Scope first: a blank parid selects one fixed clause, and any other parid is escaped
            // into a scoped clause.
            string strWhere = "";
            //条件判断
            if (string.IsNullOrWhiteSpace(parid))
            {
                strWhere = StringTable.GetString(471450);
            }
            else
            {
                strWhere = string.Format(StringTable.GetString(98254), EscapeSqlOrEmpty(parid), StringTable.GetString(75));
            }
            // A non-blank search term replaces the scope clause; the first template applies when
            // selType matches the first field name and the second template handles every other
            // selType.
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                // selType is only read when nameORcode is non-blank, so a null selType with a
                // blank term is never dereferenced.
                if (selType.Equals(StringTable.GetString(12982)))
                {
                    strWhere = string.Format(StringTable.GetString(876904), EscapeSqlOrEmpty(nameORcode));
                }
                else
                {
                    strWhere = string.Format(StringTable.GetString(876995), EscapeSqlOrEmpty(nameORcode));
                }
            }

            //指定数据库查询
            string sqlStr = string.Format(StringTable.GetString(877086), strWhere, pagesize, page);
            // pagesize and page are formatted straight into the template as integers after
            // strWhere, so the template decides how they select a page.
            return DbHelperSQL.getDataBase(DBName).Query(sqlStr).Tables[IntConstants.GetIndex(90256)];
        }

        /// <summary>
        /// 指定数据库取门店列表条数
        /// </summary>
        /// <param name="selType">查询类型</param>
        /// <param name="nameORcode">条件信息</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            // Uses the same parid scope as GetStore, so the count matches the list when no search
            // term is given.
            string strWhere = "";
            //条件判断
            if (string.IsNullOrWhiteSpace(parid))
            {
                strWhere = StringTable.GetString(471450);
            }
            else
            {
                strWhere = string.Format(StringTable.GetString(98254), EscapeSqlOrEmpty(parid), StringTable.GetString(75));
            }
            // Unlike GetStore, only two selType values build a search clause here; any other
            // selType with a term keeps the scope clause, so the count can differ from the rows
            // GetStore returns for the same input.
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (selType.Equals(StringTable.GetString(12982)))
                {
                    strWhere = string.Format(StringTable.GetString(981216), EscapeSqlOrEmpty(nameORcode), StringTable.GetString(981263));
                }
                else if (selType.Equals(StringTable.GetString(14008)))
                {
                    strWhere = string.Format(StringTable.GetString(981300), EscapeSqlOrEmpty(nameORcode), StringTable.GetString(981337));
                }
            }

            //返回countSql字符串
            string countStr = StringTable.GetString(165385) + strWhere + StringTable.GetString(45231);

            // If GetSingle returns null, Convert.ToInt32 yields 0; a result that cannot be
            // converted to int throws instead.
            return Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(countStr));
        }

        /// <summary>
        /// 指定数据库查找取门店列表(重写取分店条数方法)
        /// </summary>
        /// <param name="pagesize">每页取多少数据</param>
        /// <param name="page">第几页</param>
        /// <param name="parid">总部/门店ID</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            // Template slots are filled in the order pagesize, page, then the escaped parid, so
            // the template's placeholders must follow that order.
            string sqlStr = string.Format(StringTable.GetString(878248), pagesize, page, EscapeSqlOrEmpty(parid));
            return DbHelperSQL.getDataBase(DBName).Query(sqlStr).Tables[IntConstants.GetIndex(90260)];
        }

        /// <summary>
        /// 指定数据库查询分店数量
        /// </summary>
        /// <param name="parid">总部/门店ID</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override int GetStoreCountBack(string parid, string DBName)
        {
            // The count is a fixed prefix, the escaped parid and a fixed suffix joined together; a
            // null parid becomes an empty string here rather than throwing.
            string countStr = StringTable.GetString(981372) + EscapeSqlOrEmpty(parid) + StringTable.GetString(97044);

            return Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(countStr));
        }

        /// <summary>
        /// 采购系统-品牌连锁-进销存-门店选择列表
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            return new DataTable();
        }

         /// <summary>
        /// 采购系统-品牌连锁-进销存-门店选择列表数量
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            return IntConstants.GetIndex(90264);
        }

         /// <summary>
        /// 采购系统-品牌连锁-进销存-顶级连锁统计门店选择列表数据
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 采购系统-品牌连锁-进销存-顶级连锁统计门店选择列表统计数量
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetBranchCountBack(string parid, string DBName)
        {
            return IntConstants.GetIndex(90268);
        }


        /// <summary>
        /// 取员工列表数据
        /// </summary>
        /// <param name="aSel">名称/编号</param>
        /// <param name="aCondition">查找的条件</param>
        /// <param name="parid">总部/门店ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            // Uses the same parid scope clauses as GetPtypeList.
            string strWhere = string.Empty;
            if (string.IsNullOrWhiteSpace(parid))
            {
                strWhere = StringTable.GetString(164011);
            }
            else
            {
                if (parid.Length != 0)
                {
                    strWhere = string.Format(StringTable.GetString(163986), EscapeSqlOrEmpty(parid), StringTable.GetString(3626));
                }
            }

            // aSel is read without a null check, so a null aSel throws NullReferenceException
            // before any query runs.
            if (aSel.Equals(StringTable.GetString(39499)))
            {
                // Only a literally empty term is skipped; a null term passes this test and is
                // escaped to an empty string, and whitespace is kept as typed.
                if (aCondition != "")
                {
                    strWhere = string.Format(StringTable.GetString(981544), EscapeSqlOrEmpty(aCondition), StringTable.GetString(102952));
                }
            }
            else if (aSel.Equals(StringTable.GetString(12982)))
            {
                if (aCondition != "")
                {
                    strWhere = string.Format(StringTable.GetString(981591), EscapeSqlOrEmpty(aCondition), StringTable.GetString(102952));
                }
            }
            // The clause is appended directly after the base text, so each clause template must
            // begin with whatever joins it to that text.
            string sqlstr = StringTable.GetString(981638) + strWhere;

            return DbHelperSQL.getDataBase(DBName).Query(sqlstr).Tables[IntConstants.GetIndex(90272)];
        }

        /// <summary>
        /// 取原经手人列表数据
        /// </summary>
        /// <param name="aSel"></param>
        /// <param name="aCondition"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string strWhere = string.Empty;
            // There is no check for a blank term here, so an empty aCondition still builds a
            // clause; an aSel matching neither field leaves strWhere empty and runs the base query
            // alone.
            if (aSel.Equals(StringTable.GetString(39499)))
            {
                strWhere = StringTable.GetString(981912) + EscapeSqlOrEmpty(aCondition) + StringTable.GetString(102952);
            }
            else if (aSel.Equals(StringTable.GetString(12982)))
            {
                strWhere = StringTable.GetString(981959) + EscapeSqlOrEmpty(aCondition) + StringTable.GetString(102952);
            }
            // No scope from a parent ID applies here; the result depends only on the field
            // selector and term.
            string sqlstr = StringTable.GetString(982006) + strWhere;
            return DbHelperSQL.getDataBase(DBName).Query(sqlstr).Tables[IntConstants.GetIndex(90276)];
        }

        /// <summary>
        /// 指定数据库取账号对应经手人信息
        /// </summary>
        /// <param name="aSel">名称/编号</param>
        /// <param name="aCondition">查找的条件</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            // Builds the field search the same way GetOriginatorSList does, but from a different
            // set of templates.
            string strWhereSql = string.Empty;
            if (aSel.Equals(StringTable.GetString(39499)))
            {
                strWhereSql = StringTable.GetString(167922) + EscapeSqlOrEmpty(aCondition) + StringTable.GetString(102952);
            }
            else if (aSel.Equals(StringTable.GetString(12982)))
            {
                strWhereSql = StringTable.GetString(167965) + EscapeSqlOrEmpty(aCondition) + StringTable.GetString(102952);
            }
            // The search clause comes straight after the base query, and any caller clause is
            // added after that.
            string sqlstr = StringTable.GetString(168012) + strWhereSql;
            //where条件是否为空
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The caller's strWhere is appended exactly as given, so it has to read as a valid
                // continuation of the SQL already built.
                sqlstr += strWhere;
            }
            //执行sql语句返回指定数据
            return DbHelperSQL.getDataBase(DBName).Query(sqlstr).Tables[IntConstants.GetIndex(90280)];
        }

        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlOrEmpty(string value)
        {
            // Doubles each single quote and turns null into an empty string; for example O'Neil
            // becomes O''Neil, which a SQL literal reads back as O'Neil.
            return (value ?? string.Empty).Replace("'", "''");
        }

    }
}
