/*
 * Builds SQL for promotion gift records from templates in ResourceStrings, fills them with
 * string.Format and runs them against the database named by DBName. Caller text goes through
 * SqlText before it is inserted, and the one column-name argument goes through IsColumnName
 * instead. The paged SavePromoGive first calls the non-paged overload to copy rows picked by a
 * list of type ids, then returns a total count and one page of rows. Each statement builds its own
 * DbHelperSQL from DBName.
 */
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
   public partial class ERPV3IISolrarel :BaseWEBEditionName
    {
        /// <summary>
        /// Turns a comma-separated id list into one select, then appends one formatted statement
        /// per returned row and runs them as a single batch. It returns true even when the select
        /// finds no rows, and false when anything inside the try throws, whether during parsing or
        /// SQL.
        /// </summary>
        public bool SavePromoGive(string btypeid, string billNid, string DBName)
        {
            try
            {
                string[] array = btypeid.Split(new char[] { ',' });
                string str2 = string.Empty;
                for (int i = 0; i < array.Length; i++)
                {
                    // Each item must contain '.', because only the text before the first '.' is
                    // used. Without one, IndexOf gives -1, Substring throws and the method returns
                    // false. For example, "A12.x,B7.y" yields "A12" and then "B7".
                    string str3 = SqlText(array[i].Substring(0, array[i].IndexOf('.')));
                    // An item equal to resource 28256 adds a fixed fragment built from
                    // IntConstants index 52440 rather than its own id. Other items use template
                    // 227336 when first and 227421 after that, so item order decides which
                    // template applies.
                    if (str3 == DataAccessHelpers.ResourceStrings.GetString(28256))
                    {
                        str2 = str2 + string.Format(DataAccessHelpers.ResourceStrings.GetString(227301), DataAccessHelpers.IntConstants.GetIndex(52440));
                    }
                    else if (i == 0)
                    {
                        str2 = str2 + string.Format(DataAccessHelpers.ResourceStrings.GetString(227336), str3);
                    }
                    else
                    {
                        str2 = str2 + string.Format(DataAccessHelpers.ResourceStrings.GetString(227421), str3);
                    }
                }
                // The accumulated fragments are wrapped into the select whose rows drive the copy
                // below.
                string fieldValue2 = string.Format(DataAccessHelpers.ResourceStrings.GetString(614409), str2);
                DataTable tableData = new DbHelperSQL(DBName).Query(fieldValue2).Tables[0];
                if (tableData.Rows.Count > 0 && tableData != null)
                {
                    string fieldValue3 = string.Empty;
                    // Every row adds one statement with billNid as its first placeholder, and the
                    // whole batch is sent once after the loop.
                    foreach (DataRow row in tableData.Rows)
                    {
                        object[] values = new object[9];
                        values[0] = SqlText(billNid);
                        // An empty value in this column is replaced by the default string from
                        // resource 255738.
                        values[1] = string.IsNullOrEmpty(row[DataAccessHelpers.ResourceStrings.GetString(3666)].ToString()) ? DataAccessHelpers.ResourceStrings.GetString(255738) : row[DataAccessHelpers.ResourceStrings.GetString(3666)];
                        values[2] = row[DataAccessHelpers.ResourceStrings.GetString(255747)];
                        values[3] = row[DataAccessHelpers.ResourceStrings.GetString(236889)];
                        values[4] = row[DataAccessHelpers.ResourceStrings.GetString(281703)];
                        values[5] = row[DataAccessHelpers.ResourceStrings.GetString(255777)];
                        values[6] = row[DataAccessHelpers.ResourceStrings.GetString(29095)];
                        values[7] = row[DataAccessHelpers.ResourceStrings.GetString(255796)];
                        values[8] = row[DataAccessHelpers.ResourceStrings.GetString(228740)];
                        fieldValue3 = fieldValue3 + string.Format(DataAccessHelpers.ResourceStrings.GetString(281441), values);
                    }
                    new DbHelperSQL(DBName).ExecuteSql(fieldValue3);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// When btypeid is non-empty the rows are copied first, and a failed copy returns null
        /// instead of a table, so callers must handle null. The count comes from a fixed scalar
        /// query that takes no arguments. page is a row offset rather than a page number: page=20,
        /// pagesize=10 requests rows 21 to 30.
        /// </summary>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
        {
            isNewAssistant(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                 if (!SavePromoGive(btypeid, billNid, DBName))
                {
                  return null; 
                }
            }
    
            string SQL1 = string.Format(DataAccessHelpers.ResourceStrings.GetString(281718), page + 1, page + pagesize);
            count = Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(DataAccessHelpers.ResourceStrings.GetString(282468)));
            return new DbHelperSQL(DBName).Query(SQL1).Tables[0];
        }

        public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
        {
            // Returns true only if at least one row was affected.
            string fieldValue = string.Format(DataAccessHelpers.ResourceStrings.GetString(282726), SqlText(typeid), SqlText(billnumberid));
            return (new DbHelperSQL(DBName).ExecuteSql(fieldValue) > 0);
        }

        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Each non-empty filter appends one fragment, and empty filters are skipped. The same
            // string str feeds both the page query and the count query, so counts always matches
            // the filter, including the case where every filter is empty.
            string str = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId))
            {
                str = str + string.Format(DataAccessHelpers.ResourceStrings.GetString(239865), SqlText(ptypeId));
            }
            if (!string.IsNullOrEmpty(strDateLD))
            {
                str = str + string.Format(DataAccessHelpers.ResourceStrings.GetString(239908), SqlText(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                str = str + string.Format(DataAccessHelpers.ResourceStrings.GetString(239993), SqlText(endDateLD));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                str = str + string.Format(DataAccessHelpers.ResourceStrings.GetString(240078), SqlText(strDateCX));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                str = str + string.Format(DataAccessHelpers.ResourceStrings.GetString(240131), SqlText(endDateCX));
            }
            // The row bounds follow the same offset rule as the paged SavePromoGive: rows page+1
            // through page+pageSize.
            string SQL = string.Format(DataAccessHelpers.ResourceStrings.GetString(282868), str, page + 1, page + pageSize);
            string str3 = string.Format(DataAccessHelpers.ResourceStrings.GetString(286920), str);
            counts = Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(str3));
            return new DbHelperSQL(DBName).Query(SQL).Tables[0];
        }

        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            string fieldValue = string.Format(DataAccessHelpers.ResourceStrings.GetString(290719), SqlText(pqty), SqlText(billNumberID));
            return (new DbHelperSQL(DBName).ExecuteSql(fieldValue) > 0);
        }

        public override bool SetQty(string qty, string DBName)
        {
            string fieldValue = string.Format(DataAccessHelpers.ResourceStrings.GetString(290644), SqlText(qty));
            return (new DbHelperSQL(DBName).ExecuteSql(fieldValue) > 0);
        }

        /// <summary>
        /// fieldName and fieldName2 are put into the SQL as-is, without SqlText. The IsColumnName
        /// checks must therefore stay ahead of each Format, and a failed check returns false before
        /// anything runs.
        /// </summary>
        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            if (!IsColumnName(fieldName))
            {
                return false;
            }
            string fieldValue3 = string.Format(DataAccessHelpers.ResourceStrings.GetString(290834), SqlText(typeid), fieldName, SqlText(fieldValue));
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                if (!IsColumnName(fieldName2))
                {
                    return false;
                }
                // The second field pair is used only when fieldValue2 is non-empty. It reuses
                // template 290834, and both statements run in one batch.
                fieldValue3 = fieldValue3 + string.Format(DataAccessHelpers.ResourceStrings.GetString(290834), SqlText(typeid), fieldName2, SqlText(fieldValue2));
            }
            return (new DbHelperSQL(DBName).ExecuteSql(fieldValue3) > 0);
        }

        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // Each of these lookups queries DBName for the same billnumberId before the insert is
            // built.
            bool IsRePromoPlugInSql = isRepromoPlugIn(billnumberId, DBName);
            bool IsRePromoPtypeSql = isRePromoPtype(billnumberId, DBName);
            bool IsRePromoPlugSql = isRePromoPlug(billnumberId, DBName);
            bool isAllowPromotionSql = isAllowPromotion(billnumberId, DBName);
            string[] array = check.Split(new char[] { ',' });
            // The template expects 15 placeholders in this exact order.
            object[] values = new object[15];
            values[0] = SqlText(billnumberId);
            values[1] = SqlText(billNid);
            values[2] = SqlText(txtbfullname);
            values[3] = SqlText(loginid);
            // The current time is turned into a string with one resource substring replaced.
            // values[13] instead holds the raw DateTime, which string.Format renders using the
            // current culture.
            values[4] = DateTime.Now.ToString().Replace(DataAccessHelpers.ResourceStrings.GetString(313), DataAccessHelpers.ResourceStrings.GetString(88886));
            values[5] = SqlText(pmStartDate);
            values[6] = SqlText(pmEndDate);
            // values[7] counts the comma-separated items in check, so "1,2,3" gives 3. An empty
            // check still gives 1, because Split returns a single empty element.
            values[7] = array.Length;
            values[8] = SqlText(check);
            values[9] = SqlText(strdatename);
            values[10] = SqlText(enddatename);
            values[11] = GetPromoPwQty(billnumberId, DBName).ToString();
            values[12] = SqlText(rsRemark);
            values[13] = DateTime.Now;
            values[14] = DBName;
            string fieldValue = string.Format(DataAccessHelpers.ResourceStrings.GetString(290951), values);
            return (new DbHelperSQL(DBName).ExecuteSql(fieldValue) > 0);
        }

        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // A statement keyed by billnumberId runs before the update and its affected-row count
            // is not used. The method's result reflects only the second statement.
            string fieldValue = string.Format(DataAccessHelpers.ResourceStrings.GetString(291579), SqlText(billnumberId));
            int valuec = new DbHelperSQL(DBName).ExecuteSql(fieldValue);
            bool IsRePromoPlugInSql = isRepromoPlugIn(billnumberId, DBName);
            bool IsRePromoPtypeSql = isRePromoPtype(billnumberId, DBName);
            bool IsRePromoPlugSql = isRePromoPlug(billnumberId, DBName);
            bool isAllowPromotionSql = isAllowPromotion(billnumberId, DBName);
            string[] array = check.Split(new char[] { ',' });
            // Ten placeholders, with billnumberId last, presumably as the key of the update.
            object[] values = new object[10];
            values[0] = SqlText(txtbfullname);
            values[1] = SqlText(check);
            // This is the same item count as in AddSavePromoGive, where an empty check counts as
            // 1.
            values[2] = array.Length;
            values[3] = SqlText(pmStartDate);
            values[4] = SqlText(pmEndDate);
            values[5] = SqlText(strdatename);
            values[6] = SqlText(enddatename);
            values[7] = SqlText(rsRemark);
            values[8] = GetPromoPwQty(billnumberId, DBName).ToString();
            values[9] = SqlText(billnumberId);
            string fieldValue2 = string.Format(DataAccessHelpers.ResourceStrings.GetString(265296), values);
            return (new DbHelperSQL(DBName).ExecuteSql(fieldValue2) > 0);
        }
    }
}
