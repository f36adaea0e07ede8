/*
 * Builds three phone-interface reports against the database named by DbName: a top-ten list of
 * image-type counts, a stored-procedure bill lookup after bill type IDs are remapped, and a month
 * sales summary merged from two SearchData lookups. Each method opens its own DBHelperSQL and
 * shares no state with the others. GetPhotoList builds its SQL as text, with QuoteSql escaping
 * each value, while GetNoApproved binds its values as SqlParameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        /// <summary>
        /// 获取公家照片的统计图
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="imagetype"></param>
        /// <param name="userid"></param>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            DataTable myDataTable = new DataTable();
            string MyWhere = "";
            string MyType = "";
            string MyDate = "";

            // Every string argument must be non-null, since ToString on a null reference throws
            // before any SQL is built. The date clause is added when either bound is set, and an
            // empty bound is still quoted, giving BillDate<=''.
            if (bdate.ToString() != "" || edate.ToString() != "")
            {
                //时间
                string[] MyItem = new string[5] {
                             " Where BillDate>=",  //0
                             QuoteSql(bdate)  //1
                            ," and BillDate<=" //2
                            ,QuoteSql(edate) //3
                            ,""} //4
                ;
                MyDate = string.Concat(MyItem);
            }
            // The btypeid and userid filters are appended with "and", so they extend the clause
            // opened by the date range; for example, btypeid "7" after a date range adds " and
            // BTypeID='7'".
            if (btypeid.ToString() != "")
            {
                MyDate = string.Concat(MyDate, " and BTypeID=", QuoteSql(btypeid), "");
            }
            if (userid.ToString() != "")
            {
                MyDate = string.Concat(MyDate, " and OperatorID=", QuoteSql(userid), "");
            }
            if (imagetype.ToString() != "")
            {
                // The image filter is kept in MyType, which is placed before MyDate in the final
                // text, so it follows the count column directly.
                MyType = string.Concat("where ImageType=", QuoteSql(imagetype), "");
            }
            // Sorting the counts in descending order and taking the top 10 keeps the ten largest
            // CountImageType values.
            MyWhere = string.Concat("select top 10 * from ( select  ImageType,count(1) as CountImageType", MyType, MyDate, ") a order by CountImageType desc ");

            return new DBHelper.DBHelperSQL(DbName).GetDataTable(MyWhere, myDataTable);
        }

        /// <summary>
        /// Doubling each single quote and wrapping the value in quotes keeps it a single SQL string
        /// literal, so it's becomes 'it''s'. A null value comes back as null, which string.Concat
        /// then treats as empty.
        /// </summary>
        private static string QuoteSql(string value)
        {
            return value == null ? null : string.Concat("'", value.Replace("'", "''"), "'");
        }

        /// <summary>
        /// 获取关联单据
        /// </summary>
        /// <param name="AudState">单据状态（0录入；1审核；2转单；-1作废）</param>
        /// <returns></returns>
        public override DataTable GetNoApproved(string DbName, 
            string STypeID_,//发货部门  
            string OperatorId,//开单人 
            string StartDate,//开始日期 
            string EndDate,//结束日期
            string BillCode,//参照单据
            string BillTypeID,
            string Comment, 
            string AudState)
        {
            // A null BillTypeID becomes "" only when EditionName is also null or empty. Otherwise
            // the null goes unchanged into the @BillTypeID parameter.
            if (string.Concat(BillTypeID, EditionName).ToString() == "")
            {
                if (BillTypeID == null)
                {
                    BillTypeID = "";
                }
            }
            // No target ID here is also a later source ID, so each value is rewritten at most
            // once. For example, "903" becomes "2215". The values "921" and "665" map to
            // themselves, and unlisted IDs pass through as given.
            if (BillTypeID == ("16"))
            {
                BillTypeID ="2255";
            }
            if (BillTypeID == ("919"))
            {
                BillTypeID ="2222";
            } 
            if (BillTypeID == ("921"))
            {
                BillTypeID = "921";
            } 
            if (BillTypeID == ("665"))
            {
                BillTypeID = "665";
            }
            if (BillTypeID == ("903"))
            {
                BillTypeID = "2215";
            }
            if (BillTypeID == ("2590"))
            {
                BillTypeID = "2262";
            }
            if (BillTypeID == ("1243598"))
            {
                BillTypeID = "2269";
            }

            // The values are bound as parameters instead of concatenated, so no quoting is needed.
            // The eight names must match the stored procedure's parameter names.
            IDataParameter[] parameters = new IDataParameter[8];
            parameters[0] = new SqlParameter("@OperatorId", OperatorId);
            parameters[1] = new SqlParameter("@StartDate", StartDate);
            parameters[2] = new SqlParameter("@EndDate", EndDate);
            parameters[3] = new SqlParameter("@BillCode", BillCode);
            parameters[4] = new SqlParameter("@BillTypeID", BillTypeID);
            parameters[5] = new SqlParameter("@STypeID", STypeID_);
            parameters[6] = new SqlParameter("@Comment", Comment);
            parameters[7] = new SqlParameter("@AudState", AudState);
            DataTable dt = new DataTable();
            return (new DBHelper.DBHelperSQL(DbName)).Get_SProDataSet("Select_SCHMain_BillCodeAndTypeID", parameters, dt);
        }

        /// <summary>
        /// 获取月份销售情况 
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="StypeId"></param>
        /// <param name="Cmode"></param>
        /// <param name="Operatorid"></param>
        /// <returns></returns>
        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            DataTable Table = new DataTable();
            DataTable Results_Table = new DataTable();
            // Copy separates the working table from the one SearchData returned, so adding
            // FromMonth does not change that table.
            Table = SearchData(DbName, StypeId, Cmode, Operatorid, "SCM_AccountDetail;SCH_Main").Copy();//获取直接进出数据
            //添加FromMonth列
            DataColumn FieldFromMonth = Table.Columns.Add("FromMonth", typeof(string));
            foreach (DataRow dr in Table.Rows)
            {
                dr["FromMonth"] = "1";
            }

            // Copy followed by Clear keeps the full schema, FromMonth included, but drops every
            // row.
            Results_Table = Table.Copy();//复制数据表结构；
            Results_Table.Clear();

            if (Table.Rows.Count > 0)
            {
                // Only the first row of each lookup goes into the result, so it holds at most two
                // rows: the first from the SCH_Main lookup tagged "1", then the first from the
                // SCM_OtherAccountDetail lookup tagged "2".
                DataRow MLastDR1 = Results_Table.Rows.Add(Table.Rows[0].ItemArray);
            }

            Table = SearchData(DbName, StypeId, Cmode, Operatorid, "SCM_AccountDetail;SCM_OtherAccountDetail").Copy();//获取在柜转销售的数据
            //添加FromMonth列
            DataColumn FieldFromMonth1 = Table.Columns.Add("FromMonth", typeof(string));
            foreach (DataRow dr in Table.Rows)
            {
                dr["FromMonth"] = "2";//专柜转售
            }

            #region 数据合并
            if (Table.Rows.Count > 0)
            {
                // Rows.Add with an ItemArray fills the row by position, so the second lookup's
                // columns must follow the first lookup's column order. An array longer than the
                // column count throws.
                DataRow MLastDR2 = Results_Table.Rows.Add(Table.Rows[0].ItemArray);
            }
            #endregion
            return Results_Table;
        }
    }
} 
