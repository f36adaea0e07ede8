/*
 * Builds and runs SQL text for an online-ordering cart. Item rows live in web_interactiveitemInfo,
 * keyed by Bill_Nid and filled from ItemInfo by comma-separated type conditions, and the bill
 * header lives in web_interactivebillInfo. GetHttpPtype reads one page of a bill's items, and
 * other methods edit prices, quantities or memos, rewrite the header, or delete rows. Several
 * methods call DelHttpBillAndSelectMT before or after their own statements. Each statement asks
 * SqlHelper.GetConnection for a connection on the database named by DBName. CreateHttpPromoPtype
 * creates the item table the other methods read and write.
 */
using Model;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region  网上下单
        /// <summary>
        /// 保存网上下单交易类型对应的商品
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="Nid"></param>
        /// <returns></returns>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            // btypeid is a comma-separated list of "key:value" entries, and each entry adds one
            // bracketed group to condition.
            string[] btypeidarr = btypeid.Split(new char[] { ',' });        //拆分交易类型
            string condition = string.Empty;
            for (int i = 0; i < btypeidarr.Length; i++)
            {
                // str is the text before the last colon. An entry with no colon makes LastIndexOf
                // return -1, and Substring then throws ArgumentOutOfRangeException.
                string str = btypeidarr[i].Substring(0, btypeidarr[i].LastIndexOf(':'));
                if (str.Equals("BtypeId"))
                {
                    // Split(':')[1] takes the second segment, so "BtypeId:7" appends
                    // "(BigTypeID:7)". No " OR " is placed before this group.
                    condition += "(BigTypeID:" + btypeidarr[i].Split(new char[] { ':' })[1] + ")";
                }
                else
                {
                    // The check is on list position, not on whether condition is still empty. An
                    // entry after a leading BtypeId entry therefore still gets the " OR " prefix.
                    if (i == 0)
                    {
                        // The whole entry is appended after the key, so "Cat:5" yields
                        // "(Cat:Cat:5)".
                        condition += "("+str + ":" + btypeidarr[i] + ")";
                    }
                    else
                    {
                        condition += " OR "+"("+str + ":" + btypeidarr[i]+")";
                    }
                }
                
            }
            // The built condition goes inside the quoted SELECT passed to iProductInfo.Search,
            // which returns one nsymbol per matching product.
            string symstr = string.Format("iProductInfo.Search('SELECT nsymbol FROM ItemInfo WHERE {0}')",condition);      //获取条件下的所有商品
            // Only the first table of the returned DataSet is used.
            DataTable dt = SqlHelper.ExecuteDataset(SqlHelper.GetConnection(DBName), symstr).Tables[0];
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        string cmdText = "WEB_InterHTTPbillinfoCopy";
                        object[] parameters ={billNid,dr["nsymbol"].ToString(),DateTime.Now,this};
                        string str = string.Format(cmdText, parameters);
                        int intcount=SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName),str);
                    }

                }                
            }
            // Returns true whether or not any product matched; exceptions from parsing or SQL
            // propagate to the caller.
            return true;
        }
        /// <summary>
        /// 创建网上下单信息类别表，商品信息相关表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Looks for an existing user table of this name in sysobjects. If one is found, it is
            // left as is and the method returns true.
            string strsql = "select id from sysobjects where type='U' and name='web_interactiveitemInfo'";            //创建网上下单交互信息商品信息表
            if (SqlHelper.GetSingleObject(SqlHelper.GetConnection(DBName), strsql) != null)
            {
                return true;
            }
            else
            {
                builder = new StringBuilder();
                builder.Append("CREATE TABLE [web_interactiveitemInfo](");
                // The identity Nid is what GetHttpPtype pages by and DelHttpPtype deletes by.
                builder.Append("[Nid] [int] IDENTITY(1,1) NOT NULL,");
                builder.Append("[Bill_Nid] [char](15) NULL,");
                builder.Append("[nsymbol] [char](13) NULL,");
                builder.Append("[iQty] [decimal](18, 3) NULL,");
                builder.Append("[iprice] [money] NULL,");
                builder.Append("[createtime] [datetime] NULL,");
                builder.Append("[memo] [char](60) NULL,");
                builder.Append("[iuserinfo_nid] [char](35) NULL)");
                int i = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), builder.ToString());
                // True only when ExecuteNonQuery reports a positive row count for the CREATE
                // TABLE.
                return i > 0 ? true : false;
            }
        }
        /// <summary>
        /// 保存交易类型下商品信息
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="Nid"></param>
        /// <returns></returns>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            try
            {
                // The entries are parsed the same way as in CopyHttpbill, producing an OR-joined
                // condition.
                string[] ptypeidarr = ptypeId.Split(new char[] { ',' });        //拆分Post传过来的类型
                string condition = string.Empty;
                for (int i = 0; i < ptypeidarr.Length; i++)             //创建条件查询
                {
                    string str = ptypeidarr[i].Substring(0, ptypeidarr[i].LastIndexOf(':'));
                    if (str.Equals("BtypeId"))
                    {
                        condition += "(BigTypeID:" + ptypeidarr[i].Split(new char[] { ':' })[1] + ")";
                    }
                    else
                    {
                        if (i == 0)
                        {
                            condition += "(" + str + ":" + ptypeidarr[i] + ")";
                        }
                        else
                        {
                            condition += " OR " + "(" + str + ":" + ptypeidarr[i] + ")";
                        }
                    }
                }
                // Inserts one row per matching ItemInfo product, with quantity 1, price fare*100
                // (a fare of 2.5 gives 250), the server time and an empty memo. The NOT EXISTS
                // test skips products already on this bill, so calling this again adds only new
                // ones. The condition is appended directly after "ItemInfo.".
                string cmdtext = string.Format("INSERT INTO web_interactiveitemInfo(Bill_Nid,nsymbol,iQty,iprice,createtime,memo) SELECT {0},ItemInfo.nsymbol,1,ItemInfo.fare*100,GETDATE(),'' FROM ItemInfo WHERE not exists(SELECT nid from web_interactiveitemInfo WHERE web_interactiveitemInfo.nsymbol = ItemInfo.nsymbol AND Bill_Nid ={0}) and ItemInfo.{1})", billNid, condition);
                SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName),cmdtext);
               
                // True once the statement runs, whatever number of rows it inserted.
                return true;
            }
            catch
            {
                // Any exception, from parsing an entry or from SQL, is turned into false.
                return false;
            } 
        }
        /// <summary>
        /// 获取交易类型下的商品
        /// </summary>
        /// <param name="btypeid">交易类型ID</param>
        /// <param name="pagesize">显示多少行</param>
        /// <param name="page">跳过多少行</param>
        /// <returns></returns>
        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Runs the cleanup before copying; the result is not read.
            bool booloverdue = this.DelHttpBillAndSelectMT(DBName);
            if (!string.IsNullOrWhiteSpace(btypeid))
            {
                // The copy runs only for a non-blank btypeid. A null return marks a failed copy,
                // while an exception from CopyHttpbill propagates instead.
                if (!this.CopyHttpbill(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // Runs the cleanup again, after the copy.
            bool booloverdue2 = this.DelHttpBillAndSelectMT(DBName);
            // Pages by excluding the first TOP n Nids and sorts newest createtime first. Only {0}
            // and {1} occur, receiving page+1 and page+pagesize: page 20 with pagesize 10 gives
            // "TOP 21" and "WHERE 30".
            string strsql = string.Format(@"iProductInfo.Search('SELECT TOP {0} iUserinfo.Name,web_interactiveitemInfo.iprice,ItemInfo.sName,ItemInfo.Num,ItemInfo.nSymbol,ItemInfo.TaxRateID,ItemInfo.UnitName,ItemInfo.Fare,ItemInfo.ItemPic,web_interactiveitemInfo.Nid,web_interactiveitemInfo.iQty,web_interactiveitemInfo.memo FROM web_interactiveitemInfo Left JOIN ItemInfo on web_interactiveitemInfo.nsymbol=ItemInfo.nSymbol left join iUserinfo on web_interactiveitemInfo.iuserinfo_nid=iUserinfo.nid  WHERE {1} AND web_interactiveitemInfo.Nid NOT IN(SELECT TOP {0} web_interactiveitemInfo.Nid from web_interactiveitemInfo  WHERE {1}) ORDER BY createtime DESC')", page + 1, page + pagesize, billNid);
            string datacountsql = string.Format("SELECT COUNT(*) from web_interactiveitemInfo WHERE Bill_Nid ={0}", billNid);
            // count is the bill's total row count, not the page's. It is written through the ref
            // argument before the page query runs.
            count = Convert.ToInt32(SqlHelper.GetSingleObject(SqlHelper.GetConnection(DBName), datacountsql));
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnection(DBName), strsql).Tables[0];
        }
        /// <summary>
        /// 下单页面更改商品单价，数量
        /// </summary>
        /// <param name="price"></param>
        /// <param name="qty"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            // Sets the same quantity and price on every item row of the bill, not on a single
            // product. Returns true if at least one row changed.
            string strsql = string.Format("Update web_interactiveitemInfo SET iQty={0},iprice={1} WHERE Bill_Nid ={2}", qty, price, billNid);
            return SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), strsql) > 0;
        }
        /// <summary>
        /// 下单页面更改商品单个字段
        /// </summary>
        /// <param name="value">对应字段的值</param>
        /// <param name="field">要更改字段</param>
        /// <param name="tyepid">网上下单主表ID</param>
        /// <returns></returns>
        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string DBName)
        {
            // field is written into the SQL unquoted as a column name, so only iQty, iprice and
            // memo are accepted, compared case-insensitively. Null or any other name returns false
            // before any SQL runs.
            if (field == null || !new[] { "iQty", "iprice", "memo" }.Contains(field, StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }
            // value and tyepid pass through SqlText before being placed in quotes. Every item row
            // of the bill is updated.
            string strsql = string.Format("Update web_interactiveitemInfo SET {0}='{1}' WHERE Bill_Nid ='{2}'", field, SqlText(value), SqlText(tyepid));
            return SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), strsql) > 0;
        }
        /// <summary>
        /// 查询购物车是否有数据
        /// </summary>
        /// <param name="billnumberId">单据ID</param>
        /// <returns></returns>
        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            // Reads the header's btypeid for the given bill.
            string strsql = string.Format("SELECT btypeid from web_interactivebillInfo WHERE Nid ={0}", billnumberId);
            // A null lookup result converts to 0, giving false. A non-numeric btypeid makes
            // Convert.ToInt32 throw FormatException.
            return Convert.ToInt32(SqlHelper.GetSingleObject(SqlHelper.GetConnection(DBName), strsql)) > 0;
        }
        /// <summary>
        /// 下单时添加主表信息
        /// </summary>
        /// <param name="billnumberId"></param>
        /// <param name="httpBillName"></param>
        /// <param name="btypeid"></param>
        /// <param name="staDate"></param>
        /// <param name="endDate"></param>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // Rewrites the header's name, type, dates and user fields, zeroes Totalmoney and sets
            // BillStyle to 1.
            string strsql = "UPDATE web_interactivebillInfo SET BillName=@1,btypeid=@2,staDate=@3,endDate=@4,Totalqty=@5,Totalmoney='0',BillStyle=1,iuserinfo_nid=@7,iorserinfo_nid=@8 WHERE Nid =@1";         //先添加到信息表里
            object[] parameters ={billnumberId,httpBillName,btypeid,staDate,endDate,LoginID,DateTime.Now};
            string cmdtext = string.Format(strsql, parameters);
            if (SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), cmdtext) > 0)
            {
                // Refreshes createtime on the bill's item rows, which changes their order in
                // GetHttpPtype.
                string strsql3 = string.Format("UPDATE web_interactiveitemInfo set createtime=@1 WHERE Bill_Nid =@2", DateTime.Now, billnumberId);
                if (SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), strsql3) > 0)
                {
                    return this.DelHttpBillAndSelectMT(DBName);
                }
            }
            // The cleanup result is returned only when both updates change rows; otherwise the
            // method returns true.
            return true;
        }
        /// <summary>
        /// 下单时更改主表信息
        /// </summary>
        /// <param name="billnumberId"></param>
        /// <param name="httpBillName"></param>
        /// <param name="btypeid"></param>
        /// <param name="staDate"></param>
        /// <param name="endDate"></param>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // Same header update as SaveAddHttpBill, but Totalmoney and BillStyle are left
            // untouched.
            string strsql = "UPDATE web_interactivebillInfo SET BillName=@1,btypeid=@2,staDate=@3,endDate=@4,Totalqty=@5,iuserinfo_nid=@7 WHERE Nid =@1";          //先添加到信息表里        
            object[] parameters ={billnumberId,httpBillName,btypeid,staDate,endDate,LoginID};
            string cmdtext = string.Format(strsql, parameters);
            if (SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), cmdtext) > 0)
            {
                // Removes every item row of the bill.
                string strsql2 = string.Format("DELETE FROM web_interactiveitemInfo WHERE Bill_Nid ={0}", billnumberId);
                int strsql2count = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), strsql2);
                // The placeholder {1} receives billnumberId.
                string strsql3 = string.Format("UPDATE web_interactiveitemInfo set createtime=GETDATE() WHERE Bill_Nid ={1}", DateTime.Now, billnumberId);
                if (SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), strsql3) > 0)
                {
                    return this.DelHttpBillAndSelectMT(DBName);
                }
            }
            // As in SaveAddHttpBill, true is returned whenever either update changes no rows.
            return true;
        }
        /// <summary>
        /// 判断推荐类型是否具有过期商品
        /// </summary>
        /// <param name="billNid">购物车主表ID</param>
        /// <returns></returns>
        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            // Runs the cleanup first and ignores its result.
            bool booloverdue = this.DelHttpBillAndSelectMT(DBName);
            // Resets createtime on all of the bill's rows to the server time, which decides their
            // order in GetHttpPtype. Returns true if any row was touched.
            string cmdsql = string.Format("UPDATE web_interactiveitemInfo SET createtime=getDATE() WHERE Bill_Nid={0}", billNid);
            return SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), cmdsql) > 0;
        }
        /// <summary>
        /// 下单添加商品单个
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            // typeid is matched against the row identity nid and billnid against iuserinfo_nid, so
            // at most one row is removed. Returns true only when a row was deleted.
            string cmdtext = string.Format("DELETE FROM web_interactiveitemInfo WHERE iuserinfo_nid={0} AND nid={1}", billnid, typeid);
            return SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), cmdtext) > 0;
        }
        /// <summary>
        /// 清空购物车数据
        /// </summary>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override bool ClearHttpPromoPtype(string DBName)
        {
            // Format with an empty argument array returns the text unchanged. The command is not
            // limited to any bill or user.
            string strsql = string.Format("WEB_Delhttpbill", new object[] { });
            int delhttpbill = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DBName), strsql);
            // Returns true whatever count ExecuteNonQuery reports; exceptions still propagate.
            return true;                                                                        //该购物车信息已被完全清除
        }

        #endregion
    }
}
