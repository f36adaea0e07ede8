/*
 * Reads and writes table-layout settings, image records, holidays, product types and per-client
 * alarm settings in a SQLite database chosen by DBName. Each working method builds its SQL text
 * from fragments held in SQLstr plus the caller's values. It then either reads through
 * DbHelperSQLite.Query, returning the first result table, or writes through
 * SQLiteHelper.ExecuteSql, which yields an affected-row count. GetCusPtypeAlarmSet chains the most
 * steps: it makes sure a settings row exists for the client, writes one linked row per matching
 * type, then returns the refreshed list.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using DBUtility;
using System.Web.Security;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : WEBEditionName.BaseWEBEditionName
    {
        /// <summary>
        /// 删除往来单位
        /// </summary>
        /// <param name="Nub">单位编号</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>是否成功</returns>
        public override bool DelTrade(int Nub, string DBName)
        {
            return false;
        }

        /// <summary>
        /// 增加往来单位
        /// </summary>
        /// <param name="tradeName">单位名称</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>false</returns>
        public override bool AddTrade(string tradeName, string DBName)
        {
            return false;
        }

        /// <summary>
        /// 得到欠款数据
        /// </summary>
        /// <param name="loginId">登录用户Id</param>
        /// <param name="cusname">单位名称</param>
        /// <param name="nub">单位编号</param>
        /// <param name="pageSize">页数</param>
        /// <param name="page">页码</param>
        /// <param name="count">总数量</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>欠款数据</returns>
        public override DataTable GetData(string loginId, string cusname, string nub,
            int pageSize, int page, ref int count, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 得到导出欠款数据
        /// </summary>
        /// <param name="loginId">用户Id</param>
        /// <param name="cusname">名称</param>
        /// <param name="nub">编号</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>欠款数据</returns>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 得到往来单位名称
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns>往来单位表</returns>
        public override DataTable GetCusName(string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 得到类别数据
        /// </summary>
        /// <param name="loginId">登录用户Id</param>
        /// <param name="cusname">单位名称</param>
        /// <param name="nub">单位编号</param>
        /// <param name="pageSize">页数</param>
        /// <param name="page">页码</param>
        /// <param name="count">总数量</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>类别数据</returns>
        public override DataTable GetContent(string loginId, string cusname, string nub,
            int pageSize, int page, ref int count, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 得到消费排名
        /// </summary>
        /// <param name="begindate">开始日期</param>
        /// <param name="enddate">结束日期</param>
        /// <param name="btypeid">往来单位id</param>
        /// <param name="loginid">登录id</param>
        /// <param name="pageSize">页数</param>
        /// <param name="page">页码</param>
        /// <param name="count">总数量</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>消费表</returns>
        public override DataTable GetCustomerCard(string begindate, string enddate,
            string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            return new DataTable();
        }

        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            return dtTitle;
        }

        /// <summary>
        /// 得到导出的计期卡信息
        /// </summary>
        /// <param name="begindate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="btypeid">往来单位的id</param>
        /// <param name="loginid">登录的id</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>计期卡信息</returns>
        public override DataTable GetExcelCustomerCard(string begindate, string enddate,
            string btypeid, string loginid, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 得到导出的单据详细(DataTable)
        /// </summary>
        /// <param name="billnumberid">单据Id</param>
        /// <param name="pageSize">页数</param>
        /// <param name="page">页码</param>
        /// <param name="count">总数量</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>导出的单据详细(DataTable)</returns>
        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 得到单据记录(DataTable)
        /// </summary>
        /// <param name="btypeid">往来单位BTypeid</param>
        /// <param name="loginid">登录Id</param>
        /// <param name="pageSize">页数</param>
        /// <param name="pIndex">页码</param>
        /// <param name="recordCount">总数量</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>单据记录(DataTable)</returns>
        public override DataTable GetBillListData(string btypeid, string loginid,
            int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 获取表格列宽
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns>表格列宽</returns>
        public override DataTable GetTableSet(string DBName)
        {
            string strSql = SQLstr.GetTableSetTitle;
            // The query returns a DataSet, and only the table at index Ordinal.Zero is handed
            // back, so any further result sets the SQL might produce are dropped.
            return DbHelperSQLite.Query(SQLiteHelper.GetConnection(DBName), strSql).Tables[Ordinal.Zero];
        }

        /// <summary>
        /// 获取全部表格设置
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <returns>表格设置</returns>
        public override DataTable GetTableSetAll(string DbName)
        {
            string strSql = SQLstr.GetTableSetAll;
            // Same read path as GetTableSet, only with the fuller SQLstr.GetTableSetAll query, so
            // callers get every settings column rather than just the title layout.
            return DbHelperSQLite.Query(SQLiteHelper.GetConnection(DbName), strSql).Tables[Ordinal.Zero];
        }

        /// <summary>
        /// 修改排序
        /// </summary>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // All four values must pass the BoolStrIsNull check. If any one is empty, the nested
            // ifs fall through to the final false and no SQL is run.
            if (!StringHelper.BoolStrIsNull(Num))
            {
                if (!StringHelper.BoolStrIsNull(Sort))
                {
                    if (!StringHelper.BoolStrIsNull(Numon))
                    {
                        if (!StringHelper.BoolStrIsNull(Sorton))
                        {
                            // Two updates are joined into one batch. With Ordinal.One as 1, Sort
                            // "5" for Num and Sorton "4" for Numon give Num the position 4 and
                            // Numon the position 5, so the two rows trade places.
                            string strsqlleft = string.Format(SQLstr.GetTableSetMove, StringHelper.GetInt(Sort) - Ordinal.One, Num);
                            strsqlleft += string.Format(SQLstr.GetTableSetMove, StringHelper.GetInt(Sorton) + Ordinal.One, Numon);
                            // The count covers both statements of the batch together. True is
                            // returned only when it is greater than Ordinal.One, so a single
                            // affected row still reports false.
                            if (SQLiteHelper.ExecuteSql(SQLiteHelper.GetConnection(DBName), strsqlleft) > Ordinal.One)
                            {
                                return Ordinal.True;
                            }
                            return Ordinal.False;
                        }
                    }
                }
            }
            return Ordinal.False;
        }

        /// <summary>
        /// 修改往来单位隐藏属性
        /// </summary>
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            //假删除
            string strsql = string.Format(SQLstr.GetTableSetIsHide, isHide, BillName);
            // As in TabSetMove, success means the affected count exceeds Ordinal.One, not merely
            // that some row changed.
            if (SQLiteHelper.ExecuteSql(SQLiteHelper.GetConnection(DBName), strsql) > Ordinal.One)
            {
                return Ordinal.True;
            }
            return Ordinal.False;
        }

        /// <summary>
        /// 得到图片类型
        /// </summary>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            // An empty typeName leaves type as an empty string, so the concatenated query below
            // carries no image-type filter.
            string type = string.Empty;
            if (!StringHelper.BoolStrIsNull(typeName))
            {
                // typeName passes through EscapeSql before it is placed in the GetImageTypeName
                // template, followed by the GetImageTypeWhere fragment.
                type = string.Format(SQLstr.GetImageTypeName, EscapeSql(typeName), SQLstr.GetImageTypeWhere);
            }
            // The query is ImageView, then the escaped Billid, GetImageTypeWhere, the optional
            // type filter, and finally GetImageInputCode, in that order.
            string strSql = string.Concat(SQLstr.ImageView, EscapeSql(Billid), SQLstr.GetImageTypeWhere,
                type, SQLstr.GetImageInputCode);
            return DbHelperSQLite.Query(SQLiteHelper.GetConnection(DBName), strSql).Tables[Ordinal.Zero];
        }

        /// <summary>
        /// 保存节假日
        /// </summary>
        /// <param name="KaoqinDate">考勤日期</param>
        /// <param name="type">节假日类型</param>
        /// <returns>返回值</returns>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            // The first statement places KaoqinDate and type between the HolidayUpdatE,
            // HolidayTinyint and HolidayUpdateEnd fragments. Both values go in as given, with no
            // escaping.
            string strsql = String.Concat(SQLstr.HolidayUpdatE, KaoqinDate, SQLstr.HolidayTinyint, type, SQLstr.HolidayUpdateEnd);
            // A second statement is appended to the same batch. It carries the date, the type and
            // the current local time formatted with SQLstr.HolidayTime, separated by HolidaySplit.
            strsql = String.Concat(strsql, SQLstr.HolidayDel, KaoqinDate, SQLstr.HolidaySplit, type, SQLstr.HolidaySplit,
                DateTime.Now.ToString(SQLstr.HolidayTime), SQLstr.HolidayDelEnd);
            // Unlike the bool methods, this returns the raw affected count for the whole
            // two-statement batch, leaving callers to judge success.
            return SQLiteHelper.ExecuteSql(SQLiteHelper.GetConnection(DBName), strsql);
        }

        /// <summary>
        /// 得到假期信息
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            string strSql = SQLstr.HolidayList;
            // The query text is fixed, so every call returns the same full holiday list from the
            // chosen database.
            return DbHelperSQLite.Query(SQLiteHelper.GetConnection(DBName), strSql).Tables[Ordinal.Zero];
        }

        /// <summary>
        /// 删除假期
        /// </summary>
        public override int DelHolidayData(string num, string DBName)
        {
            // num is formatted straight into the DelHoliday template ahead of DelHolidayWhere, and
            // the affected count is returned unchanged.
            string strSql = string.Format(SQLstr.DelHoliday, num, SQLstr.DelHolidayWhere);
            return SQLiteHelper.ExecuteSql(SQLiteHelper.GetConnection(DBName), strSql);
        }

        /// <summary>
        /// 得到商品库存
        /// </summary>
        /// <param name="StartTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="cusid">往来单位Id</param>
        /// <param name="empid">员工Id</param>
        /// <param name="pageSize">页数</param>
        /// <param name="page">页码</param>
        /// <param name="count">总数量</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>商品库存</returns>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid,
            string empid, int pageSize, int page, ref int count, string DBName)
        {
            return new DataTable();
        }

        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // typeId is formatted into the PtypeType template together with PtypeTypeWhere, and
            // the first result table is returned.
            string strSql = string.Format(SQLstr.PtypeType, typeId, SQLstr.PtypeTypeWhere);
            return DbHelperSQLite.Query(SQLiteHelper.GetConnection(DBName), strSql).Tables[Ordinal.Zero];
        }

        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            string strSql = SQLstr.DelPtypeAlarm;
            // Success here needs only one affected row, a count above Ordinal.Zero, whereas
            // TabSetMove and UpdatSetIsHide need more than Ordinal.One.
            return SQLiteHelper.ExecuteSql(SQLiteHelper.GetConnection(DBName), strSql) > Ordinal.Zero;
        }

        /// <summary>
        /// 得到往来单位警报设置
        /// </summary>
        /// <param name="btypeid">往来单位的ID</param>
        /// <param name="ptypeid">类型的Id</param>
        /// <param name="DBName">数据库的名字</param>
        /// <returns>往来单位警报设置</returns>
        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            // Looks up the alarm-settings row for btypeid. Its id, AllId, becomes the parent key
            // for every type row written later in this method.
            string strSql = string.Format(SQLstr.ClientAlarmSet, btypeid, SQLstr.ClientAlarmSetO);
            DataTable dtType = DbHelperSQLite.Query(SQLiteHelper.GetConnection(DBName), strSql).Tables[Ordinal.Zero];
            string AllId = string.Empty;
            if (dtType.Rows.Count > Ordinal.Zero)
            {
                // When rows exist, only the first row's SQLstr.ListPSql column is used as AllId.
                AllId = dtType.Rows[Ordinal.Zero][SQLstr.ListPSql].ToString();
            }
            else
            {
                // No settings row exists for this client, so a fresh id from CreateNewID is
                // inserted with btypeid. Later inserts then always have a parent id to point at.
                AllId = CreateNewID();
                /* 往来单位类别警戒设置表多插入一个类型的数据到往来单位类别警戒设置表 */
                strSql = string.Concat(SQLstr.ClientAlarmSetInsertW,
                    AllId, SQLstr.ClientAlarmSetInsertO, btypeid, SQLstr.ClientAlarmSetInsertT);
                int result = SQLiteHelper.ExecuteSql(SQLiteHelper.GetConnection(DBName), strSql);
            }

            string strType = string.Empty;
            // The client filter strType is built only for a non-empty btypeid. Both return paths
            // reuse it in the ListP2 query.
            if (!StringHelper.BoolStrIsNull(btypeid))
            {
                strType = string.Format(SQLstr.ListType, btypeid, SQLstr.ListTypeWhere);
            }

            string attypeid = string.Empty;
            string sql = string.Empty;
            DataTable dtPid = new DataTable();
            // With no ptypeid the list is returned at once. No type rows are written, although the
            // settings row above may already have been inserted.
            if (StringHelper.BoolStrIsNull(ptypeid))
            {
                sql = string.Format(SQLstr.ListP2, strType);

                return DbHelperSQLite.Query(SQLiteHelper.GetConnection(DBName), sql).Tables[Ordinal.Zero];
            }
            // Every piece split on ListSPType must contain ListPType. Otherwise IndexOf returns -1
            // and Substring throws ArgumentOutOfRangeException.
            string[] spTypeId = ptypeid.Split(SQLstr.ListSPType);
            for (int i = Ordinal.Zero; i < spTypeId.Length; i++)
            {
                string account = spTypeId[i].Substring(Ordinal.Zero, spTypeId[i].IndexOf(SQLstr.ListPType));
                // A piece whose prefix equals SQLstr.That adds the fixed ListPTypesubpolish
                // fragment in place of its own value.
                if (account == SQLstr.That)
                {
                    attypeid += string.Format(SQLstr.ListPTypesub, SQLstr.ListPTypesubpolish);
                }
                else
                {
                    // The test is on the loop index, not on the first non-That piece. So when the
                    // first piece is That, every account is formatted with ListPTypeOTHER.
                    if (i == Ordinal.Zero)
                    {
                        attypeid += string.Format(SQLstr.ListPTypeFST, account);
                    }
                    else
                    {
                        attypeid += string.Format(SQLstr.ListPTypeOTHER, account);
                    }
                }
            }
            //得到往来单位类别警戒设置表中的类型---
            sql = string.Format(SQLstr.GetListAttypeid, attypeid, btypeid);

            dtPid =
                DbHelperSQLite.Query(SQLiteHelper.GetConnection(DBName), sql).Tables[Ordinal.Zero];
            if (dtPid.Rows.Count > Ordinal.Zero)
            {
                strSql = string.Empty;
                for (int i = Ordinal.Zero; i < dtPid.Rows.Count; i++)
                {
                    // Builds one statement per returned row from POneSql, AllId and that row's
                    // ListSP value. All of them are concatenated so they run as a single batch.
                    strSql = string.Concat(strSql, SQLstr.POneSql, AllId, SQLstr.ListASrtT,
                        dtPid.Rows[i][SQLstr.ListSP].ToString(), SQLstr.ListASrtTH);
                }
                // The batch runs only when at least one type matched. With zero rows nothing is
                // written and the list below is returned as it stands.
                int s = SQLiteHelper.ExecuteSql(SQLiteHelper.GetConnection(DBName), strSql);
            }

            sql = string.Format(SQLstr.ListP2, strType);
            // Re-queries with the same strType filter after the writes, so the returned table
            // includes any type rows just inserted.
            return DbHelperSQLite.Query(SQLiteHelper.GetConnection(DBName), sql).Tables[Ordinal.Zero];
        }
    }
}
