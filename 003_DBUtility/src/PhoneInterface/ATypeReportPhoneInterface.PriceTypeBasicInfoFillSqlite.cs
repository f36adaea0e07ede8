/*
 * Upgrades a local SQLite schema for the sale-report phone interface, then copies payment-type
 * rows into a PaymentTypeTB table, returning true only when every step reports success. Each step
 * builds its SQL in one reused StringBuilder and runs it through SQLiteHelper.ExecuteNonQuery
 * against DbName. The method returns false as soon as a reported count is below one, so later
 * steps run only after earlier ones pass. Some column probes stop the method when they report
 * fewer than one row; others run a create-or-alter block in that case. The last part opens its own
 * connection from connectstr and inserts the fetched rows inside one transaction, which
 * try/catch/finally commits, rolls back and disposes.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SQLite;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 接口
    /// </summary>
    partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
    {
        /// <summary>
        /// 注，目前上传基础资料的类
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // isResult is never set to true, so every early return hands back false; only the
            // final return at the end of the method reports success.
            bool isResult = false;

            //串号
            StringBuilder strSql = new StringBuilder();
            // Probe for the Imeino column on VipList. Unlike the later probes, a result below one
            // here ends the method instead of leading into the ALTER statements that follow.
            strSql.Append("select 1 from syscolumns where name='Imeino' and id=object_id('VipList')");
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
            {
                return isResult;
            }
            // Setting Length to 0 clears the shared builder so each statement starts empty;
            // without it the next SQL would be appended to the previous text and fail as one
            // malformed statement.
            strSql.Length = 0;
            // ImeiNo and IsMzh are added by two separate statements, and each must report at least
            // one affected row or the method stops before any later upgrade runs.
            strSql.Append("alter table VipList add [ImeiNo] VARCHAR(30) DEFAULT '' ");
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
            {
                return isResult;
            }
            strSql.Length = 0;
            strSql.Append("alter table VipList add [IsMzh] VARCHAR(30) DEFAULT '' ");
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
            {
                return isResult;
            }

            //[VipList] 将 [Img] 、[Remark] 修改为varchar类型
            strSql.Length = 0;
            // Same probe-then-alter pattern, first for Img and then for Remark; a low count from
            // either the probe or the alter returns false immediately.
            strSql.Append("select 1 from syscolumns where name='Img' and id=object_id('VipList')");
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
            {
                return isResult;
            }
            strSql.Length = 0;
            // Img is redeclared as varchar(200) not null, and Remark below as varchar(100) not
            // null.
            strSql.Append("alter table VipList modify column [Img]  varchar(200) not Null ");
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
            {
                return isResult;
            }

            strSql.Length = 0;
            strSql.Append("select 1 from syscolumns where name='Remark' and id=object_id('VipList')");
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
            {
                return isResult;
            }
            strSql.Length = 0;
            strSql.Append("alter table VipList modify column [Remark]  varchar(100) not Null ");
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
            {
                return isResult;
            }

            strSql.Length = 0;
            // Here a probe result below one selects creation: PriceSetList is built and then
            // seeded with five price rows inside this block.
            strSql.Append("select 1 from syscolumns where name='IsVip' and id=object_id('PriceSetList')");
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
            {
                #region PriceSetList  表
                strSql.Length = 0;
                strSql.Append("CREATE TABLE  [PriceSetList]( ");
                strSql.Append("[ID] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,");
                strSql.Append("[PriceName] varchar(30) DEFAULT '' ");
                strSql.Append(",[PriceType] bit DEFAULT 0, ");
                strSql.Append(" [IsVip] bit DEFAULT 0,");//1：会员卡
                strSql.Append(" [IsMzh] bit DEFAULT 0");//2：MZH
                strSql.Append(")");
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }
                strSql.Length = 0;
                // One parameterised INSERT text serves all five seed rows; only the parameter
                // array is replaced between executions, so the builder must not be cleared inside
                // this region.
                strSql.Append("INSERT INTO PriceSetList(PriceName, PriceType, IsVip, IsMzh)VALUES (@PriceName, @PriceType,@IsVip, @IsMzh)");

                // The seed rows pair a name with PriceType 1, 2, 3, 4 and 7. IsVip is "1" only on
                // the second row and IsMzh is "1" only on the fourth, matching the notes on those
                // columns. All values are passed as strings.
                SQLiteParameter[] sqliteparams = {
                                new SQLiteParameter("@PriceName","标准售价"),
                                new SQLiteParameter("@PriceType","1"),
                                new SQLiteParameter("@IsVip","0"),
                                new SQLiteParameter("@IsMzh","0")};
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString(), sqliteparams) < 1)
                {
                    return isResult;
                }
                sqliteparams = new SQLiteParameter[]{
                                new SQLiteParameter("@PriceName","会员卡价"),
                                new SQLiteParameter("@PriceType","2"),
                                new SQLiteParameter("@IsVip","1"),
                                new SQLiteParameter("@IsMzh","0")};
                if (SQLiteHelper.ExecuteNonQuery( DbName, strSql.ToString(), sqliteparams) < 1)
                {
                    return isResult;
                }
                sqliteparams = new SQLiteParameter[]{
                                new SQLiteParameter("@PriceName","批发价"),
                                new SQLiteParameter("@PriceType","3"),
                                new SQLiteParameter("@IsVip","0"),
                                new SQLiteParameter("@IsMzh","0")};
                if (SQLiteHelper.ExecuteNonQuery( DbName, strSql.ToString(), sqliteparams) < 1)
                {
                    return isResult;
                }
                sqliteparams = new SQLiteParameter[]{
                                new SQLiteParameter("@PriceName","MZH价"),
                                new SQLiteParameter("@PriceType","4"),
                                new SQLiteParameter("@IsVip","0"),
                                new SQLiteParameter("@IsMzh","1")};
                if (SQLiteHelper.ExecuteNonQuery( DbName, strSql.ToString(), sqliteparams) < 1)
                {
                    return isResult;
                }
                sqliteparams = new SQLiteParameter[]{
                                new SQLiteParameter("@PriceName","自定义"),
                                new SQLiteParameter("@PriceType","7"),
                                new SQLiteParameter("@IsVip","0"),
                                new SQLiteParameter("@IsMzh","0")};
                // Each seed insert is checked on its own, so a low count on any one of the five
                // rows returns false at that point.
                if (SQLiteHelper.ExecuteNonQuery( DbName, strSql.ToString(), sqliteparams) < 1)
                {
                    return isResult;
                }
                #endregion
            }

            //批次详情
            strSql.Length = 0;
            // BatchEntityTB is created when the BatchDateTime probe reports fewer than one row;
            // the same probe is repeated further down before the ALTER path for this table.
            strSql.Append("select 1 from syscolumns where name='BatchDateTime' and id=object_id('BatchEntityTB')");
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
            {
                #region BatchEntityTB 
                strSql.Length = 0;
                strSql.Append("CREATE TABLE [BatchEntityTB] (");
                strSql.Append("[ID] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,");
                strSql.Append("[TightId] int NOT NULL DEFAULT 0, ");//关联ID  关联的是  ProductItemTB 表的自增ID
                strSql.Append("[BatchId] int NOT NULL DEFAULT 0, ");
                // BatchDateTime is stored as text of up to 18 characters and defaults to null,
                // while the other text columns here default to an empty string.
                strSql.Append(" [BatchDateTime] varchar(18) DEFAULT null,");
                strSql.Append("[BatchNumber] varchar(100) NOT NULL DEFAULT '', ");
                strSql.Append("[HuohaoNumber] varchar(50) DEFAULT '', ");
                strSql.Append("[BatchPrice] float DEFAULT 0, ");
                strSql.Append("[BatchNumber_Num] float DEFAULT 0, ");
                strSql.Append("[BatchNumber_remark] varchar(100) default '' ");
                strSql.Append(")");
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }
                #endregion
            }


            //串号表
            strSql.Length = 0;
            // ImeiEntityTB is created, together with its indexes, when the probe for its
            // CommEntityTBID column reports fewer than one row.
            strSql.Append("select 1 from syscolumns where name='CommEntityTBID' and id=object_id('ImeiEntityTB')");
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
            {
                #region ImeiEntityTB 创建串号表
                /*
                 * 此表做批次、串号绑定使用
                 * */
                strSql.Length = 0;
                strSql.Append("CREATE TABLE [ImeiEntityTB] (");
                strSql.Append("[ID] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,");
                strSql.Append("[Imeino] varchar(30) default '',");
                strSql.Append("[JGId] int default 0,");//为机构表可以机构ID表的ID
                strSql.Append("[TightId] int NOT NULL DEFAULT 0, ");//关联ID  关联的是  ProductItemTB 表的自增ID
                strSql.Append("[BatchId] int NOT NULL DEFAULT 0, ");// 1  2   3  3是销售后提交后的批次
                strSql.Append("[CommEntityTBID] int NOT NULL DEFAULT 0, ");//   CommEntityTB 表的自增ID   为串号绑定的商品
                strSql.Append("[Num] int NOT NULL DEFAULT 0, ");//串号数量   没有批次  此字段直接用于此商品的数量  有批次的 此字段为总数量   按批次

                // The JH columns record the purchase batch a serial number came from: batch id,
                // date, warehouse id and name, quantity, and three price or amount figures.
                strSql.Append("[JHBatchId] varchar(50) default '',");//这个是进货批次
                strSql.Append("[JHDate] varchar(12) default '',");// 进货批次的  进货日期
                strSql.Append("[JHWareHouseId] int default 0,");//这个是进货批次的  进货库ID
                strSql.Append("[JHWarehouseName] varchar(60) default '',");// '进货仓库名',
                strSql.Append("[JHNum] int default 0,");//int NULL COMMENT '进货数量',
                strSql.Append("[JHprice1] float default 0,");//float NULL COMMENT '进货价(与商品基础资料对应)',
                strSql.Append("[JHPrice] float default 0,");//  float NULL COMMENT '进货RMB价',
                strSql.Append("[JHYbnum] float default 0,");//float NULL COMMENT '进货原币金额',

                strSql.Append("[isHuaHao] bit default 0,");//是否串号 1为串号
                strSql.Append("[BatchJHType] bit default 0,");//当前进货是否为串号 1为串号
                strSql.Append("[IsCurrentOpration] bit DEFAULT 0,");//是否当前操作
                strSql.Append("[US_ID] bit DEFAULT 0,");//串号所在机构ID
                strSql.Append("[EmployeeName] varchar(10) DEFAULT '',");
                strSql.Append("[IsUpLoaded] bit DEFAULT 0");// IsUpLoaded 是否上传
                strSql.Append(")");
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }

                #region 创建索引
                // Seven single-column indexes follow, each created only within this block so they
                // are built together with the table. Any index reporting below one returns false,
                // with the table already in place.
                strSql.Length = 0;
                strSql.Append("create index IndexImeino on ImeiEntityTB (Imeino)");
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }
                strSql.Length = 0;
                strSql.Append("create index IndexImeinoTightId on ImeiEntityTB (TightId)");
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }
                strSql.Length = 0;
                strSql.Append("create index IndexImeinoBatchId on ImeiEntityTB (BatchId)");
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }
                strSql.Length = 0;
                strSql.Append("create index IndexImeinoCommEntityTBID on ImeiEntityTB (CommEntityTBID)");
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }
                strSql.Length = 0;
                strSql.Append("create index IndexImeinoBatchJHType on ImeiEntityTB (BatchJHType)");
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }
                strSql.Length = 0;
                strSql.Append("create index IndexImeinoIsCurrentOpration on ImeiEntityTB (IsCurrentOpration)");
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }
                strSql.Length = 0;
                strSql.Append("create index IndexImeinoUS_ID on ImeiEntityTB (US_ID)");
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }
                #endregion
                #endregion
            }
            /*
             * 商品基础资料    绑定串号      绑定保质期 
             * [IsCommImei] 是否绑定串号   1：绑定
             * */
            //ProductItemTB 
            strSql.Length = 0;
            // When the IsCommImei probe reports fewer than one row, a single ALTER adds four flag
            // columns to ProductItemTB, each defaulting to 0; one count check covers all four.
            strSql.Append("select 1 from syscolumns where name='IsCommImei' and id=object_id('ProductItemTB')");
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
            {
                strSql.Length = 0;
                strSql.Append("alter table ProductItemTB add [IsCommImei] bit DEFAULT 0 ");
                strSql.Append(",[RequireProductionDate] bit DEFAULT 0 ");
                strSql.Append(",[IsCommField] bit DEFAULT 0 ");
                strSql.Append(",[FieldName] bit DEFAULT 0 ");

                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }
            }
            //批次表创建  BatchEntityTB
            strSql.Length = 0;
            // When this probe reports fewer than one row, two ALTERs run in order: the first adds
            // BatchDateTime, the second adds BatchNumber_Num and BatchNumber_remark together.
            strSql.Append("select 1 from syscolumns where name='BatchDateTime' and id=object_id('BatchEntityTB')");
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
            {
                strSql.Length = 0;
                strSql.Append("alter table BatchEntityTB add [BatchDateTime] varchar(18) DEFAULT null ");
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }
                strSql.Length = 0;
                strSql.Append("alter table BatchEntityTB add [BatchNumber_Num] float DEFAULT 0,BatchNumber_remark varchar(100) default '' ");
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString()) < 1)
                {
                    return isResult;
                }
            }




            /*
             * 报表 一卡通报表
             * */
            //[CreateTime] 修改  DateTime 类型
            DateTime dtnow = DateTime.Now;
            // dtnow is taken once, and its short date string, formatted by the current culture, is
            // spliced into the DEFAULT clause. The default CreateTime is therefore the date on
            // which the table was created.
            strSql.Length = 0;
            strSql.Append("SELECT name FROM sqlite_master WHERE type = 'table' AND name = @TableName");
            // The parameter is DbName plus "export.VipCardData"; for a DbName of "shop" the
            // sqlite_master query compares its name column with "shopexport.VipCardData".
            SQLiteParameter[] tableNameParams = { new SQLiteParameter("@TableName", DbName + "export.VipCardData") };
            if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString(), tableNameParams) < 1)
            {
                strSql.Length = 0;
                strSql.Append(@"CREATE TABLE VipCardData (
	                                        ""ID"" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
	                                        ""JsonStr"" VARCHAR ( 1000 ) NOT NULL,
	                                        ""VipCardNo"" VARCHAR ( 20 ) NOT NULL,
	                                        ""Type"" VARCHAR ( 2 ) NOT NULL DEFAULT 0,
	                                        ""CreateTime"" DateTime DEFAULT '" + dtnow.ToShortDateString() + "' ");
                strSql.Append(")");

                // The CREATE runs against DbName + "export" rather than DbName, so for "shop" the
                // VipCardData table is made in "shopexport".
                if (SQLiteHelper.ExecuteNonQuery(DbName + "export", strSql.ToString()) < 1)
                {
                    return isResult;
                }
            }

            // These three are declared outside the try so that catch and finally can reach
            // whichever of them were created; each stays null until assigned.
            SQLiteTransaction trans = null;
            SQLiteConnection con = null;
            SQLiteCommand cmd = null;
            try
            {
                #region  支付类型
                strSql.Length = 0;
                strSql.Append("SELECT 1 FROM sqlite_master WHERE type = 'table' AND name = @TableName");
                SQLiteParameter[] logTableParams = { new SQLiteParameter("@TableName", DbName + "export.PaymentSetupLog") };
                // A count below one here returns false before any connection is opened; finally
                // still runs, finds all three objects null and does nothing.
                if (SQLiteHelper.ExecuteNonQuery(DbName, strSql.ToString(), logTableParams) < 1)
                {
                    return isResult;
                }
                else
                {
                    DataSet ds_info = new DataSet();

                    // This connection comes from connectstr, not from DbName, and the same probe
                    // SQL and parameter are run again on it through a data adapter to fetch actual
                    // rows.
                    con = new SQLiteConnection(connectstr);
                    if (con.State == ConnectionState.Closed)
                    {
                        con.Open();
                    }
                    cmd = new SQLiteCommand(strSql.ToString(), con);
                    cmd.Parameters.Add(new SQLiteParameter("@TableName", DbName + "export.PaymentSetupLog"));

                    SQLiteDataAdapter dataAdapterInfo = new SQLiteDataAdapter(cmd);
                    // Fill places the query's result set in Tables[0]. An empty result returns
                    // false before any transaction is started, so nothing is written in that case.
                    dataAdapterInfo.Fill(ds_info);

                    if (ds_info.Tables[0].Rows.Count <= 0)
                    {
                        return isResult;
                    }
                    // The transaction starts only after the read has finished, and every insert in
                    // the loop goes through trans so that the whole batch commits or rolls back as
                    // one.
                    trans = con.BeginTransaction();

                    strSql.Length = 0;
                    // The target table is qualified by DbName in brackets, with any closing
                    // bracket doubled so the name stays inside them; "a]b" becomes [a]]b]. The
                    // INSERT text is built once before the loop and reused for each row.
                    strSql.Append("INSERT OR IGNORE INTO [" + DbName.Replace("]", "]]") + "].PaymentTypeTB ([ID],[PaumenName],[PaymentTypeType], [OrderType], [SendPriceType] ,[PriceFactor], [ImpartInterface]) ");
                    strSql.Append("VALUES(@ID,@PaumenName,@PaymentType,@OrderType, @SendPriceType,@PriceFactor,@ImpartInterface)");
                    foreach (DataRow row in ds_info.Tables[0].Rows)
                    {

                        // Each source column feeds the parameter of the same name, except the
                        // PaymentType column, which fills @PaymentType and is stored in the
                        // PaymentTypeType column.
                        SQLiteParameter[] sqliteparam2 = {
                                                new SQLiteParameter("@ID",row["ID"]),
                                                new SQLiteParameter("@PaumenName",row["PaumenName"]),
                                                new SQLiteParameter("@PaymentType",row["PaymentType"]),
                                                new SQLiteParameter("@OrderType",row["OrderType"]),
                                                new SQLiteParameter("@SendPriceType",row["SendPriceType"]),
                                                new SQLiteParameter("@PriceFactor",row["PriceFactor"]),
                                                new SQLiteParameter("@ImpartInterface",row["ImpartInterface"])};
                        if (SQLiteHelper.ExecuteNonQuery(trans, strSql.ToString(), sqliteparam2) < 1)
                        {
                            // The first row reporting fewer than one affected row rolls back every
                            // insert made so far in this loop; finally then disposes the
                            // transaction and closes the connection.
                            trans.Rollback();
                            return isResult;
                        }
                    }
                    // The commit is reached only after every row has reported at least one
                    // affected row.
                    if (trans != null)
                        trans.Commit();

                }

                #endregion
            }
            catch (Exception)
            {
                // Any exception from opening the connection, filling, beginning the transaction or
                // inserting lands here. It rolls back if a transaction exists, cancels the command
                // if one was built, and returns false.
                if (trans != null)
                    trans.Rollback();
                if (cmd != null)
                    cmd.Cancel();
                return false;
            }
            finally
            {
                // finally runs on every exit from the try, including the early returns, so the
                // transaction and command are disposed and the connection closed in each of those
                // cases.
                if (trans != null)
                    trans.Dispose();
                if (cmd != null)
                    cmd.Dispose();
                if (con != null)
                    con.Close();
            }

            // Reached only when every schema step passed and the payment rows were committed.
            return true;
        }
    }
}
