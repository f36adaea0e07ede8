/*
 * Writes customer (BType) records and related rows into the database picked by DbName, and reads
 * the goods a customer may buy. Every statement is built as SQL text, with each value passed
 * through EscapeSqlText or the list and number helpers first. fzUploadData runs a pre-check,
 * inserts or updates the BType row, applies the non-empty contact fields as one batch, and then
 * calls a stored procedure whose result feeds a follow-up statement.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Collections.Generic;
using System.Web.Security;
using System.Text;
using Model;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.UI;
using Support;
namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        #region  客户资料上传
        /// <summary>
        /// 客户资料上传
        /// </summary>
        public string fzUploadData(string DbName, string EditionName, string BTypeID_, string LoginID, string Address, string Person, string Mobile, string BTypeName, string Phone, string Comment, string PriceTypeid, string UserCode)
        {           

            string flag = "";
            string sql = "";
            try
            {
                // The first cell of this query, parsed as an integer, decides the path. A count
                // above zero returns the success message without writing anything.
                string check = StringTable.GetString(1173247) + EscapeSqlText(UserCode) + StringTable.GetString(1173356) + EscapeSqlText(BTypeID_) + StringTable.GetString(4546);
                DataTable vCheck = DbHelperSQL.getDataBase(DbName).Query(check).Tables[0];
                // An empty result or a non-numeric cell throws here, and the outer catch turns
                // that into the returned message.
                if (int.Parse(vCheck.Rows[0][0].ToString()) > 0)
                {
                    flag = "调用至账套主认证数据上传成功";
                }
                else
                {
                    // Only an empty string gets the default "1". A null price type is not
                    // defaulted: EscapeSqlText returns null, so nothing is inserted between the
                    // quotes.
                    if (PriceTypeid == "")
                    {
                        PriceTypeid = "1";
                    }

                    // Only rows with MasterFlag 0 or 1 count as existing. Any other row goes down
                    // the insert path.
                    string master = "select count(*) from btype where  MasterFlag in(0,1)  and BTypeID='" +
                     EscapeSqlText(BTypeID_) + "'" + StringTable.GetString(3626);
                    DataTable vMaster = DbHelperSQL.getDataBase(DbName).Query(master).Tables[0];
                    if (int.Parse(vMaster.Rows[0][0].ToString()) > 0)
                    {
                        sql = "update BType SET PriceTypeID='" + EscapeSqlText(PriceTypeid) + "' where BTypeID='" + EscapeSqlText(BTypeID_) + "'" + StringTable.GetString(3626);
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
                    }
                    else
                    {

                        // The values for the remaining columns come from the stored fragment. Only
                        // the ID and price type come from the caller.
                        sql = "insert into BType(BTypeID,PriceTypeID,feeType,CreditLevel,CreditValue,SendDays,SortFullName,SortNumber,FullName,AccountIDs,RelationsID,ShopID,Immortal,FrozenFlag,CarAuto,CarDay,SystemType) " +
                   "values ('" + EscapeSqlText(BTypeID_) + "','" + EscapeSqlText(PriceTypeid) + "'" + StringTable.GetString(1173839);
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
                    }



                    // Resetting sql lets the emptiness test below tell whether any field update
                    // was queued.
                    sql = "";
                    // Each non-empty field adds its own UPDATE to one batch, and empty fields
                    // leave the column as it is. For example, only Address "X" gives one
                    // statement, which affects 1 row.
                    if (SingletonHolder116.ToText(Address) != "")
                    {
                        sql = sql + " update btype set Address = '" + EscapeSqlText(Address) + "' where BTypeID='" + EscapeSqlText(BTypeID_) + "' ";
                    }
                    if (SingletonHolder116.ToText(Mobile) != "")
                    {
                        sql = sql + " update btype set Mobile = '" + EscapeSqlText(Mobile) + "' where BTypeID='" + EscapeSqlText(BTypeID_) + "' ";
                    }
                    if (SingletonHolder116.ToText(Person) != "")
                    {
                        sql = sql + " update btype set Contact = '" + EscapeSqlText(Person) + "' where BTypeID='" + EscapeSqlText(BTypeID_) + "' ";
                    }
                    if (SingletonHolder116.ToText(Phone) != "")
                    {
                        sql = sql + " update btype set Phone = '" + EscapeSqlText(Phone) + "' where BTypeID='" + EscapeSqlText(BTypeID_) + "' ";
                    }
                    if (SingletonHolder116.ToText(Comment) != "")
                    {
                        sql = sql + " update btype set Comment = '" + EscapeSqlText(Comment) + "' where BTypeID='" + EscapeSqlText(BTypeID_) + "' ";
                    }
                    if (SingletonHolder116.ToText(BTypeName) != "")
                    {
                        sql = sql + " update btype set FullName = '" + EscapeSqlText(BTypeName) + "' where BTypeID='" + EscapeSqlText(BTypeID_) + "' ";
                    }
                    if (SingletonHolder116.ToText(UserCode) != "")
                    {
                        sql = sql + " update btype set Logo = '" + EscapeSqlText(UserCode) + "' where BTypeID='" + EscapeSqlText(BTypeID_) + "' ";
                    }
                    // The && skips the call when the batch is empty. In that case, or when nothing
                    // is affected, flag stays "", even after a successful insert or price update.
                    if (sql != "" && DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql) > 0)
                    {
                        flag = "修改成功";
                    }

                    try
                    {
                        // The procedure parameters are fixed values, not caller inputs.
                        Dictionary<string, object> hparameter = new Dictionary<string, object>();
                        hparameter.Add("@LoginID", "子账号添加客户");
                        hparameter.Add("@Mobile", "");
                        DataTable vTable = new DataTable();
                        vTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure("procBtypeTonghua", vTable, hparameter));
                        // The first cell of the procedure's result is written into the statement
                        // for this BTypeID_. If it fails, the empty catch leaves flag unchanged.
                        sql = StringTable.GetString(1174395) + EscapeSqlText(vTable.Rows[0][0].ToString()) + StringTable.GetString(1174458) + EscapeSqlText(BTypeID_) + "' ";
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception before this point replaces flag with the formatted error text.
                flag = ErrorFormatter.getMessage(e);
            }
            return flag;
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal. For example, O'Neil
        /// becomes O''Neil, and null passes through as null.
        /// </summary>
        protected static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Quotes each comma-separated item of an IN list on its own, so "1,'2'" becomes '1','2':
        /// an item that comes already quoted is unquoted first, then each item is escaped and quoted.
        /// An empty or blank list is returned as it is.
        /// </summary>
        protected internal static string QuoteSqlList(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return value;
            }
            string[] items = value.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                // Trimming means " 2 " becomes '2'. An empty item between commas becomes ''.
                string item = items[i].Trim();
                if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
                {
                    // Doubled quotes inside an already-quoted item are undone before escaping, so
                    // it is not escaped twice. For example, 'a''b' becomes a'b and then 'a''b'
                    // again.
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                items[i] = "'" + EscapeSqlText(item) + "'";
            }
            return string.Join(",", items);
        }

        protected static string SqlNumber(string value)
        {
            decimal number;
            // The original text is returned when it parses, otherwise "0". Only a sign and a
            // decimal point are allowed, in invariant culture. So "-1.5" is kept, while "1,000",
            // "1e3" and " 5" all become "0".
            return decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number) ? value : "0";
        }

        public DataTable GetData(string DbName,string BTypeID)
        {
            DateTime vDt = DateTime.Now; string vDateTime = ScopedHolder101.DateTimeToStr(ref vDt, StringTable.GetString(94773)); string sql;

                    // Selects visible, in-use goods, excluding code '000', whose Launch is 21 or a
                    // non-frozen launch of this customer. A good with no picture row gets
                    // 'NoPhoto.jpg'. FactoryCode is looked up from the good's BrandID.
                    sql = "select a.*,c.TypeName,(case when b.Picture is Null then 'NoPhoto.jpg' else b.Picture end) as Picture,(select FactoryCode from Factory where FactoryID=b.BrandID) as FactoryCode "
                    + "from Goods a "
                    + "left join GoodsPicture b on a.GoodsID=b.GoodsID "
                    + "left join GoodsType c on a.TypeID=c.TypeID where a.Visible=0 and a.UseFlag=0 and a.GoodsCode <>'000' "
                    + "and (a.Launch=21 or a.Launch in (select LaunchID from Launch where BTypeID='" + EscapeSqlText(BTypeID) + "' and FrozenFlag=0))";

            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[0];

        }

        #region 增加新的btype购货资料
        /// <summary>
        /// 增加新的btype购货资料
        /// </summary>
        public bool insertnewbtypeid(string DbName,string Btypeid,string Lodeid,string loginid)
        {
            // The three caller values are quoted between two stored SQL fragments.
            string sql = StringTable.GetString(1174655) + "'" + EscapeSqlText(Btypeid) + "','" + EscapeSqlText(Lodeid) + "','" + EscapeSqlText(loginid) + "'" + StringTable.GetString(1174809);
            // Returns true when at least one row is affected. Database errors are not caught here
            // and reach the caller.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
