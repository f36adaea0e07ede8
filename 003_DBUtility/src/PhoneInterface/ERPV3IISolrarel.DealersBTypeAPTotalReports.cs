/*
 * Builds report queries by joining fragments fetched from StringTable into one SQL text, then runs
 * it on the connection for the named account set and returns the result table. Both methods take
 * the same path: choose optional fragments from UserId and the BNum member, splice in BTypeID_
 * (and j in the first), then call DALBase.GetSQLTable. Each call builds a fresh StringBuilder and
 * DataTable.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface {
    /// <summary>
    /// ERAV3接口
    /// </summary>
    public partial class ERPV3IISolrarel : BasePhoneInterface {
        /// <summary>
        /// 计算 经销商线性   的 总计与订单额
        /// </summary>
        /// <param name="DbName">帐套名称</param>
        /// <param name="STypeID_">分销商类型</param>
        /// <param name="BTypeID_">经销商类型</param>
        /// <param name="j">2为自有2 ，1为自有1</param>
        /// <param name="UserId">当前用户</param>
        /// <returns></returns>
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j,
            string UserId) {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string strNum = "";
            string areaLevel = "";
            // strNum and areaLevel stay empty unless UserId or BNum matches a fixed table entry;
            // when they are empty, the fragments around them are joined directly.
            if (UserId == StringTable.GetString(38804)) {
                strNum = StringTable.GetString(1325280);
                areaLevel = StringTable.GetString(389705);
            }

            // This sets the same pair as the UserId check, so either match alone is enough and the
            // order of the two checks does not change the result.
            if (BNum == StringTable.GetString(12982)) {
                strNum = StringTable.GetString(1325280);
                areaLevel = StringTable.GetString(389705);
            }

            // The order of these appends is the order of the SQL text, so moving one changes the
            // statement sent to the database.
            sb.Append(StringTable.GetString(1455721));
            sb.Append(StringTable.GetString(1326018));
            sb.Append(StringTable.GetString(1326208));
            sb.Append(StringTable.GetString(1933960));
            sb.Append(StringTable.GetString(1326658));
            sb.Append(StringTable.GetString(1934148));
            sb.Append(StringTable.GetString(1327062));
            sb.Append(StringTable.GetString(1956768));
            sb.Append(StringTable.GetString(1327464) + strNum + StringTable.GetString(1327477));
            // BTypeID_ goes through SqlText before it is spliced in, while the int j is added as
            // its decimal text, so j = 2 becomes "2".
            sb.Append(StringTable.GetString(1327510) + SqlText(BTypeID_) + StringTable.GetString(1287715) + j +
                      StringTable.GetString(2021770) + areaLevel + StringTable.GetString(1327963));
            sb.Append(StringTable.GetString(1327998) + SqlText(BTypeID_) + StringTable.GetString(1287715) + j +
                      StringTable.GetString(1328069));
            // BTypeID_ appears twice in this fragment, and both copies go through SqlText.
            sb.Append(StringTable.GetString(1332178) + SqlText(BTypeID_) + StringTable.GetString(1332251) +
                      SqlText(BTypeID_) + StringTable.GetString(1332286));
            return DALBase.GetSQLTable(DALBase.GetConn(DbName), sb.ToString(), dt);
        }

        /// <summary>
        /// 计算 经销商线性   的 总计与订单额
        /// </summary>
        /// <param name="DbName">帐套名称</param>
        /// <param name="STypeID_">分销商类型</param>
        /// <param name="BTypeID_">经销商类型</param>
        /// <param name="j">2为自有2 ，1为自有1</param>
        /// <param name="UserId">当前用户</param>
        /// <returns></returns>
        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_,
            string BTypeID_, int j, string UserId) {

            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string strNum = "";
            string FParentIDs = "";
            string Role = "";
            string areaLevel = "";


            // Role is a fixed fragment when BTypeID_ equals one table entry; any other value gives
            // a fragment built around the SqlText form of BTypeID_.
            if (BTypeID_ == StringTable.GetString(28256)) {
                Role = StringTable.GetString(195092);
            } else {
                Role = StringTable.GetString(1457754) + SqlText(BTypeID_) + StringTable.GetString(102952);
            }

            // As in the first report, either condition fills strNum and areaLevel with the same
            // pair of fragments.
            if (UserId == StringTable.GetString(38804)) {
                strNum = StringTable.GetString(1325280);
                areaLevel = StringTable.GetString(389705);
            }

            if (BNum == StringTable.GetString(12982)) {
                strNum = StringTable.GetString(1325280);
                areaLevel = StringTable.GetString(389705);
            }

            sb.Append(StringTable.GetString(1455721));
            sb.Append(StringTable.GetString(1326018));
            sb.Append(StringTable.GetString(1326208));
            sb.Append(StringTable.GetString(1457793));
            sb.Append(StringTable.GetString(1457981));
            sb.Append(StringTable.GetString(1458199));
            sb.Append(StringTable.GetString(1326658));
            sb.Append(StringTable.GetString(1458387));
            sb.Append(StringTable.GetString(1327464) + strNum + StringTable.GetString(1327477));
            sb.Append(StringTable.GetString(1458573) + areaLevel + StringTable.GetString(1327963));
            sb.Append(StringTable.GetString(1458855));
            // Role is the only way BTypeID_ enters this query; j is never used in it.
            sb.Append(StringTable.GetString(1458952) + Role + FParentIDs + StringTable.GetString(1458995));

            return DALBase.GetSQLTable(
                DALBase.GetConn(DbName), sb.ToString(),
                dt);
        }
    }
}
