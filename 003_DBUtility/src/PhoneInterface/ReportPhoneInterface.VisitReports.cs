/*
 * Builds visit and sales report queries for a phone client, and each method returns one DataTable.
 * Every method assembles its SQL by appending fixed fragments read from Support.StringTable and
 * splicing the caller's string arguments between them. It then runs that SQL against the database
 * that DbHelperSQL.getDataBase resolves from DbName. The methods keep no shared state.
 * GetBaiFangCusinfo runs several statements in a fixed order around its query, while each of the
 * others issues a single query.
 */
using Support;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 一次拜访的销售量
        /// </summary>
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            #region sql1
            // The six fragments appended first form the fixed start of the query, and the
            // parameter segment is appended only after them, so this order must be kept.
            StringBuilder sql1 = new StringBuilder();
            DataTable dt1 = new DataTable();
            sql1.Append(Support.StringTable.GetString(1671744));
            sql1.Append(Support.StringTable.GetString(1672162));
            sql1.Append(Support.StringTable.GetString(1672362));
            sql1.Append(Support.StringTable.GetString(1672457));
            sql1.Append(Support.StringTable.GetString(1672637));
            sql1.Append(Support.StringTable.GetString(1672835));
            // Btypeid, BeginDate and EndDate are inserted verbatim with no conversion, so each
            // must already be in the form the surrounding fragments expect. string.Concat turns a
            // null argument into empty text, so a null EndDate leaves nothing between its two
            // fragments.
            string[] header = {
                Support.StringTable.GetString(1673035),
                Btypeid,
                Support.StringTable.GetString(1673102),
                BeginDate,
                Support.StringTable.GetString(1673137),
                EndDate,
                Support.StringTable.GetString(3626)
            };
            sql1.Append(string.Concat(header));
            sql1.Append(Support.StringTable.GetString(1673170));
            sql1.Append(Support.StringTable.GetString(1673350));
            // dt1 is passed in empty to receive the rows, and the method returns whatever
            // QueryDataTable returns.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sql1.ToString(), dt1);
            #endregion
        }
        /// <summary>
        /// 客户基本情况接口，详细页面
        /// </summary>
        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            #region sql1
            StringBuilder sql1 = new StringBuilder();
            StringBuilder checkTitle = new StringBuilder();
            string tableName = Support.StringTable.GetString(1470330);
            // Convert.ToString turns a null scalar into an empty string. The checkTitle statement
            // therefore runs only when the value read for tableName matches the looked-up string,
            // and otherwise it is skipped.
            if (System.Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(tableName, Support.IntConstants.GetIndex(163356))) == Support.StringTable.GetString(12982))
            {
                checkTitle = new StringBuilder();
                checkTitle.Append(Support.StringTable.GetString(1470425));
                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(checkTitle.ToString());
            }
            sql1.Append(Support.StringTable.GetString(1673532));
            sql1.Append(Support.StringTable.GetString(1673816));
            sql1.Append(Support.StringTable.GetString(1470980));
            sql1.Append(Support.StringTable.GetString(1674050));
            sql1.Append(Support.StringTable.GetString(1471552));
            sql1.Append(Support.StringTable.GetString(1674252));
            sql1.Append(Support.StringTable.GetString(1674454));
            sql1.Append(Support.StringTable.GetString(1674722));
            sql1.Append(Support.StringTable.GetString(1674940));
            // The nine fragments in sql1 execute as a non-query before the select, so the select
            // on the next line sees whatever changes they make.
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql1.ToString());
            // Btypeid is the only value spliced into this select. The result table is picked from
            // the DataSet by a looked-up index rather than by taking the first table.
            DataTable dt1 = DbHelperSQL.getDataBase(DbName).Query(string.Concat(Support.StringTable.GetString(1472711), Btypeid, Support.StringTable.GetString(3626))).Tables[Support.IntConstants.GetIndex(163368)];
            // resetSql runs only after dt1 has been filled, so the caller receives the rows read
            // before the reset.
            string resetSql = Support.StringTable.GetString(1472782);
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(resetSql);
            return dt1;
            #endregion
        }
        /// <summary>
        /// 月度规划情况
        /// </summary>
        public override DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {
            #region sql1
            // ename, bdate and edate are inserted in that order, each between two fragments and
            // with no conversion.
            string[] guihua = {
                Support.StringTable.GetString(1674999),
                ename,
                Support.StringTable.GetString(1474661),
                bdate,
                Support.StringTable.GetString(1474724),
                edate,
                Support.StringTable.GetString(75)
            };
            string sql = string.Concat(guihua);
            // The table returned is chosen from the DataSet by a looked-up index.
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[Support.IntConstants.GetIndex(163404)];
            #endregion
        }
        /// <summary>
        /// 续拜访完成情况
        /// </summary>
        public override DataTable JsonGetXuBaifang(string DbName, string ename, string bdate, string edate)
        {
            #region sql1
            // This has the same three-value layout as JsonGetGuihua but different fragments. Keep
            // ename, bdate, edate in this order so each lands in its slot.
            string[] xubaifang = {
                Support.StringTable.GetString(1676843),
                ename,
                Support.StringTable.GetString(1476917),
                bdate,
                Support.StringTable.GetString(1476956),
                edate,
                Support.StringTable.GetString(1678955)
            };
            string sql = string.Concat(xubaifang);
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[Support.IntConstants.GetIndex(163440)];
            #endregion
        }

        /// <summary>
        /// 客户应访问情况
        /// </summary>
        public override DataTable JsonGetXuyifang(string DbName, string ename, string bdate, string edate)
        {
            #region sql1
            // This query takes fifteen inserted values, five each of bdate, edate and ename,
            // interleaved in an order that changes from segment to segment. Adding or removing one
            // element shifts every later value into the wrong slot.
            string[] xubaifang = {
                Support.StringTable.GetString(1679375),
                bdate,
                Support.StringTable.GetString(1479013),
                edate,
                Support.StringTable.GetString(1479050),
                ename,
                Support.StringTable.GetString(1479089),
                edate,
                Support.StringTable.GetString(1474661),
                bdate,
                Support.StringTable.GetString(1479231),
                ename,
                Support.StringTable.GetString(1479308),
                bdate,
                Support.StringTable.GetString(1479013),
                edate,
                Support.StringTable.GetString(1479050),
                ename,
                Support.StringTable.GetString(1680913),
                bdate,
                Support.StringTable.GetString(1479013),
                edate,
                Support.StringTable.GetString(1479050),
                ename,
                Support.StringTable.GetString(1681211),
                edate,
                Support.StringTable.GetString(1480218),
                bdate,
                Support.StringTable.GetString(1480279),
                ename,
                Support.StringTable.GetString(1480324)
            };
            string sql = string.Concat(xubaifang);
            // As in the other queries, the result table is chosen from the DataSet by a looked-up
            // index.
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[Support.IntConstants.GetIndex(163572)];
            #endregion
        }
    }
}
