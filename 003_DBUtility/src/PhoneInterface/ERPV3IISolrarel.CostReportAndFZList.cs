/*
 * Generates phone-visit IDs from random GUID bytes and the clock, copies lists of objects into
 * DataTables through reflection, and builds the cost-detail report query. GetCostReport first
 * calls getUserPower, which fills the shared permission fields (PNum through ENum) by reference.
 * It then picks user and biller filter clauses from the login id and ANum, and reads one value
 * from a lookup query. Finally it joins StringTable fragments with the quote-escaped inputs into a
 * single SQL text and runs it through SQLiteHelper on the named database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Collections;
using System.Data;
using System.Reflection;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ERPV3IISolrarel 的摘要说明。
    /// </summary>
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// 生成电话回访的ID
        /// </summary>
        public string GenerateId()
        {
            long i = IntConstants.GetIndex(194356);
            byte[] bytes;
            int j;

            // A fresh GUID per call supplies the random bytes that vary the product below.
            Guid guid = Guid.NewGuid();
            bytes = guid.ToByteArray();

            for (j = IntConstants.GetIndex(194360); j < bytes.Length; j += IntConstants.GetIndex(194368))
            {
                byte b = bytes[j];
                // Multiplies the running product by each visited byte plus a fixed offset, so the
                // result depends on the GUID's byte values at the stepped positions.
                i *= b + IntConstants.GetIndex(194364);
            }
            // Subtracting the current tick count mixes the call time into the product before it is
            // formatted with a string from StringTable.
            return string.Format(StringTable.GetString(152197), i - DateTime.Now.Ticks);
        }

        /// <summary>
        /// 转成DataTable
        /// </summary>
        public static DataTable ToDataTable(IList list)
        {
            DataTable result = new DataTable();
            // When the list is too short, this check skips everything and an empty DataTable with
            // no columns is returned.
            if (list.Count > IntConstants.GetIndex(194372))
            {
                // Columns come only from the runtime type of one element, so every other element
                // must expose the same properties or GetValue fails for it.
                PropertyInfo[] propertys = list[IntConstants.GetIndex(194376)].GetType().GetProperties();
                for (int i = IntConstants.GetIndex(194380); i < propertys.Length; i += IntConstants.GetIndex(194384))
                {
                    PropertyInfo pi = propertys[i];
                    // Nullable<T> is unwrapped to T because a DataColumn cannot take a Nullable
                    // type.
                    result.Columns.Add(pi.Name, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType);
                }

                for (int i = IntConstants.GetIndex(194388); i < list.Count; i += IntConstants.GetIndex(194404))
                {
                    ArrayList tempList = new ArrayList();
                    for (int j = IntConstants.GetIndex(194392); j < propertys.Length; j += IntConstants.GetIndex(194396))
                    {
                        PropertyInfo pi = propertys[j];
                        // Values are read in the same property order as the columns were added, so
                        // each array position matches its column.
                        object obj = pi.GetValue(list[i], null);

                        tempList.Add(obj);
                    }
                    object[] array = tempList.ToArray();
                    // The boolean passed to LoadDataRow decides whether the new row is accepted
                    // immediately or stays marked as added.
                    result.LoadDataRow(array, IntConstants.GetIndex(194400) != 0);
                    
                }
            }

            return result;
        }


        /// <summary>
        /// 统计费用明细 
        /// </summary>
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid)
        {
            // Fills the permission fields by reference; ANum decides the filter branch below.
            getUserPower(DbName, loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder sb = new StringBuilder();
            DataTable dt;
            string cmdText = "";
            string Etypeid = "";
            string usewhere = "";
            string sWhere = "";
            if (loginid == "42159")
            {
                usewhere = "";
                sWhere = "";
            }
            else if (ANum == "1")
            {
                // Restricts rows to users of one fixed Etype, or to rows whose JSCompany matches
                // either of two patterns.
                usewhere = "AND (CONVERT(nvarchar,userId) IN(SELECT userId FROM userInfo WHERE EtypeId = '2772') OR JSCompany LIKE '%示例甲方%' OR JSCompany LIKE '%示例乙方%')";
                sWhere = "";
            }
            else
            {
                usewhere = StringTable.GetString(1228498);
                // Limits rows to bills entered by this login; single quotes are doubled so the id
                // stays inside the SQL literal.
                sWhere = "and Billerid ='" + (loginid ?? "").Replace("'", "''") + "'";
            }
            if (ATypeID_ == "")
            {
                // An empty type id defaults to "3"; a null value skips this check and becomes ""
                // in safeATypeID.
                ATypeID_ = "3";
            }

            Etypeid = "";
            dt = new DataTable();
            cmdText = "SELECT * FROM [sysobjects] WHERE ( type = 'U')  and name = 'BgSend'";
            dt = SQLiteHelper.ExecuteDataset(DbName, cmdText).Tables[IntConstants.GetIndex(194408)];
            // If the lookup returns any row, one column of its first row becomes Etypeid;
            // otherwise Etypeid stays empty.
            if (Converter.ToInt32(dt.Rows.Count) > IntConstants.GetIndex(194412))
            {
                Etypeid = Converter.ToString(dt.Rows[IntConstants.GetIndex(194416)][IntConstants.GetIndex(194420)]);
            }

            // Doubling single quotes lets each value sit inside a quoted SQL string literal.
            string safeATypeID = (ATypeID_ ?? "").Replace("'", "''");
            string safeStartTime = (StartTime ?? "").Replace("'", "''");
            string safeEndTime = (EndTime ?? "").Replace("'", "''");

            sb.Append(StringTable.GetString(1229275));
            sb.Append(StringTable.GetString(1229699));
            sb.Append(StringTable.GetString(1925801));
            sb.Append(StringTable.GetString(1230082) + safeATypeID + StringTable.GetString(1230113) + safeATypeID + StringTable.GetString(1230156));
            sb.Append(StringTable.GetString(1230229));
            sb.Append(StringTable.GetString(1230254) + safeATypeID + StringTable.GetString(1230327));
            sb.Append(StringTable.GetString(1230366));
            sb.Append(StringTable.GetString(1230379) + Etypeid + StringTable.GetString(1230430));
            sb.Append(StringTable.GetString(1901721) + safeStartTime + StringTable.GetString(1231741) + safeEndTime + StringTable.GetString(1230707));
            sb.Append(StringTable.GetString(1230738));
            sb.Append(StringTable.GetString(1230837));
            sb.Append(StringTable.GetString(1901828) + usewhere);
            sb.Append(StringTable.GetString(1902339) + sWhere + StringTable.GetString(1902380) + safeStartTime + StringTable.GetString(1231741) + safeEndTime + StringTable.GetString(75));
            sb.Append(StringTable.GetString(1925856) + safeATypeID + StringTable.GetString(1925935));
            // The report is the table at the configured index of the returned DataSet.
            return SQLiteHelper.ExecuteDataset(DbName, sb.ToString()).Tables[IntConstants.GetIndex(194504)];
        }

        /// <summary>
        /// 反诈类统计明细表
        /// </summary>
        public override DataTable GetListFZ(string DbName, string editionname, string stypeid, string StartTime, string EndTime, string type, string LoginID, ref DataTable atypeDt, ref DataTable dts)
        {
            throw new Exception();
        }
    }
}
