using System;
using System.Data;

namespace BLL.Interface
{
    public static class BLLCom
    {
        /// <summary>The table GetBusinessInReport.GetList starts from; the report query's own table replaces it.</summary>
        public static DataTable SelOtherTableColumnName()
        {
            return new DataTable();
        }

        /// <summary>The value as a whole number; null, DBNull and blank text give 0.</summary>
        public static int ConvertIntNullToZero(object value)
        {
            return Convert.ToString(value).Trim() == "" ? 0 : Convert.ToInt32(value);
        }
    }
}
