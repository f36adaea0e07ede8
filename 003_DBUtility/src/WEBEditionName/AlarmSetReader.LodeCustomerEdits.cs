/*
 * Builds SQL Server batches against Base_CusFiled and Base_Area for one lode. They swap a field's
 * sort with its neighbour, insert area codes with sorts spaced by 10, and blank a field's content.
 * Each caller string is passed through SqlTextOrEmpty before it is formatted into the SQL. Each
 * method runs through sqlHelper on DBName and returns the ExecuteSql count, or 0 when nothing
 * runs.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            //升降序列修改
            if (operation == "3")//上移
            {
                // @NextSort is the largest sort below the given one in this Buchar. The Num row
                // takes it, then the row that held it takes the old sort. If none is smaller,
                // @NextSort is NULL, both updates match nothing, and the top row stays put.
                strSql.AppendFormat(@"DECLARE @NextSort INT;SELECT @NextSort=MAX(sort) FROM Base_CusFiled WHERE sort<'{0}' AND Buchar='{1}';UPDATE Base_CusFiled SET sort=@NextSort,EditDate=GETDATE() WHERE @NextSort IS NOT NULL AND Buchar='{1}' AND Num='{2}';UPDATE Base_CusFiled SET sort='{0}',EditDate=GETDATE() WHERE sort=@NextSort AND sort<>'{0}' AND Num<>'{2}' AND Buchar='{1}'", SqlTextOrEmpty(sort), SqlTextOrEmpty(lodeid), SqlTextOrEmpty(num));
            }
            else//下移
            {
                // Mirror of moving up, using the smallest sort above: with sorts 10, 20, 30,
                // moving 20 down gives that row 30 and the former 30 row 20.
                strSql.AppendFormat(@"DECLARE @NextSort INT;SELECT @NextSort=MIN(sort) FROM Base_CusFiled WHERE sort>'{0}' AND Buchar='{1}';UPDATE Base_CusFiled SET sort=@NextSort,EditDate=GETDATE() WHERE @NextSort IS NOT NULL AND Buchar='{1}' AND Num='{2}';UPDATE Base_CusFiled SET sort='{0}',EditDate=GETDATE() WHERE sort=@NextSort AND sort<>'{0}' AND Num<>'{2}' AND Buchar='{1}'", SqlTextOrEmpty(sort), SqlTextOrEmpty(lodeid), SqlTextOrEmpty(num));
            }

            return sqlHelper.ExecuteSql(DBName, strSql.ToString());
        }

        public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            // Base for the new Sort is at least 10, or the lode's area count when larger. For
            // example, 25 areas give an insert sort of 35, and 4 areas give 20.
            int intMaxByCode = 10;
            StringBuilder strB01 = new StringBuilder();
            strB01.AppendFormat(@"SELECT AreaCode FROM Base_Area WHERE BTypeLode='{0}'", SqlTextOrEmpty(BtypeLode));
            DataTable byCode1 = sqlHelper.Query(DBName, strB01.ToString()).Tables[0];
            if (byCode1.Rows.Count > 10)
            {
                intMaxByCode = byCode1.Rows.Count;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@"SELECT AreaCode FROM Base_Area WHERE AreaCode='{0}' AND BTypeLode='{1}'", SqlTextOrEmpty(strWhere), SqlTextOrEmpty(BtypeLode));

            DataTable byCode = sqlHelper.Query(DBName, strSql.ToString()).Tables[0];
            int result = 0;
            // Inserts when at most 10 rows already hold this AreaCode in the lode, including none;
            // otherwise result stays 0.
            if (byCode.Rows.Count <= 10)
            {
                intMaxByCode += 10;

                StringBuilder addarea = new StringBuilder();
                addarea.AppendFormat(@"INSERT INTO Base_Area(AreaCode,BTypeLode,AddBy,AddDate,Sort,IsDelete) select '{0}','{1}','{2}','{3}','{4}','1'", SqlTextOrEmpty(strWhere), SqlTextOrEmpty(BtypeLode), SqlTextOrEmpty(loginid), DateTime.Now, intMaxByCode);
                result = sqlHelper.ExecuteSql(DBName, addarea.ToString());
            }
            return result;
        }

        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            StringBuilder strB01 = new StringBuilder();
            string str01 = "";
            // "[全部]" selects every area of the lode, and other non-blank text matches as a
            // substring.
            if (strWhere.ToString().Trim() == "[全部]")
            {
                str01 = "AreaCode IS NOT NULL";
            }
            else if (strWhere.ToString().Trim() != "")
            {
                str01 = "AreaCode LIKE '%" + SqlTextOrEmpty(strWhere) + "%'";
            }
            strB01.AppendFormat(@"SELECT AreaCode FROM Base_Area WHERE {0} AND BTypeLode='{1}'", str01, SqlTextOrEmpty(BtypeLode));
            DataTable byCode1 = sqlHelper.Query(DBName, strB01.ToString()).Tables[0];
            int result = 0;
            // Only when more than 10 areas match is each matched code inserted again as a new row.
            if (byCode1.Rows.Count > 10)
            {
                int intMax = 0;
                StringBuilder byCode = new StringBuilder();
                byCode.AppendFormat(@"SELECT AreaCode FROM Base_Area WHERE BTypeLode='{0}'", SqlTextOrEmpty(BtypeLode));
                DataTable dtmax = sqlHelper.Query(DBName, byCode.ToString()).Tables[0];
                if (dtmax.Rows.Count > 0)
                {
                    intMax = dtmax.Rows.Count;
                }
                for (int i = 0; i < byCode1.Rows.Count; i++)
                {
                    // Sorts step by 10 from the lode's total area count: 30 areas and 12 matches
                    // give 40, 50, up to 150. result keeps only the last insert's count.
                    intMax += 10;
                    str01 = string.Format(@"INSERT INTO Base_Area(AreaCode,BTypeLode,AddBy,AddDate,Sort,IsDelete) select '{0}','{1}','{2}','{3}','{4}','1'", SqlTextOrEmpty(byCode1.Rows[i][0].ToString()), SqlTextOrEmpty(BtypeLode), SqlTextOrEmpty(loginid), DateTime.Now, intMax);
                    result = sqlHelper.ExecuteSql(DBName, str01);
                }
            }
            return result;
        }

        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            StringBuilder sbsqlSql = new StringBuilder();

            // Blanks Datacontent instead of deleting the row. Buchar is compared with num, the
            // same value as Num, and lodeid is compared with Datacode.
            sbsqlSql.AppendFormat(@"UPDATE  Base_CusFiled  SET  Datacontent = '' WHERE   Num = '{0}' AND Datacode = '{1}' AND Buchar = '{2}'", SqlTextOrEmpty(num), SqlTextOrEmpty(lodeid), SqlTextOrEmpty(num));

            return sqlHelper.ExecuteSql(DBName, sbsqlSql.ToString());

        }

        private static string SqlTextOrEmpty(string value)
        {
            // Doubles single quotes so the value stays inside its quoted SQL literal; null becomes
            // empty text.
            return value == null ? "" : value.Replace("'", "''");
        }

    }
}
