/*
 * Builds SQL text for the database named by DBName and runs it through DbHelperSQL, opening the
 * connection for each call from StringPlusUtils.GetConnection. It covers address coordinates of
 * WLCompany rows linked to a btypeid through WLXsckmaster, a one-time insert into
 * Himal_CommodityCodeStandard, paged reads from STIF, a parent/child list from ClassTypeToCode,
 * and tag rows in ParameterClassTypes with NoteID=19. Caller strings placed inside quoted SQL
 * literals go through EscapeSql first. The paged methods run a count query and then a ROW_NUMBER
 * query, handing the total back through the ref count parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select * from WLCompany Where  ");
            // strSql1 refers to the same StringBuilder as strSql, so this append extends strSql;
            // that is why the query below is read from strSql.ToString().
            StringBuilder strSql1 = strSql;
            // The current local server time is formatted as text and compared by SQL Server, so
            // only rows resolved at or before now match. The inner group by removes duplicate
            // wlbillcode values, which IN would ignore anyway.
            strSql1.Append("wlbillcode in  ( Select wlbillcode from  WLXsckmaster  Where btypeid='" + EscapeSql(btypeid) + "'  and Isret=0 and WlTabID=95 group by wlbillcode ) and Longitude='" + EscapeSql(Longitude) + "' and Latitude='" + EscapeSql(Latitude) + "' and AddressResolutionTime <='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' and AddressResolution=95");
            // The result is the number of matching rows, 0 when none already hold these exact
            // coordinates. All matching rows are loaded just to count them.
            return DbHelperSQL.Query(StringPlusUtils.GetConnection(DBName), strSql.ToString()).Tables[0].Rows.Count;
        }
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Writes the same coordinates and timestamp to every linked WLCompany row. Address<>''
            // skips rows with an empty or NULL Address, so those keep their old values.
            strSql.Append("update  WLCompany set  Latitude='" + EscapeSql(Latitude) + "',Longitude='" + EscapeSql(Longitude) + "',AddressResolutionTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',AddressResolution=95 where    Address<>''  and wlbillcode in  ( Select wlbillcode from WLXsckmaster Where btypeid='" + EscapeSql(btypeid) + "' and Isret=0 and WlTabID=95  group by wlbillcode )");
            return DbHelperSQL.ExeSqlTran(StringPlusUtils.GetConnection(DBName), strSql.ToString());
        }
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike GetAddressResolution, this counts every linked row whatever its coordinates
            // or resolution state.
            strSql.Append("Select * from WLCompany Where  wlbillcode in  ( Select wlbillcode from  WLXsckmaster  Where Isret=0 and WlTabID=95 and btypeid='" + EscapeSql(btypeid) + "')");

            return DbHelperSQL.Query(StringPlusUtils.GetConnection(DBName), strSql.ToString()).Tables[0].Rows.Count;
        }

        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            // IF NOT EXISTS and the INSERT are sent as one batch. When a row for the TypeID
            // already exists nothing is written, so a later call with new value1/value2 keeps the
            // first values.
            string strsql = @"
 IF NOT EXISTS (SELECT top 1 typeid from  Himal_CommodityCodeStandard Where TypeID ='" + EscapeSql(typeid) + "' )";
            strsql = strsql + @"
BEGIN 	
    INSERT INTO Himal_CommodityCodeStandard
     ( TypeID,value1,value2 ) VALUES('" + EscapeSql(typeid) + "','" + EscapeSql(value1) + "','" + EscapeSql(value2) + @"') 
END ";
            return DbHelperSQL.ExeSqlTran(StringPlusUtils.GetConnection(DBName), strsql);
        }
        /// <summary>
        /// GetCommoditiesInfo
        /// </summary>
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName)
        {
            // Default filter: Code must start with parid. An empty parid leaves only the other
            // conditions.
            string strWhere = " Code like '" + EscapeSql(parid) + "%' and btypeid='" + EscapeSql(typeid) + "' and code in (select Commodity from Commodity where typeid<4) and isnull(ReserveA,0)<>5";
            string wheres = contion;
            if (!string.IsNullOrEmpty(wheres))
            {
                // Only whether contion contains "Dimension2" matters; its text is never added to
                // the query. In that case the parid prefix is dropped and Dimension2 is compared
                // with typeid.
                if (wheres.Contains("Dimension2"))
                {
                    strWhere = " btypeid='" + EscapeSql(typeid) + "' and Dimension2='" + EscapeSql(typeid) + "' and code in (select Commodity from Commodity where typeid<4) and isnull(ReserveA,0)<>5";
                }
            }
            string strSqlCount = "select * from STIF where typeid<4  AND " + strWhere;
            count = DbHelperSQL.Query(StringPlusUtils.GetConnection(DBName), strSqlCount).Tables[0].Rows.Count;

            StringBuilder strSql = new StringBuilder();
            // page is a zero-based row offset, not a page index. For example, page=20 and
            // pagesize=10 return rows 21 to 30 in Code order.
            strSql.Append(string.Format(@"select * from (select ROW_NUMBER() over (order by Code) as mapping,Code,tellno,Commodity,TypeID, unit,Name,SeriesName,Dimension1,Dimension,UnitName,theSort,grade,gradename from STIF where typeid<4 and ( {0} )) t where mapping between {1} and {2}", strWhere, page + 1, page + pagesize));

            return DbHelperSQL.Query(StringPlusUtils.GetConnection(DBName), strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Get WLT Commodities TreeList 获取支持物流的商品树  {"id":"14327","pid":"12967","name":"P37_A1001_MR","level":"5","HasLink":"0"}
        /// </summary>
        public override DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Each row is joined to the row whose Ids equals its ParentIds. A row with no such
            // parent comes back with NULL pid and hasChildrenLink. Sorting by x.wltabid first
            // groups rows by that flag.
            strSql.Append("select x.Ids as id, y.Ids as pid, x.Code as Name,x.Code as name,x.wltabid as hasLink,y.wltabid as hasChildrenLink from ClassTypeToCode x lEFT JOIN  ClassTypeToCode  y on x.ParentIds=y.ids Where 1=1   ORDER BY x.wltabid asc,x.Ids,x.ParentIds");

            return DbHelperSQL.Query(StringPlusUtils.GetConnection(DBName), strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// GetTagsName
        /// </summary>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string Code = "";
            strSql.Append(" SELECT * from ParameterClassTypes where NoteID=19 and typeid='" + EscapeSql(ptypeid) + "'");
            DataTable data = DbHelperSQL.Query(StringPlusUtils.GetConnection(DBName), strSql.ToString()).Tables[0];
            if (data.Rows.Count > 0)
            {
                for (var i = 0; i < data.Rows.Count; i++)
                {
                    // Builds "A|B|" from classnames A and B; the trim below turns it into "A|B".
                    // With no rows the result is an empty string.
                    Code = Code + data.Rows[i]["classname"].ToString() + "|";
                }
            }
            return Code.TrimEnd('|');
        }
        /// <summary>
        /// GetTagsList
        /// </summary>
        public override DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is appended as-is after NoteID=19, so it must be empty or begin with its
            // own " and ...".
            string strSqlCount = "select count(*) from ParameterClassTypes Where NoteID=19 " + strWhere;
            count = Convert.ToInt32(DbHelperSQL.Value(StringPlusUtils.GetConnection(DBName), strSqlCount));
            StringBuilder strSqltags = new StringBuilder();
            // Uses the same offset paging as GetCommoditiesInfo, ordered by psort and then
            // ClassName.
            strSqltags.Append(string.Format(@"select * from (select ROW_NUMBER() over (order by psort,ClassName) as RowNumber,* from ParameterClassTypes Where NoteID=19 {0}) t where RowNumber between {1} and {2}", strWhere, page + 1, page + pagesize));
            return DbHelperSQL.Query(StringPlusUtils.GetConnection(DBName), strSqltags.ToString()).Tables[0];
        }
        /// <summary>
        ///  检定标签名称是否存在
        /// </summary>
        public override System.Int32 TagsIsExitsts(string classname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only sourcetype=0 rows are counted. A result above 0 means the name is already
            // taken.
            strSql.Append("  SELECT * from ParameterClassTypes where NoteID=19 and classname='" + EscapeSql(classname) + "' and sourcetype=0 ");
            return DbHelperSQL.Query(StringPlusUtils.GetConnection(DBName), strSql.ToString()).Tables[0].Rows.Count;
        }
        /// <summary>
        /// Save Tags 保存标签
        /// </summary>
        public override int UpdateTags(string operation, string nub, string classname, string comment, string DBName)
        {
            StringBuilder strSql;
            // Only "add" inserts a new row. Any other value, null included, updates the row
            // matching nub and resets its sourcetype to 0. The insert does not check for an
            // existing name.
            if (operation == "add")
            {
                strSql = new StringBuilder();
                strSql.Append("insert into ParameterClassTypes(noteid,nub,classname,comment,sourcetype) values(19,'" + EscapeSql(nub) + "','" + EscapeSql(classname) + "','" + EscapeSql(comment) + "',0)");
                return DbHelperSQL.ExeSqlTran(StringPlusUtils.GetConnection(DBName), strSql.ToString());
            }
            else
            {
                strSql = new StringBuilder();
                strSql.Append("update ParameterClassTypes set classname='" + EscapeSql(classname) + "',comment='" + EscapeSql(comment) + "',sourcetype=0 where noteid=19 and nub='" + EscapeSql(nub) + "'");
                return DbHelperSQL.ExeSqlTran(StringPlusUtils.GetConnection(DBName), strSql.ToString());
            }
        }
    }
}
