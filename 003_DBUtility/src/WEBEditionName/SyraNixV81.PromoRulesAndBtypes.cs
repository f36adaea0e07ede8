/*
 * Builds SQL Server text for the promotion rule tables and runs it through an OleDb helper against
 * a database chosen by name. The rule list and the customer list are paged with row_number() and
 * TOP. Each paged query is paired with a count query that uses the same conditions and returns its
 * total through a ref parameter. Values spliced in as numbers first pass through SqlNumbers.
 * GetPromoBtype calls CreatPromoStock first, then GetNoClient when btypeids are given, and only
 * then reads the page.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Data.OleDb;
using System;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Each non-empty argument adds one "and" condition to a single filter. The page query and
        /// the count query share that filter, so counts matches the rows the page is cut from. Null
        /// or empty arguments add nothing, and with all of them empty every row of t_p_rule
        /// qualifies.
        /// </summary>
        public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            string sqlFilter = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId))
            {
                // ptypeId is a comma-separated id list. If it holds any other character,
                // SqlNumbers turns it into NULL, and "in(NULL)" matches no rows.
                sqlFilter = sqlFilter + string.Format("  and TYPEID in({0})", SqlNumbers(ptypeId));  //货品类别
            }
            if (!string.IsNullOrEmpty(strDateLD))
            {
                // The LD dates filter strdate1 and endtime, and the CX dates filter btime and
                // etime. Each column is cast to date, so the time of day is ignored.
                sqlFilter = sqlFilter + string.Format("  and CAST(strdate1 as date) >='{0}'", SqlText(strDateLD));  //开始时间
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                sqlFilter = sqlFilter + string.Format("  and CAST(endtime as date)<='{0}'", SqlText(endDateLD));  //结束时间
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                sqlFilter = sqlFilter + string.Format("  and CAST(btime as date)>='{0}'", SqlText(strDateCX));  //开始时间
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                sqlFilter = sqlFilter + string.Format("  and  CAST(etime as date)<='{0}'", SqlText(endDateCX));  //结束时间
            }
            // ROW_INDEX is compared against page directly, so page acts as a row offset. For
            // example, page=20 and pageSize=10 start after row 20 and take at most 10 rows.
            string subSql = string.Format(@"SELECT  TOP {2} * FROM (select row_number() over(order by t_p_rule.id) as ROW_INDEX,* from t_p_rule where 1=1 {0}) table1 where ROW_INDEX>{1}", sqlFilter, page, pageSize);

            string sqlCount = string.Format(@"select count(*) from t_p_rule where 1=1 {0}", sqlFilter);
            // counts is set before the page is fetched, using a second connection from
            // DataProvider.
            counts = Convert.ToInt32(OleDbHelperReference.ExecuteData(DataProvider.GetConnection(DBName), sqlCount));
            return OleDbHelperReference.ExecuteDataset(DataProvider.GetConnection(DBName), subSql).Tables[0];
        }

        /// <summary>
        /// Returns true without reading any argument or touching the database.
        /// </summary>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            return true;
        }

        public override bool DelPrmnotionData(string Id, string DBName)
        {
            // A non-numeric Id becomes "NULL", so "ID=NULL" matches nothing and the method returns
            // false.
            Id = SqlNumbers(Id);
            string[] strSQL = new string[5];
            // The five pieces join into one update that sets Retail_Input rows with this rule as
            // RecordSource to State 2, the current time, user 1 and name "系统". Each value's
            // closing quote starts the next piece. The update must come before the t_p_rule
            // delete, because its subquery finds the ID in t_p_rule.
            strSQL[0] = @"update Retail_Input set State=2,StateDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            strSQL[1] = "',StateUserid='" + 1;
            strSQL[2] = "',StateUserName='" + "系统";
            strSQL[3] = "'where RecordSource in(select ID from t_p_rule where ID=" + Id;
            strSQL[4] = ")";

            string sql = string.Concat(strSQL);
            // Each delete is appended with a leading space, and the whole batch is sent in one
            // call. The rule row goes first, then its t_p_info, t_p_bill and t_p_btype rows,
            // matched by RULEID.
            sql += string.Format(@" delete from t_p_rule where ID={0}", Id);
            sql += string.Format(@" delete from t_p_info where RULEID={0}", Id);
            sql += string.Format(@" delete from t_p_bill where RULEID={0}", Id);
            sql += string.Format(@" delete from t_p_btype where RULEID={0}", Id);

            // Returns true only when the batch reports affected rows.
            if (OleDbHelperReference.ExecuteNonQuery(DataProvider.GetConnection(DBName), sql) > 0)
            {
                return true;
            }
            return false;
        }

        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            // "top 1" with "CREATETIME DESC" returns at most the newest rule of that BILLTYPE. The
            // table is empty when there is none.
            string subsql = string.Concat(@" SELECT top 1 * from t_p_rule where BILLTYPE=", SqlNumbers(type), @" ORDER BY CREATETIME DESC ");
            return OleDbHelperReference.ExecuteDataset(DataProvider.GetConnection(DBName), subsql).Tables[0];
        }

        /// <summary>
        /// btypeid is a comma-separated list of "id_flag" entries. For example, "12_True,7_False"
        /// builds "(12,0)", because a "False" entry adds 0 instead of its id. An entry without '_',
        /// or a null btypeid, throws inside the try, and the method returns false.
        /// </summary>
        public bool GetNoClient(string btypeid, string billNid, string DBName)
        {
            try
            {
                string[] list = btypeid.Split(',');
                string sqlbill = "(";
                string sqlbacthbtypeid = string.Empty;  //批量加入的往来单位

                for (int i = 0; i < list.Length; i++)
                {
                    string id = list[i];
                    if (id.Split('_')[1] == "False")
                    {
                        sqlbill += i == 0 ? @"0" : @",0";
                    }
                    else
                    {
                        if (i == 0)
                        {
                            sqlbill += SqlNumbers(id.Split('_')[0]);
                        }
                        else
                        {
                            sqlbill += "," + SqlNumbers(id.Split('_')[0]);
                        }
                    }

                }

                sqlbill += ")";
                // If no t_p_bill rows match these BTYPEIDs with BILLTYPE billNid, the method
                // returns true and inserts nothing.
                string sql = string.Format(@"SELECT BTYPEID, BILLTYPE from t_p_bill where BTYPEID in{0} and BILLTYPE={1}", sqlbill, SqlNumbers(billNid));
                DataTable dt = OleDbHelperReference.ExecuteDataset(DataProvider.GetConnection(DBName), sql).Tables[0];
                if (dt == null || dt.Rows.Count < 1)
                {
                    return true;
                }

                foreach (DataRow row in dt.Rows)
                {
                    // Each matched row gets one insert that copies its BTYPEID and BILLTYPE with
                    // RULEID 0 and ISINPUT 0. The inserts are joined by semicolons into one batch.
                    sqlbacthbtypeid += string.Format(@"insert into t_p_bill(RULEID,BTYPEID,BILLTYPE,ISINPUT)values({0},{1},{2},{3});", 0, row[0], row[1], 0);
                }

                // 批量加入
                if (OleDbHelperReference.ExecuteNonQuery(DataProvider.GetConnection(DBName), sqlbacthbtypeid) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when GetNoClient reports false, so callers must handle a null table.
        /// Otherwise it returns one page of the BILLTYPE 3 t_p_bill rows whose RULEID is billNid.
        /// </summary>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            bool isDataBase = CreatPromoStock(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetNoClient(btypeid, billNid, DBName))
                {
                    return null;
                }
            }

            // The inner subquery numbers only this rule's BILLTYPE 3 rows by ID. ROW_INDEX>page
            // skips that many rows and TOP takes the next pagesize, so page is a row offset, as in
            // GetPromoRule. isnull turns an unmatched base_btype name into ''. CUSTOMNO through
            // TEL are constant empty strings, so the table always has those columns.
            string subsql = string.Format(@"  SELECT top {0} t_p_bill.ID STYLEID,t_p_bill.BTYPEID,isnull(base_btype.BILLNAME,'')BILLNAME,t_p_bill.ISINPUT,CAST('' as VARCHAR)CUSTOMNO,CAST('' as VARCHAR)ESTABLISHDATE,CAST('' as VARCHAR)ADDRESS,CAST('' as VARCHAR)TAXNO,CAST('' as VARCHAR)TEL  from t_p_bill 
inner join (SELECT row_number() over(order by ID) as ROW_INDEX,ID from t_p_bill where RULEID={2} and BILLTYPE=3)t_p_bill1 on t_p_bill1.ID=t_p_bill.ID
left  join base_btype on t_p_bill.BTYPEID=base_btype.id  where ROW_INDEX>{1} and t_p_bill.RULEID={2} and t_p_bill.BILLTYPE=3 ", pagesize, page, SqlNumbers(billNid));

            // Counts with the same RULEID and BILLTYPE conditions as the page.
            string subsqlcount = string.Format(@" select count(*) from t_p_bill where  RULEID ={0} and BILLTYPE=3", SqlNumbers(billNid));

            count = Convert.ToInt32(OleDbHelperReference.ExecuteData(DataProvider.GetConnection(DBName), subsqlcount));

            return OleDbHelperReference.ExecuteDataset(DataProvider.GetConnection(DBName), subsql).Tables[0];
        }

        /// <summary>
        /// Deletes a row only when both its id and its RULEID match. Returns true when a row was
        /// removed.
        /// </summary>
        public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName)
        {
            string sql = string.Format(@"delete from t_p_bill where id={0} and RULEID={1}", SqlNumbers(btypeid), SqlNumbers(billnumberId));
            if (OleDbHelperReference.ExecuteNonQuery(DataProvider.GetConnection(DBName), sql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The count from sysobjects comes back as a string. When it is "0", the method returns
        /// true at once and rebuilds nothing. Otherwise the batch drops any leftover temp table and
        /// copies promostock into a fresh one. It then drops and recreates promostock with the same
        /// columns and copies the rows back, so ID is renumbered from 1, and finally drops the temp
        /// table. The result is true when the batch reports affected rows.
        /// </summary>
        public bool CreatPromoStock(string DBName)
        {
            StringBuilder errorbuilder = new StringBuilder();

            string sql = "SELECT COUNT(1) FROM sysobjects WHERE server_ID=object_id('promostock') ";
            if (OleDbHelperReference.GetHvalue(DataProvider.GetConnection(DBName), sql) == "0")
            {
                return true;
            }

            errorbuilder = new StringBuilder();

            errorbuilder.AppendLine(@" IF EXISTS(SELECT * FROM sysobjects where server_ID=object_ID(N'[DBO].[promostockTemp0759]'))");
            errorbuilder.AppendLine(@" BEGIN");
            errorbuilder.AppendLine(@" DROP TABLE promostockTemp0759");
            errorbuilder.AppendLine(@" END");
            errorbuilder.AppendLine(@" create table promostockTemp0759 ( ID      bigint          IDENTITY(1,1),  STOCKID int null, GID      int NULL,  SIZE     varchar(250)    NULL,  COLOR    varchar(250)    NULL, DEPOTID int NULL,PHOTO    ntext NULL)");
            errorbuilder.AppendLine(@" insert promostockTemp0759(STOCKID,GID,SIZE,COLOR,DEPOTID,PHOTO)");
            errorbuilder.AppendLine(@" select STOCKID,GID,SIZE,COLOR,DEPOTID,PHOTO from promostock");
            errorbuilder.AppendLine(@" DROP TABLE promostock");
            errorbuilder.AppendLine(@" create table promostock ( ID      bigint          IDENTITY(1,1),  STOCKID int null, GID      int NULL,  SIZE     varchar(250)    NULL,  COLOR    varchar(250)    NULL, DEPOTID int NULL,PHOTO    ntext NULL)");
            errorbuilder.AppendLine(@" insert promostock(STOCKID,GID,SIZE,COLOR,DEPOTID,PHOTO)");
            errorbuilder.AppendLine(@" select STOCKID,GID,SIZE,COLOR,DEPOTID,PHOTO from promostockTemp0759");
            errorbuilder.AppendLine(@" DROP TABLE promostockTemp0759");


            return OleDbHelperReference.ExecuteNonQuery(DataProvider.GetConnection(DBName), errorbuilder.ToString()) > 0;
        }

        /// <summary>
        /// Null or empty input comes back unchanged, and "1, 2,3" also passes as is. A value
        /// containing "--", such as "3--", or any other character, such as "1;x", becomes "NULL".
        /// </summary>
        private static string SqlNumbers(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            if (value.Contains("--"))
            {
                return "NULL";
            }
            foreach (char c in value)
            {
                if ((c < '0' || c > '9') && c != ',' && c != '-' && c != ' ')
                {
                    return "NULL";
                }
            }
            return value;
        }
    }
}
