/*
 * Copies bill data between ERP tables in the database named by DBName, keyed by a bill number, and
 * adds missing columns to a few of them; this part belongs to the partial class ERPV3IISolrarel.
 * Each method opens its own DbHelperSQL for DBName, selects by BillNumberID, then either inserts
 * follow-up rows or writes a 'Fail' update for that bill. The SQL is built by string
 * concatenation, with values passed through SqlText. InsertPtype fills ERP_PType from ERP_BType
 * and ERP_Sheet. InsertBtype expects an ERP_PType header for the bill before it adds an
 * ERP_JsTd_Child row. No state is kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Data.Sql;
using System.IO.Compression;
using Model;
using zlib;
using Newtonsoft.Json.Linq;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 类ERPV3IISolrarel 的摘要说明
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        #region 插入主表

        /// <summary>
        /// 插入主表
        /// </summary>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public int InsertPtype(string BillNumberID, string DBName)
        {

            //判断数据库中有没有存在
            string existbnumberid = string.Empty;
            string exdh = string.Empty; //单号
            string exconsignsumcode = string.Empty;  //小票编号
            // Each ERP_BType row found for the bill becomes one ERP_PType insert in the loop
            // below.
            string sqlstr = " select exbnumberid,exjstbid from ERP_BType where BillNumberID='" + SqlText(BillNumberID) + "'";
            DataTable dt = new DbHelperSQL(DBName).Query(sqlstr).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // sqlstr is reused to collect the insert batch, so it is cleared first and the
                // select text is not sent along with the inserts.
                sqlstr = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // This value is the key into ERP_Sheet and is written to exsheetnoself. The
                    // exbnumberid column of the new row gets an empty string instead.
                    existbnumberid = Convert.ToString(dt.Rows[i]["exbnumberid"]);

                    // Only the first ERP_Sheet row is read, even if several match.
                    string sqlstrbnumber = "select SheetNo,exconsignsumcode from ERP_Sheet where BillNumberID='" + SqlText(existbnumberid) + "'";
                    DataTable dtbnumber = new DbHelperSQL(DBName).Query(sqlstrbnumber).Tables[0];
                    // When no sheet is found, exdh and exconsignsumcode are left empty.
                    if (dtbnumber.Rows.Count > 0)
                    {
                        exdh = Convert.ToString(dtbnumber.Rows[0]["SheetNo"]);
                        exconsignsumcode = Convert.ToString(dtbnumber.Rows[0]["exconsignsumcode"]);
                    }
                    else
                    {
                        exdh = string.Empty;
                        exconsignsumcode = string.Empty;
                    }
                    // Placeholders {1} (exbnumberid) and {4} (exrelateno) are filled with "".
                    // createdate is DateTime.Now.ToString(), so its text follows the current
                    // culture.
                    string insertsql = @"insert into ERP_PType (BillNumberID,exbnumberid,exdh,"
                    + @"exconsignsumcode,exrelateno,exsheetnoself,exjstbid,createdate) "
                    + @"values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}') ";
                    // Each insert is appended to sqlstr, so the whole batch runs in one call.
                    // With two exbnumberid rows, two inserts are added.
                    sqlstr += string.Format(insertsql,
                    SqlText(BillNumberID),
                    "",
                    SqlText(exdh),
                    SqlText(exconsignsumcode),
                    "",
                    SqlText(existbnumberid),
                    SqlText(Convert.ToString(dt.Rows[i]["exjstbid"])),
                    DateTime.Now.ToString());
                }
                // The result is whatever ExecuteSql reports for the whole batch.
                return new DbHelperSQL(DBName).ExecuteSql(sqlstr);

            }
            else
            {
                // With no ERP_BType rows, the bill's own rows are cleared instead. The method then
                // returns 1 whatever the delete reports.
                //增加联表子订单删除
                sqlstr = @" delete a from ERP_JsTd_Child a left join ERP_PType b on a.exjbillnumberid=b.BillNumberID 
                where b.BillNumberID='" + SqlText(BillNumberID) + "' ";
                // Child rows must be deleted before the ERP_PType rows. The first delete finds
                // them through a join on ERP_PType, so once the header rows are gone it would
                // match nothing.
                sqlstr += " delete ERP_PType where BillNumberID='" + SqlText(BillNumberID) + "' ";

                int xc = new DbHelperSQL(DBName).ExecuteSql(sqlstr);
                return 1;
            }
        }
        #endregion

        #region 插入子表
        /// <summary>
        /// 插入子表
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <returns></returns>
        public int InsertBtype(string billNumberID, string DBName)
        {

            string exbnumberid = string.Empty;
            // The lookup is by the same bill number it returns. When a header exists, exbnumberid
            // equals billNumberID: bill "A" gives a child row with BillNumberID "A" and
            // exjbillnumberid "A". That is the link InsertPtype's delete joins on.
            string exbnumber = "select top 1 BillNumberID from ERP_PType where BillNumberID='" + SqlText(billNumberID) + "'";
            DataTable dt = new DbHelperSQL(DBName).Query(exbnumber).Tables[0];
            exbnumber = string.Empty;
            if (dt.Rows.Count > 0)
            {
                exbnumberid = Convert.ToString(dt.Rows[0]["BillNumberID"]);
            }
            // The literal text "null" counts as missing, the same as an empty value.
            if (string.IsNullOrEmpty(exbnumberid) || exbnumberid == "null")
            {
                // exstate gets the char '2', so the formatted SQL reads '2'. exenteruser is fixed
                // at 123. The update targets ERP_Ptype rows for this bill number.
                string noinsertSql = string.Format(@"update ERP_Ptype set ExBillFlag ='Fail' , exstate='{1}',ExMsg= '此表头单号不存在!'
                    ,exenteruser=123,exentertime='{2}' where BillNumberID='{0}' ", SqlText(billNumberID), '2', DateTime.Now.ToString());
                return new DbHelperSQL(DBName).ExecuteSql(noinsertSql);
            }
            // exsheetnoself is always '0' for child rows inserted here.
            string exsql = string.Format("insert into ERP_JsTd_Child(BillNumberID,exjbillnumberid,exsheetnoself,createdate)values('{0}','{1}','{2}','{3}') ", SqlText(billNumberID), SqlText(exbnumberid), '0', DateTime.Now.ToString());
            return new DbHelperSQL(DBName).ExecuteSql(exsql);
        }
        #endregion

        #region 虚拟仓
        /// <summary>
        /// 插入虚拟仓
        /// </summary>
        /// <param name="billNumberID"></param>
        public int InsertStock(string billNumberID, string DBName) {
            //判断数据库中有没有存在
            string existbnumberid = string.Empty;
            // The exdh variable first holds the query text and is then reused as an empty string;
            // the value read goes into existbnumberid.
            string exdh = "select top 1 exdh from ERP_StockInBill where BillNumberID='" + SqlText(billNumberID) + "'";

            DataTable dt = new DbHelperSQL(DBName).Query(exdh).Tables[0];
            exdh = string.Empty;
            if (dt.Rows.Count > 0)
            {
                existbnumberid = Convert.ToString(dt.Rows[0]["exdh"]);
            }
            // With no prior row, or an exdh that is empty or "null", the existing rows are marked
            // Fail and nothing is inserted.
            if (string.IsNullOrEmpty(existbnumberid) || existbnumberid == "null")
            {
                string noinsertSql = string.Format(@"update ERP_StockInBill set ExBillFlag ='Fail' , exstate='{1}',ExMsg= '此表头单号不存在!'
                    ,exentertime='{2}' where BillNumberID='{0}' ", SqlText(billNumberID), '2', DateTime.Now.ToString());
                return new DbHelperSQL(DBName).ExecuteSql(noinsertSql);
            }
            // The insert goes into the same table that was read. Each successful call adds another
            // row for the bill, copying exdh from the first row found.
            var insertSql = string.Format(@"insert into ERP_StockInBill (BillNumberID,exdh,exsheetnoself,createdate) values('{0}','{1}','{2}','{3}')", SqlText(billNumberID), SqlText(existbnumberid), '0', DateTime.Now.ToString());
            return new DbHelperSQL(DBName).ExecuteSql(insertSql);
        }

        #endregion


        /// <summary>
        /// Follows the same steps as InsertStock, but reads from and inserts into
        /// ERP_ExchangeInBill.
        /// </summary>
        public int InsertEtype(string billNumberID,string DBName) {

            //判断数据库中有没有存在
            string existbnumberid = string.Empty;
            string exdh = "select top 1 exdh from ERP_ExchangeInBill where BillNumberID='" + SqlText(billNumberID) + "'";
            DataTable dt = new DbHelperSQL(DBName).Query(exdh).Tables[0];
            exdh = string.Empty;
            if (dt.Rows.Count > 0)
            {
                existbnumberid = Convert.ToString(dt.Rows[0]["exdh"]);
            }
            if (string.IsNullOrEmpty(existbnumberid) || existbnumberid == "null")
            {
                string noinsertSql = string.Format(@"update ERP_ExchangeInBill set ExBillFlag ='Fail' , exstate='{1}',ExMsg= '此表头单号不存在!'
                    ,exentertime='{2}' where BillNumberID='{0}' ", SqlText(billNumberID), '2', DateTime.Now.ToString());
                return new DbHelperSQL(DBName).ExecuteSql(noinsertSql);
            }
            var insertSql = string.Format(@"insert into ERP_ExchangeInBill (BillNumberID,exdh,exsheetnoself,createdate) values('{0}','{1}','{2}','{3}')", SqlText(billNumberID), SqlText(existbnumberid), '0', DateTime.Now.ToString());
            return new DbHelperSQL(DBName).ExecuteSql(insertSql);
        }

        /// <summary>
        /// Adds missing columns to ERP_PType, ERP_PType_List and erp_StockInBill_list, and returns
        /// true whenever it finishes.
        /// </summary>
        public bool CreatePromoPtype_List(string  DBName)
        {
            StringBuilder sb = new StringBuilder();
            string sql = "select top 1 * from ERP_ExchangeInBill";
            // When the first value read from ERP_ExchangeInBill converts to an empty string, no
            // schema change runs.
            if (Convert.ToString(new DbHelperSQL(DBName).GetSingle(sql)) == string.Empty)
            {
                return true;
            }
            sb = new StringBuilder();
            // Each statement checks syscolumns for the column on that table and runs ALTER TABLE
            // only when it is absent. A column that already exists is left as it is, so repeated
            // calls add nothing new.
            sb.AppendLine(" IF NOT EXISTS (select * from syscolumns where name ='FPID' and id=object_id('ERP_PType_List')) Alter table ERP_PType_List add [FPID] varchar(36)");//原始的FPID

            sb.AppendLine(" IF NOT EXISTS (select * from syscolumns where name ='FEntryID' and id=object_id('ERP_PType_List')) Alter table ERP_PType_List add [FEntryID] varchar(36)");

            sb.AppendLine(" IF NOT EXISTS (select * from syscolumns where name ='FBomid' and id=object_id('ERP_PType_List')) Alter table ERP_PType_List add [FBomid] varchar(36)");

            sb.AppendLine(" IF NOT EXISTS (select * from syscolumns where name ='FEntryID' and id=object_id('erp_StockInBill_list')) Alter table erp_StockInBill_list add [FEntryID] varchar(36)");

            sb.AppendLine(" IF NOT EXISTS (select * from syscolumns where name ='FBomID' and id=object_id('erp_StockInBill_list')) Alter table erp_StockInBill_list add [FBomID] varchar(36)");

            sb.AppendLine(" IF NOT EXISTS (select * from syscolumns where name ='FSBillID' and id=object_id('erp_StockInBill_list')) Alter table erp_StockInBill_list add [FSBillID] varchar(36)");

            sb.AppendLine(" IF NOT EXISTS (select * from syscolumns where name ='FSEntryID' and id=object_id('erp_StockInBill_list')) Alter table erp_StockInBill_list add [FSEntryID] varchar(36)");

            //小票插入
            sb.AppendLine(" IF NOT EXISTS (select * from syscolumns where name ='TaskCode' and id=object_id('ERP_PType')) Alter table ERP_PType add [TaskCode] varchar(50)");

            sb.AppendLine(" IF NOT EXISTS (select * from syscolumns where name ='TaskCode' and id=object_id('ERP_PType_List')) Alter table ERP_PType_List add [TaskCode] varchar(50)");

            sb.AppendLine(" IF NOT EXISTS (select * from syscolumns where name ='CreateUserID' and id=object_id('ERP_PType')) Alter table ERP_PType add [CreateUserID]  varchar(36)");

            sb.AppendLine(" IF NOT EXISTS (select * from syscolumns where name ='CreateUserName' and id=object_id('ERP_PType')) Alter table ERP_PType add [CreateUserName]  varchar(200)");

            // All checks run as one batch. The count returned is not examined, so the method
            // reports true either way unless the call throws.
            int col = new DbHelperSQL(DBName).ExecuteNonQuery(sb.ToString());

            return true;
        }
    }
}
