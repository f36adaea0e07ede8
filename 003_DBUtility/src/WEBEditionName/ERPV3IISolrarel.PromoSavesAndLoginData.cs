/*
 * Writes promotion bill data and mobile-login user state to a named database through
 * DBHelperSQLForMaster. Each call builds SQL text by formatting or concatenation, with single
 * quotes doubled by EscapeSqlQuote. Each promotion detail saver first deletes the bill's promoD
 * rows of one pdClassID. EditSavePeriod calls a series of UpdateSavePeriod helpers before its
 * final promo update, and ClearPromo deletes rows tagged with this machine's code. The login
 * methods read and update ycuser rows with type 2, and UpdateOne moves the online flag between
 * rows that share a VirualName.
 */
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 促销时间修改（开单 金额修改）
        /// </summary>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
            string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            // The helper calls run in this order before the final update, but their results are
            // never combined, so the return value depends only on the last statement.
            bool A = UpdateSavePeriod_Strdate(DBName);
            bool B = UpdateSavePeriod_Enddate(DBName);
            bool C = UpdateSavePeriod_Strdate_Enddate(DBName);
            bool D = UpdateSavePirod_bodyObj(DBName);
            bool E = UpdateSavePirod_pmnum(DBName);
            string Fsql = string.Format("SELECT MAX(pmSeq) + 1 FROM  promo WHERE pmNumberID='{0}'", EscapeSqlQuote(billnumberId));
            int Fcount = DBHelperSQLForMaster.ExecuteNonQuery(DBName, Fsql);
            bool G = UpdateSavePirod_pass(billnumberId, DBName);
            bool H = UpdateSavePirod_fromto(billnumberId, DBName);
            bool I = UpdateSavePirod_word(billnumberId, DBName);
            // Only the count of comma-separated entries in check is stored, as pmBookQty; "a,b,c"
            // gives 3, and an empty string still gives 1 because Split returns one empty element.
            string[] Aarr = check.Split(",".ToCharArray());
            // The eleven values in param line up one-to-one, in order, with the eleven @
            // placeholders here, so the ninth value, BillCountQuery's result, is what fills
            // @Fcount and pmMinSups.
            string Jsql = " UPDATE promo SET pmBookMan = @txtbfullname,pmIsLocked= @check ,pmstatus=@strdatename,[pmBookQty]=@Aarr,pmStartDate=@pmStartDate,pmEndDate=@pmEndDate,pmstate=@enddatename,pmremarks=@rsRemark,[pmBookDate]= GETDATE() ,pmMinSups=@Fcount WHERE pmNumberID= @billnumberId and pmdbid = @DBName";
            object[] param = new object[] {
                txtbfullname, check, strdatename, Aarr.Length,pmStartDate,pmEndDate,
                enddatename,rsRemark,BillCountQuery(billnumberId, DBName).ToString(),billnumberId,DBName
            };
            string Ksql = base.Utility.GetSqlText(Jsql, param);
            // True when at least one promo row with this bill number and a pmdbid equal to DBName
            // was updated.
            return DBHelperSQLForMaster.ExecuteNonQuery(DBName, Ksql) > 0;
        }

        /// <summary>
        /// 保存 搭折活动
        /// </summary>
        public int SavePromoPtype(string billNumberId, string DBName)
        {
            string Asql = string.Format("DELETE FROM promoD WHERE pdNumberID='{0}' AND pdClassID=12", EscapeSqlQuote(billNumberId), PublicClass.Constent.MachineCode);
            int a = DBHelperSQLForMaster.ExecuteNonQuery(DBName, Asql);
            // The bill number fills both {0} slots: it becomes pdnumberid and filters promoPType
            // by ptH_ID. Only rows with a null ptvaliddate are copied in as class 12, after the
            // delete above removed the old class-12 rows, so saving again does not add duplicates.
            string Bsql = string.Format("INSERT INTO promoD(pdnumberid,pdClassID,pdPackID,pdDiscount) SELECT '{0}',12,ptPackid,ptDiscount FROM promoPType WHERE ptH_ID='{0}' AND ptvaliddate IS NULL", EscapeSqlQuote(billNumberId));
            return Convert.ToInt32(DBHelperSQLForMaster.GetSingle(DBName, Bsql));
        }
        /// <summary>
        /// 库存包含
        /// </summary>
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            // Only clears the bill's class-8 rows; the result of the call is ignored and true is
            // returned in every case.
            string Asql = string.Format("DELETE FROM promoD WHERE pdNumberID='{0}' AND pdClassID= 8", EscapeSqlQuote(billNumberId));
            int a = StrToInt(DBHelperSQLForMaster.GetSingle(DBName, Asql));
            return true;
        }
        /// <summary>
        /// 业务包含
        /// </summary>
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            // Same pattern as the stock saver, for class 13.
            string Asql = string.Format("DELETE FROM promoD WHERE pdNumberID='{0}' AND pdClassID= 13", EscapeSqlQuote(billNumberID));
            int a = StrToInt(DBHelperSQLForMaster.GetSingle(DBName, Asql));
            return true;
        }
        /// <summary>
        /// 营业员包含
        /// </summary>
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            // Same pattern again, for class 14.
            string Asql = string.Format("DELETE FROM promoD WHERE pdNumberID='{0}' AND pdClassID = 14", EscapeSqlQuote(billNumberID));
            int a = StrToInt(DBHelperSQLForMaster.GetSingle(DBName, Asql));
            return true;
        }

        /// <summary>
        /// 组合活动
        /// </summary>
        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            string Asql = string.Format("DELETE FROM promoD WHERE pdClassID=16 AND pdNumberid='{0}'", EscapeSqlQuote(billNumberID));
            // If the delete's single-value result converts to zero or less, a bare class-16 row
            // holding only the bill number is inserted.
            if (StrToInt(DBHelperSQLForMaster.GetSingle(DBName, Asql)) <= 0)
            {
                string Ssql = string.Format("INSERT INTO promod (pdnumberid,pdClassID) VALUES('{0}',16)", EscapeSqlQuote(billNumberID), PublicClass.Constent.MachineCode);
                int Lid = StrToInt(DBHelperSQLForMaster.GetSingle(DBName, Ssql));
            }
            return true;
        }

        public override bool ClearPromo(string DBName)
        {
            // Each of the six statements deletes from one table where its machine-code column
            // equals PublicClass.Constent.MachineCode, which is placed in the SQL without quotes;
            // the method returns true whatever the statements affect.
            string Asql = string.Format(@"DELETE ptv WHERE ptVMachinCode = {0}", PublicClass.Constent.MachineCode);
            int Aid = StrToInt(DBHelperSQLForMaster.GetSingle(DBName, Asql));
            Asql = string.Format(@"DELETE phv WHERE phVMachinCode = {0}", PublicClass.Constent.MachineCode);
            int Bid = StrToInt(DBHelperSQLForMaster.GetSingle(DBName, Asql));
            Asql = string.Format(@"DELETE pbv WHERE pbVMachinCode = {0}", PublicClass.Constent.MachineCode);
            int Cid = StrToInt(DBHelperSQLForMaster.GetSingle(DBName, Asql));
            Asql = string.Format(@"DELETE peprv WHERE pmVMachinCode = {0}",  PublicClass.Constent.MachineCode);
            int Did = StrToInt(DBHelperSQLForMaster.GetSingle(DBName, Asql));
            Asql = string.Format(@"DELETE prlv WHERE prVMachinCode = {0}", PublicClass.Constent.MachineCode);
            int Eid = StrToInt(DBHelperSQLForMaster.GetSingle(DBName, Asql));
            Asql = string.Format(@"DELETE pdv WHERE pdVMachinCode = {0}", PublicClass.Constent.MachineCode);
            int Fid = StrToInt(DBHelperSQLForMaster.GetSingle(DBName, Asql));
            return true;
        }

        /// <summary>
        /// 登录验证
        /// </summary>
        /// <param name="imie">手机串号</param>
        /// <param name="name">名称</param>
        /// <param name="type">类型</param>
        /// <param name="tel">电话</param>
        public override DataTable GetLoginData(string imie, string name, string type, string tel,string virual, string DbName)
        {
            // Each non-empty filter adds an AND clause after NoHTML and quote doubling; null or
            // empty filters are skipped, so with all four empty every type-2 user is returned.
            string where = "";
            string join = "";

            if (!string.IsNullOrEmpty(name))
            {
                where = string.Concat(where, @" AND UserCode ='", EscapeSqlQuote(name.NoHTML()), @"'");

            }
            if (!string.IsNullOrEmpty(type))
            {
                where = string.Concat(where, @" AND Power ='", EscapeSqlQuote(type.NoHTML()), @"'");
            }
            if (!string.IsNullOrEmpty(tel))
            {
                where = string.Concat(where, @" AND mobile ='", EscapeSqlQuote(tel.NoHTML()), @"'");
            }
            if (!string.IsNullOrEmpty(imie))
            {
                where = string.Concat(where, @" AND Upid ='", EscapeSqlQuote(imie.NoHTML()), @"'");
            }

            join = "u";
            // The alias u is needed because the select list and WHERE use u.online, u.type and
            // u.*. judge is 'false' when online is 1, otherwise an empty string. Rows come highest
            // id first, and with(nolock) reads without taking shared locks.
            string sql = @"select case when u.online=1 then 'false' else '' end as judge,UserCode,u.* from ycuser " + join + "  with(nolock) WHERE u.type = 2 " + where +
                    " ORDER BY u.id DESC";

            return DBHelperSQLForMaster.Query(DbName, sql).Tables[0];
        }


        /// <summary>
        /// 修改 其他登录区域
        /// </summary>
        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // Only a type-2, sec-3 user matching UniqueCode is changed; false means no row
            // matched.
            string sql = "update  ycuser set Upid = '" + EscapeSqlQuote(upid) + "',VirualName ='" + EscapeSqlQuote(VirualName) + "' where UniqueCode = '" + EscapeSqlQuote(Guid) + "' and type = 2  and sec = 3";
            if (DBHelperSQLForMaster.ExecuteNonQuery(DbName, sql) < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 修改其他登录
        /// </summary>
        /// <param name="imie">串号</param>
        public override bool UpdateOne(string imie,string VirualName, string DbName)
        {
            // The two statements run as one batch. First, every row already holding this
            // VirualName goes offline. Then the rows whose Upid equals imie go online and take
            // that name, so the name stays online only on this device's rows.
            string sql = "update  ycuser set online = '0',VirualName ='" + EscapeSqlQuote(VirualName) + "' where VirualName = '" + EscapeSqlQuote(VirualName) + "' and type = 2  and sec = 3;";
            sql += "update  ycuser set online = '1',VirualName ='" + EscapeSqlQuote(VirualName) + "' where Upid = '" + EscapeSqlQuote(imie) + "' and type = 2  and sec = 3;";

            // True when the helper reports at least one affected row for the whole batch.
            if (DBHelperSQLForMaster.ExecuteNonQuery(DbName, sql) < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside the '...' literals built above. Null
        /// is returned as null, which string.Format and string concatenation then render as empty
        /// text.
        /// </summary>
        private static string EscapeSqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
