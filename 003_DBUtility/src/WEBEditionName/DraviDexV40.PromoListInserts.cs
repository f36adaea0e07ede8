/*
 * Builds and runs SQL against a named database to seed or refresh per-bill rows in the PtypeID,
 * BtypeID, STOCKID and ETypeID tables, and creates the PromoPtype_List table when it is absent.
 * Each Insert method first reads the rows already stored under the bill number. It then chooses
 * between inserting and updating, and passes the resulting text to conn.UpdateByTranSql. Bill
 * numbers and looked-up values are passed through EscapeSql before being spliced into the SQL
 * text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

/// <summary>
///DraviDexV4.0 企业版数据库操作
/// </summary>
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        #region 药品-企业版

        /// <summary>
        /// 批号表
        /// </summary>
        public int InsertPtype(string BillNumberID, string DBName)
        {
            string MaxNumberID = string.Empty;
            string Code = string.Empty;
            string ProducArea = string.Empty;
            string Meno = string.Empty;
            // Reads every PtypeID row already recorded for this bill. Whether any exist decides
            // between the rebuild branch and the insert-select branch.
            string sql = "Select * From PtypeID Where BillNumberID='" + EscapeSql(BillNumberID) + "' ";
            DataTable dt = conn.GetTable(SqlHelper.GetDataTable(DBName, sql));
            if (dt.Rows.Count > 0) //选择打印或者修改时
            {
                #region Mark
                // sql is reused as an accumulator, and each loop pass appends one Insert
                // statement. A bill with 3 rows therefore yields 3 statements, sent together in a
                // single UpdateByTranSql call.
                sql = string.Empty;
                Int32 i = 0;
                while (i < dt.Rows.Count)  //依次查询药品信息
                {
                    MaxNumberID = dt.Rows[i]["Ptype_ID"].ToString();
                    // Code and ProducArea are reset on each pass. A drug with no Ptype row, or
                    // with Ptype_Total not above 0, therefore gets empty strings instead of the
                    // previous row's values.
                    Code = string.Empty;
                    ProducArea = string.Empty;
                    string sql1 = "Select * From Ptype Where Ptype_Total>0 and Ptype_ID='" + EscapeSql(MaxNumberID) + "' ";//--根据批发序号t.Ptype_ID = t.药品ID
                    DataTable dt1 = conn.GetTable(SqlHelper.GetDataTable(DBName, sql1));
                    if (dt1.Rows.Count > 0)
                    {
                        // Only the first matching Ptype row supplies the code and producing area.
                        Code = dt1.Rows[0]["Ptype_Code"].ToString();
                        ProducArea = dt1.Rows[0]["Ptype_ProducArea"].ToString();
                    }
                    Meno = "";

                    sql += " Insert Into PtypeID (BillNumberID,Ptype_Batch,Ptype_Code,Ptype_ID,Ptype_MPrice,Ptype_ProducArea,Ptype_Meno,Ptype_Date) ";
                    // Ptype_MPrice is copied from the existing PtypeID row, not from Ptype, and
                    // Ptype_Batch is always written empty.
                    sql += " Values('" + EscapeSql(BillNumberID) + "','" + "" + "','" + EscapeSql(Code) + "','" + EscapeSql(MaxNumberID) + "','" + EscapeSql(dt.Rows[i]["Ptype_MPrice"].ToString());
                    // The date is DateTime.Now turned to text by its default ToString, so its
                    // format follows the current culture.
                    sql += "','" + EscapeSql(ProducArea) + "','" + Meno + "','" + System.DateTime.Now + "')";

                    i++;
                }
                // Returns whatever UpdateByTranSql reports for the whole batch of inserts.
                return conn.UpdateByTranSql(DBName, sql);
                #endregion
            }
            else //新增方式
            {
                //是否追加药品
                sql = "Insert Into PtypeID (BillNumberID,Ptype_Batch,Ptype_Code,Ptype_ID,Ptype_MPrice,Ptype_ProducArea,Ptype_Meno) select '" + EscapeSql(BillNumberID) + "','',Ptype_Code,Ptype_ID,Ptype_Price,Ptype_ProducArea,'' from Ptype where Ptype_ID in ";
                sql += " (Select Ptype_ID From PtypeID Where BillNumberID='" + EscapeSql(BillNumberID) + "') ";

                conn.UpdateByTranSql(DBName, sql);
                // Returns 1 without looking at the result of the update call.
                return 1;
            }
        }

        /// <summary>
        /// 采购
        /// </summary>
        /// <returns></returns>
        public int InsertBtype(String billNumberID, String DBName)
        {
            String MaxNumberID = string.Empty;
            String sql = "Select * From BtypeID Where BillNumberID='" + EscapeSql(billNumberID) + "' ";
            DataTable dt = conn.GetTable(SqlHelper.GetDataTable(DBName, sql));
            sql = "";
            if (dt.Rows.Count > 0)
            {
                // Only the first row's Btype_ID is read; further rows for the same bill are not
                // consulted.
                MaxNumberID = dt.Rows[0]["Btype_ID"].ToString();
            }

            // An absent row and a stored "0" are treated alike, and both lead to the placeholder
            // insert.
            if (string.IsNullOrEmpty(MaxNumberID) || string.Equals(MaxNumberID, "0"))
            {
                // Inserts a placeholder row with zero ids, zero net and an empty of_state.
                sql = string.Format(" Insert Into BtypeID (BillNumberID,Btype_ID,Ptype_ID,BtypeID_Net,of_state) Values('{0}',0,0,0,'')", EscapeSql(billNumberID), '1', System.DateTime.Now.ToString());
                return conn.UpdateByTranSql(DBName, sql);
            }
            else
            {
                // Wraps the current of_state using the || concatenation operator, so a value "x"
                // becomes "1,x1,". Every row matching the bill number is changed, not only the
                // first.
                sql = string.Format(" Update BtypeID Set of_state='1,'||of_state||'1,' Where BillNumberID='{0}' ", EscapeSql(billNumberID), EscapeSql(MaxNumberID), '1', System.DateTime.Now.ToString());
                return conn.UpdateByTranSql(DBName, sql);
            }
        }
        /// <summary>
        /// 供应商对点供应商业务类型
        /// </summary>
        /// <returns></returns>
        public int InsertStock(String billNumberID, String DBName)
        {
            String MaxNumberID = string.Empty;
            String sql = "Select * From STOCKID Where STOCK_BillNumberID='" + EscapeSql(billNumberID) + "' ";
            DataTable dt = conn.GetTable(SqlHelper.GetDataTable(DBName, sql));
            sql = "";
            if (dt.Rows.Count > 0)
            {
                // The first STOCKID row's STOCK_ID decides which branch runs, in the same way as
                // in InsertBtype.
                MaxNumberID = dt.Rows[0]["STOCK_ID"].ToString();
            }

            if (string.IsNullOrEmpty(MaxNumberID) || string.Equals(MaxNumberID, "0"))//--为0时新增
            {
                // This placeholder row goes into BtypeID with of_state set to '1', while the
                // existence check above and the update below both use STOCKID.
                sql = string.Format(" Insert Into BtypeID (BillNumberID,Btype_ID,Ptype_ID,BtypeID_Net,of_state) Values('{0}',0,0,0,'1')", EscapeSql(billNumberID), '1', System.DateTime.Now.ToString());
                return conn.UpdateByTranSql(DBName, sql);
            }
            else
            {
                // Applies the same "1," prefix and "1," suffix wrap to STOCKID rows matched by
                // STOCK_BillNumberID.
                sql = string.Format(" Update STOCKID Set of_state='1,'||of_state||'1,' Where STOCK_BillNumberID='{0}' ", EscapeSql(billNumberID), EscapeSql(MaxNumberID), '1', System.DateTime.Now.ToString());
                return conn.UpdateByTranSql(DBName, sql);
            }
        }

        /// <summary>
        /// 采购合同
        /// </summary>
        /// <returns></returns>
        public int InsertEtype(String billNumberID, String DBName)
        {
            String MaxNumberID = String.Empty;
            String sql = "Select * From ETypeID Where "
                            + "BillNumberID='" + EscapeSql(billNumberID) + "' ";
            DataTable dt = conn.GetTable(SqlHelper.GetDataTable(DBName, sql));
            sql = "";
            if (dt.Rows.Count > 0)
            {
                // ETypeID_ID of the first row found plays the same deciding role as Btype_ID in
                // InsertBtype.
                MaxNumberID = dt.Rows[0]["ETypeID_ID"].ToString();
            }
            if (string.IsNullOrEmpty(MaxNumberID) || string.Equals(MaxNumberID, "0"))
            {
                // The placeholder sets all ids to zero and Ptype_Name to empty; of_state is not
                // supplied in this insert.
                sql = string.Format(" Insert Into ETypeID (BillNumberID,ETypeID_ID,Ptype_ID,Btype_ID,User_ID,Department_ID,Ptype_Name)   Values('{0}',0,0,0,0,0,'')  ", EscapeSql(billNumberID), '1', System.DateTime.Now.ToString());
                return conn.UpdateByTranSql(DBName, sql);
            }
            else
            {
                // Uses the same of_state wrap as InsertBtype, applied to every ETypeID row for the
                // bill.
                sql = string.Format(" Update ETypeID Set of_state='1,'||of_state||'1,' Where BillNumberID='{0}' ", EscapeSql(billNumberID), EscapeSql(MaxNumberID), '1', System.DateTime.Now.ToString());
                return conn.UpdateByTranSql(DBName, sql);
            }
        }

        /// <summary>
        /// 建立药品类型表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool CreatePromoPtype_List(String DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string strTableName = "PromoPtype_List";
            // Returns true early when the table already exists, so calling this again never
            // recreates or alters an existing table.
            if (isTableExist(DBName, strTableName))
            {
                return true;
            }
            else
            {
                strSql = new StringBuilder();
                // Each column is nullable and defaults to 0 or an empty string, so rows can be
                // inserted with only some columns given.
                strSql.Append("CREATE TABLE PromoPtype_List (");
                strSql.Append("PromoPtype_ID bigint NULL DEFAULT ((0)),");
                strSql.Append("StandardCodeID varchar(20) NULL DEFAULT (''),");
                strSql.Append("Promo_Name varchar(30) NULL DEFAULT (''),");
                strSql.Append("Promo_Unit varchar(10) NULL DEFAULT (''),");

                strSql.Append("Promo_Norms varchar(60) NULL DEFAULT (''),");
                strSql.Append("Promo_Dosage varchar(20) NULL DEFAULT (''),");
                strSql.Append("Promo_Produce varchar(60) NULL DEFAULT (''),");
                strSql.Append("Promo_Meno varchar(20) NULL DEFAULT (''),");
                strSql.Append("Promo_PackingRatio int NULL DEFAULT ((0)),");
                strSql.Append("Promo_Bpackingratio int NULL DEFAULT ((0)),");

                strSql.Append("Promo_RetailPrice int NULL DEFAULT ((0)),");
                strSql.Append("Promo_Wholesale varchar(20) NULL DEFAULT (''),");
                strSql.Append("Promo_PackingRatioBig int NULL DEFAULT ((0)),");
                strSql.Append("Promo_PackingUnitBig varchar(10) NULL DEFAULT (''))");
                // The DDL goes through SqlHelper directly rather than through conn.
                int rows = SqlHelper.ExcuteNonqueryByTranSql(DBName, strSql.ToString());

                // Success depends only on the helper returning a non-zero count; the table's
                // existence is not checked again afterwards.
                return rows != 0;
            }
        }
        #endregion
    }
}
