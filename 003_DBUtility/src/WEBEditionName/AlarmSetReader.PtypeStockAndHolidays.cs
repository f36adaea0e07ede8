/*
 * Reads and changes alarm, holiday and medicine-type data in the database named by each call's
 * DBName, building SQL text with user values passed through EscapeSql. GetPtypeStock does most of
 * the work: it builds a stock report query, runs a fixed sequence of statements to store its rows,
 * then reads a total count and one page of results. Every step opens its own DbHelperSQL, so
 * anything shared between steps lives in that database.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DBUtility.WEBEditionName.DataAccessHelpers;
namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        public override int DelHolidayData(string num, string DBName)
        {
            string sqlstr = "";
            // Marks matching Class rows invalid rather than deleting them; the return value is
            // whatever row count TranExecuteNonQuery reports.
            sqlstr = "update Class  set IsInvalid=1 where [num]=" + "'" + EscapeSql(num) +"'"+"";
            return SqlHelper.TranExecuteNonQuery(new DbHelperSQL(DBName), sqlstr);
        }
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string sqlwhere = "";
            if (StartTime != "")
            {
                sqlwhere = string.Format("{0} and a.SenderDate>='{1}'", sqlwhere, EscapeSql(StartTime));
            }
            if (EndTime != "")
            {
                sqlwhere = string.Format("{0} and a.SenderDate<='{1}'", sqlwhere, EscapeSql(EndTime));
            }
            if (cusid != "")
            {
                sqlwhere = string.Format("{0} and a.num='{1}'", sqlwhere, EscapeSql(cusid));
            }
            if (empid != "")
            {
                sqlwhere = string.Format("{0} and j.EmpId='{1}'", sqlwhere, EscapeSql(empid));
            }
            // The [下余量] column adds f8 to storeProNumber; because kc is a left join, f8 can be
            // NULL, and under SQL rules the sum is then NULL too.
            sb.Append("select n.*,m.f8+n.storeProNumber as [下余量] ");
            sb.Append("from  (select a.num,f.Name as '库房名称',kc.kucunCount as f8,");
            // Every quantity is multiplied by BoxGage, which defaults to 1.0 when no MedicineType
            // row matches. For example, a num of 3 with no BoxGage contributes 3.
            sb.Append("c.Name as 品名,d.Name as 规格,sum(g.num * CONVERT(nvarchar(100), isnull(h.BoxGage, 1.0))) AS Carring,");
            sb.Append("sum(CONVERT(int, g.cartNum) * convert(decimal(18,2), A1.YSXGoodsNum) * CONVERT(nvarchar(100), isnull(h.BoxGage, 1.0))) as out_num, ");
            sb.Append("sum(A1.YSXGoodsNum * CONVERT(nvarchar(100), isnull(h.BoxGage, 1.0))) as storeProNumber "); ;
            sb.Append("from and_Senders a  join ");
            sb.Append("and_SendersMaterial b on a.SenderId=b.SenderId ");
            sb.Append("left join View_FristTypeSecTypeName c on b.PTypeId=c.FristId ");
            sb.Append("left join View_FristTypeSecTypeName d on b.PTypeId=d.SecId ");
            sb.Append("join Customers e on a.num=e.Num ");
            sb.Append("join Warehouse f on e.MainHosegeid=f.Id ");
            sb.Append("LEFT JOIN and_GoodsNumber B1 ON b.P_Id = B1.P_Id ");
            sb.Append("LEFT JOIN (SELECT a.GoodsNumberID, SUM(A.YSXGoodsNum) AS YSXGoodsNum, SUM(A.YSXBoxNum) AS YSXBoxNum FROM and_SendersOut AS a INNER JOIN ");
            sb.Append(" and_SenderOut_GoodsNumber AS B ON a.SendersOutID = B.SendersOutID WHERE (a.State = 1) GROUP BY a.GoodsNumberID) AS A1 ON B1.GoodsNumberID = A1.GoodsNumberID ");
            sb.Append("left join and_GoodsNumber g on b.P_Id=g.P_Id ");
            sb.Append("left join MedicineType h on b.PTypeId=h.TypeId ");
            sb.Append("left join (select a.GoodsNumberID ,sum(a.YSXGoodsNum) as kucunCount from and_SendersOut as a ");
            sb.Append("inner join and_SenderOut_GoodsNumber as b on a.SendersOutID=b.SendersOutID where (a.State=2) ");
            sb.Append("group by a.GoodsNumberID ) as kc on g.GoodsNumberID=kc.GoodsNumberID ");
            sb.Append(ResourceStrings.GetString(475741) + sqlwhere);
            sb.Append(ResourceStrings.GetString(222267));
            sb.Append(ResourceStrings.GetString(222405));
            sb.Append(ResourceStrings.GetString(222607));
            sb.Append(ResourceStrings.GetString(222817));
            sb.Append(ResourceStrings.GetString(223011));
            sb.Append(ResourceStrings.GetString(223219));

            StringBuilder sqlTemp = new StringBuilder();
            string checkSql = ResourceStrings.GetString(223405);
            if (Convert.ToString(new DbHelperSQL(DBName).GetSingle(checkSql, IntConstants.GetIndex(109148))) == ResourceStrings.GetString(12982))
            {
                sqlTemp = new StringBuilder();
                sqlTemp.Append(ResourceStrings.GetString(223510));
                new DbHelperSQL(DBName).ExecuteNonQuery(sqlTemp.ToString());
            }
            sqlTemp = new StringBuilder();
            sqlTemp.Append(ResourceStrings.GetString(223551));
            sqlTemp.Append(ResourceStrings.GetString(183101));
            sqlTemp.Append(ResourceStrings.GetString(223598));
            sqlTemp.Append(ResourceStrings.GetString(223645));
            sqlTemp.Append(ResourceStrings.GetString(223702));
            sqlTemp.Append(ResourceStrings.GetString(223755));
            sqlTemp.Append(ResourceStrings.GetString(223808));
            sqlTemp.Append(ResourceStrings.GetString(223865));
            sqlTemp.Append(ResourceStrings.GetString(223922));
            sqlTemp.Append(ResourceStrings.GetString(223977));
            sqlTemp.Append(ResourceStrings.GetString(224036));
            sqlTemp.Append(ResourceStrings.GetString(224093));
            sqlTemp.Append(ResourceStrings.GetString(224152));
            sqlTemp.Append(ResourceStrings.GetString(129397));
            sqlTemp.Append(ResourceStrings.GetString(224209));
            sqlTemp.Append(ResourceStrings.GetString(224268));
            sqlTemp.Append(ResourceStrings.GetString(224327));
            sqlTemp.Append(ResourceStrings.GetString(224386));
            sqlTemp.Append(ResourceStrings.GetString(224443));
            sqlTemp.Append(ResourceStrings.GetString(224500));
            new DbHelperSQL(DBName).ExecuteNonQuery(sqlTemp.ToString());

            // The report query from sb runs with a resource prefix placed before it. This has to
            // happen after the statements above and before the count and page reads.
            string insertSql = ResourceStrings.GetString(224557) + sb.ToString();
            new DbHelperSQL(DBName).Query(insertSql);

            string sql = ResourceStrings.GetString(224979);
            DataTable dt = new DbHelperSQL(DBName).Query(sql).Tables[0];
            // Reads the total from the first cell of the first row; int.Parse throws if there are
            // no rows or the cell is DBNull, because that converts to an empty string.
            count = int.Parse(dt.Rows[0][0].ToString());

            // pageSize and page are ints, so they are joined into the SQL without escaping. The
            // query returns only the requested page, while count keeps the full total.
            sql = string.Concat(ResourceStrings.GetString(183997), pageSize, ResourceStrings.GetString(1126758), page, ResourceStrings.GetString(225450));
            dt = new DbHelperSQL(DBName).Query(sql).Tables[0];
            return dt;
        }
        #region 获取药品类型
        /// <summary>
        /// 获取药品类型
        /// </summary>
        /// <param name="typeId">药品类型id</param>
        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // The escaped typeId is wrapped in quotes after " where TypeId=". The trailing "" adds
            // nothing.
            string sqlwhere = string.Format("{0}'{1}'{2}", " where TypeId=", EscapeSql(typeId),"");
            return new DbHelperSQL(DBName).Query(string.Format("select * from MedicineType {0}", sqlwhere)).Tables[0];
        }
        #endregion

        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            // Permanently removes every Class row whose FirstTypeID is 1, 2 or 3.
            string sql= "DELETE FROM Class WHERE (FirstTypeID IN (1, 2, 3));";
            // Returns true only if at least one row was reported affected, so a table with no such
            // rows gives false.
            return SqlHelper.TranExecuteNonQuery(new DbHelperSQL(DBName), sql) > 0;
        }
    }
}
