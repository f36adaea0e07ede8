/*
 * Copies a range of rows from a DataTable into a new table with the same columns.
 */
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility;

namespace BLL.Interface
{
    public class BaseInterfaceBLL
    {
        /// <summary>
        /// 获取表部分数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public DataTable getTable(DataTable dt, int begin, int end)
        {
            DataTable dt2;
            // Clone copies the schema only, so ImportRow below can add rows whose columns match
            // the source.
            dt2=dt.Clone();
            dt2.Rows.Clear();
            // Copies rows begin to end-1. For example, begin=2 and end=5 copies rows 2, 3 and 4.
            // If begin >= end, an empty table is returned, and an index past the last row throws.
            for (int i = begin; i < end; i++)
            {
                dt2.ImportRow(dt.Rows[i]);
            }
            return dt2;
        }
    }
}
