/*
 * Runs the limit-group and rights-group database operations, each method resolving its connection
 * from DBName through DBCallCommon.GetDicWLTConfig and executing SQL text built by string
 * formatting or concatenation. Caller values spliced into that text first pass through
 * EscapeSqlValue, which doubles single quotes. Read methods return the first table of the
 * resulting DataSet, and write methods turn affected-row or scalar counts into bool or int
 * results. AddFastSetRightsGroup only builds an INSERT statement and returns it, while
 * UpdateFastSetRightsGroup executes whatever SQL string it is given, so the two can be used in
 * sequence.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 修改 被授权组
        /// </summary>
        /// <param name="LimitId"></param>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            string _sql_update = ConstMsg.SQL_UPDATE_LIMIT_GROUP;
            // The array order fixes the placeholders: code, name and comment fill {0} to {2} and
            // LimitId fills {3}, so any reordering here must follow the placeholder order in
            // SQL_UPDATE_LIMIT_GROUP.
            object[] _sql_update_para = { EscapeSqlValue(limitCode), EscapeSqlValue(limitName), EscapeSqlValue(comment), EscapeSqlValue(LimitId) };
            _sql_update = string.Format(_sql_update, _sql_update_para);
            // True only when at least one row was changed; an id that matches nothing returns
            // false.
            return DBCallCommon.ExecuteNonQuery(DBCallCommon.GetDicWLTConfig(DBName), _sql_update) > 0;
        }

        /// <summary>
        /// 删除 被授权组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override bool DelLimitGroup(string id, string DBName)
        {
            string _sql_emp_limit_group_exist = string.Format(ConstEMPV3.SQL_EMP_LIMIT_GROUP_EXIST, EscapeSqlValue(id));
            // If the scalar comes back null, Convert.ToInt32 yields 0 and the delete branch is
            // skipped.
            int _count = Convert.ToInt32(DBCallCommon.ExecuteScalar(DBCallCommon.GetDicWLTConfig(DBName), _sql_emp_limit_group_exist));
            if (_count > 0)
            {
                string _sql_update_Rights_Group = string.Format(ConstEMPV3.SQL_DEL_EditLimitGroup, EscapeSqlValue(id));
                int _exe_count = DBCallCommon.ExecuteNonQuery(DBCallCommon.GetDicWLTConfig(DBName), _sql_update_Rights_Group);
                return _exe_count > 0;
            }
            else
            {
                // When nothing refers to the group, no statement runs and the call reports
                // success, so deleting an unknown id returns true rather than false.
                return true;
            }
        }

        /// <summary>
        /// Returns valid mobile menu nodes with their columns renamed to the generic NODEID,
        /// NODECODE, NODENAME and PARENTNODEID names, ordered by path.
        /// </summary>
        public override DataTable GetWLTMobileTreeList(string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" select ID AS NODEID,MobilMenuNodeCode AS NODECODE,MobilMenuNodeName AS NODENAME,NodeType,PARENTID AS PARENTNODEID ");
            sbSql.Append(" from WLTMobileMenu where IFVALID=1 order by path");
            DataSet _ds = DBCallCommon.GetDSUsingSql(DBCallCommon.GetDicWLTConfig(DBName), (sbSql.ToString()));
            // Only the first result table is used.
            DataTable _dt = _ds.Tables[0];
            return _dt;
        }

        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {
            string _sql_insert = ConstMsg.SQL_INSERT_LIMIT_GROUP;
            // DateTime.Now is formatted by string.Format with the current culture's default
            // pattern, so the date text sent to the database depends on the thread culture.
            object[] _sql_insert_para = { EscapeSqlValue(limitCode), EscapeSqlValue(limitName), EscapeSqlValue(comment), DateTime.Now };
            _sql_insert = string.Format(_sql_insert, _sql_insert_para);
            // After a successful insert the result is checked again by looking the group up by
            // limitCode; an insert reporting 1 row followed by a lookup count of 0 still returns
            // false.
            bool _bln_result = DBCallCommon.ExecuteNonQuery(DBCallCommon.GetDicWLTConfig(DBName),_sql_insert)>0;
            if (_bln_result)
            {
                string _sql_select = string.Format(ConstMsg.SQL_EXIST_LIMIT_GROUP_NAME, EscapeSqlValue(limitCode));
                return Convert.ToInt32(DBCallCommon.ExecuteScalar(DBCallCommon.GetDicWLTConfig(DBName),_sql_select)) > 0;
            }
            else
            {
                // An insert that affected no rows returns false without the lookup.
                return _bln_result;
            }
        }

        /// <summary>
        /// 是否存在被授权组
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            // Code fills {0}, name {1} and LimitId {2}; any nonzero count returns true.
            string _sql_exist = string.Format(ConstMsg.SQL_EXIST_EDIT_LIMIT_GROUP, EscapeSqlValue(limitCode), EscapeSqlValue(limitName), EscapeSqlValue(LimitId));
            return Convert.ToInt32(DBCallCommon.ExecuteScalar(DBCallCommon.GetDicWLTConfig(DBName), _sql_exist)) > 0;
        }

        /// <summary>
        /// Returns valid server entries as tree nodes, ordered by id.
        /// </summary>
        public override DataTable GetWLTServTreeList(string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" select t,childsqlserverwnter.ID AS NODEID,childsqlserverwnter.SERVERCODE AS NODECODE,childsqlserverwnter.SERVERNAME AS NODENAME,PARENTID AS PARENTNODEID ");
            sbSql.Append(" from childsqlserverwnter where IFVALID=1 ");
            sbSql.Append("order by childsqlserverwnter.id");
            DataSet _ds = DBCallCommon.GetDSUsingSql(DBCallCommon.GetDicWLTConfig(DBName), (sbSql.ToString()));
            DataTable _dt = _ds.Tables[0];
            return _dt;
        }

        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // LIMITTYPE '1' to '4' map to the labels role, department, post and organization; any
            // other value, including NULL, falls to ELSE and is labelled other.
            sbSql.Append("SELECT ID,USERID,LIMITTYPE,LIMITVALUE,CREATER,(CASE LIMITTYPE WHEN '1' THEN '角色' WHEN '2' THEN '部门' WHEN '3' THEN '岗位' WHEN '4' THEN '组织机构' ELSE '其它' END) ");
            sbSql.Append("LIMITTYPENAME FROM WLTFASTSETRIGHTS");
            DataSet _ds = DBCallCommon.GetDSUsingSql(DBCallCommon.GetDicWLTConfig(DBName), (sbSql.ToString()));
            DataTable _dt = _ds.Tables[0];
            return _dt;
        }

        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // Filters on the ID column, which is where AddFastSetRightsGroup and
            // UpdateWLTPriceRights store the user id.
            sbSql.Append("SELECT * FROM WLTFASTSETRIGHTS WHERE ID = '" + EscapeSqlValue(id) + "'");
            DataSet _ds = DBCallCommon.GetDSUsingSql(DBCallCommon.GetDicWLTConfig(DBName), (sbSql.ToString()));
            DataTable _dt = _ds.Tables[0];
            return _dt;
        }


        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder sbSql = new StringBuilder();
            //新增---------------------
            if (string.Equals(limitType, "1"))
            {
                sbSql.Append("INSERT INTO WLTFASTSETRIGHTS (usergroupid,ridgroup,id,inputman,inputtime)");
                sbSql.Append("values('" + EscapeSqlValue(limitValue) + "','0','" + EscapeSqlValue(userid) + "','系统管理员',getdate())");
            }
            else
            {
                sbSql.Append("INSERT INTO WLTFASTSETRIGHTS (id,ridgroup,inputman,inputtime)");
                sbSql.Append("values('" + EscapeSqlValue(userid) + "','" + EscapeSqlValue(limitValue) + "','系统管理员',getdate())");
            }


            // The statement is returned without being executed and without a database; running it
            // is left to the caller, for example through UpdateFastSetRightsGroup.
            return sbSql.ToString();

        }

        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {

            // The text runs exactly as given, so any quoting must already be done by whoever built
            // it; the affected-row count is returned.
            return DBCallCommon.ExecuteNonQuery(DBCallCommon.GetDicWLTConfig(DBName), sql);
        }

        /// <summary>
        /// 获取价格权限
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // The LEFT JOIN keeps every price type; CHECKED is '是' (yes) when the user has a
            // WLTPRICERIGHTS row for that type and '否' (no) otherwise, and a type with two such
            // rows for the same user appears twice.
            sbSql.Append("SELECT a.*,(CASE when b.id is null then '否' else '是' END) CHECKED FROM WLTPRICETYPE  a ");
            sbSql.Append("LEFT ");
            sbSql.Append("JOIN ");
            sbSql.Append("(SELECT PRICETYPEID,ID FROM WLTPRICERIGHTS WHERE ID = '" + EscapeSqlValue(userid) + "') ");
            sbSql.Append("b on a.id = b.pricetypeid");
            DataSet _ds = DBCallCommon.GetDSUsingSql(DBCallCommon.GetDicWLTConfig(DBName), (sbSql.ToString()));
            DataTable _dt = _ds.Tables[0];
            return _dt;
        }

        /// <summary>
        /// 更新价格权限
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            //是勾选状态
            if (string.Equals(operation, "0"))
            {
                sbSql.Append("INSERT INTO WLTPRICERIGHTS (id,pricetypeid,pricetypename,inputman,inputtime)");
                sbSql.Append("values('" + EscapeSqlValue(userid) + "','" + EscapeSqlValue(pricetypeid) + "','" + EscapeSqlValue(pricetypename) + "','系统管理员',getdate())");
            }
            else
            {
                //取消勾选状态
                sbSql.Append("DELETE WLTPRICERIGHTS WHERE ID = '" + EscapeSqlValue(userid) + "' AND PRICETYPEID = '" + EscapeSqlValue(pricetypeid) + "' ");
            }
            return DBCallCommon.ExecuteNonQuery(DBCallCommon.GetDicWLTConfig(DBName), sbSql.ToString());
        }

        /// <summary>
        /// 获取商品权限
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastSetCommoditiesRights(string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // Only rows with a non-empty USERGROUPID are returned, such as those
            // AddFastSetRightsGroup builds for limitType "1"; NULL values drop out too, because
            // NULL <> '' is not true in SQL. CHECKED is always '是', and GOODSNO and GOODSNAME are
            // always empty strings.
            sbSql.Append("SELECT ID,USERID,RIDGROUP,USERGROUPID,'是' CHECKED,'' GOODSNO,'' GOODSNAME FROM WLTFASTSETRIGHTS WHERE USERGROUPID <>''");
            DataSet _ds = DBCallCommon.GetDSUsingSql(DBCallCommon.GetDicWLTConfig(DBName), (sbSql.ToString()));
            DataTable _dt = _ds.Tables[0];
            return _dt;
        }

        private static string EscapeSqlValue(string value)
        {
            // Each single quote is doubled so the value stays inside one quoted literal, for
            // example it's becomes it''s; null is returned as null, which both string.Format and +
            // render as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
