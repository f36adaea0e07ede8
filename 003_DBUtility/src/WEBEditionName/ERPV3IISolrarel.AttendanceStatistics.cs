/*
 * Reads attendance records from the Top90KQDATA table and pivots data tables from long to wide
 * form. GetAttendanceStatisticsList builds a filter fragment from dates and employee. It adds the
 * WorkDateType column if it is missing, stores the total match count in count, and runs a
 * Row_Number paged query with the same filter. GetAttendanceStatLat returns every matching row
 * unpaged. GetCrossTable turns each distinct value of one column into its own column and groups
 * consecutive rows that share a key column.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 考勤系统。
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one page of rows and sets count to the total number of matching rows.
        /// </summary>
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count,string DBName)
        {
            string PageSearch = string.Empty;
            // The date range filter is added only when both bounds are given; if either is
            // missing, no date filter is applied.
            if (!(PubConstant.isNullOrEmpty(starttime) || PubConstant.isNullOrEmpty(endtime)))
            {
                //人员考勤统计明细
                PageSearch = PageSearch + " and A.WorkDate>='" + starttime.ToString().Replace("'", "''") + "' and A.WorkDate<='" + endtime.ToString().Replace("'", "''") + "'";
            }
            if (!(PubConstant.isNullOrEmpty(employee)))
            {
                PageSearch = PageSearch + " and A.Employee='" + employee.Replace("'", "''") + "'";
            }

            StringBuilder sbSql = new StringBuilder();
            string Sql = "select count(*) from syscolumns where id=object_id('Top90KQDATA') and name='WorkDateType'";
            // A count of "0" means WorkDateType is missing, so the column is added before any
            // query that names it runs.
            if (CheckTableExist(PubConstant.GetConnectionString(DBName), Sql, 1) == "0")
            {
                sbSql = new StringBuilder();
                sbSql.Append("alter table Top90KQDATA add WorkDateType int null");
                int xxx=PubConstant.GetQueryDataCount(PubConstant.GetConnectionString(DBName),sbSql.ToString());
            }

            sbSql = new StringBuilder();
            sbSql.Append("Select * from ( ");
            sbSql.Append(" Select Row_Number() Over( Order By A.Employee,A.WorkDate) As RowNumber");
            sbSql.Append(",A.IDKEY,A.WorkDate,A.PunchTime,A.OnTimeSign,A.OffTimeSign,A.OvertimeDuration");
            sbSql.Append(" ,A.WorkDateType,A.Employee");
            sbSql.Append(" From [Top90KQDATA] A ");
            sbSql.Append(" Where 1=1 ");

            // The count uses the same PageSearch fragment as the page query, so the total and the
            // pages agree.
            count = PubConstant.GetRecordCount(PubConstant.GetConnectionString(DBName), "Select A.IDKEY From [Top90KQDATA] A where 1=1 " + PageSearch + "");
            // The page number is 1-based: with pagesize 20 and page 3, RowNumber 41 to 60 is
            // returned, ordered by Employee then WorkDate.
            object[] objList = { "declare @PageSize int;set @PageSize=", pagesize, ";declare @PageNumber int;set @PageNumber=", page,
                ";select * from (Select Row_Number() Over( Order By A.Employee,A.WorkDate) As RowNumber,A.* From [Top90KQDATA] A where 1=1 ", PageSearch, ") t where RowNumber>(@PageSize*(@PageNumber-1)) and RowNumber<=@PageSize*@PageNumber;" };
            string sqlStr = string.Concat(objList);
            return SqlHelper.ExecuteDataset(PubConstant.GetConnectionString(DBName), sqlStr).Tables[0];
        }

        public override DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("Select * from ( ");
            sqlStr.Append(" Select Row_Number() Over( Order By A.Employee,A.WorkDate) As RowNumber");
            sqlStr.Append(",A.IDKEY,A.WorkDate,A.PunchTime,A.OnTimeSign,A.OffTimeSign,A.OvertimeDuration");
            sqlStr.Append(" ,A.WorkDateType,A.Employee");
            sqlStr.Append(" From Top90KQData A ");
            sqlStr.Append(" Where 1=1 ");

            // When employeeid converts to 0 through ToInt, no employee filter is added.
            if (employeeid.ToInt() != 0)
            {
                sqlStr.Append(" and A.Employee='" + employeeid.Replace("'", "''") + "'");
            }

            if (starttime.ToInt() != 0)
            {
                // Values above 20170101 are compared directly with WorkDate. Other values are
                // compared as text against WorkDate formatted by style 112 as yyyymmdd.
                if (starttime.ToInt() > 20170101)
                {
                    sqlStr.Append(" and A.WorkDate>='" + starttime.Replace("'", "''") + "'");
                }
                else
                {
                    sqlStr.Append(" and convert(varchar(8),A.WorkDate,112)>='" + starttime.Replace("'", "''") + "'");
                }
            }

            sqlStr.Append(") t");

            return SqlHelper.ExecuteDataset(DBUtility.PubConstant.GetConnectionString(DBName), sqlStr.ToString()).Tables[0];
        }

        #region 数据表横转纵

        /// <summary>
        /// 数据表横转纵
        /// </summary>
        /// <param name="Dt">处理的数据表对象</param>
        /// <param name="OnlyColumn">结果表不转换的列名</param>
        /// <param name="CvrtColumn">事实表转换的列名</param>
        /// <param name="ValueColumn">事实表的存放数据列名</param>
        /// <returns>转换之后的数据表对象</returns>
        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            // With fewer than three columns or no rows, the same table object is returned
            // unchanged.
            if (Dt == null || Dt.Columns.Count < 3 || Dt.Rows.Count == 0)
            {
                return Dt;
            }
            ArrayList cvrtArr = new ArrayList();

            //得到事实表中不参与转换的列
            for (int i = 0; i <= Dt.Columns.Count - 1; i++)
            {
                // Every column except CvrtColumn and ValueColumn is kept, in its original order,
                // as a leading column of the result.
                if (!Dt.Columns[i].ColumnName.Equals(CvrtColumn) && !Dt.Columns[i].ColumnName.Equals(ValueColumn))
                {
                    cvrtArr.Add(Dt.Columns[i].ColumnName);
                }
            }

            DataTable Rt = new DataTable();

            //创建新表的列
            for (int j = 0; j <= cvrtArr.Count - 1; j++)
            {
                DataColumn Clm = Rt.Columns.Add(cvrtArr[j].ToString());
            }

            //从原表取出转换列的不重复值
            DataView DV = Dt.DefaultView;

            // Each distinct CvrtColumn value becomes a result column named by its trimmed text.
            // The default value is "", so cells that never receive a value are empty strings.
            DataTable dtCvrt = DV.ToTable("CvrtTable", true, new string[] { CvrtColumn });

            for (int k = 0; k <= dtCvrt.Rows.Count - 1; k++)
            {
                string CvrtCoulmn = string.Empty;
                //当转换列的值是日期时 转时间类型 然后转字符串
                if (dtCvrt.Rows[k][0] is DateTime)
                {
                    DateTime dt = (DateTime)dtCvrt.Rows[k][0];
                    // DateTime.ToString here and rowD[CvrtColumn].ToString() below give the same
                    // text, so the lookup at the value step finds this column.
                    CvrtCoulmn = dt.ToString().Trim();
                }
                else
                {
                    CvrtCoulmn = dtCvrt.Rows[k][0].ToString().Trim();
                }
                DataColumn Clm = Rt.Columns.Add(CvrtCoulmn);
                Rt.Columns[Rt.Columns.Count - 1].DefaultValue = "";
            }

            // The first output row is seeded from the first input row, and strOnlyColumn holds the
            // current group key.
            DataRow rowF = Rt.NewRow();
            for (int j = 0; j <= cvrtArr.Count - 1; j++)
            {
                rowF[cvrtArr[j].ToString()] = Dt.Rows[0][cvrtArr[j].ToString()];
            }
            string strOnlyColumn = rowF[OnlyColumn].ToString();

            foreach (DataRow rowD in Dt.Rows)
            {
                string CvrtValue = rowD[CvrtColumn].ToString().Trim();
                string Value = rowD[ValueColumn].ToString();
                // Keys are compared case-insensitively and only against the previous row, so the
                // input must be sorted by OnlyColumn. Keys A, A, B, A yield three rows.
                if (string.Equals(rowD[OnlyColumn].ToString(), strOnlyColumn, StringComparison.OrdinalIgnoreCase))
                {
                    // A later row with the same key and convert value overwrites the earlier
                    // value.
                    rowF[CvrtValue] = Value;
                }
                else
                {
                    // When the key changes, the finished row is appended and a new row is seeded
                    // from the current input row.
                    Rt.Rows.Add(rowF);
                    rowF = Rt.NewRow();
                    for (int j = 0; j <= cvrtArr.Count - 1; j++)
                    {
                        rowF[cvrtArr[j].ToString()] = rowD[cvrtArr[j].ToString()];
                    }
                    strOnlyColumn = rowF[OnlyColumn].ToString();
                    rowF[CvrtValue] = Value;
                }
            }
            // The last group is appended here, because inside the loop rows are appended only on a
            // key change.
            Rt.Rows.Add(rowF);
            return Rt;
        }
        #endregion
    }
}
