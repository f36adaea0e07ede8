/*
 * Works on the promotion, return and user tables of a per-database SQLite store, building SQL text
 * from escaped input and running it through isExistTable or SQLiteHelper. SavePromoRule_list marks
 * a return bill void when it has no promotion rows and then makes sure the promotion table exists.
 * ClearPromo empties the promotion, return, warehouse and user tables. GetLoginData reads in-use
 * user rows. UpdateUserUpID and UpdateOne change those user rows, and their true or false comes
 * from the affected count.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {

        /// <summary>
        /// 保存促销活动
        /// </summary>
        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            // The count from isExistTable for this select decides the branch, and zero or less
            // means the bill has no promotion rows.
            string strsql = string.Format(@"select * From Tb_LanriRix_Position_Promotion where BillNumber ='{0}' ", EscapeSql(billNumberID));
            if (this.isExistTable(DBName, strsql) <= 0)
            {
                // The bill is voided by setting State to -1 only on head rows whose Updatetype is
                // 0. The returned count is not used.
                strsql = string.Format(@"Update Tb_LanriRix_Position_Return_head set State=-1 where BillNumber='{0}' and Updatetype='{1}'; ", EscapeSql(billNumberID), 0);
                int i = this.isExistTable(DBName, strsql);
            }
            // The result is true only when ExecuteSQL returns a positive number for the create
            // statement. The earlier steps do not change this result.
            return SQLiteHelper.ExecuteSQL(DBName, "create table if not exists Tb_LanriRix_Position_Promotion(BillNumber	char	(100) ,Approved	char	(100) ,UPID	int(20) ,PromotionType	char	(100) ,Flag	char	(100),	Description	char	(500),	DJLX	decimal	(20,0),	PromotionWay	char	(100),	DiscountFrom	int	(20),	DiscountTo	int	(20),	DiscountMoney	decimal(20) ,	DiscountCount	decimal(20) ,	DiscountGift	int(20) ,	State	int(20) ,	UpdateType int(20)) ;") > 0;

        }



        /// <summary>
        /// 清楚底册
        /// </summary>
        public override bool ClearPromo(string DBName)
        {

            // The tables are emptied one at a time in this order. The counts i to i6 are kept but
            // never checked.
            string SQL = string.Format(@"delete from {0};", SD.DbTableName.Tb_LanriRix_Position_Promotion);
            int i = this.isExistTable(DBName, SQL);

             SQL = string.Format(@"delete from {0};", SD.DbTableName.Tb_LanriRix_Position_Return_head);
            int i3 = this.isExistTable(DBName, SQL);

            SQL = string.Format(@"delete from {0};", SD.DbTableName.Tb_LanriRix_Position_Return_mx);
            int i4 = this.isExistTable(DBName, SQL);

             SQL = string.Format(@"delete from {0};", SD.DbTableName.Tb_LanriRix_Warehouse_Status);
            int i5 = this.isExistTable(DBName, SQL);

            SQL = string.Format(@"delete from {0};", SD.DbTableName.Tb_LanriRix_User_Point);
            int i6 = this.isExistTable(DBName, SQL);

           // Returns true however many rows each delete removed.
           return true;

        
        }

        /// <summary>
        /// 登录
        /// </summary>
        public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {



            // Each non-empty argument adds one " and Column='value'" clause. For example, type "A"
            // and tel "1" give " and UserType='A' and Tel='1'".
            string wherestr = "";
            string virualname = "";

            //usergroup 替换工号
            if (!string.IsNullOrEmpty(name))
            {
                // The name argument filters on UserGroup.
                wherestr = wherestr + " and " + "UserGroup='" + EscapeSql(name) + "'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                wherestr = wherestr + " and " + "UserType='" + EscapeSql(type) + "'"; ;
            }
            if (!string.IsNullOrEmpty(tel))
            {
                wherestr = wherestr + " and " + "Tel='" + EscapeSql(tel) + "'"; ;
            }
            if (!string.IsNullOrEmpty(imie))
            {
                wherestr = wherestr + " and " + "IMEI='" + EscapeSql(imie) + "'"; ;
            }
            virualname = SD.DbTableName.Tb_LanriRix_User_Point;
            string[] str = new string[20];
            // The subquery keeps only rows whose VirtualName equals the largest VirtualName among
            // all in-use rows. It ignores the other filters, so a match must also hold that global
            // maximum.
            str[0] = @" select * from "; str[1] = virualname; str[2] = @" where IsUsing='1' "; str[3] = wherestr; str[4] = @" AND  VirtualName=(select max(VirtualName) from Tb_LanriRix_User_Point WHERE IsUsing='1' ) ";
            string strwhere = string.Concat(str);
            // The database name is turned into a path with NewdbPath before the query runs.
            return SQLiteHelper.getdatatable(SQLiteHelper.NewdbPath(DbName), strwhere);
        }


        /// <summary>
        /// 更新upid
        /// </summary>
        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {

            string[] str = new string[20];
            str[0] = @" update ";
            str[1] = SD.DbTableName.Tb_LanriRix_User_Point;
            // VirualName becomes the column name, quoted as an identifier. upid becomes its string
            // value.
            str[2] = @"set " + QuoteIdentifierAnsi(VirualName) + @"='";
            str[3] = EscapeSql(upid);
            str[4] = @"'where Guid ='";
            str[5] = EscapeSql(Guid);
            str[6] = @"';";
            string strwhere = string.Concat(str);
            // Success means at least one row with this Guid was updated.
            if (isExistTable(DbName, strwhere) >= 1)
            {
                return true;
            }
            else
            {
                return false;
            }

        }


        /// <summary>
        /// 更新单据状态
        /// </summary>
        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            // First clears IsUsing for this IMEI's rows that also meet
            // StaticValue.DefaultAddCondition.
            string strwhere = string.Format(@"update {0} set IsUsing= 0 where IMEI= '{1}'  and {2}", SD.DbTableName.Tb_LanriRix_User_Point, EscapeSql(imie), StaticValue.DefaultAddCondition);
            // Then sets IsUsing to 1 on every row of that IMEI. Both statements go in one batch,
            // and a count below 1 returns false.
            strwhere += string.Format(@"; update {0} set IsUsing=1 where IMEI ='{1}' ", SD.DbTableName.Tb_LanriRix_User_Point, EscapeSql(imie));
            if (isExistTable(DbName, strwhere) >= 1)
            {
            }
            else
            {
                return false;
            }

            return true;

        }


        /// <summary>
        /// Wraps a value in double quotes and doubles any quote inside it, so a"b becomes "a""b". A
        /// null value gives "".
        /// </summary>
        private static string QuoteIdentifierAnsi(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }


    }
}
