/*
 * Copies the Belrator_Photo pictures into SQLite in one pass or in pages. It counts the rows of
 * Belrator_Photo, has DbBelrator_Photo.SQLServerToSQLitePic write scaled pictures, and then calls
 * DbHelperSQLite.DelectDataAndInsert with connectstr. That call runs once for Belrator_Photo when
 * the converted count equals the row count. Otherwise it runs once per 2703-row page, using the
 * name Belrator_Photo_BB plus the page offset. The method returns false at the first failed call,
 * so later pages are not processed.
 */
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:表处理
    /// </summary>
    public static partial class DbTable
    {
        /// <summary>
        /// 将SQLServer数据库的图片进行缩放,再生成到SQLite
        /// </summary>
        public static bool SQLServerReadToSQLitePic_Public(string DbName, string Type, string connectstr)
        {
            ///1.2.计算SQLServer数据库的图片的数量
            string SQLServerTableName = "Belrator_Photo";
            int iTableCount = DBUtility.PhoneInterface.DbBelrator_Photo.GetTableCount_Public( DbName, SQLServerTableName);

            ///1.3. 将SQLServer数据库的图片进行缩放,再生成到SQLite
            string 
            strTableName = SQLServerTableName;
            int iCount = DBUtility.PhoneInterface.DbBelrator_Photo.SQLServerToSQLitePic(DbName, DbHelperSQLite.Connectionstring);

            if (iCount == iTableCount)
            {
                strTableName = SQLServerTableName;
                if (!DbHelperSQLite.DelectDataAndInsert(DbName, strTableName, connectstr))
                {
                    return false;
                }
            }
            else
            {
                ///1.3.1.读取分页
                float Pagecount = iCount / 2703.0F;
                // Rounds the page count up. For 6000, 2.219 differs from 2, so there are 3 pages,
                // at offsets 0, 2703 and 5406. For 5406 the result is exactly 2 pages, and 0 gives
                // no pages and returns true.
                if (Pagecount != (iCount / 2703))
                {
                    Pagecount = Pagecount + 1;
                }

                ///1.3.2.循环分页数量
                for (int i = 0; i < (int)Pagecount; i++)
                {
                    int ccc = i * 2703;
                    strTableName = SQLServerTableName + "_BB" + ccc.ToString();
                    if (!DbHelperSQLite.DelectDataAndInsert(DbName, strTableName, connectstr))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
