/*
 * Reads and writes the AutoCheckInPerson, SetInformation, Users and ProdFixationData tables of the
 * database chosen by DBName. Each method gets its connection from
 * PubConstant.GetConnectionString(DBName) and sends SQL built by hand. Most caller text goes
 * through EscapeSqlText before it is placed inside quoted literals. Settings are rows in
 * SetInformation, keyed by TypeName with the value in TypeValue. The save, seal and priority
 * methods only update rows that already exist and never insert new ones.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : WEBEditionName.BaseWEBEditionName
    {
        /// <summary>
        /// Deletes only the rows where both LoginID and Num match, and returns the affected row
        /// count reported by ExecuteSql.
        /// </summary>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from AutoCheckInPerson where ");
            strSql.Append(" " + "LoginID" + "='");
            strSql.Append(EscapeSqlText(LoginID));
            strSql.Append("' and ");
            strSql.Append("Num" + "='");
            strSql.Append(EscapeSqlText(Num));
            strSql.Append("'");
            return PubConstant.GetConnectionString(DBName).ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// SQL is built only when Operation is null or empty. Each index adds one update statement
        /// ending in a semicolon, and the whole batch is sent in one ExecuteSql call. LoginName
        /// needs at least as many elements as LoginID, or building the batch throws
        /// IndexOutOfRangeException.
        /// </summary>
        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            if (string.IsNullOrEmpty(Operation))
            {
                for (int i = 0; i < LoginID.Length; i++)
                {
                    strSql.Append("update AutoCheckInPerson set ");
                    strSql.Append(" " + "LoginID" + "='");
                    strSql.Append(EscapeSqlText(LoginID[i]));
                    strSql.Append("',");
                    strSql.Append("LoginName" + "='");
                    strSql.Append(EscapeSqlText(LoginName[i]));
                    // The row is matched by the same LoginID that is written, so only LoginName
                    // actually changes.
                    strSql.Append("' where LoginID='" + EscapeSqlText(LoginID[i]) + "';");
                }
            }

            return PubConstant.GetConnectionString(DBName).ExecuteSql(strSql.ToString());
        }
        public override int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // There is no where clause, so every AutoCheckInPerson row receives the same
            // begindate, enddate and weeks.
            strSql.Append("update AutoCheckInPerson set ");
            strSql.Append("begindate" + "='");
            strSql.Append(EscapeSqlText(begindate));
            strSql.Append("',");
            strSql.Append("enddate" + "='");
            strSql.Append(EscapeSqlText(enddate));
            strSql.Append("',");
            strSql.Append("weeks" + "='");
            strSql.Append(EscapeSqlText(weeks));
            strSql.Append("'");
            return PubConstant.GetConnectionString(DBName).ExecuteSql(strSql.ToString());
        }
        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from AutoCheckInPerson where loginID = '" + EscapeSqlText(LoginID) + "'");
            // The count query always returns one row, so Rows[0][0] is the number of rows with
            // this loginID; 0 means none exist.
            return Convert.ToInt32(PubConstant.GetConnectionString(DBName).GetList(strSql.ToString()).Tables[0].Rows[0][0]);
        }
        /// <summary>
        /// The where text is appended after "where 1=1" exactly as given, so it must begin with a
        /// connector such as " and ...". An empty string selects all rows. The count argument
        /// receives the total number of matching rows.
        /// </summary>
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string @where, string DBName)
        {
            string sqlCouttext = "select count(*) from AutoCheckInPerson where 1=1 " + @where;
            count = Convert.ToInt32(PubConstant.GetConnectionString(DBName).GetSingle(sqlCouttext));
            StringBuilder strSql = new StringBuilder();
            // Rows are numbered by ID descending and kept from pagesize*(page-1)+1 to
            // pagesize*page. For example, page 3 with pagesize 20 keeps rows 41 to 60. A page of 0
            // gives the range -19 to 0 and returns no rows.
            strSql.Append(string.Format("SELECT * FROM (SELECT ROW_NUMBER() OVER (order by T.ID desc)AS TotalRows,* FROM AutoCheckInPerson T  WHERE 1=1 {0} )TT WHERE TotalRows between {1}*({2}-1)+1 and {1}*{2}", @where, pagesize, page));
            return PubConstant.GetConnectionString(DBName).GetList(strSql.ToString()).Tables[0];
        }
        public override DataTable GetUserList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,LoginName from Users order by LoginName");
            return PubConstant.GetConnectionString(DBName).GetList(strSql.ToString()).Tables[0];
        }
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Each of the four settings yields one AlertUser row, with null turned into an empty
            // string. Because union drops duplicates, two settings holding the same text produce a
            // single row.
            strSql.Append("select isnull(TypeValue,'')as AlertUser from SetInformation where TypeName='SendUser'");
            strSql.Append(" union select isnull(TypeValue,'')as AlertUser from SetInformation where TypeName='OTHER_ALTER_SENDUSER'");
            strSql.Append(" union select isnull(TypeValue,'')as AlertUser from SetInformation where TypeName='ALTER_USER'");
            strSql.Append(" union select isnull(TypeValue,'')as AlertUser from SetInformation where TypeName='ALTER_USER_YW'");
            return PubConstant.GetConnectionString(DBName).GetList(strSql.ToString()).Tables[0];
        }
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            StringBuilder strSql = new StringBuilder("select TypeName,TypeValue from SetInformation");
            return PubConstant.GetConnectionString(DBName).GetList(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Each item must have the form "key=value" and is split at the first '='; an item with no
        /// '=' makes Substring throw. A null array returns false and an empty array returns true.
        /// The method returns false as soon as one update touches no row, and items already written
        /// stay written here.
        /// </summary>
        public override bool SaveSetting(string DBName, string[] setData)
        {
            if (setData != null)
            {
                foreach (string item in setData)
                {
                    string strKey = item.Substring(0, item.IndexOf("="));
                    string strValue = item.Substring(item.IndexOf("=") + 1);
                    bool isCode = strKey.IndexOf("_Code") >= 0;
                    if (isCode)
                    {
                        // For keys containing "_Code", each quote becomes four quotes and
                        // EscapeSqlText is skipped. Inside N'...', four quotes read as two, so
                        // "a'b" is stored as "a''b".
                        strValue = strValue.Replace("'", "''''");
                    }
                    else if (strKey.IndexOf("OTHER_ALTER_SENDUSER") >= 0 || strKey.IndexOf("ALTER_USER") >= 0)
                    {
                        // This branch also matches ALTER_USER_YW, because that key contains
                        // ALTER_USER. Commas become semicolons, so "a,b" is stored as "a;b".
                        strValue = strValue.Replace(",", ";");
                    }
                    else if (strKey.IndexOf("PROD_FLAG") >= 0)
                    {
                        // Only the exact text "true" maps to "1"; any other value, including
                        // "True", stores "0".
                        strValue = strValue == "true" ? "1" : "0";
                    }

                    string strSql = "update SetInformation set TypeValue=N'" + (isCode ? strValue : EscapeSqlText(strValue)) + "' where TypeName=N'" + EscapeSqlText(strKey) + "'";
                    if (PubConstant.GetConnectionString(DBName).ExecuteSql(strSql) <= 0)
                        return false;
                }
                return true;
            }
            return false;
        }
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            // The two literal values are swapped before saving: passing either one stores the
            // other, and any other value is written unchanged. The method returns true only when
            // at least one row with this TypeName was updated.
            if (TypeValues != null && TypeValues.Equals("订货现场价"))
            {
                TypeValues = "后台优先";
            }
            else if (TypeValues != null && TypeValues.Equals("后台优先"))
            {
                TypeValues = "订货现场价";
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update SetInformation set ");
            strSql.Append(" " + "TypeValue" + "='");
            strSql.Append(EscapeSqlText(TypeValues));
            strSql.Append("'");
            strSql.Append(" where ");
            strSql.Append("" + "TypeName" + "='" + EscapeSqlText(TypeName) + "'");
            if (PubConstant.GetConnectionString(DBName).ExecuteSql(strSql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }
        public override DataTable GetDefPriceID(string DbName)
        {
            // Returns every ProdFixationData ID flagged DefaultPrice=1, so the table may hold
            // zero, one or several rows.
            String strSql = "select ID from ProdFixationData where DefaultPrice=1";
            return PubConstant.GetConnectionString(DbName).GetList(strSql).Tables[0];
        }
        /// <summary>
        /// 上传公章,网型版
        /// </summary>
        /// <param name="imgsrc">文件名</param>
        /// <param name="imgimageBytes">文件流</param>
        /// <param name="DBName">账套名称</param>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // If no XM_GZ row exists, the method returns false instead of creating one. Otherwise
            // imgsrc goes into TypeValue and UpdateTime is set by GETDATE().
            string sqlcount = " SELECT COUNT(*) FROM SetInformation where TypeName='XM_GZ'";
            if (PubConstant.GetConnectionString(DBName).ExecuteSqlCount(sqlcount) > 0)
            {
                string sql = "UPDATE [SetInformation]   SET [TypeValue] ='" + EscapeSqlText(imgsrc) + "',[UpdateTime]= GETDATE()    where TypeName='XM_GZ'";
                return PubConstant.GetConnectionString(DBName).ExecuteSql(sql) > 0;
            }
            else
            { return false; }
        }
        /// <summary>
        /// 上传公章,公云版
        /// </summary>
        /// <param name="imgsrc">文件名</param>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            string sqlcount = " SELECT COUNT(*) FROM SetInformation where TypeName='XM_GZ'";
            // Has the same effect as UploadImageSeals; the update text is built first but is sent
            // only when an XM_GZ row exists.
            string sql = "UPDATE [SetInformation]   SET [TypeValue] ='" + EscapeSqlText(imgsrc) + "',[UpdateTime]= GETDATE()    where TypeName='XM_GZ'";
            if (PubConstant.GetConnectionString(DBName).ExecuteSqlCount(sqlcount) > 0)
            {
                 return PubConstant.GetConnectionString(DBName).ExecuteSql(sql) > 0;
            }
            else
            { return false; }
        }

        public override bool DelImageSeals(string DBName)
        {
            string sqlcount = " SELECT COUNT(*) FROM SetInformation where TypeName='XM_GZ'";
            if (PubConstant.GetConnectionString(DBName).ExecuteSqlCount(sqlcount) > 0)
            {
                // Both columns are set to null and the row is kept, so a later upload still finds
                // XM_GZ and can update it.
                String strSql = "UPDATE [SetInformation]   SET [TypeValue] =null,[UpdateTime]= null    where TypeName='XM_GZ'";
                return PubConstant.GetConnectionString(DBName).ExecuteSql(strSql) > 0;
            }
            else
            { return false; }
        }
        public override bool DelImageSealsGy(string DBName)
        {
            string sqlcount = " SELECT COUNT(*) FROM SetInformation where TypeName='XM_GZ'";
            // Same logic as DelImageSeals, except the count uses the ExecuteSqlCount overload that
            // takes ConstantDB.ExecuteSqlType.ExecuteSql.
            if (PubConstant.GetConnectionString(DBName).ExecuteSqlCount(ConstantDB.ExecuteSqlType.ExecuteSql, sqlcount) > 0)
            {
                String strSql = "UPDATE [SetInformation]   SET [TypeValue] =null,[UpdateTime]= null    where TypeName='XM_GZ'";
                return PubConstant.GetConnectionString(DBName).ExecuteSql(strSql) > 0;
            }
            else
            { return false; }
        }

        public override DataTable GetPricePriority(string DBName)
        {
            // Returns an empty table when no row has this TypeName.
            string strSql = "Select [TypeValue] From SetInformation where [TypeName]='性能选型后台价格优先'";
            return PubConstant.GetConnectionString(DBName).GetList(strSql).Tables[0];
        }
    }
}
