/*
 * Stores and edits promotion data for a bill number in SQLite, covering price-type rows in
 * promo_ptype, employee card-coupon rows in promo_etype and time-period rows in promo_etimeslot.
 * Each method builds a SQL string, passes every text value through QuotePromoValue (and column
 * names through QuotePromoIdentifier), and runs it on the connection for DBName. Writers mostly
 * report success as an affected-row count above zero. GetPromoEtype, InsertIntoPromo and
 * AddSavePeriod first call the Create* helpers so their tables exist before they read or insert.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 删除时段促销方式
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            // Removes only rows that match both the price type and the bill number, so other price
            // types on the same bill stay.
            string sql = $@"DELETE FROM promo_ptype WHERE PriceType = '{QuotePromoValue(typeid)}' and BillNumberID = '{QuotePromoValue(billNumberID)}'";
            return Update(GetConnection(DBName), sql) > 0;
        }

        /// <summary>
        /// 改价
        /// </summary>
        /// <param name="price"></param>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            // Has no PriceType filter, so every promo_ptype row of the bill gets the same
            // NewPrice.
            string sql = $@"UPDATE promo_ptype SET NewPrice = '{QuotePromoValue(price)}' WHERE BillNumberID = '{QuotePromoValue(billNumberID)}'";
            return Update(GetConnection(DBName), sql) > 0;

        }


        /// <summary>
        /// 更新编辑时段促销方式表指定列
        /// </summary>
        /// <param name="typeid">价格类型</param>
        /// <param name="fieldValue">修改字段内容</param>
        /// <param name="fieldName">修改字段名称</param>
        /// <param name="fieldValue2">修改第二个字段内容</param>
        /// <param name="fieldName2">修改第二个字段名称</param>
        /// <param name="billNumberID">单号</param>
        /// <param name="DBName">数据库名称</param>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
        {
            // Column names come from the caller, so they are quoted as identifiers while values
            // are quoted as string literals. The second statement is appended only when
            // fieldValue2 is non-empty, and both go to Update in one call.
            string sql = $@"UPDATE promo_ptype SET {QuotePromoIdentifier(fieldName)} = '{QuotePromoValue(fieldValue)}' WHERE PriceType = '{QuotePromoValue(typeid)}' and BillNumberID = '{QuotePromoValue(billNumberID)}';";
            if (!String.IsNullOrEmpty(fieldValue2))
                sql += $@"UPDATE promo_ptype SET {QuotePromoIdentifier(fieldName2)} = '{QuotePromoValue(fieldValue2)}' WHERE PriceType = '{QuotePromoValue(typeid)}' and BillNumberID = '{QuotePromoValue(billNumberID)}';";
            return Update(GetConnection(DBName), sql) > 0;
        }


        /// <summary>
        /// 创建promo_etype表
        /// </summary>
        /// <returns></returns>
        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder sqlStr = new StringBuilder();

            // Returns at once when the table is found, so repeated calls are cheap and never
            // re-create it.
            if (IsExitTableFiled(GetConnection(DBName), "promo_etype"))
                return true;

            //不存在
            sqlStr = new StringBuilder();
            sqlStr.AppendLine(@"create table promo_etype (id integer primary key autoincrement not null,BillNumberID varchar(20) default(''), EmpID varchar(20) default(''), ");
            sqlStr.AppendLine(@"CheckID varchar(100) default(''), Quantity int default(0),Remark varchar(200) default(''))");





            // Unlike the other writers, success here means Update returned zero.
            return Update(GetConnection(DBName), sqlStr.ToString()) == 0;
        }

        /// <summary>
        /// 判断是否有导入卡券员工权限
        /// </summary>
        public bool GetNoEmployee(string btypeid, string billNid, string DBName)
        {
            try
            {

                // Each entry is expected as "prefix|PriceType"; when there is no '|', IndexOf
                // gives -1 and the whole entry is used. Example: "x|A,y|B" builds "and
                // (PriceType='A' or PriceType='B')", while "z|ALL" builds "and PriceType='ALL'".
                string[] arr = btypeid.Split(',');
                string typeidInfo = string.Empty;
                for (int index = 0; index < arr.Length; index++)
                {
                    string pt = arr[index].Substring(arr[index].IndexOf('|') + 1);
                    if (pt == "ALL")
                    {
                        typeidInfo += "and PriceType='" + QuotePromoValue(pt) + "'";
                        continue;
                    }
                    // The opening parenthesis is only written for the first specific entry, so each
                    // later entry joins with " or" inside the same group.
                    if (!typeidInfo.Contains("(")) //第一个条件
                    {
                        typeidInfo += "and (PriceType='" + QuotePromoValue(pt) + "'";
                    }
                    else
                    {
                        typeidInfo += " or PriceType='" + QuotePromoValue(pt) + "'";
                    }
                }
                if (typeidInfo.Contains("("))
                    typeidInfo += ")";

                // The subselect yields the emp code only when an emp row matches BussID; otherwise
                // it is null, and Convert.ToString below turns that into an empty string.
                var sqlStr1 = $@"SELECT a.PriceType,(select b.EmpCode from emp b where a.BussID=b.EmpCode) as BussID FROM promo_ptype a WHERE a.BillNumberID='{QuotePromoValue(billNid)}'{typeidInfo} order by a.PriceType";
                DataTable dtV = DbHelperSQL.Query(GetConnection(DBName), sqlStr1).Tables[0];
                // Each requested price type must have exactly one matching promo_ptype row; any
                // mismatch in count returns false and nothing is imported.
                if (dtV == null || dtV.Rows.Count == 0 || dtV.Rows.Count != arr.Length)
                    return false; //没有错误的时候.应该是空的
                string setInfo = string.Empty;
                for (int i = 0; i < dtV.Rows.Count; i++)
                {
                    // Copies importexcel rows whose buyer code and code match the found row,
                    // mapping [INDEX] to CheckID, PM_ICKEY to EmpID and [SHURU_CHONGTS] to
                    // Quantity. All inserts run together in one Update call.
                    setInfo += $@"insert into promo_etype (BillNumberID,CheckID,EmpID,Quantity) 
                                    select '{QuotePromoValue(billNid)}',[INDEX],PM_ICKEY ,[SHURU_CHONGTS] from importexcel WHERE PM_BUYERCODE='{QuotePromoValue(Convert.ToString(dtV.Rows[i]["BussID"]))}' AND PM_CODE='{QuotePromoValue(Convert.ToString(dtV.Rows[i]["PriceType"]))}';";
                }
                return Update(GetConnection(DBName), setInfo) > 0; //没有错误的时候
            }
            catch
            {
                // Any exception, such as a null btypeid or a failed query, is reported as false.
                return false;
            }
        }


        /// <summary>
        /// 导入卡券员工权限列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Makes sure the table exists before the count and page queries run.
            CreatePromoEtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                // An import is only tried when price types are given; a failed import returns null
                // instead of a table.
                if (!GetNoEmployee(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // page goes into OFFSET unchanged, so it counts rows, not pages. Example: pagesize 20
            // and page 40 returns rows 41 to 60.
            string sqlstr = $@" SELECT * FROM promo_etype WHERE BillNumberID='{QuotePromoValue(billNid)}'
                limit {pagesize} OFFSET {page}";


            // The total ignores paging, so the caller gets the full row count for the bill.
            count = Convert.ToInt32(DbHelperSQL.GetSingle(GetConnection(DBName), $@"SELECT count(ID) FROM promo_etype WHERE BillNumberID='{QuotePromoValue(billNid)}'"));
            return DbHelperSQL.Query(GetConnection(DBName), sqlstr).Tables[0];
        }




        /// <summary>
        /// 删除时段促销方式
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            // Here typeid is matched against the row id, not a price type.
            string sql = $@"DELETE FROM promo_etype WHERE id = '{QuotePromoValue(typeid)}' and BillNumberID = '{QuotePromoValue(billNumberID)}'";
            return Update(GetConnection(DBName), sql) > 0;
        }


        /// <summary>
        /// 添加时段促销信息
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            // Tables are ensured before the inserts. The promo table itself is not created by this
            // method.
            CreatePromoET(DBName);
            CreatePromoTime(DBName);
            CreatePromoTime(DBName);
            CreatePromoEtype(DBName);
            CreatePromoETimeSlot(DBName);
            // Writes one row per table with only BillNumberID set, leaving the other columns at
            // their defaults.
            string sql = $@"INSERT INTO promo ( BillNumberID ) VALUES ('{QuotePromoValue(billNumberID)}');";
            sql += $@"INSERT INTO promo_et ( BillNumberID ) VALUES ('{QuotePromoValue(billNumberID)}');";
            sql += $@"INSERT INTO promo_ptime ( BillNumberID ) VALUES ('{QuotePromoValue(billNumberID)}');";
            sql += $@"INSERT INTO promo_etype ( BillNumberID ) VALUES ('{QuotePromoValue(billNumberID)}');";
            sql += $@"INSERT INTO promo_etimeslot (BillNumberID ) VALUES ('{QuotePromoValue(billNumberID)}');";
            return Update(GetConnection(DBName), sql) > 0;
        }

        /// <summary>
        /// 是否生成促销方式
        /// </summary>
        /// <param name="billNumberId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            // Looks only at the first row of the bill; the result is true when that ID is above
            // zero.
            string sqlStr = $@" SELECT ID FROM promo_ptype WHERE  BillNumberID = '{QuotePromoValue(billNumberId)}' limit 0,1";
            return Convert.ToInt32(DbHelperSQL.GetSingle(GetConnection(DBName), (sqlStr))) > 0;
        }


        /// <summary>
        /// Adds one time-period setting for a bill after making sure the needed tables exist and
        /// calling the mode, limit and condition helpers for that bill number.
        /// </summary>
        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            CreatePromoET(DBName);
            CreatePromoTime(DBName);
            CreatePromoTime(DBName);
            CreatePromoEtype(DBName);
            CreatePromoETimeSlot(DBName);

            CreatePromoMode(billnumberId, DBName);
            CreatePromoLimit(billnumberId, DBName);
            CreatePromoCondition(billnumberId, DBName);


            // The number of comma-separated entries becomes PeriodSet. Example: "1,3,5" gives 3,
            // while the raw string goes to WeekSet.
            string[] SelectedArrdate = check.Split(',');
            // Placeholders map as BillNumberID {0}, BillID {1}, SetName {2}, CreateDate {4},
            // PeriodStart {5}, PeriodEnd {6}, PeriodSet {7}, WeekSet {8}, AddWeekSet {9}, Remark
            // {12}, StartDate {13}, SortNumber {11}. CreateDate is the current time in the default
            // culture format with '/' turned into '-'.
            string sqlStr = string.Format(@"INSERT INTO promo_etimeslot(BillNumberID, BillID, SetName, CreateDate, PeriodStart, PeriodEnd, PeriodSet, WeekSet, AddWeekSet, Remark, StartDate, SortNumber) 
                                                     VALUES('{0}', '{1}', '{2}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{12}', '{13}', '{11}');",
                QuotePromoValue(billnumberId), QuotePromoValue(billNid), QuotePromoValue(txtbfullname), QuotePromoValue(loginid),
                DateTime.Now.ToString().Replace("/", "-"), QuotePromoValue(pmStartDate), QuotePromoValue(pmEndDate), SelectedArrdate.Length,
                QuotePromoValue(check), QuotePromoValue(strdatename), QuotePromoValue(enddatename), GetPromoMaxSortNumber(billnumberId, DBName).ToString(),
                QuotePromoValue(rsRemark), DateTime.Now);

            return Update(GetConnection(DBName), sqlStr) > 0;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL literal. Example: O'Neil
        /// becomes O''Neil. Null stays null and is written into the SQL as empty text.
        /// </summary>
        private static string QuotePromoValue(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Wraps the name in double quotes and doubles any embedded double quote. Null becomes the
        /// empty identifier "".
        /// </summary>
        private static string QuotePromoIdentifier(string name)
        {
            return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
    }
}
