/*
 * Checks bill and dealer authorization records by building SQL text with string formatting,
 * running every value through EscapeSql, and executing it against the connection that
 * DBConfig.GetConnection returns for the given database name. Each method stands alone: there is
 * no shared state, and none needs to be called before another. The read methods return the first
 * table of the result. The checks and updates return a bool worked out from the row count or the
 * affected-row count. Several methods turn an optional dealer code into an extra " and
 * virtualname='…'" filter, or into a single space when the code is empty.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <param name="btypeid">单据类型Id</param>
        /// <param name="billNid">单据编号</param>
        /// <param name="DBName">流水库账套的名字</param>
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            // bt gathers the title to match, made of the optional start-date part and then the
            // end-date part, each ending in "+".
            string bt = string.Empty;
            if (!UtilDAL.IsNul(staDate))
            {
                // For example, staDate "a" and endDate "b" give bt = "登录时+间+a+结束时间b+".
                bt = string.Format("{0}{1}{2}{3}", bt, "登录时+间+", EscapeSql(staDate), "+");
            }
            // The end date is required: when it is empty the method returns false without
            // querying. The start date is optional.
            if (!UtilDAL.IsNul(endDate))
            {
                bt = string.Format("{0}{1}{2}{3}", bt, "结束时间", EscapeSql(endDate), "+");
            }
            else
            {
                return false;
            }
            //单据上报_流水库
            string goodsSql = "Select nid BillNid,BillNo,BillType,BillDate SendEntry from dk_stock where nid='{0}' and title ='{1}' and isnull(BillDate,'') like '{2}' and isnull(BillType,0) like '{3}'";
            // The array entries fill placeholders {0} to {3} in order: bill id, built title, raw
            // start date, bill type.
            object[] checkags = new object[5];
            checkags[0] = EscapeSql(billNid);
            checkags[1] = bt;
            // BillDate is compared with the raw start date, not with the combined title text.
            checkags[2] = EscapeSql(staDate);
            checkags[3] = EscapeSql(btypeid);
            string strSql = string.Format(goodsSql, checkags);

            // Returns true when at least one stock row matches. The method only reads and writes
            // nothing.
            if (DBHelperSQL.Query(DBConfig.GetConnection(DBName), strSql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 验证授权库里是否有此经销商
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <returns></returns>
        public override bool IsHaveDealersData(string DbName)
        {
            // Counts the syscolumns entries named virtualname that belong to the develevers table.
            // This tells whether that column exists, not whether any dealer row exists.
            string strSql = "select count(*) from dbo.syscolumns where name ='virtualname' and id in (select id from dbo.sysobjects where name ='develevers')";
            // GetIntValue turns the scalar count into an int, and any count above zero gives true.
            if (CommonDAL.GetIntValue(DBHelperSQL.GetSingle(DBConfig.GetConnection(DbName), strSql)) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 验证当前用户是否为授权用户
        /// </summary>
        /// <param name="VirualName">流水库经销商编码</param>
        /// <param name="DbName">授权库名称</param>
        /// <returns></returns>
        public override DataTable GetDealersData(string VirualName, string DbName)
        {
            // A non-empty code becomes " and virtualname='code'". An empty code becomes a single
            // space, so the query keeps only its base condition.
            if (!UtilDAL.IsNul(VirualName))
            {
                VirualName = string.Format(" and {0}='{1}'", "virtualname", EscapeSql(VirualName));
            }else
            {
                VirualName = " ";
            }
            // The dealer filter, if any, is appended after the clientSetDefault condition.
            string strSql = string.Format("select * from develevers where clientSetDefault=@clientSetDefault {0}", VirualName);
            return DBHelperSQL.Query(DBConfig.GetConnection(DbName), strSql).Tables[0];
        }

        /// <summary>
        /// 获取经销商授权信息
        /// </summary>
        /// <param name="VirualName">流水库经销商编码</param>
        /// <param name="DbName">授权库名称</param>
        /// <returns></returns>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            if (!UtilDAL.IsNul(VirualName))
            {
                VirualName = string.Format(" and {0}='{1}'", "virtualname", EscapeSql(VirualName));
            }
            else
            {
                VirualName = " ";
            }
            // Only rows with delflag=1 are returned. CONVERT style 23 formats both dates as
            // yyyy-mm-dd, and the newest Begin_Time comes first.
            string strSql = string.Format("select virtualname,Cusercode,Company,RegisterType,CONVERT(varchar(100), Begin_Time, 23) Begin_Time,CONVERT(varchar(100), End_Time, 23) End_Time from develevers where delflag=1 {0} order by begin_time desc", VirualName);
            return DBHelperSQL.Query(DBConfig.GetConnection(DbName), strSql).Tables[0];
        }

        /// <summary>
        /// 更新授权信息（增加一个字段：VirtualName）
        /// </summary>
        /// <param name="virtualname">流水库经销商编码</param>
        /// <param name="DbName">授权库名称</param>
        /// <returns></returns>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname,string DbName)
        {
            // The fragment starts with a comma, for example ",virtualname='x'", and stays empty
            // when no code is given.
            string virtualSql = "";
            if (!UtilDAL.IsNul(virtualname))
            {
                virtualSql = string.Format(",{0}='{1}'", "virtualname", EscapeSql(virtualname));
            }
            else
            {
                virtualSql = "";
            }
            // The 25 entries are joined with no separators, in index order. The escaped values
            // alternate with literal column-name text, starting with "Updatetime".
            string[] fields = new string[25];
            fields[0] = "Updatetime";
            fields[1] = EscapeSql(Cusercode);
            fields[2] = "Cusercode";
            fields[3] = EscapeSql(Company);
            fields[4] = "Company";
            fields[5] = EscapeSql(Sheng);
            fields[6] = "Sheng";
            fields[7] = EscapeSql(Shi);
            fields[8] = "Shi";
            fields[9] = EscapeSql(RegisterType);
            fields[10] = "RegisterType";
            fields[11] = EscapeSql(Person);
            fields[12] = "Person";
            fields[13] = EscapeSql(Tel);
            fields[14] = "Tel";
            fields[15] = EscapeSql(Usercount);
            fields[16] = "Usercount";
            fields[17] = EscapeSql(Payfor);
            fields[18] = "PayFor";
            fields[19] = EscapeSql(banben);
            fields[20] = "banben";
            fields[21] = EscapeSql(id);
            fields[22] = "DevelevCode";
            fields[23] = virtualSql;
            fields[24] = "virtualname";

            // The joined text is executed as it is. The method returns true when at least one row
            // is affected.
            if (DBHelperSQL.ExecuteSql(DBConfig.GetConnection(DbName), string.Concat(fields)) >= 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取经销商授权停用状态
        /// </summary>
        /// <param name="virtualname">流水库经销商编码</param>
        /// <param name="DbName">授权库名称</param>
        /// <returns></returns>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            // Builds the same comma-led fragment as UpdateDealersRegisterInfo, which is empty when
            // the code is empty.
            string virtualSql = "";
            if (!UtilDAL.IsNul(virtualname))
            {
                virtualSql = string.Format(",{0}='{1}'", "virtualname", EscapeSql(virtualname));
            }
            else
            {
                virtualSql = "";
            }
            // The fragment is placed straight after "and" in the filter on delflag=1 rows, and
            // only the Istop column is selected.
            string strSql = string.Format("select Istop from develevers where delflag=1 and {0} ", virtualSql);
            return DBHelperSQL.Query(DBConfig.GetConnection(DbName), strSql).Tables[0];
        }

        /// <summary>
        /// 修改或新增授权信息
        /// </summary>
        /// <param name="type">操作类型</param>
        /// <param name="uniqueid">唯一id</param>
        /// <param name="pcid">pcid</param>
        /// <param name="Cusercode">用户代码</param>
        /// <param name="Company">公司名称</param>
        /// <param name="Sheng">省</param>
        /// <param name="Shi">市</param>
        /// <param name="Person">联系人</param>
        /// <param name="Tel">电话</param>
        /// <param name="Usercount">授权数量</param>
        /// <param name="PayFor">续费天数</param>
        /// <param name="DbName">数据库名字</param>
        /// <returns></returns>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi,
            string Person, string Tel, string Usercount, string PayFor, string banben, string DbName)
        {
            //定义一个SqlStringBuilder
            StringBuilder strsql = new StringBuilder();
            // check stays false when no device row matches, so the method then returns false
            // without writing anything.
            bool check = false;
            //查询语句
            string Selectsql = string.Format("select * from develevers where AndroidImei='{0}' and AndroidIMSI is null;", EscapeSql(uniqueid));
            //执行Sql语句
            DataTable dt = DBHelperSQL.Query(DBConfig.GetConnection(DbName), Selectsql).Tables[0];
            //判断数据表中是否存在
            if (dt.Rows.Count > 0)
            {
                //判断授权时间
                if (CommonDAL.GetIntValue(dt.Rows[0]["Begin_Time"].ToString()) > 0)
                {
                    // An existing row whose Begin_Time converts to a positive int counts as
                    // already authorized, so the method returns true without executing any SQL.
                    check = true;
                }
                else
                {
                    // Otherwise it builds text from the escaped values in parameter order,
                    // separated by commas. The text starts with the literal "type" and ends with
                    // "---".
                    string[] fields = new string[25];
                    fields[0] = "type";
                    fields[1] = EscapeSql(type);
                    fields[2] = ",";
                    fields[3] = EscapeSql(uniqueid);
                    fields[4] = ",";
                    fields[5] = EscapeSql(pcid);
                    fields[6] = ",";
                    fields[7] = EscapeSql(Cusercode);
                    fields[8] = ",";
                    fields[9] = EscapeSql(Company);
                    fields[10] = ",";
                    fields[11] = EscapeSql(Sheng);
                    fields[12] = ",";
                    fields[13] = EscapeSql(Shi);
                    fields[14] = ",";
                    fields[15] = EscapeSql(Person);
                    fields[16] = ",";
                    fields[17] = EscapeSql(Tel);
                    fields[18] = ",";
                    fields[19] = EscapeSql(Usercount);
                    fields[20] = ",";
                    fields[21] = EscapeSql(PayFor);
                    fields[22] = ",";
                    fields[23] = EscapeSql(banben);
                    fields[24] = "---";
                    strsql.Append(string.Concat(fields));

                    //添加记录
                    check = DBHelperSQL.ExecuteSql(DBConfig.GetConnection(DbName), strsql.ToString()) > 0 ? true : false;
                }
            }
            // Returns true if the device was already authorized or the executed text affected at
            // least one row, and false otherwise.
            return check;
        }


        /// <summary>
        /// 获取经销商授权有效期与用户数
        /// </summary>
        /// <param name="VirualName">流水库经销商编码</param>
        /// <param name="DbName">授权库名称</param>
        /// <returns></returns>
        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {
            // Uses the same optional virtualname filter as GetDealersData.
            if (!UtilDAL.IsNul(VirualName))
            {
                VirualName = string.Format(" and {0}='{1}'", "virtualname", EscapeSql(VirualName));
            }
            else
            {
                VirualName = " ";
            }
            // startDiff counts days from today at midnight to End_Time, because the style-120
            // varchar(10) conversion drops the time of day. For example, End_Time ten days ahead
            // gives 10, and a past End_Time gives a negative number. Rows come newest Begin_Time
            // first, so row 0 is the latest record.
            string strSql = string.Format("select End_Time, Usercount, datediff(day, convert(datetime, convert(varchar(10), getDate(),120)), End_Time) as startDiff from develevers where delflag=1 {0} order by Begin_Time DESC", VirualName);
            // Returns the first result table, which has one row per active (delflag=1) record that
            // matches the filter.
            return DBHelperSQL.Query(DBConfig.GetConnection(DbName), strSql).Tables[0];
        }
    }
}
