/*
 * Reads stock totals and serial-number records for the phone interface from the SQL Server
 * database selected by DbName. Each method gets its connection string from base.GetConnStr, builds
 * a SQL text and runs it through SqlHelper.ExecuteDataset, returning the first result table. The
 * SQL is built from inline literals, StringTable fragments and caller values, which go in either
 * as SqlParameters or through EscapeSql. The methods keep no shared state and can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// Both ids must be non-null because Trim is called on them. An empty or all-space id adds
        /// no filter, so passing two empty strings returns every product with positive stock.
        /// </summary>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable dt = new DataTable();

            string sqlWhereType;
            sqlWhereType = "";
            List<SqlParameter> parameters = new List<SqlParameter>();
            StringBuilder strBuilder;
            strBuilder = new StringBuilder();
            // Only the test uses the trimmed value; the parameter gets PTypeid exactly as passed.
            if (!string.IsNullOrEmpty(PTypeid.Trim()))
            {
                sqlWhereType = sqlWhereType + " and p.PTypeid =@PTypeid ";
                parameters.Add(new SqlParameter("@PTypeid", PTypeid));
            }

            if (!string.IsNullOrEmpty(KTypeid.Trim()))
            {
                sqlWhereType = sqlWhereType + " and k.KTypeid =@KTypeid ";
                parameters.Add(new SqlParameter("@KTypeid", KTypeid));
            }
            // Subquery A sums SFQty per enabled product over all non-zero warehouses, and subquery
            // p lists each product and warehouse pair. The join therefore repeats the full total
            // on every warehouse row. For example, a product with 3 units in one warehouse and 5
            // in another gives two rows, each with PNumber 8.
            strBuilder.Append("select A.PTypeFID as PTypeid,A.PTypeFName as PTypeName,PNumber,P.KTypeFID AS KTypeid,pName,k.KTypeFNumber as kNumber from (select ps.PTypeFID,PTypeFName,sum(SFQty) as PNumber from T_Stock_Sum ps with(nolock) inner join T_PType p with(nolock) on p.PTypeFID=ps.PTypeFID where ps.KTypeFID<>0 and p.PTypeFIsDisable=1  group by ps.PTypeFID,PTypeFName) A left join (select p.ptypefid,p.PTypefname as pName,ps.KTypeFID from t_ptype p with(nolock) left join T_Stock_Sum ps with(nolock) on p.PTypeFID=ps.PTypeFID where p.PTypeFIsDisable=1 and ps.KTypeFID<>0 group by p.PTypeFID,p.PTypeFName,ps.KTypeFID) p on A.PTypeFID = p.PTypeFID left join t_ktype k with(nolock) on k.KTypeFID = p.KTypeFID");
            // This drops products with no matching row in p and products whose total is zero or
            // negative.
            strBuilder.Append(" where PName is not null and PNumber>0 ");
            // Convert.ToString turns a null scalar into an empty string before the comparison, so
            // a missing value also adds the extra clause.
            if (Convert.ToString(DbHelperSQL.GetSingle(base.GetConnStr(DbName), StringTable.GetString(1237843), IntConstants.GetIndex(194748))) != StringTable.GetString(39499))
            {
                strBuilder.Append(StringTable.GetString(1928714));
            }
            // Each condition in sqlWhereType starts with " and ", so the conditions continue the
            // clause already open in this fragment.
            strBuilder.Append(StringTable.GetString(1928996) + sqlWhereType);
            strBuilder.Append(" order by A.PTypeFNumber ");

            dt = SqlHelper.ExecuteDataset(base.GetConnStr(DbName), CommandType.Text, strBuilder.ToString(), parameters.ToArray()).Tables[0];
            return dt;
        }

        /// <summary>
        /// The query is chosen by BillType, and BillNumberId and PtypeId are spliced in after
        /// EscapeSql. If BillType matches no branch, the method returns a new DataTable with no
        /// columns and no rows.
        /// </summary>
        public override DataTable GetSerialBill(string DbName, string STypeID_, string BillNumberId, string BillType, string IsBusiness, string PtypeId)
        {
            DataTable dt_Result = new DataTable();
            if (BillType == StringTable.GetString(601))
            {
                string sql = StringTable.GetString(1238775) + EscapeSql(BillNumberId) + StringTable.GetString(1238874) + EscapeSql(PtypeId) + " ";
                dt_Result = SqlHelper.ExecuteDataset(base.GetConnStr(DbName), CommandType.Text, sql).Tables[0];
            }
            else if (BillType == StringTable.GetString(695))
            {
                string sql = StringTable.GetString(1238936) + EscapeSql(BillNumberId) + StringTable.GetString(1238874) + EscapeSql(PtypeId) + " ";
                dt_Result = SqlHelper.ExecuteDataset(base.GetConnStr(DbName), CommandType.Text, sql).Tables[0];
            }
            else if (BillType == StringTable.GetString(665))
            {
                string sql = StringTable.GetString(1239043) + EscapeSql(BillNumberId) + StringTable.GetString(1238874) + EscapeSql(PtypeId) + " ";
                dt_Result = SqlHelper.ExecuteDataset(base.GetConnStr(DbName), CommandType.Text, sql).Tables[0];
            }
            else if (BillType == StringTable.GetString(677))
            {
                // This branch is the only one that joins PtypeId with a different middle fragment.
                string sql = StringTable.GetString(1239140) + EscapeSql(BillNumberId) + StringTable.GetString(1239245) + EscapeSql(PtypeId) + StringTable.GetString(3626);
                dt_Result = SqlHelper.ExecuteDataset(base.GetConnStr(DbName), CommandType.Text, sql).Tables[0];
            }
            else if (BillType == StringTable.GetString(753))
            {
                string sql = StringTable.GetString(1239274) + EscapeSql(BillNumberId) + StringTable.GetString(1238874) + EscapeSql(PtypeId) + StringTable.GetString(3626);
                dt_Result = SqlHelper.ExecuteDataset(base.GetConnStr(DbName), CommandType.Text, sql).Tables[0];
            }
            else if (BillType == StringTable.GetString(2262) || BillType == StringTable.GetString(2269))
            {
                // Two BillType values share this one query.
                string sql = StringTable.GetString(1239373) + EscapeSql(BillNumberId) + StringTable.GetString(1238874) + EscapeSql(PtypeId) + StringTable.GetString(3626);
                dt_Result = SqlHelper.ExecuteDataset(base.GetConnStr(DbName), CommandType.Text, sql).Tables[0];
            }
            return dt_Result;
        }

        /// <summary>
        /// An empty KtypeId or STypeID_ leaves out its condition. Any conditions that remain go
        /// between the product fragment and the closing fragment.
        /// </summary>
        public override DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            DataTable dt_Result = new DataTable();
            string strSql = "";
            if (KtypeId != "")
            {
                strSql = strSql + StringTable.GetString(1560585) + EscapeSql(KtypeId) + " ";
            }
            if (STypeID_ != "")
            {
                strSql = strSql + StringTable.GetString(1560618) + EscapeSql(STypeID_) + " ";
            }
            string sql = StringTable.GetString(1929140) + EscapeSql(PtypeId) + StringTable.GetString(1929776) + strSql + StringTable.GetString(1929825);
            dt_Result = SqlHelper.ExecuteDataset(base.GetConnStr(DbName), CommandType.Text, sql).Tables[0];

            return dt_Result;
        }

        public override DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
        {
            DataTable dt_Result = new DataTable();

            // The serial is matched as a substring, so "123" finds every warranty record whose
            // serial contains 123. Wildcard characters inside the value still act as LIKE
            // patterns.
            string sql = "select W.FSerialNO as 序列号,TP.PTypeFName as 产品型号 ,.* " +
            "from T_WarrantyRecord W inner join  t_ptype TP with(nolock) on W.FPType=TP.PTypeFID " +
            "where w.FSerialNo like '%' + @PTypeSerial + '%'";


            // A null serial becomes "", and the pattern '%%' then matches every record with a
            // non-null serial.
            dt_Result = SqlHelper.ExecuteDataset(base.GetConnStr(DbName), CommandType.Text, sql, new SqlParameter("@PTypeSerial", PTypeSerial ?? "")).Tables[0];
            return dt_Result;
        }

        public override DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
        {
            // Unlike the warranty lookup, this query needs an exact match on both the serial and
            // the warehouse.
            string sql = "select SerialCode as 序列号,PTypeName as 产品型号,PTypeId as 产品类型,KTypeFID as 仓库ID,STypeId as 商家ID from t_PhoneInterface_PtypeSerial with(nolock) where PTypeSerial=@Serial and KTypeFID=@KTypeID" + StringTable.GetString(45231);

            // A null KtypeId is sent as DBNull. Under default ANSI null handling, "= NULL" matches
            // no rows, so the result is empty.
            return SqlHelper.ExecuteDataset(base.GetConnStr(DbName), CommandType.Text, sql, new SqlParameter("@Serial", Serial ?? ""), new SqlParameter("@KTypeID", (object)KtypeId ?? DBNull.Value)).Tables[0];
        }
    }
}
