/*
 * Copies product-type rows into table lb for a stored-value bill and reads, filters, edits and
 * deletes those lb rows, and also inserts or updates the matching PromoGive header row.
 * SavePromoGive turns comma-separated type ids into PType_id LIKE prefixes, reads the matching
 * PbType rows and sends one batch of lb inserts. The paged overload runs that copy first when ids
 * are given, then returns one LB page and the total row count. Every statement is built as text,
 * with values escaped by EscapeSqlValue and column names quoted by QuoteSqlIdentifier. Each
 * statement then passes with DBName through base.ConstructionAdditionalDirectory to DbHelperSQLP.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using DBUtility;
using System.Web.SessionState;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        #region 储值_PromoGive

        #region public bool SavePromoGive(string btypeid, string billNid, string DBName) 储值列表
        /// <summary>
        /// 储值列表
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <returns></returns>
        public bool SavePromoGive(string btypeid, string billNid, string DBName)
        {
            // Any exception from parsing, the PbType query or the insert batch is caught and
            // reported as false; the paged overload turns that into a null result.
            try
            {
                string PromoPbTypeid = btypeid;

                //把传的赠送条件转成数组
                string[] arrayPromoPbTypeid = PromoPbTypeid.Split(',');

                string LdPType_ID = string.Empty;
                // Each element must contain '_', and only the text before the first underscore is
                // used as a PType_id prefix. An element without '_' makes Substring get length -1
                // and throw, so the method returns false. An empty btypeid splits into one empty
                // element and fails the same way. Example: "01001_x,02_y" gives "PType_id like
                // '01001%' or PType_id like '02%' ".
                for (int i = 0; i < arrayPromoPbTypeid.Length; i++)
                {
                    string prefix = arrayPromoPbTypeid[i].Substring(0, arrayPromoPbTypeid[i].IndexOf('_'));
                    // For this specific prefix the clause matches PType_id starting with '0'
                    // instead of the prefix text. The format puts "or " before every clause except
                    // the first.
                    if (prefix == "0000000000")
                    {
                        LdPType_ID = LdPType_ID + string.Format("{1}PType_id like '{0}%' ", 0, i == 0 ? "" : "or ");
                        continue;
                    }
                    if (i == 0) LdPType_ID = LdPType_ID + "PType_id like '" + EscapeSqlValue(prefix) + "%' ";
                    else LdPType_ID = LdPType_ID + "or PType_id like '" + EscapeSqlValue(prefix) + "%' ";
                }

                // The clauses are OR-joined, so a PbType row that matches several prefixes is
                // still returned only once.
                string strsql = "select * from PbType where " + LdPType_ID;
                DataTable dt = DbHelperSQLP.Query(base.ConstructionAdditionalDirectory(DBName, strsql.ToString())).Tables[0];

                if (dt.Rows.Count > 0 && dt != null)
                {
                    string str = string.Empty;
                    // Builds one insert per PbType row and joins them into a single
                    // semicolon-separated batch sent in one call. An empty small_Type_ID is stored
                    // as "0"; every other value is quote-escaped.
                    foreach (DataRow da in dt.Rows)
                    {
                        string insertFormat = "insert into lb (billnid,small_Type_ID,PType_id,Ptype_Code,PType_Name,Standard,Type,UnitName,Remark)values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}');";
                        object[] values = new object[9];
                        values[0] = EscapeSqlValue(billNid);
                        values[1] = string.IsNullOrEmpty(da["small_Type_ID"].ToString()) ? "0" : EscapeSqlValue(da["small_Type_ID"].ToString());
                        values[2] = EscapeSqlValue(da["PType_id"].ToString());
                        values[3] = EscapeSqlValue(da["Ptype_Code"].ToString());
                        values[4] = EscapeSqlValue(da["PType_Name"].ToString());
                        values[5] = EscapeSqlValue(da["Standard"].ToString());
                        values[6] = EscapeSqlValue(da["Type"].ToString());
                        values[7] = EscapeSqlValue(da["UnitName"].ToString());
                        values[8] = EscapeSqlValue(da["Remark"].ToString());

                        str = str + string.Format(insertFormat, values);
                    }

                    int result = DbHelperSQLP.ExecuteSql(base.ConstructionAdditionalDirectory(DBName, str));
                }

                // True means no exception occurred, not that rows were inserted. When no PbType
                // row matches, no insert is run at all.
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName) 储值列表
        /// <summary>
        /// 储值列表
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
        {
            bool coloum = base.PromoGiveColoumIsAlexist(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                // The copy runs only when type ids are given. A failed copy returns null instead
                // of a page, so the caller must handle null.
                if (!SavePromoGive(btypeid, billNid, DBName)) return null;
            }

            // page is used as the row offset and pagesize as the row count. For example, page=20
            // and pagesize=10 return rows 21–30 by billnid descending, so page must be an offset,
            // not a page number.
            string sb = string.Format("SELECT * from LB order by billnid desc limit {0},{1}", page, pagesize);

            // count covers every LB row, not only the rows for billNid.
            count = Convert.ToInt32(DbHelperSQLP.GetCountList(base.ConstructionAdditionalDirectory(DBName, "select * from LB")));

            return DbHelperSQLP.Query(base.ConstructionAdditionalDirectory(DBName, sb)).Tables[0];
        }
        #endregion

        #region public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName) 删除储值赠送（单个）
        /// <summary>
        /// 删除储值赠送（单个）
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
        {
            // Both colId and billnid must match. Returns true only when at least one row was
            // deleted.
            string str = string.Format("DELETE from Lb where colId='{0}' and billnid='{1}'", EscapeSqlValue(typeid), EscapeSqlValue(billnumberid));
            return DbHelperSQLP.ExecuteSql(base.ConstructionAdditionalDirectory(DBName, str)) > 0;
        }
        #endregion

        #region public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName) 查询储值
        /// <summary>
        /// 查询储值
        /// </summary>
        /// <param name="counts"></param>
        /// <param name="ptypeId"></param>
        /// <param name="strDateLD"></param>
        /// <param name="endDateLD"></param>
        /// <param name="strDateCX"></param>
        /// <param name="endDateCX"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Each non-empty filter appends an "and" clause to column. The same text is added to
            // both the page query and the count query, so the two select the same rows.
            string column = string.Empty;
            //品种类别
            if (!string.IsNullOrEmpty(ptypeId))
            {
                column = column + "and l.PType_id like '" + EscapeSqlValue(ptypeId) + "%'";
            }
            //客户添加时间
            if (!string.IsNullOrEmpty(strDateLD))
            {
                // strDateLD and strDateCX both compare PMStartDate, and endDateLD and endDateCX
                // both compare PMEndDate, all by exact string equality. Passing two different
                // start values, or two different end values, matches no row.
                column = column + " and l.PMStartDate='" + EscapeSqlValue(strDateLD) + "'";
            }
            //赠送券有效期 
            if (!string.IsNullOrEmpty(endDateLD))
            {
                column = column + "and l.PMEndDate='" + EscapeSqlValue(endDateLD) + "'";
            }
            //收取储值时间
            if (!string.IsNullOrEmpty(strDateCX))
            {
                column = column + "and l.PMStartDate='" + EscapeSqlValue(strDateCX) + "'";
            }

            if (!string.IsNullOrEmpty(endDateCX))
            {
                column = column + "and l.PMEndDate='" + EscapeSqlValue(endDateCX) + "'";
            }

            // Only rows with this fixed colId are listed. The joins add the customer name from
            // BType and the product name from PType, and paging again treats page as an offset.
            string lb = "select l.*,l.PType_id as Ptypeid,b.Bfullname as btypeName,p.PType_Name as Ptypename from LB l LEFT JOIN BType b on b.BType_ID=l.rsbTypeId LEFT JOIN PType p on p.PType_ID=l.PType_id WHERE l.colId = '156661382' " + column + " order by billnid desc limit " + page + "," + pageSize + " ";

            // The count query keeps the alias l so the filter's l. columns resolve. It has no
            // joins or LIMIT, so counts is the total number of matching rows.
            string sql = "select * from LB l WHERE colId = '156661382' " + column + "";
          
            counts = Convert.ToInt32(DbHelperSQLP.GetCountList(base.ConstructionAdditionalDirectory(DBName, sql)));

            return DbHelperSQLP.Query(base.ConstructionAdditionalDirectory(DBName, lb)).Tables[0];
        }
        #endregion

        #region public override bool SetQty(string qty, string DBName) 修改赠送数量
        /// <summary>
        /// 修改赠送数量
        /// </summary>
        /// <param name="qty"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetQty(string qty, string DBName)
        {
            // The statement has no WHERE clause, so it writes value on every Lb row. It returns
            // true if any row changed.
            string str = string.Format("UPDATE Lb set value='{0}'", EscapeSqlValue(qty));
            return DbHelperSQLP.ExecuteSql(base.ConstructionAdditionalDirectory(DBName, str)) > 0;
        }
        #endregion

        #region public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName) 修改已选条件
        /// <summary>
        /// 修改已选条件
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue2"></param>
        /// <param name="fieldName2"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            // fieldName is only quoted as an identifier and not checked against real columns. The
            // result looks like LB."name" = 'value' for rows whose colId is typeid.
            string str = string.Format("UPDATE Lb set LB.{1} = '{2}' WHERE colId='{0}';", EscapeSqlValue(typeid), QuoteSqlIdentifier(fieldName), EscapeSqlValue(fieldValue));

            //第二个条件判断是否为空，不为空则修改
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                // The second update is appended to the same batch and sent in the same call.
                str += string.Format("UPDATE Lb set LB.{1} = '{2}' WHERE colId='{0}';", EscapeSqlValue(typeid), QuoteSqlIdentifier(fieldName2), EscapeSqlValue(fieldValue2));
            }
            return DbHelperSQLP.ExecuteSql(base.ConstructionAdditionalDirectory(DBName, str)) > 0;
        }
        #endregion

        #region public override bool AddSavePromoGive(...) 储值新增赠送方式
        /// <summary>
        /// 储值新增赠送方式
        /// </summary>
        /// <param name="check"></param>
        /// <param name="pmStartDate"></param>
        /// <param name="pmEndDate"></param>
        /// <param name="strdatename"></param>
        /// <param name="enddatename"></param>
        /// <param name="txtbfullname"></param>
        /// <param name="rsRemark"></param>
        /// <param name="billNid"></param>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {     
            bool colName = base.PromoGiveColoumIsAlexist(billnumberId, DBName);
            bool colPromoName = base.PromoGiveColoumIsAlexist(billnumberId, DBName);//判断保存表列名是否存在
            bool colName2 = base.PromoGiveColoumIsAlexist2(billnumberId, DBName);//判断保存表列名是否存在
            bool colNamePpt_21 = base.PromoGiveColoumIsAlexistPpt_21(billnumberId, DBName);
            // The number of comma-separated ids in check becomes PtypeCount. An empty check still
            // splits into one element, so it stores 1.
            string str1 = check;
            //把传过来的品种ID根据逗号转成数组
            string[] ptypeid = str1.Split(',');

            // PtypeCount and OrderNo are inserted unquoted as numbers; all other values are quoted
            // text. CreateDate is DateTime.Now text with '/' replaced by '-', while UpdateDate is
            // DateTime.Now formatted by the current culture without that replacement.
            string sqlFormat = "insert into PromoGive (BILLNUMBER,billnid,bfullname,loginid,CreateDate,PMStartDate,PMEndDate,PtypeCount,PtypeIds,StrDateName,EndDateName,OrderNo,Remark,UpdateDate,DBName)values('{0}','{1}','{2}','{3}','{4}','{5}','{6}',{7},'{8}','{9}','{10}',{11},'{12}','{13}','{14}')";
            object[] oa;
            oa = new object[] {
                EscapeSqlValue(billnumberId),//标签id
                EscapeSqlValue(billNid),
                EscapeSqlValue(txtbfullname),
                EscapeSqlValue(loginid),
                DateTime.Now.ToString().Replace("/", "-"),
                EscapeSqlValue(pmStartDate),
                EscapeSqlValue(pmEndDate),
                ptypeid.Length,
                EscapeSqlValue(check),
                EscapeSqlValue(strdatename),
                EscapeSqlValue(enddatename),
                ExecuteMax(billnumberId, DBName).ToString(),
                EscapeSqlValue(rsRemark),
                DateTime.Now,
                EscapeSqlValue(DBName),
            };
            str1 = string.Format(sqlFormat, oa);

            // Inserts one PromoGive row and returns true when ExecuteSql reports at least one
            // affected row.
            return DbHelperSQLP.ExecuteSql(base.ConstructionAdditionalDirectory(DBName, str1)) > 0;
        }
        #endregion

        #region public override bool EditSavePromoGive(...) 修改保存赠送方式
        /// <summary>
        /// 修改保存赠送方式
        /// </summary>
        /// <returns></returns>
        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            //在赠送方式清掉所有的退赠记录
            string strsql = string.Format("DELETE from PromoGiveWhenTransaction where BILLNUMBER='{0}'", EscapeSqlValue(billnumberId));

            // The PromoGiveWhenTransaction rows for this billnumber are removed in a separate call
            // before the PromoGive update. The delete count is not checked, so those rows are
            // removed even if the update below changes nothing.
            int a = DbHelperSQLP.ExecuteSql(base.ConstructionAdditionalDirectory(DBName, strsql));

            bool colName = base.PromoGiveColoumIsAlexist(billnumberId, DBName);
            bool colPromoName = base.PromoGiveColoumIsAlexist(billnumberId, DBName);
            bool colName2 = base.PromoGiveColoumIsAlexist2(billnumberId, DBName);
            bool colNamePpt_21 = base.PromoGiveColoumIsAlexistPpt_21(billnumberId, DBName);

            // As in AddSavePromoGive, PtypeCount is the number of comma-separated ids in check,
            // and an empty check counts as 1.
            string str1 = check;
            //把传过来的品种ID根据逗号转成数组
            string[] ptypeid = str1.Split(',');

            // Updates every PromoGive row with this BILLNUMBER. CreateDate, loginid, billnid and
            // DBName keep their inserted values, and OrderNo is set again from ExecuteMax.
            string sqlFormat = "update PromoGive set bfullname='{0}',PtypeIds='{1}',PtypeCount={2},PMStartDate='{3}',PMEndDate='{4}',StrDateName='{5}',EndDateName='{6}',Remark='{7}',OrderNo={8} where BILLNUMBER='{9}'";
            object[] oa2 = {
            EscapeSqlValue(txtbfullname),
            EscapeSqlValue(check),
            ptypeid.Length,
            EscapeSqlValue(pmStartDate),
            EscapeSqlValue(pmEndDate),
            EscapeSqlValue(strdatename),
            EscapeSqlValue(enddatename),
            EscapeSqlValue(rsRemark),
            ExecuteMax(billnumberId, DBName).ToString(),
            EscapeSqlValue(billnumberId)
            };
            str1 = string.Format(sqlFormat, oa2);
            return DbHelperSQLP.ExecuteSql(base.ConstructionAdditionalDirectory(DBName, str1)) > 0;
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so a value stays inside its '...' literal, e.g. it's becomes
        /// it''s. Null passes through, and string.Format renders a null argument as an empty
        /// string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps a column name in double quotes and doubles any embedded quote, e.g. Remark becomes
        /// "Remark" and a"b becomes "a""b". Null becomes the empty identifier "".
        /// </summary>
        private static string QuoteSqlIdentifier(string name)
        {
            return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        #endregion
    }
}
