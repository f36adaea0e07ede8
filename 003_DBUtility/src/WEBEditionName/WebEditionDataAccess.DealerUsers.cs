/*
 * Builds SQL text for dealer accounts and their rights, escapes each value with EscapeSql, and
 * runs it through ExecuteNonQuery or ExecuteDataSet against the database named by DBName. Each
 * method builds its statement and runs it in one call, with no shared state. The insert writes a
 * dealerusers row and a dealerclient row per dealer, the update methods change relationship and
 * permission columns, and the rights query reads KPI permission rows, joined or plain depending on
 * whether a user type is given.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public  partial class WebEditionDataAccess: BaseWEBEditionName
    {
        #region 银行重载方法

        /// <summary>
        /// 批量插入经销商登录账号及客户信息
        /// </summary>
        /// <param name="dt">经销商数据</param>
        /// <param name="DBName">数据库名称</param>
        public override int InsertDealerUsers(DataTable dt, string DBName)
        {
            // All rows go into one script so they run in a single ExecuteNonQuery call; the return
            // value is whatever that call reports for the whole batch.
            StringBuilder sqlStr = new StringBuilder();

            if (dt.Rows.Count > 0)
            {
                for (int f = 0; f < dt.Rows.Count; f++)
                {
                    // LoginName comes from 经销商ID, and both username and fullname come from 经销商名称;
                    // createtime is read from the clock for each row, so rows in one batch can
                    // differ by seconds.
                    sqlStr.AppendLine(string.Concat("insert into dealerusers (LoginName,username,createtime,telephone,fullname) values ('",
                        EscapeSql(dt.Rows[f]["经销商ID"].ToString()), "','",
                        EscapeSql(dt.Rows[f]["经销商名称"].ToString()), "','",
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "','",
                        EscapeSql(dt.Rows[f]["联系电话"].ToString()), "','",
                        EscapeSql(dt.Rows[f]["经销商名称"].ToString()), "');"));

                    // The client link uses 经销商ID as both LoginName and clientid, so each dealer
                    // starts as its own client.
                    sqlStr.AppendLine(string.Concat("insert into dealerclient (LoginName,clientid) values ('",
                        EscapeSql(dt.Rows[f]["经销商ID"].ToString()), "','",
                        EscapeSql(dt.Rows[f]["经销商ID"].ToString()), "');"));
                }
            }
            return ExecuteNonQuery(DBName, sqlStr.ToString());
        }

        /// <summary>
        /// 即插即用设置接替人
        /// </summary>
        /// <param name="id">接替人</param>
        /// <param name="name">接替人名称</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int SetNextDealerUsers(string id,string name, string DBName)
        {
            StringBuilder sqlStr = new StringBuilder();
            // Sets the same successor on dealer rows, not on one dealer.
            sqlStr.Append(" update dealerusers set next_posper_id = '" + EscapeSql(id) + "',next_posper_name = '" + EscapeSql(name) + "' ");//接替人ID
            // The OR filter skips rows whose id and name both already match, so the returned count
            // covers only rows that differ in either column.
            sqlStr.Append(" where next_posper_id <> '" + EscapeSql(id) + "' ");
            sqlStr.Append(" or next_posper_name <> '" + EscapeSql(name) + "' ");
            return ExecuteNonQuery(DBName, sqlStr.ToString());
        }

        /// <summary>
        /// 设置经销商为价格负责人
        /// </summary>
        /// <param name="btypeid">价格负责人ID</param>
        /// <param name="fullname">价格负责人名称</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int SetDealerProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder sqlStr = new StringBuilder();
            // There is no WHERE clause, so every dealerclient row gets this price producer.
            sqlStr.Append(" update dealerclient set price_producer_id = '" + EscapeSql(btypeid) + "',price_producer_name = '" + EscapeSql(fullname) + "' ");
            return ExecuteNonQuery(DBName, sqlStr.ToString());
        }

        /// <summary>
        /// 修改经销商服务器账号权限
        /// </summary>
        /// <param name="LoginName">登录账号</param>
        /// <param name="empid">直接上线沟通人ID</param>
        /// <param name="empname">直接上线沟通人名称</param>
        /// <param name="salid">业务员ID</param>
        /// <param name="salname">业务员名称</param>
        /// <param name="clientid">直接上线推荐人ID</param>
        /// <param name="clientname">直接上线推荐人名称</param>
        /// <param name="password">密码</param>
        /// <param name="comment">备注</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int UpdateDealerUserRights(string LoginName,string empid, string empname, string salid, string salname, string clientid,
            string clientname, string password, string comment, string DBName)
        {
            StringBuilder sqlStr = new StringBuilder();
            // Placeholder order does not follow the parameter order: clientname/clientid go to
            // reference_*, empname/empid to belongemp*, and salname/salid to sal*, with LoginName
            // only in the WHERE clause.
            string sql = "update dealerusers set reference_name='{0}',reference_id='{1}',belongempname='{2}',belongempid='{3}',salname='{4}',salid='{5}',password='{6}',comment='{7}' where LoginName='{8}'";
            object[] obj = new object[] 
            { 
                 EscapeSql(clientname), 
                 EscapeSql(clientid) ,
                 EscapeSql(empname),
                 EscapeSql(empid),
                 EscapeSql(salname), 
                 EscapeSql(salid) ,
                 EscapeSql(password),
                 EscapeSql(comment),
                 EscapeSql(LoginName)
            };
            sqlStr.Append(string.Format(sql, obj));
            return ExecuteNonQuery(DBName, sqlStr.ToString());
        }

        /// <summary>
        /// 得到经销商服务器登录账号用户的权限
        /// </summary>
        /// <param name="SetUserTypeID">经销商用户类型</param>
        /// <param name="parid">上级ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {
            StringBuilder sqlStr = new StringBuilder();
            StringBuilder where = new StringBuilder();
            StringBuilder typeStr = new StringBuilder();

            // This fixed list of kpiid values limits both query forms; it is written unqualified
            // and is qualified later only when a join is used.
            typeStr.Append(" and kpiid in ('315496','315861','316226','316409','316591','316779','316957', '317322','317687','317775','318053','317142','317487','317506')  ");

            // When a user type is also given, the parid filter must name the kc alias, because the
            // joined query would otherwise be ambiguous; for example, parid "5" with no type adds
            // " and parid = '5' ".
            if (String.IsNullOrEmpty(type.Tools.ConvertTool.ToString(parid)) == false)   //如果参数不为空
            {
                where.AppendLine(string.Concat(String.IsNullOrEmpty(type.Tools.ConvertTool.ToString(SetUserTypeID)) == false ? " and kc.parid =  '" : " and parid =  '", EscapeSql(parid), "' "));
            }
            if (String.IsNullOrEmpty(type.Tools.ConvertTool.ToString(SetUserTypeID)) == false)   //如果参数不为空
            {
                where.AppendLine(string.Concat(" and kc.kpiid in ( select kpiid from id_kpi where UsersTypeID='", EscapeSql(SetUserTypeID), "')"));
                // Replace turns " and kpiid" into " and kc.kpiid" so the fixed list filters the
                // ID_KPIPower side of the join; the where text already uses kc.
                sqlStr.Append(" select kf.usersTypeid, kc.kpiid, kc.parid, kf.kpiname, kc.usersTypeid, kc.SetUserTypeID,kc.powerC,kc.powerL,	kc.powerR,	kc.comment from 	ID_KPIPower kc left join id_kpi kf on kf.kpiid = kc.kpiid where 1=1 " + where.ToString() + typeStr.ToString().Replace(" and kpiid", " and kc.kpiid") + " order by kc.kpiid ");
            }
            else
            {
                // Without a user type, only id_kpi is read, so the unqualified filters apply
                // directly.
                sqlStr.Append(" select kpiid,parid,kpiname,usersTypeid,Code,Name from id_kpi where 1=1 " + where.ToString() + typeStr.ToString() + " order by kpiid ");
            }
            // Only the first result table is returned.
            return ExecuteDataSet(DBName, sqlStr.ToString()).Tables[0];
        }
        #endregion
    }
}
