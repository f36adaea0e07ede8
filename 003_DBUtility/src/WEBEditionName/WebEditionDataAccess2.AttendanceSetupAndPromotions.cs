/*
 * Reads and writes a company's attendance settings and promotion records in the database chosen by
 * DBName. Each method builds SQL text and runs it through DbHelperSQL on a connection from
 * SqlHelper.GetConnection. SaveAttendanceData and UpdateLatitudeLongitude both count rows in
 * company_attendancesetting first, inserting a row when the table is empty and updating otherwise,
 * so either can create the row the other later updates. GetAttendanceSetting reads the first
 * non-deleted row back. The promotion methods seed a dictionary of promotion business types,
 * soft-delete a promotion with its detail rows, and find the highest numeric bill code for a
 * prefix.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        #region 机构考勤相关
        /// <summary>
        /// 保存考勤设置
        /// </summary>
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime,
            string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress,
            string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            // iResult holds the affected-row count from whichever branch runs; if the statement
            // changes nothing it stays 0 and the method returns false.
            int iResult = 0;
            string sqlCheck = "SELECT count(*) FROM company_attendancesetting";
            // The count is compared as text, so only "0" selects the insert branch; a count of 1
            // or more goes to the update.
            if (DbHelperSQL.Query(SqlHelper.GetConnection(DBName), sqlCheck).Tables[0].Rows[0][0].ToString() == "0")
            {
                // The pieces are joined with no separator, and each value sits between "','"
                // pieces. The INSERT column list and the value order must stay aligned:
                // KaoqinEndTime is second and KaoqinBeginTime ninth. Created is stamped with local
                // time and Deleted is set to 0, so GetAttendanceSetting can see the row.
                string[] strSql2 = {
                                   "insert into company_attendancesetting(ID,KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,kaoqincompanylat,KaoqinBeginTime,Created,Kaoqinrange,ifPhoto,Deleted) values (NEWID(),'",
                                   EscapeSqlLiteral(KaoqinWeeks),"','",
                                   EscapeSqlLiteral(KaoqinEndTime),"','",
                                   EscapeSqlLiteral(KaoqinLAteTime),"','",
                                   EscapeSqlLiteral(KaoqinLAteTime2),"','",
                                   EscapeSqlLiteral(KaoqinoverTime),"','",
                                   EscapeSqlLiteral(KaoqinoverTime2),"','",
                                   EscapeSqlLiteral(Kaoqincompanyaddress),"','",
                                   EscapeSqlLiteral(kaoqincompanylat),"','",
                                   EscapeSqlLiteral(KaoqinBeginTime),"','",
                                   DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),"','",
                                   EscapeSqlLiteral(Kaoqinrange),"','",
                                   EscapeSqlLiteral(ifPhoto),"',0)"
                                            };
                string strSql = string.Join("", strSql2);
                iResult = DbHelperSQL.ExecuteSql(SqlHelper.GetConnection(DBName), strSql);
            }
            else
            {
                // The update has no WHERE clause, so it rewrites these columns on every row in the
                // table. It stamps Modify rather than Created and leaves lonLat and Deleted
                // untouched.
                string[] strSql1 = {
                                        "update company_attendancesetting set KaoqinWeeks='",EscapeSqlLiteral(KaoqinWeeks),
                                        "',KaoqinEndTime='",EscapeSqlLiteral(KaoqinEndTime),
                                        "',KaoqinLAteTime='",EscapeSqlLiteral(KaoqinLAteTime),
                                        "',KaoqinLAteTime2='",EscapeSqlLiteral(KaoqinLAteTime2),
                                        "',KaoqinoverTime='",EscapeSqlLiteral(KaoqinoverTime),
                                        "',KaoqinoverTime2='",EscapeSqlLiteral(KaoqinoverTime2),
                                        "',Kaoqincompanyaddress='",EscapeSqlLiteral(Kaoqincompanyaddress),
                                        "',kaoqincompanylat='",EscapeSqlLiteral(kaoqincompanylat),
                                        "',KaoqinBeginTime='",EscapeSqlLiteral(KaoqinBeginTime),
                                        "',Modify='",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                        "',Kaoqinrange='",EscapeSqlLiteral(Kaoqinrange),
                                        "',ifPhoto='",EscapeSqlLiteral(ifPhoto),"'"
                                    };

                string strSql = string.Join("", strSql1);
                iResult = DbHelperSQL.ExecuteSql(SqlHelper.GetConnection(DBName), strSql);
            }

            return iResult > 0 ? true : false;
        }
        /// <summary>
        /// 修改门店经纬度
        /// </summary>
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            // This is the same existence test as in SaveAttendanceData, but the count is read with
            // GetSingle and compared as an integer.
            string sqlCheck = "SELECT count(*) FROM company_attendancesetting";
            string strSql = string.Empty;
            if (Convert.ToInt32(DbHelperSQL.GetSingle(SqlHelper.GetConnection(DBName), sqlCheck)) > 0)
                strSql = string.Format(@"UPDATE company_attendancesetting SET lonLat='{0}'", EscapeSqlLiteral(lonLat));
            else
            {
                // With no row yet, a full row is created with fixed default times and flags so
                // later reads find values. The same timestamp fills both Created and Modify
                // through the repeated {1} placeholder.
                strSql = string.Format(@"insert into company_attendancesetting(ID,lonLat,Created,
                                         Modify,Deleted,KaoqinBeginTime,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,
                                         KaoqinoverTime,KaoqinoverTime2,KaoqinWeeks,Kaoqincompanyaddress,kaoqincompanylat,
                                         Kaoqinrange,ifPhoto)
                                         values (NEWID(),'{0}','{1}','{1}',0,'9:00','18:00','9:30','9:30','0:30','0:30',0,null,null,0,'否')",
                                EscapeSqlLiteral(lonLat), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            // Returns true only if the helper reports at least one affected row.
            return DbHelperSQL.ExecuteSql(SqlHelper.GetConnection(DBName), strSql) > 0;
        }
        /// <summary>
        /// 获取考勤设置
        /// </summary>
        public override DataTable GetAttendanceSetting(string DBName)
        {
            // Only rows with Deleted=0 are considered, and at most one is returned; if none exists
            // the returned table has no rows.
            string sql = @"SELECT top 1 lonLat,KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinoverTime,
                             ifPhoto,Kaoqincompanyaddress,kaoqincompanylat,Kaoqinrange,KaoqinBeginTime,KaoqinLAteTime2,KaoqinoverTime2
                        FROM company_attendancesetting where  Deleted=0";
            return DbHelperSQL.Query(SqlHelper.GetConnection(DBName), sql).Tables[0];
        }
        #endregion
        #region 周期促销活动相关

        /// <summary>
        /// Seeds the Promo_Btype entries in sys_Extdict: one entry with no Name plus four named
        /// entries with Sydm '01' to '04' and orderby 1 to 4, five rows in all.
        /// </summary>
        public bool CreatePromoBtype(string DBName)
        {
            StringBuilder oSqlStr = new StringBuilder();
            // The trailing space in 'Promo_Btype ' still matches the stored 'Promo_Btype', because
            // SQL Server pads strings before an equality comparison; the DELETE below behaves the
            // same way.
            string sqlCheck = "SELECT count(*) FROM sys_Extdict  WHERE ClassOpt = 'Promo_Btype '";
            // Exactly five rows means the seed is already present and nothing is written. Any
            // other count, lower or higher, leads to the delete and re-insert.
            if (DbHelperSQL.GetSingle(SqlHelper.GetConnection(DBName), sqlCheck).ToString() == "5")
                return true;
            oSqlStr = new StringBuilder();
            // Deleting first means a rerun after a partial or extra set does not stack duplicate
            // rows on top of it.
            oSqlStr.Append(@"DELETE FROM sys_Extdict  WHERE ClassOpt = 'Promo_Btype '");
            oSqlStr.Append(@"INSERT INTO sys_Extdict (Sypk,Syid,Sydm,ClassOpt,Deleted,Created,
            Modify,Nouse,Flag,Type,Notes,InnerLogicCode,Company_id)
            VALUES (NEWID(),0,'1','Promo_Btype',0,GETDATE(),GETDATE(), 0,0,-1,NULL,0,'0b76abb0-8130-4410-98bd-051b9ab34d95');");
            oSqlStr.Append(@"INSERT INTO sys_Extdict (Sypk,Syid, Sydm, Name,ClassOpt,Deleted,Created,
            Modify, Nouse,Flag,orderby,Type,Notes,InnerLogicCode,Company_id)
            VALUES (NEWID(), 0,  '01', '家庭装修' ,'Promo_Btype',0, GETDATE(), GETDATE(),  0,0,  1,NULL,0,0,'0b76abb0-8130-4410-98bd-051b9ab34d95');");
            oSqlStr.Append(@"INSERT INTO sys_Extdict(Sypk,Syid,Sydm,Name,ClassOpt,Deleted,Created,
            Modify,Nouse,Flag,orderby,Type,Notes,InnerLogicCode,Company_id)
            VALUES (NEWID(), 0, '02', '公装',  'Promo_Btype',0,GETDATE(), GETDATE(),  0,0,  2,NULL,0,0,'0b76abb0-8130-4410-98bd-051b9ab34d95');");
            oSqlStr.Append(@"INSERT INTO sys_Extdict(Sypk, Syid,Sydm, Name,ClassOpt,Deleted, Created,
            Modify,Nouse,Flag,orderby,Type,Notes,InnerLogicCode,Company_id)
            VALUES (NEWID(),0,'03','大客户',   'Promo_Btype',0,GETDATE(), GETDATE(),  0, 0, 3,NULL,0,0,'0b76abb0-8130-4410-98bd-051b9ab34d95');");
            oSqlStr.Append(@"INSERT INTO sys_Extdict(Sypk,Syid,Sydm,Name,ClassOpt,Deleted,
            Created,Modify,Nouse,Flag,orderby,Type,Notes,InnerLogicCode,Company_id)
            VALUES (NEWID(),0,'04','直营客户','Promo_Btype',0,GETDATE(),GETDATE(),0,0,4,NULL,0,0,'0b76abb0-8130-4410-98bd-051b9ab34d95');");

            // The delete and the five inserts go to the server as a single batch. The helper's
            // result is ignored, and the method returns true once the call returns.
            DbHelperSQL.ExecuteSql(SqlHelper.GetConnection(DBName), oSqlStr.ToString());
            return true;
        }

        /// <summary>
        /// 查询周期促销规则
        /// </summary>
        public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            return new DataTable();
        }
        /// <summary>
        /// 订货定制促销明细(新增)
        /// </summary>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            return false;
        }
        #endregion
        /// <summary>
        /// 根据Id删除订货定制促销动作单及明细
        /// </summary>
        public override bool DelPrmnotionData(string Id, string DBName)
        {
            // The id is escaped once and reused in all five statements of the batch.
            string safeId = EscapeSqlLiteral(Id);
            #region sql
            // Soft-deletes the promotion header: sets Deleted=1, stamps Modify, sets operation to
            // 'P' and increments versions.
            string[] strSql1 = {
                                    "update t_Promotion set Deleted=1,Modify='",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                    "',operation='P',versions=versions+1 where ID='",safeId,"';"
                                };
            #endregion
            string strSql = string.Join("", strSql1);
            // The four detail tables get the same flag, operation and version bump, matched by
            // PromotionID instead of ID, but they do not stamp Modify.
            strSql = strSql + " update t_Prmnotion_addspmsg set Deleted=1,operation='P',versions=versions+1 where PromotionID='" + safeId + "';";
            strSql = strSql + " update t_Prmnotion_JFZH set Deleted=1,operation='P',versions=versions+1 where PromotionID='" + safeId + "';";
            strSql = strSql + " update t_Prmnotion_Period set Deleted=1,operation='P',versions=versions+1 where PromotionID='" + safeId + "';";
            strSql = strSql + " update t_Prmnotion_Tcdp set Deleted=1,operation='P',versions=versions+1 where PromotionID='" + safeId + "';";

            // All five statements run in one call, and the method returns true when the helper
            // reports a count above zero.
            if (DbHelperSQL.ExecuteSql(SqlHelper.GetConnection(DBName), strSql) > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 获取最大单号
        /// </summary>
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            // Strips the prefix from each matching BillCode, converts the remainder to a number
            // and returns the largest. For example, type "CX" with codes CX0005 and CX0012 gives 5
            // and 12, so the returned row holds 12. A remainder that is not numeric makes the
            // conversion raise an error. The inner query keeps at most 1000 rows in descending
            // order, and the outer query re-sorts and takes the top one. Company_id is matched
            // against a fixed literal. When no code matches, the table has no rows.
            string sqlId = string.Format(@"SELECT top 1 BillCode FROM(
	                              SELECT top 1000  convert(numeric(38,0),REPLACE(BillCode ,'{0}','')) as BillCode
	                                from t_Promotion 
	                                WHERE BillCode LIKE '{0}%' 
	                                AND Company_id = '{1}' AND Deleted=0 
	                                order by convert(numeric(38,0), replace(BillCode,'{0}','0'))  desc
                                ) as e order by BillCode desc", EscapeSqlLiteral(type), "9ece2c70-21f0-4051-a705-53ab4b803237");
            return DbHelperSQL.Query(SqlHelper.GetConnection(DBName), sqlId).Tables[0];
        }
    }
}
