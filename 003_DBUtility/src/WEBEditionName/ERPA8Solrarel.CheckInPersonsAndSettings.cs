/*
 * Reads and writes one edition's database settings, the auto check-in person list and the
 * stamp-seal image data. Every method resolves a connection from the DBName it is given through
 * OleDbHelper, builds one SQL text and runs it. The class keeps no state between calls. Most text
 * values are wrapped in quotes after doubling any single quote, and a null becomes an empty
 * string. Some parameters are pasted into the SQL unchanged, so callers must pass ready-made SQL
 * fragments there.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 针对客户需要修改目录名称建立新的类继承BaseWEBEditionName 方法。如 远传目录名称为“Solrarel”故建立ERPA8Top90类
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        public override System.Data.DataTable GetTimeset(string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // AUTOCHECKINWEEK is read through isNull, so a NULL comes back as 0 under the alias
            // autocheckinWeek. The other columns are returned as stored, from the single row keyed
            // 'ERPA8SYSTEM'.
            StrSql.Append("select AmsVersion,SWverDBupdate,WebBrowser,FrontBrowser,MonthTarKeep,MonthTarValue,isNull(AUTOCHECKINWEEK,0) as autocheckinWeek,AutoCheckinDays   from Eidpara where pkid='ERPA8SYSTEM'");
            return DBAccess.OleDbHelper.Query(DBAccess.OleDbHelper.Connection(DBName), StrSql.ToString()).Tables[0];
        }
        public override int UpdateTimeset(string tine, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // tine is inserted as it stands between "set" and "where", so it must be a complete
            // assignment list such as column='value'.
            StrSql.Append("Update Eidpara set " + " " + tine + " where pkid='ERPA8SYSTEM'");
            return DBAccess.OleDbHelper.ExecuteSql(DBAccess.OleDbHelper.Connection(DBName), StrSql.ToString());

        }
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // The row is matched on both loginid and num, so a pair that does not match deletes
            // nothing and the result is 0.
            StrSql.Append(string.Concat(new string[]
            {
                "Delete from autocheckinperson where loginid='",
                (LoginID ?? "").Replace("'", "''"),
                "' and num='",
                (Num ?? "").Replace("'", "''"),
                "'"
            }));
            return DBAccess.OleDbHelper.ExecuteSql(DBAccess.OleDbHelper.Connection(DBName), StrSql.ToString());
        }
        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            int i;
            if (string.IsNullOrEmpty(Operation))
            {
                // Each LoginID is paired with the LoginName at the same index, so LoginName must
                // be at least as long as LoginID. The inserts are joined with ';' into one batch
                // that runs in a single ExecuteSql call.
                for (i = 0; i < LoginID.Length; i++)
                {
                    StrSql.Append(string.Concat(new string[]
                    {
                        "insert into autocheckinperson(LoginID,LoginName) values ('",
                        (LoginID[i] ?? "").Replace("'", "''"),
                        "','",
                        (LoginName[i] ?? "").Replace("'", "''"),
                        "');"
                    }));
                }
            }
            if (!string.IsNullOrEmpty(Operation))
            {
                StrSql.Append("");
            }
            return DBAccess.OleDbHelper.ExecuteSql(DBAccess.OleDbHelper.Connection(DBName), StrSql.ToString());
        }
        public override int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // There is no where clause, so autocheckindays, autocheckindaystoggle and week are set
            // to the same values on every row in autocheckinperson.
            StrSql.Append(string.Concat(new string[]
            {
                "update autocheckinperson set autocheckindays= '",
                (begindate ?? "").Replace("'", "''"),
                "', autocheckindaystoggle='",
                (enddate ?? "").Replace("'", "''"),
                "', week = '",
                (weeks ?? "").Replace("'", "''"),
                "'"
            }));
            return DBAccess.OleDbHelper.ExecuteSql(DBAccess.OleDbHelper.Connection(DBName), StrSql.ToString());
        }
        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            StrSql.Append("select num from autocheckinperson where LoginID ='" + (LoginID ?? "").Replace("'", "''") + "'");
            // The result is the number of rows whose LoginID matches, not a num value. 0 means the
            // login is not in the list, and a login stored twice gives 2.
            return DBAccess.OleDbHelper.Query(DBAccess.OleDbHelper.Connection(DBName), StrSql.ToString()).Tables[0].Rows.Count;
        }
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            // where is appended directly to the table name, so it must be empty or begin with a
            // space and "where". The same text also filters the paged query below, which keeps
            // count consistent with the rows returned.
            string sqlCount = "select count(1) from autocheckinPerson" + where;
            count = Convert.ToInt32(DBAccess.OleDbHelper.GetSingle(DBAccess.OleDbHelper.Connection(DBName), sqlCount));
            StringBuilder StrSql = new StringBuilder();
            // page is used as a row offset, not a page number. For page=20 and pagesize=10 the
            // window is rn 21 to 30, with rows numbered by num.
            StrSql.Append(string.Format("select * from (select *, row_number() over (order by num) as rn from autocheckinPerson{0}) t where rn between {1} and {2}", where, page + 1, page + pagesize));
            return DBAccess.OleDbHelper.Query(DBAccess.OleDbHelper.Connection(DBName), StrSql.ToString()).Tables[0];
        }

        public override DataTable GetUserList(string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            StrSql.Append("SELECT Num,LoginID FROM EIDUSER");
            return DBAccess.OleDbHelper.Query(DBAccess.OleDbHelper.Connection(DBName), StrSql.ToString()).Tables[0];
        }

        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            // Only Eidpara rows with a non-empty TypeName are returned. Each one is reshaped into
            // ID, VALUES and num columns.
            StringBuilder StrSql = new StringBuilder("SELECT TypeName AS ID,TypeValues AS [VALUES],NumbData AS num FROM EidPara WHERE isnull(TypeName,'')<>''");
            return DBAccess.OleDbHelper.Query(DBAccess.OleDbHelper.Connection(DBName), StrSql.ToString()).Tables[0];
        }

        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            // This uses the same column shape as GetAlertUserConfiguration but keeps only type
            // names that contain QTO_Config_.
            StringBuilder StrSql = new StringBuilder("SELECT TypeName AS ID,TypeValues AS [VALUES],NumbData AS num FROM EidPara WHERE isnull(TypeName,'')<>'' AND TypeName  LIKE '%QTO_Config_%'");
            return DBAccess.OleDbHelper.Query(DBAccess.OleDbHelper.Connection(DBName), StrSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 保存公用参数数据
        /// </summary>
        /// <param name="DBName">数据库连接名</param>
        /// <param name="setData">需要保存的数据，每项以“||”分隔类型名与字段值</param>
        /// <returns>true 表示更新成功，false 表示更新失败</returns>
        public override bool SaveSetting(string DBName, string[] setData)
        {
            // A null or empty array makes no database call and still returns true.
            if (setData != null && (setData.Length) != 0)
            {
                foreach (string i in setData)
                {
                    // Each entry is split at its first "||" into the type name and the remaining
                    // set text. If an entry has no "||", IndexOf returns -1 and Substring throws.
                    string typeint = i.Substring(0, i.IndexOf("||"));
                    string typefild = i.Substring(i.IndexOf("||") + 2);
                    string value = "0";
                    // The prefix is chosen by testing substrings of the type name in order. "IC"
                    // is tested first, then "AC" without "AN", then "AN".
                    if (typeint.IndexOf("IC") != -1)
                    {
                        value = "IC||||";
                    }
                    else if (typeint.IndexOf("AC") != -1 && typeint.IndexOf("AN") == -1)
                    {
                        value = "AC||||";
                    }
                    else if (typeint.IndexOf("AN") != -1)
                    {
                        value = value == "True" ? "True" : "False";
                    }
                    StringBuilder Update = new StringBuilder("update eidpara set " + value + typefild + " where typeName='" + (typeint ?? "").Replace("'", "''") + "'");
                    // The loop stops at the first update that affects no rows and returns false.
                    // Updates already run for earlier entries are not undone.
                    if (DBAccess.OleDbHelper.ExecuteSql(DBAccess.OleDbHelper.Connection(DBName), Update.ToString()) <= 0)
                        return false;
                }

                return true;
            }
            return true;
        }

        /// <summary>
        /// 保存公用参数数据
        /// </summary>
        /// <param name="TypeName">更新类型名称，如：It0026</param>
        /// <param name="TypeValues">交易单元类型的值</param>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            // TypeValues is inserted unquoted as the set clause, so it must be a column
            // assignment. Only the type name is quoted.
            StringBuilder Up = new StringBuilder("update eidpara set " + TypeValues + " where typeName='" + (TypeName ?? "").Replace("'", "''") + "'");
            if (DBAccess.OleDbHelper.ExecuteSql(DBAccess.OleDbHelper.Connection(DBName), Up.ToString()) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取默认价格类型
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDefPriceID(string DbName)
        {
            // Every TypeName and TypeValues pair on the ERPA8SYSTEM rows is returned. Picking out
            // the default price entry is left to the caller.
            string StrSql = "SELECT TYPENAME,TYPEVALUES FROM EidPara WHERE PKID='ERPA8SYSTEM'";
            return DBAccess.OleDbHelper.Query(DBAccess.OleDbHelper.Connection(DbName), StrSql).Tables[0];
        }

        /// <summary>
        /// 图片印章类型盖章
        /// </summary>
        /// <param name="imgsrc">图片路径</param>
        /// <param name="imgimageBytes">图片二进制流</param>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            string StrSql = "select count(*) from eidpara where pkid='ERPSTObjs_StampBit' and typeValues='Signature'";
            // The image bytes travel with the count query through ExecuteSqlByDatabase. The path
            // update runs only when that call returns a positive value.
            if (DBAccess.OleDbHelper.ExecuteSqlByDatabase(DBAccess.OleDbHelper.Connection(DBName), StrSql, imgimageBytes) > 0)
            {
                // The path row is found by pkid here, while UploadImageSealsGy finds it by
                // typename.
                StrSql = "update eidpara set  typeintb00='" + (imgsrc ?? "").Replace("'", "''") + "' where pkid='ERPImageStampSealDict_Value'";
                return DBAccess.OleDbHelper.ExecuteSql(DBAccess.OleDbHelper.Connection(DBName), StrSql) > 0;
            }
            return false;
        }

        /// <summary>
        /// 上传图片印章类型盖章的图片路径
        /// </summary>
        /// <param name="imgsrc">图片路径</param>
        /// <param name="imgimageBytes">图片二进制流</param>
        /// <returns></returns>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // This single step writes only the path. imgimageBytes is not used.
            string strSql = "update eidpara set typeintb00='" + (imgsrc ?? "").Replace("'", "''") + "' where typename='ERPImageStampSealDict_Value'";
            return DBAccess.OleDbHelper.ExecuteSql(DBAccess.OleDbHelper.Connection(DBName), strSql) > 0;
        }


        public override bool DelImageSeals(string DBName)
        {
            //删除二进制图片
            string StrSql = "UPDATE eidpara SET imgdata=null WHERE pkid='ERPSTObjs_StampBit' AND typeValues='Signature' ";
            // The path is cleared only if clearing the image affected a row. If no Signature stamp
            // row exists, the method returns false and the path is left in place.
            if (DBAccess.OleDbHelper.ExecuteSql(DBAccess.OleDbHelper.Connection(DBName), StrSql) > 0)
            {
                StrSql = "UPDATE eidpara SET typeIntb00='' WHERE pkid='ERPImageStampSealDict_Value' ";
                return DBAccess.OleDbHelper.ExecuteSql(DBAccess.OleDbHelper.Connection(DBName), StrSql)>0;
            }
            return false;
        }

        public override bool DelImageSealsGy(string DBName)
        {
            // This clears only the path, matching the row by typeName. No image data is touched.
            string StrSql = "UPDATE eidpara SET typeintb00='' WHERE typeName='ERPImageStampSealDict_Value' ";
            return DBAccess.OleDbHelper.ExecuteSql(DBAccess.OleDbHelper.Connection(DBName), StrSql) > 0;
        }

        /// <summary>
        /// 获取价格顺序
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPricePriority(string DBName)
        {
            // top 1 guards against several ERPA8SYSTEM rows, but without an order by, which row is
            // returned is not fixed.
            string StrSql = "Select top 1 TypeIntB05,TypeValues FROM Eidpara WHERE PKID='ERPA8SYSTEM' ";
            return DBAccess.OleDbHelper.Query(DBAccess.OleDbHelper.Connection(DBName), StrSql).Tables[0];
        }
    }
}
