/*
 * Reads and writes the rights-group, menu-tree and per-user price-right tables in the database
 * whose key StringHelper.GetLocalAppDBKeyName derives from DBName. Rights-group methods fill "?"
 * placeholders through DbOperation.BuildSql, while the user-right methods format their SQL
 * directly after doubling single quotes and turning null into an empty string. Writes report
 * success from the affected-row count returned by DbOperation.ExecSql. AddFastSetRightsGroup only
 * returns INSERT text, and passing that text to UpdateFastSetRightsGroup executes it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Matches the row by LimitId and rewrites code, name and comment; returns false when no
        /// row has that LimitId.
        /// </summary>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            string strSQL = "Update Web_RightsGroup Set LimitCode =?,LimitName=?,comment =? where LimitId = ?";
            object[] obj = { limitCode, limitName, comment, LimitId };
            string sql = DbOperation.BuildSql(strSQL, obj);

            return DbOperation.ExecSql(StringHelper.GetLocalAppDBKeyName(DBName), sql) > 0;
        }

        /// <summary>
        /// Deletes only while no Web_UserRights row carries this value as LimitCode, otherwise
        /// returns false without touching anything; both queries compare id against LimitCode, not
        /// LimitId.
        /// </summary>
        public override bool DelLimitGroup(string id, string DBName)
        {
            string sql = DbOperation.BuildSql("select * from Web_UserRights where LimitCode = ?", id);
            if (DbOperation.GetRecordCount(DbOperation.GetDataTable(StringHelper.GetLocalAppDBKeyName(DBName), sql)) == 0)
            {
                sql = DbOperation.BuildSql("delete from Web_RightsGroup where LimitCode = ?", id);
                int rows = DbOperation.ExecSql(StringHelper.GetLocalAppDBKeyName(DBName), sql);
                return (rows > 0);
            }
            return false;
        }

        public override DataTable GetWLTMobileTreeList(string DBName)
        {
            StringBuilder sqlSb = new StringBuilder();
            // Keeps operators '01' to '04' plus any starting with '09', so '09A' is returned and
            // '05' is not.
            sqlSb.Append("select * from WLTMOBILEMENUN where OPERATOR = '01' or OPERATOR ='02' or OPERATOR ='03' or OPERATOR ='04' or OPERATOR like '09%' order by OPERATOR");
            return DbOperation.GetDataTable(StringHelper.GetLocalAppDBKeyName(DBName), sqlSb.ToString());
        }

        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {
            // LimitFlag is fixed at '1', and PatchDate is the current time formatted with the
            // server's culture.
            string strSQL = "insert into Web_RightsGroup (limitCode,limitName,comment,LimitFlag,PatchDate) values (?,?,?,'1',?)";
            object[] obj = { limitCode, limitName, comment, DateTime.Now.ToString() };
            string sql = DbOperation.BuildSql(strSQL, obj);
            bool ok = DbOperation.ExecSql(StringHelper.GetLocalAppDBKeyName(DBName), sql) > 0;

            if (ok)
            {
                // After a successful insert, the group is looked up by limitCode, so true requires
                // both a changed row and a readable match.
                sql = DbOperation.BuildSql("select limitId from Web_RightsGroup where limitCode = ?", limitCode);
                ok = DbOperation.GetRecordCount(DbOperation.GetDataTable(StringHelper.GetLocalAppDBKeyName(DBName), sql)) > 0;
            }
            return ok;
        }

        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            // True when a different group (LimitId not equal to this one) already uses the same
            // code or the same name; the edited row never conflicts with itself.
            string sql = DbOperation.BuildSql("select * from Web_RightsGroup where (limitCode = ? or limitName = ?) and LimitId <> ?", limitCode, limitName, LimitId);
            return DbOperation.GetRecordCount(DbOperation.GetDataTable(StringHelper.GetLocalAppDBKeyName(DBName), sql)) > 0;
        }

        public override DataTable GetWLTServTreeList(string DBName)
        {
            StringBuilder sqlSb = new StringBuilder();
            sqlSb.Append("select * from YWMENUN where operator<>1 order by OPERATOR");
            return DbOperation.GetDataTable(StringHelper.GetLocalAppDBKeyName(DBName), sqlSb.ToString());
        }

        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder sqlSb = new StringBuilder();
            // Inner join: only users of UserType 2 whose limit type '10' right value equals a
            // price type's PricecolCode appear.
            sqlSb.Append("select U.UserType,U.UserName,U.Operator,U.UsTbh,P.PricetypeId, P.PricetypeName,P.PricecolCode, P.PricecolName,R.LimitType,R.LimitValue,R.Orderid from WEB_USERRIGHT R,WEB_USER U,Web_Pricetype P where (R.UsTbh =U.UsTbh AND R.Limitvalue=P.PricecolCode AND R.Limittype ='10' AND U.UserType=2)");
            return DbOperation.GetDataTable(StringHelper.GetLocalAppDBKeyName(DBName), sqlSb.ToString());
        }

        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder sqlSb = new StringBuilder();
            // chk is the constant 0 on every row; a null id becomes '' and matches only rows with
            // an empty limitcode.
            sqlSb.Append(string.Format("select RightsId,RightsName,0 as chk,Comments from Web_RightsERPData where limitcode = '{0}' {1}", (id ?? string.Empty).Replace("'", "''"), "order by RightsId"));
            return DbOperation.GetDataTable(StringHelper.GetLocalAppDBKeyName(DBName), sqlSb.ToString());
        }

        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder sqlSb = new StringBuilder();
            // LIMITTYPE is '10' in both branches; limitType only decides whether Remark stays
            // empty ("1") or receives the limitType text.
            if (limitType == "1")
                sqlSb.Append(string.Format("INSERT INTO WEB_USERRIGHT (UsTbh,LIMITTYPE,LIMITVALUE,ORDERID,Remark) VALUES ('{0}','{1}','{2}','1','')", (userid ?? string.Empty).Replace("'", "''"), "10", (limitValue ?? string.Empty).Replace("'", "''")));
            else
                sqlSb.Append(string.Format("INSERT INTO WEB_USERRIGHT (UsTbh,LIMITTYPE,LIMITVALUE,ORDERID,Remark) VALUES ('{0}','{1}','{2}','1','{3}')", (userid ?? string.Empty).Replace("'", "''"), "10", (limitValue ?? string.Empty).Replace("'", "''"), (limitType ?? string.Empty).Replace("'", "''")));
            return sqlSb.ToString();
        }

        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            // Runs the given statement unchanged and returns its affected-row count.
            return DbOperation.ExecSql(StringHelper.GetLocalAppDBKeyName(DBName), sql);
        }

        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder sqlSb = new StringBuilder();

            // Op is '1' only where the user's right value equals the literal text limitvaluetemp,
            // '0' where the user has no limit type '09' right for that PricecolCode, and '2'
            // otherwise. Price type 'Z' is left out of the first part; the union adds a single
            // 'Z00' row, with Op '1', only when the user holds a 'Z' right.
            sqlSb.Append(string.Format("select PricetypeID,PricetypeName,case when p.Limitvalue ='{0}' then '1' when p.Limitvalue is null then '0' else '2' end as Op from Web_pricetype c left join ( select * from Web_userright where Limittype='09' and UserType='1' and Usertbh ='{1}') p on p.limitvalue=c.pricecolcode where c.pricecolcode<>'Z' union all select 'Z00','不计价权限',case when p.Limitvalue='Z' then '1' when p.Limitvalue is null then '0' else '2' end as Op from (select * from Web_userright where Limittype='09' and UserType='1' and Usertbh ='{2}') p where p.Limitvalue='Z'", "limitvaluetemp", (userid ?? string.Empty).Replace("'", "''"), (userid ?? string.Empty).Replace("'", "''")));
            return DbOperation.GetDataTable(StringHelper.GetLocalAppDBKeyName(DBName), sqlSb.ToString());
        }

        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder sqlSb = new StringBuilder();
            // Operation "1" inserts a limit type '09' right with pricetypename as Remark; any
            // other value, null included, deletes every matching right, and the count of affected
            // rows is returned.
            if (operation == "1")
                sqlSb.Append(string.Format("INSERT INTO WEB_USERRIGHT (UsTbh,LIMITTYPE,LIMITVALUE,ORDERID,Remark) VALUES ('{0}','{1}','{2}','1','{3}')", (userid ?? string.Empty).Replace("'", "''"), "09", (pricetypeid ?? string.Empty).Replace("'", "''"), (pricetypename ?? string.Empty).Replace("'", "''")));
            else
                sqlSb.Append(string.Format("DELETE FROM WEB_USERRIGHT WHERE USTBH='{0}' AND LIMITTYPE='{1}' AND LIMITVALUE ='{2}'", (userid ?? string.Empty).Replace("'", "''"), "09", (pricetypeid ?? string.Empty).Replace("'", "''")));
            return DbOperation.ExecSql(StringHelper.GetLocalAppDBKeyName(DBName), sqlSb.ToString());
        }

        public override DataTable GetFastSetCommoditiesRights(string DBName)
        {
            StringBuilder sqlSb = new StringBuilder();
            // Same user join as GetFastSetRightsGroup but for limit type '07', with no price-type
            // table.
            sqlSb.Append("select U.UserType,U.UserName,U.Operator,U.UsTbh,R.LimitType,R.LimitValue,R.Orderid from WEB_USERRIGHT R,WEB_USER U where (R.UsTbh=U.UsTbh AND R.Limittype ='07' AND U.UserType=2)");
            return DbOperation.GetDataTable(StringHelper.GetLocalAppDBKeyName(DBName), sqlSb.ToString());
        }
    }
}
