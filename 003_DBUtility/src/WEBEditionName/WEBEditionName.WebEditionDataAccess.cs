/*
 * Builds SQLite statements for the per-bill promotion table PromoEType and the _PromoEType_View
 * view, and runs them against the database named by DBName through the SQLite helpers. Every
 * method formats its SQL text with string.Format: numeric inputs pass through NumberLiteral and
 * quoted text values through QuoteSafe before they are placed in the text. When a type list is
 * given, GetPromoEtype first calls GetNoEmployee, which inserts PromoEType rows for the bill, and
 * only then runs the count and the paged read. The read queries depend on the typeid column and
 * the _PromoEType_View view that CreatePromoEtype adds.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {

        /// <summary>
        /// 设置促销类型(是否有单价类型，是否有数量类型，是否有单价或者数量)
        /// </summary>
        /// <param name="typeid">要查询的类型0是满足单价1是满足数量</param>
        /// <param name="fieldValue">数量或者单价的参数</param>
        /// <param name="fieldName">数量或者单价的字段名</param>
        /// <param name="fieldValue2">数量或者单价的参数</param>
        /// <param name="fieldName2">数量或者单价的字段名</param>
        /// <param name="billNumberID">订单笔数</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
        {
            // Placeholder {0} filters on typeid and {2} caps the row count. For example, typeid
            // "0" and fieldValue "5" end with "typeid=0)gg limit 0,5".
            string sql = @"SELECT gg.SalespromoName FROM (SELECT n.* from (select 
                                    _PromoEType_View.SalespromoName,_PromoEType_View.SalespromoCode,_PromoEType_View.PmEType,typeid,_PromoEType_View.XsType,
                                    _PromoEType_View.PmStyle,_PromoEType_View.Method,_PromoEType_View.Context,_PromoEType_View.Remark,_PromoEType_View.PlanID,
                                    _PromoEType_View.Active,_predefine.isuse,_PromoEType_View.isperiod,_GiftedPlan.preselfunit,preselftip,preInterval,_PromoEType_View.isPromocode
                                    from _PromoEType_View 
                                    LEFT JOIN _predefine on _PromoEType_View.PmEType=_predefine.ctid
                                    LEFT JOIN _GiftedPlan on _PromoEType_View.planid=_GiftedPlan.planid
                                    where 2>1)  as n 
                                    where 2>1  and typeid={0})gg
                                    limit 0,{2} ";



            // NumberLiteral throws on a typeid or fieldValue that is not an integer, so bad input
            // fails here before any SQL runs.
            string sql1 = string.Format(sql, NumberLiteral(typeid), fieldName, NumberLiteral(fieldValue), billNumberID);
            // A second statement is added only when a second value is supplied. Both statements
            // are joined with ";" and sent in one batch.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                string sql2 = String.Format(sql, NumberLiteral(typeid), fieldName2, NumberLiteral(fieldValue2), billNumberID);
                sql1 = String.Concat(sql1, ";", sql2);
            }


            // True only when ExeSql reports a value above zero for the whole batch.
            return SQLite.ExeSql(SQLite.OpenSQLiteHepler(DBName), sql1) > 0;
        }
        /// <summary>
        /// Adds the typeid column to PromoEType and creates the two promotion views, all in one
        /// ExeSql call.
        /// </summary>
        public bool CreatePromoEtype(string DBName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            string tablename = "PromoEType";
            //判断PromoEType表是否存在
            if (!SQLite.JudgeTable1IsExist(SQLite.JuegeTableIsExits(SQLite.OpenSQlitHepler_Read(DBName), tablename), "0"))
            {
                // When the existence check on PromoEType does not pass, an empty statement is run
                // and its result is compared against ERROR_INT, so nothing is created.
                return SQLite.ExeSql(SQLite.OpenSQLiteHepler(DBName), "") > (int)ConstUtil.ERROR_INT;
            }
            sql = new System.Text.StringBuilder();

            // Older view over SalespromoTypeSet without the isperiod and ispromocode columns.
            sql.Append(@"CREATE VIEW _PromoEType_VIEWOLD AS SELECT SalespromoTypeSet.SalespromoName,SalespromoTypeSet.SalespromoCode,SalespromoTypeSet.PmEType,SalespromoTypeSet.typeid,SalespromoTypeSet.XsType,
SalespromoTypeSet.PmStyle,SalespromoTypeSet.Method,SalespromoTypeSet.Context,SalespromoTypeSet.Remark,SalespromoTypeSet.PlanID,
SalespromoTypeSet.Active,_predefine.isuse FROM SalespromoTypeSet LEFT JOIN _predefine on SalespromoTypeSet.pmetype=_predefine.ctid  where 2>1");

            // Adds the typeid column that SetPromoptype and DelPromoEtype filter on.
            sql.Append(@"Alter table PromoEType add typeid unsigned int;");

            // The current view also exposes isperiod and ispromocode, which GetPromoEtype and
            // SetPromoptype select.
            sql.Append(@"CREATE VIEW _PromoEType_View AS SELECT SalespromoTypeSet.SalespromoName,SalespromoTypeSet.SalespromoCode,SalespromoTypeSet.PmEType,SalespromoTypeSet.typeid,SalespromoTypeSet.XsType,
SalespromoTypeSet.PmStyle,SalespromoTypeSet.Method,SalespromoTypeSet.Context,SalespromoTypeSet.Remark,SalespromoTypeSet.PlanID,
SalespromoTypeSet.Active,_predefine.isuse,SalespromoTypeSet.isperiod,SalespromoTypeSet.ispromocode FROM SalespromoTypeSet LEFT JOIN _predefine on SalespromoTypeSet.pmetype=_predefine.ctid  where 2>1");
            // The three statements are appended in order and sent together.
            return SQLite.ExeSql(SQLite.OpenSQLiteHepler(DBName), sql.ToString()) > (int)ConstUtil.ERROR_INT;
        }


        /// <summary>
        /// 判断该业务员是否是业务员
        /// 意在判定是否继续执行现有的三种计算促销的方法,如果不添加在外边套了一层作判断则点单速度会变得缓慢
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public bool GetNoEmployee(string btypeid, string billNid, string DBName)
        {
            try
            {


                // btypeid is a comma-separated list, and each item yields one OR clause.
                string[] array = btypeid.Split(",".ToCharArray());
                string whereSql = String.Empty;


                for (int s = 0; s < array.Length; s++)
                {
                    // Takes the part of the item that starts at index 3, with a length that
                    // reaches the first underscore at or after index 3.
                    string Typestr = array[s].PHPsubstr(3, array[s].IndexOf("_", 3) - 3);
                    // Type code "17" is matched against the literal '510' instead of its own code.
                    // The first item gets no " OR " prefix.
                    if (Typestr == "17")
                    {
                        whereSql += (s == 0 ? "" : " OR ") + @"_promoetype.ctid_etype ^= '" + 510 + @"'";
                    }
                    else if (s == 0)
                    {
                        // Any other code is quoted after QuoteSafe doubles its single quotes.
                        whereSql += @"_promoetype.ctid_etype ^= '" + QuoteSafe(Typestr) + @"'";
                    }
                    else
                    {
                        whereSql += @" OR _promoetype.ctid_etype ^= '" + QuoteSafe(Typestr) + @"'";
                    }


                }


                // Collects the name_en values of the matching _promoetype rows.
                string Sql = @"SELECT _promoetype.name_en FROM  _promoetype WHERE " + whereSql;

                DataTable promoTypeTB = SQLite.ExecuteDataTable_Conn(SQLite.OpenSQLiteHepler(DBName), Sql, CommandType.Text);
                string sql = "";
                for (int i = 0; i < promoTypeTB.Rows.Count; i++)
                {
                    // Adds one INSERT per matching row, tying the bill number to name_en as
                    // PmEType. Both values must parse as integers, otherwise the catch below is
                    // reached.
                    sql = sql + string.Format(@"INSERT INTO PromoEType(BillNumberID,PmEType)VALUES({0},{1});", NumberLiteral(billNid), NumberLiteral(Convert.ToString(promoTypeTB.Rows[i]["name_en"].PHPtrim())));
                }
                // With no matching rows, sql stays empty and ExeSql receives "".
                return SQLite.ExeSql(SQLite.OpenSQLiteHepler(DBName), sql) > (int)ConstUtil.ERROR_INT;

            }
            catch
            {
                // Any exception, such as an unparsable number or a failed query, is reported as
                // success, so the caller carries on.
                return ConstUtil.BOOL_TRUE;
            }
        }
        /// <summary>
        /// 重写补加信息
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {

            //获取是否是业务员
            bool isEmployee = this.GetEmpolyeeFlag(DBName);
            // The type-list step runs only when btypeid is non-empty. A false result ends the call
            // with null before any read.
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!this.GetNoEmployee(btypeid, billNid, DBName))
                {
                    return null;
                }
            }




            // page is used directly as the row offset, not multiplied by pagesize. For example,
            // page 20 with pagesize 10 gives "limit 20,10", which skips 20 rows and returns the
            // next 10.
            string sql = String.Format(@"SELECT * from (select 
                                    _PromoEType_View.SalespromoName,_PromoEType_View.SalespromoCode,_PromoEType_View.PmEType,typeid,_PromoEType_View.XsType,
                                    _PromoEType_View.PmStyle,_PromoEType_View.Method,_PromoEType_View.Context,_PromoEType_View.Remark,_PromoEType_View.PlanID,
                                    _PromoEType_View.Active,_predefine.isuse,_PromoEType_View.isperiod,_GiftedPlan.preselfunit,preselftip,preInterval,_PromoEType_View.isPromocode
                                    from _PromoEType_View 
                                    LEFT JOIN _predefine on _PromoEType_View.PmEType=_predefine.ctid
                                    LEFT JOIN _GiftedPlan on _PromoEType_View.planid=_GiftedPlan.planid
                                    where 2>1)  as n 
                                    where 2>1  limit {0},{1}", page, pagesize, billNid);



            // Counts every row of the same joined view with no limit, so count is the total across
            // all pages.
            string sqljs = String.Format(@"select count(*) as countNum from (select
                                    gg.SalespromoName from (SELECT n.* from (select 
                                    _PromoEType_View.SalespromoName,_PromoEType_View.SalespromoCode,_PromoEType_View.PmEType,typeid,_PromoEType_View.XsType,
                                    _PromoEType_View.PmStyle,_PromoEType_View.Method,_PromoEType_View.Context,_PromoEType_View.Remark,_PromoEType_View.PlanID,
                                    _PromoEType_View.Active,_predefine.isuse,_PromoEType_View.isperiod,_GiftedPlan.preselfunit,preselftip,preInterval,_PromoEType_View.isPromocode
                                    from _PromoEType_View 
                                    LEFT JOIN _predefine on _PromoEType_View.PmEType=_predefine.ctid
                                    LEFT JOIN _GiftedPlan on _PromoEType_View.planid=_GiftedPlan.planid
                                    where 2>1)  as n 
                                    where 2>1 ) gg
                                    ) 
                                    as sumtable;", billNid);
            // count is set through the ref parameter from the first cell of the count query,
            // before the page is read.
            count = Convert.ToInt32(SQLite.ExecuteDataTable_Conn(SQLite.OpenSQLiteHepler(DBName), sqljs).Rows[0][0]);
            return SQLite.ExecuteDataTable_Conn(SQLite.OpenSQLiteHepler(DBName), sql, CommandType.Text);
        }

        /// <summary>  
        /// 重写删除/促销新模式  
        /// </summary>  
        /// <param name="typeid"></param>  
        /// <returns></returns>  
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            // Deletes only rows where both typeid and bill number match. Both must parse as
            // integers.
            string sql = String.Format(@"DELETE FROM PromoEType WHERE typeid={0} AND BillNumberID={1}", NumberLiteral(typeid), NumberLiteral(billNumberID));
            return SQLite.ExeSql(SQLite.OpenSQLiteHepler(DBName), sql) > 0;
        }


        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            bool isEmployee = this.GetIsEmployee(DBName);
            bool nonDelKeFuOrNo = this.GetNonDelKeFuOrNo(DBName);
            bool isHadPromoPlan = this.IsHadPromoPlan(DBName);
            bool isEmPloFlag = this.GetEmpolyeeFlag(DBName);
            bool isNoImediBill = this.IsNoImediBill(DBName);
            string billNumberLiteral = NumberLiteral(billNumberID);
            // Despite its name, the method only deletes. All statements for the bill are
            // concatenated into one batch, separated by semicolons.
            string sql = String.Format(@"DELETE FROM PromoEType WHERE BillNumberID={0}; ", billNumberLiteral);
            //删除订单里面关于积分,满足潜能,促销方式体验的资料
            sql = String.Concat(sql, String.Format(@"DELETE FROM PromoEType WHERE typeid>=1000 AND typeid<=1002 AND BillNumberID={0};", billNumberLiteral));
            //取消促销等的显示
            sql = String.Concat(sql, String.Format(@"DELETE FROM PromoEType WHERE typeid>=15 AND BillNumberID={0}; ", billNumberLiteral));
            // Deletes the bill's rows whose typeid also appears on one of that bill's rows with
            // pmetype 0.
            sql = String.Concat(
                sql,
                String.Format(@" DELETE FROM PromoEType WHERE typeid IN (SELECT PromoEType.typeid FROM PromoEType LEFT JOIN SalespromoTypeSet ON PromoEType.PmEType=SalespromoTypeSet.PmEType WHERE PromoEType.BillNumberID={0} AND PromoEType.pmetype=0) AND BillNumberID={0}", billNumberLiteral)
                );


            // The result is whether ExeSql reports a value above zero for the entire batch.
            return SQLite.ExeSql(SQLite.OpenSQLiteHepler(DBName), sql) > 0;
        }
        /// <summary>
        /// BD1版本重写补加信息
        /// </summary>
        /// <param name="billNumberId"></param>
        /// <returns></returns>
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {


            // Sets pmtid on the bill's promoptypetable rows whose salememo contains QWX. The value
            // comes from the first typeid 5 PromoEType row, with 1 used when that row's pmtid is
            // null. If no such row exists, the subquery yields NULL, and NULL is stored.
            string sql = String.Format(@"update promoptypetable set pmtid=(SELECT ifnull(pmtid,1) as pmtid FROM PromoEType WHERE BillNumberID={0} and typeid=5 limit 0,1) where promoptypetable.salememo like '%QWX%' and promoptypetable.billnumberid={0};", NumberLiteral(billNumberId));
            // The update goes through JuegeTableIsExits on the write connection, and its result is
            // converted to an int and tested above zero.
            return Convert.ToInt32(SQLite.JuegeTableIsExits(SQLite.OpenSQLiteHepler(DBName), sql)) > 0;
        }


        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            bool isEmployee = this.GetIsEmployee(DBName);
            bool nonDelKeFuOrNo = this.GetNonDelKeFuOrNo(DBName);
            bool isHadPromoPlan = this.IsHadPromoPlan(DBName);
            bool isEmPloFlag = this.GetEmpolyeeFlag(DBName);
            bool isNoImediBill = this.IsNoImediBill(DBName);
            bool isSalesAssistant = this.IsSalesAssistant(billnumberId, DBName);
            bool isRetail = this.IsRetail(billnumberId, DBName);
            bool isAmmeterAss = this.IsAmmeterAss(billnumberId, DBName);

            // Only the number of comma-separated items in check is used as a number. For example,
            // "a,b,c" stores 3 in SalespromoCode, and an empty string still counts as 1.
            string[] strArray = check.Split(",".ToCharArray());
            // Text values are escaped and placed in quotes. CreateDate uses a fixed yyyy-MM-dd
            // HH:mm:ss format, while ModifyDate uses DateTime.Now's default, culture-dependent
            // text. Cycle is always stored as ''.
            string sqlPeriod = String.Format(@"INSERT INTO PromoEType(BillNumberID,BillNid,SalespromoName,CreateDate,pmstartdate,pmenddate,Cycle,SalespromoCode,ctstr,ctstr2,ctsername,PlanID,LoginID,Remark,ModifyDate)VALUES({0},{1},'{2}','{4}','{5}','{6}','',{7},'{8}','{9}','{10}',{11},'{3}','{12}','{13}');", NumberLiteral(billnumberId), NumberLiteral(billNid), QuoteSafe(txtbfullname), QuoteSafe(loginid), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), QuoteSafe(pmStartDate), QuoteSafe(pmEndDate), strArray.Length, QuoteSafe(check), QuoteSafe(strdatename), QuoteSafe(enddatename), this.JudgePlanIdIsExist(billnumberId, DBName).ToString(), QuoteSafe(rsRemark), System.DateTime.Now);
            return SQLite.ExeSql(SQLite.OpenSQLiteHepler(DBName), sqlPeriod) > 0;//判断是否插入促销设置新模式的表中
        }

        private static string QuoteSafe(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL string: it's becomes
            // it''s. Null stays null, and string.Format renders it as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string NumberLiteral(string value)
        {
            // Parses the value as a 64-bit integer with invariant culture and returns its
            // canonical text, so " 042" becomes "42". Null throws ArgumentNullException,
            // non-integer text throws FormatException, and out-of-range values throw
            // OverflowException.
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
