/*
 * Reads and writes limit groups, organization trees, users and commodity price rights, each method
 * running SQL built with string.Format against the database that GetJXDataBase returns for the
 * given name. Text values are passed through EscapeSqlLiteral, while user-id lists and condition
 * fragments are placed into the SQL as given. AddFastSetRightsGroup is the one method that returns
 * its SQL instead of running it, and UpdateFastSetRightsGroup runs a statement supplied by the
 * caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        public override bool EditLimitGroup(String LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            // The 1=1 adds nothing to the filter. The method returns true only when at least one
            // row matching LimitId was updated.
            string sql = @"update t_Limit set limitCode = '{0}',limitName ='{1}',comment = '{2}' where 1=1 and LimitId = '{3}'"; ;

            sql = string.Format(sql, EscapeSqlLiteral(limitCode), EscapeSqlLiteral(limitName), EscapeSqlLiteral(comment), EscapeSqlLiteral(LimitId));
            return GetJXDataBase(DBName).ExecuteNonQuery(sql) > 0;
           
        }


        /// <summary>
        /// Deletes nothing. It returns false only when the group has child rows (parentNode equal
        /// to id) and also has rows in t_limitrights; any other case returns true.
        /// </summary>
        public override bool DelLimitGroup(string id, string DBName)
        {
            string queryStr = string.Format(@"select * from t_limit where parentNode='{0}'", EscapeSqlLiteral(id));
            if (GetJXDataBase(DBName).ExecuteDataTable(queryStr).Rows.Count > 0)
            {
                queryStr = string.Format(@"select * from t_limitrights where limitId='{0}'", EscapeSqlLiteral(id));
                if (GetJXDataBase(DBName).ExecuteDataTable(queryStr).Rows.Count > 0)
                {
                    return false;
                }
            }
            return true;
        }

        public override DataTable GetWLTMobileTreeList(string DBName)
        {

            StringBuilder queryStr = new StringBuilder();
            // Reads t_Organization, whereas GetWLTServTreeList reads the Organization table.
            queryStr.AppendFormat(@"select * from t_Organization;");
            return GetJXDataBase(DBName).ExecuteDataTable(queryStr.ToString());

        }


        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {


            // ModifyTime is DateTime.Now formatted as text with the current culture.
            String queryStr = string.Format(@"insert into t_Limit(limitCode,limitName,comment,ModifyTime)values('{0}','{1}','{2}','{3}')",
                                          EscapeSqlLiteral(limitCode), EscapeSqlLiteral(limitName), EscapeSqlLiteral(comment), DateTime.Now); ;

            bool isSuccess = GetJXDataBase(DBName).ExecuteNonQuery(queryStr) > 0;
            // A successful insert is confirmed by reading the row back by limitCode. The result is
            // true only if both the insert and the lookup find rows.
            if (isSuccess)
            {
                queryStr = string.Format(@"select * from t_limit where limitCode='{0}'", EscapeSqlLiteral(limitCode));
                return GetJXDataBase(DBName).ExecuteDataTable(queryStr).Rows.Count > 0;
            }
            return isSuccess;
        }

        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {

            // Matches other groups that share the code or the name, leaving out the row being
            // edited. ExecuteScalar gives the first column of the first match, and Convert.ToInt32
            // turns a null into 0, which yields false.
            String queryStr = string.Format
            (@"select * from t_limit where (limitCode='{0}' or limitName='{1}') and limitId <>'{2}'",
            EscapeSqlLiteral(limitCode), EscapeSqlLiteral(limitName), EscapeSqlLiteral(LimitId));

            return Convert.ToInt32(GetJXDataBase(DBName).ExecuteScalar(queryStr)) > 0;

        }
        public override DataTable GetWLTServTreeList(string DBName)
        {
            string sql = @"select Organization.OrganizationID,Organization.ParentNodeID,Organization.Comment from Organization;";

            return GetJXDataBase(DBName).ExecuteDataTable(sql);
        }

        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            // Returns the id, name and password columns for every user.
            string sql = @"Select userId,userName,userPassword from t_user;";
            return GetJXDataBase(DBName).ExecuteDataTable(sql);
        }

        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder queryStr = new StringBuilder();
            // The id argument is compared with userName, not with userId.
            queryStr.AppendFormat(@"Select * from t_limitrightsService where userId in (select userid from t_user where userName ='{0}');", EscapeSqlLiteral(id));
            return GetJXDataBase(DBName).ExecuteDataTable(queryStr.ToString());
        }


        public override System.String AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder queryStr = new StringBuilder();
            if (limitType == "ServiceLimit")
            {
                // The column name RightsGroup is passed in as a format argument, and userid is
                // placed inside IN(...) as a ready-made list.
                queryStr.AppendFormat(@"Update t_limit set {0}='{1}' where userid in ({2}) /**{3}**/;", "RightsGroup", EscapeSqlLiteral(limitValue), userid, "cmby=V35 已被删除");
            }
            else
            {
                // Here limitType is placed after WHERE as a condition expression, so it must be
                // valid SQL and not a plain value.
                queryStr.AppendFormat(@"Update t_limit set {0}='{1}' where userid in ({2}) and limitId not in(Select limitId from t_limitRights where limitId in(Select limitId from t_limit where {3})){4};"
                    , "RightsGroup", EscapeSqlLiteral(limitValue), userid, limitType, "and");

            }
            return queryStr.ToString();
        }
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            return GetJXDataBase(DBName).ExecuteNonQuery(sql);
        }

        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            // The same userid list fills both IN clauses, and the PriceType join is a left join,
            // so rights rows with no matching price type are still returned.
            String sql = string.Format(@"select * from t_commoditiesPriceRights 
                                                left join PriceType on PriceType.PriceTypeID = t_commoditiesPriceRights.pricetypeid 
                                                where userid in({0}) /**{1};*/or (PriceType.means in(0,1) and userid in({2}))/**{3}*/;", 
                                                userid, "最简流程 期货同步商品价格权限",userid,"期货商品价格权限");

            return GetJXDataBase(DBName).ExecuteDataTable(sql);
        }

        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {

            StringBuilder queryStr = new StringBuilder();
            // Only the exact string "insert" adds a row, with every permission flag set to 0. Any
            // other operation value deletes rows instead.
            if (operation == "insert")
            {
                queryStr.AppendFormat(@"Insert into t_commoditiesPriceRights(userid, pricetypeid, pricetypename, istrad, isread, isadd, isdel, isedit) 
                                        values(
                                        '{0}','{1}','{2}',0,0,0,0,0
                                        ){3};", EscapeSqlLiteral(userid), EscapeSqlLiteral(pricetypeid), EscapeSqlLiteral(pricetypename), ";");
            }
            else
            {
                // The pricetypeid argument is used as a condition expression, not as a quoted
                // value.
                queryStr.AppendFormat(@"delete from t_commoditiesPriceRights where userid in({0}) and {1}{2};", userid, pricetypeid, ";");
            }
            return GetJXDataBase(DBName).ExecuteNonQuery(queryStr.ToString());

        }


        public override DataTable GetFastSetCommoditiesRights(string DBName)
        {
            // Returns every price-rights row, ordered by userid.
            string sql = @"select * from t_commoditiesPriceRights order by userid";
            return GetJXDataBase(DBName).ExecuteDataTable(sql);

        }
    }
}
