/*
 * Builds SQL text by string formatting and runs it through SysManager against the database that
 * BaseBusinessLogic.GetDBName resolves from DBName, to maintain promotion bills, their customer
 * types and the htbill_promo_ptype product rows. Comma-separated "id_suffix" lists are turned into
 * union-select derived tables that drive bulk updates and inserts. Most user values pass through
 * EscapeSql before being quoted into the SQL. Bill creation and update also call
 * CreateHttpbillType, and GetHttpPtype can first remove customer types through DeleteBtype.
 * Boolean results mostly mean "at least one row affected", though several paths return true
 * unconditionally.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Copies the bill onto each customer type in a comma-separated list, running the
        /// registered copy update once for each distinct type id returned by the union query.
        /// </summary>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            string str = btypeid;
            char[] separator = new char[] { ',' };
            string[] btypeidArr = str.Split(separator);
            string str2 = string.Empty;
            int num = 0;
            while (num < btypeidArr.Length)
            {
                // Keeps only the text before the first underscore, so every element must contain
                // '_'; without one IndexOf gives -1 and Substring throws.
                string id = btypeidArr[num].Substring(0, btypeidArr[num].IndexOf('_'));
                // An element such as "_x" yields an empty id, which is written as the literal '0'.
                // For "12_a,_b,7_c" the text becomes " select '12' as id union select '0' as id
                // union select '7' as id".
                if (id == string.Empty)
                {
                    str2 = str2 + string.Format((num == 0 ? " select" : " union select") + " '{0}' as id", 0);
                }
                else if (num == 0)
                {
                    str2 = str2 + string.Format(" select '{0}' as id", EscapeSql(id));
                }
                else
                {
                    str2 = str2 + string.Format(" union select '{0}' as id", EscapeSql(id));
                }
                num++;
            }
            // Wrapping the unions as a derived table gives one TypeID column; SQL union also drops
            // duplicate ids, so each type is updated only once.
            string sql = string.Format("select t.ID TypeID from ({0}) t", str2);
            DataTable billHttpbillTypeList = SysManager.Query(BaseBusinessLogic.GetDBName(DBName), sql).Tables[0];
            // An empty result counts as success, so the caller cannot tell "nothing to copy" apart
            // from a completed copy.
            if ((billHttpbillTypeList == null) || (billHttpbillTypeList.Rows.Count <= 0))
            {
                return true;
            }
            foreach (DataRow httpbillTypeItem in billHttpbillTypeList.Rows)
            {
                string updateSql = BusinessDALRegister.UpdateHttpbillsql_LanriRix_copy;
                // Format arguments for the registered template, in order: bill id, type id, public
                // user id and this object's ToString() text.
                object[] parameters = new object[] { EscapeSql(billNid), EscapeSql(Convert.ToString(httpbillTypeItem["TypeID"])), PubConstant.publicUserID, this.ToString() };
                SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), string.Format(updateSql, parameters));
            }
            return true;
        }

        /// <summary>
        /// Creates the promotion product table only when GetTableInfo reports that it is absent, so
        /// repeated calls are harmless and return true.
        /// </summary>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string tableName = "htbill_promo_ptype";
            if (PubConstant.DataIsExistTable(SysManager.GetTableInfo(BaseBusinessLogic.GetDBName(DBName), tableName)))
            {
                return true;
            }
            sb = new StringBuilder();
            sb.Append("create table htbill_promo_ptype (");
            // The table uses an autoincrementing integer key; every other column is a nullable
            // varchar(50) except CREATETIME.
            sb.Append("	Nid integer not null primary key autoincrement,");
            sb.Append("	BillNid						varchar(50)		null,");
            sb.Append("	btypeid						varchar(50)		null,");
            sb.Append("	THEMECODE					varchar(50)		null,");
            sb.Append("	THEMENAME					varchar(50)		null,");
            sb.Append("	ptypeid						varchar(50)		null,");
            sb.Append("	ptypecode					varchar(50)		null,");
            sb.Append("	ptypename					varchar(50)		null,");
            sb.Append("	unitprice					varchar(50)		null,");
            sb.Append("	reducedprice			varchar(50)		null,");
            sb.Append("	Qty						varchar(50)		null,");
            sb.Append("	customAttr1				varchar(50)		null,");
            sb.Append("	customAttr2				varchar(50)		null,");
            sb.Append("	CREATETIME			datetime		null");
            sb.Append(")");
            SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), sb.ToString());
            return true;
        }

        /// <summary>
        /// Inserts one product row per id in the comma-separated list, tagging each row with the
        /// bill id. Any exception, including a malformed element, is swallowed and reported as
        /// false.
        /// </summary>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            try
            {
                string str3 = ptypeId;
                char[] separator = new char[] { ',' };
                string[] ptypeIdArr = str3.Split(separator);
                string str4 = string.Empty;
                int index = 0;
                while (index < ptypeIdArr.Length)
                {
                    // As in CopyHttpbill, each element must contain '_' and only the part before
                    // it is used as the id.
                    string id = ptypeIdArr[index].Substring(0, ptypeIdArr[index].IndexOf('_'));
                    if (id == string.Empty)
                    {
                        str4 = str4 + string.Format(" union select '{0}' as id", 0);
                    }
                    else if (index == 0)
                    {
                        str4 = str4 + string.Format(" select '{0}' as id", EscapeSql(id));
                    }
                    else
                    {
                        str4 = str4 + string.Format(" union select '{0}' as id", EscapeSql(id));
                    }
                    index++;
                }
                // Prefixes the bill id as a constant BillNID column in front of the derived id
                // rows.
                string str2 = string.Format("select '{1}' BillNID, t.* from ({0}) t", str4, EscapeSql(billNid));
                string str = string.Format("insert into htbill_promo_ptype\r\n                (BillNid, btypeid, themecode, themename, ptypeid, ptypecode, ptypename, unitprice, reducedprice, qty,\r\n                customAttr1, customAttr2, customtime)\r\n                {0}", str2);
                SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), str);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// When btypeid is given, the bill's customer types are removed first and null is returned
        /// if that fails. The count of the bill's product rows goes into the ref parameter, and all
        /// of those rows are returned.
        /// </summary>
        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // The flag check runs both before and after the optional DeleteBtype, so it applies
            // whether or not deletion happens.
            base.IsHtbillBFlag(DBName);
            if (!PubConstant.StringIsNullOrEmpty(btypeid))
            {
                if (!base.DeleteBtype(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            base.IsHtbillBFlag(DBName);
            // Only the bill id is used; pagesize and page are passed to Format but the text has no
            // placeholders for them.
            string sql = string.Format("select * from htbill_promo_ptype where BillNID='{2}'", pagesize, page, EscapeSql(billNid));
            string str2 = "select count(*) from htbill_promo_ptype where BillNID='" + EscapeSql(billNid) + "'";
            count = Convert.ToInt32(SysManager.GetSingle(BaseBusinessLogic.GetDBName(DBName), str2));
            return SysManager.Query(BaseBusinessLogic.GetDBName(DBName), sql).Tables[0];
        }

        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            // Updates only when at least one of the bill's rows has a non-empty qty. Price sets
            // both unitprice and reducedprice to the same value.
            string sql = string.Format("if exists(select systemid from htbill_promo_ptype where qty<>'' and BillNID='{2}') begin \r\n                update htbill_promo_ptype set unitprice='{1}',reducedprice='{1}',Qty='{0}' where BillNID='{2}';\r\n                end", EscapeSql(qty), EscapeSql(price), EscapeSql(billNid));
            return (SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), sql) > 0);
        }

        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string DBName)
        {
            // The column name is inserted into the SQL as-is, without quotes, so only plain
            // identifier characters are accepted; anything else returns false with no query run.
            if (field == null || !Regex.IsMatch(field, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                return false;
            }
            string sql = string.Format("update htbill_promo_ptype set {0} = '{1}' where systemid = '{2}'", new object[] { field, EscapeSql(value), EscapeSql(tyepid) });
            return (SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), sql) > 0);
        }

        /// <summary>
        /// True only when the single returned value converts to a positive integer, meaning the
        /// bill already has a row in htbill_promo_btype.
        /// </summary>
        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            string sql = "select 1 as id from htbill_promo_btype where BillNID='" + EscapeSql(billnumberId) + "'";
            return (Convert.ToInt32(SysManager.GetSingle(BaseBusinessLogic.GetDBName(DBName), sql)) > 0);
        }

        /// <summary>
        /// The result of CreateHttpbillType is returned only when the insert and the code update
        /// both affect rows; when either affects none, the method still returns true.
        /// </summary>
        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string
     DBName)
        {
            string sql = BusinessDALRegister.InsertHttpbillsql_LanriRix;
            if (SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), string.Format(sql, new object[] { EscapeSql(billnumberId),
    EscapeSql(httpBillName), EscapeSql(btypeid), EscapeSql(staDate), EscapeSql(endDate), EscapeSql(LoginID), PubConstant.publicUserID })) > 0)
            {
                string str2 = string.Format(BusinessDALRegister.UpdateHttpbillcodesql_LanriRix, PubConstant.publicUserID,
    EscapeSql(billnumberId));
                if (SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), str2) > 0)
                {
                    return base.CreateHttpbillType(DBName);
                }
            }
            return true;
        }

        /// <summary>
        /// When the update affects rows, the bill's existing customer-type rows are deleted and the
        /// code update is run before CreateHttpbillType rebuilds the types; a zero-row update
        /// returns true with nothing else done.
        /// </summary>
        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string
     LoginID, string DBName)
        {
            string sql = BusinessDALRegister.UpdateHttpbillsql_LanriRix;
            if (SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), string.Format(sql, new object[] { EscapeSql(billnumberId),
    EscapeSql(httpBillName), EscapeSql(btypeid), EscapeSql(staDate), EscapeSql(endDate), EscapeSql(LoginID) })) > 0)
            {
                string deleteSql = "delete from htbill_promo_btype where BillNID ='" + EscapeSql(billnumberId) + "'";
                SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), deleteSql);
                string str3 = string.Format(BusinessDALRegister.UpdateHttpbillcodesql_LanriRix, PubConstant.publicUserID,
    EscapeSql(billnumberId));
                if (SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), str3) > 0)
                {
                    return base.CreateHttpbillType(DBName);
                }
            }
            return true;
        }

        /// <summary>
        /// Resets both prices to '0' for every product row of the bill and reports whether any row
        /// changed.
        /// </summary>
        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            base.IsHtbillBFlag(DBName);
            string sql = "update htbill_promo_ptype set unitprice='0',reducedprice='0' where BillNID='" + EscapeSql(billNid) + "'";
            return (SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), sql) > 0);
        }

        /// <summary>
        /// Deletes one product row, matched on both bill id and systemid, so an id from another
        /// bill removes nothing and returns false.
        /// </summary>
        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            string sql = "delete from htbill_promo_ptype where BillNID ='" + EscapeSql(billnid) + "' and systemid = '" + EscapeSql(typeid) + "'";
            return (SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), sql) > 0);
        }

        public override bool ClearHttpPromoPtype(string DBName)
        {
            // Format is given no arguments, so the placeholders '?' stay in the text unchanged;
            // the method returns true whatever ExecSql reports.
            string sql = string.Format("delete from htbill_promo_ptype where systemid between ? and ?", new object[0]);
            SysManager.ExecSql(BaseBusinessLogic.GetDBName(DBName), sql);
            return true;
        }
    }
}
