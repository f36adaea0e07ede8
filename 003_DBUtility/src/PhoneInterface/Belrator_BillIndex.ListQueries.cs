/*
 * Builds SQL text for the Belrator_BillIndex table and a dtype lookup, and runs it through
 * DbHelperSQL on the connection key that DaldevexParam.GetDbKey returns for DbName. Each method
 * appends the caller's filter text as given, but only when it is not blank after trimming. The
 * list methods return DataSets with a row-number column, GetRecordCount returns an int and
 * GetDtypeId returns one name.
 */
namespace DBUtility.PhoneInterface
{
    using System;
    using System.Data;
    using System.Text;

    public partial class Belrator_BillIndex
    {
        public DataSet GetList(string DbName, string strWhere)
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Append(@"select row_number() over(order by id) as RecIndex, * from ( SELECT [Id]
      ,[BillMaster_Id]
      ,[FormNo]
      ,[FormType]
      ,[FormAttribute]
      ,[Creator]
      ,[Department_Code]
      ,[Department_Name]");
            cmd.Append(" FROM Belrator_BillIndex )t");
            // Trim is called on strWhere, so it must not be null. The filter applies to the
            // derived table t, so it can name only the eight selected columns, not RecIndex.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                cmd.Append(" WHERE " + strWhere);
            }
            return DbHelperSQL.Query(DaldevexParam.GetDbKey(DbName), cmd.ToString());
        }

        public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select row_number() over(order by id) as RecIndex,T.* from (select");
            // A Top of zero or less adds no TOP, so every row is read.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" * ");
            strSql.Append(" FROM Belrator_BillIndex )t");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            // filedOrder is always appended, so it must be valid ORDER BY text. RecIndex is still
            // numbered by id.
            strSql.Append(" ORDER BY " + filedOrder);
            return DbHelperSQL.Query(DaldevexParam.GetDbKey(DbName), strSql.ToString());
        }

        public int GetRecordCount(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(*) FROM dbo.Belrator_BillIndex");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(DaldevexParam.GetDbKey(DbName), strSql.ToString());
            if (single == null)
            {
                // A null scalar counts as 0. Any other value is parsed from its text.
                return 0;
            }
            return int.Parse(single.ToString());
        }

        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Append("SELECT * FROM ( ");
            cmd.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The text gets a "T." prefix, so "FormNo asc" becomes "order by T.FormNo asc".
                cmd.Append("order by T." + orderby);
            }
            else
            {
                cmd.Append("order by T.id desc");
            }
            cmd.Append(")AS Row, T.*  from (select * from Belrator_BillIndex");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                cmd.Append(" WHERE " + strWhere);
            }
            cmd.Append(" ) T ) TT");
            // BETWEEN includes both ends, so a start of 11 and an end of 20 return ten rows.
            cmd.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(DaldevexParam.GetDbKey(DbName), cmd.ToString());
        }

        public string GetDtypeId(string DbName, string typeid)
        {
            string str = string.Empty;
            // typeid is placed as a table name, and the f_parentid values of that table pick the
            // dtype rows.
            string str2 = "select * from dtype where typeid in(select f_parentid from " + typeid + ") and typeid>75";
            DataTable table = DbHelperSQL.Query(DaldevexParam.GetDbKey(DbName), str2).Tables[0];
            if (table.Rows.Count > 0)
            {
                // Only the first row's typename is used. With no rows the result stays an empty
                // string.
                str = table.Rows[0]["typename"].ToString();
            }
            return str;
        }
    }
}
