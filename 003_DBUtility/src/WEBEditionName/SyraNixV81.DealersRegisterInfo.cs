/*
 * Builds SQL for dealer registration, machine-upload and usage-record data, then runs it on the
 * database that DBHelperSQL.getDataBase picks by DbName. Each statement is assembled from
 * StringTable fragments, with caller values passed through SqlText. Read methods return one table,
 * chosen by a looked-up index, from the query's DataSet. Write methods turn the affected-row count
 * into a bool by comparing it with IntConstants lookups. No state is kept between calls, so the
 * methods can be called in any order.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            string typeSql = string.Empty;
            // typeSql starts empty, so with no start date only the end-date fragment ends up in
            // the filter.
            if (!string.IsNullOrEmpty(staDate))
            {
                typeSql = string.Concat(typeSql, StringTable.GetString(337273), SqlText(staDate), StringTable.GetString(3626));
            }

            if (!string.IsNullOrEmpty(endDate))
            {
                typeSql = string.Concat(typeSql, StringTable.GetString(337362), SqlText(endDate), StringTable.GetString(3626));
            }
            else
            {
                // An empty endDate ends the method before any SQL is built or run; the result
                // comes from a constant lookup instead of the database.
                return IntConstants.GetIndex(70568) != 0;
            }

            // staDate is passed to the template on its own as well, even when it was empty and no
            // start-date fragment was added to typeSql.
            string sql = SqlFormatter.Format(StringTable.GetString(774339), SqlText(billNid), typeSql, SqlText(staDate));
            // ExecuteSql yields an affected-row count; the inclusive <= comparison picks which of
            // two constants becomes the result.
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(sql) <= IntConstants.GetIndex(70572))
            {
                return IntConstants.GetIndex(70576) != 0;
            }
            return IntConstants.GetIndex(70580) != 0;
        }

        /// <summary>
        /// 解释：判断是否有加盟商数据
        /// </summary>
        public override bool IsHaveDealersData(string DbName)
        {
            string sql = StringTable.GetString(339808);
            // The answer depends only on the row count of the chosen table, not on its contents.
            if (DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(70584)].Rows.Count > IntConstants.GetIndex(70588))
            {
                return IntConstants.GetIndex(70592) != 0;
            }
            return IntConstants.GetIndex(70596) != 0;
        }

        public override DataTable GetDealersData(string VirualName, string DbName)
        {
            string sAdd;
            // A non-empty name adds a filter of prefix fragment, quoted name and closing fragment;
            // an empty or null name uses one fixed fragment instead.
            if (!string.IsNullOrEmpty(VirualName))
            {
                sAdd = string.Concat(StringTable.GetString(195287), SqlText(VirualName), StringTable.GetString(3626));
            }
            else
            {
                sAdd = StringTable.GetString(195128);
            }
            // The chosen filter sits between a head and a tail fragment, so sAdd must be a
            // complete clause on its own.
            string sql = string.Concat(StringTable.GetString(339931), sAdd, StringTable.GetString(149500));
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(70600)];
        }

        /// <summary>
        /// The filter choice matches GetDealersData exactly; the two methods differ only in the
        /// head and tail fragments around it.
        /// </summary>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            string sAdd;
            if (!string.IsNullOrEmpty(VirualName))
            {
                sAdd = string.Concat(StringTable.GetString(195287), SqlText(VirualName), StringTable.GetString(3626));
            }
            else
            {
                sAdd = StringTable.GetString(195128);
            }
            string sql = string.Concat(StringTable.GetString(340201), sAdd, StringTable.GetString(340310));
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(70604)];
        }
        /// <summary>
        /// 说明：更新注册信息
        /// </summary>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string BanBen = "";
            // This name filter uses a different prefix and closing pair from GetDealersData's; the
            // same pair is used again in GetDealerstRegisterIstop.
            if (!string.IsNullOrEmpty(virtualname))
            {
                BanBen = string.Concat(StringTable.GetString(191056), SqlText(virtualname), StringTable.GetString(75));
            }
            else
            {
                BanBen = StringTable.GetString(192881);
            }
            // Each value follows the fragment that names its slot, so reordering either the values
            // or the fragments would shift data into the wrong places. The id value comes just
            // before the version filter.
            string sql = string.Concat(new string[]
            {
                StringTable.GetString(340357), SqlText(Cusercode),
                StringTable.GetString(192631), SqlText(Company),
                StringTable.GetString(192654), SqlText(Sheng),
                StringTable.GetString(192673), SqlText(Shi),
                StringTable.GetString(192688), SqlText(RegisterType),
                StringTable.GetString(192721), SqlText(Person),
                StringTable.GetString(192742), SqlText(Tel),
                StringTable.GetString(192759), SqlText(Usercount),
                StringTable.GetString(192786), SqlText(Payfor),
                StringTable.GetString(192807), SqlText(banben),
                StringTable.GetString(192828), SqlText(id),
                StringTable.GetString(192942), BanBen,
                StringTable.GetString(192957)
            });
            // This is a strict less-than, unlike the <= used in IntoHttpBill, so an equal row
            // count leads to the other result.
            if (DbHelperSQL.getDataBase(DbName).ExecuteSql(sql) < IntConstants.GetIndex(70712))
            {
                return IntConstants.GetIndex(70716) != 0;
            }
            return IntConstants.GetIndex(70720) != 0;
        }
        /// <summary>
        /// 解释：获取加盟商的注册信息
        /// </summary>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            string BanBen = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                BanBen = string.Concat(StringTable.GetString(191056), SqlText(virtualname), StringTable.GetString(75));
            }
            else
            {
                BanBen = StringTable.GetString(192881);
            }
            // The version filter is placed between a fixed head and tail, in the same way as in
            // UpdateDealersRegisterInfo.
            string sql = string.Concat(StringTable.GetString(340454), BanBen, StringTable.GetString(193116));
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(70724)];
        }
        /// <summary>
        /// 解释：更新机器上传信息
        /// </summary>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company,
               string Sheng, string Shi, string Person, string Tel, string Usercount,
               string PayFor, string banben, string DbName)
        {

            StringBuilder strSql = new StringBuilder();
            // This initial value is what the method returns when the lookup query finds no rows.
            bool result = IntConstants.GetIndex(70728) != 0;
            // The existing-record check filters only by uniqueid; none of the other arguments
            // affect it.
            string sql = string.Concat(StringTable.GetString(340622), SqlText(uniqueid), StringTable.GetString(193407));
            DataTable dataTable = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(70732)];
            if (dataTable.Rows.Count > IntConstants.GetIndex(70736))
            {
                // The first cell of the first row is parsed as an int. A DBNull cell turns into an
                // empty string, so int.Parse would throw a FormatException.
                if (int.Parse(dataTable.Rows[IntConstants.GetIndex(70740)][IntConstants.GetIndex(70744)].ToString()) > IntConstants.GetIndex(70748))
                {
                    result = IntConstants.GetIndex(70752) != 0;
                }
                else
                {
                    // The twelve values are joined by the same separator fragment in a fixed
                    // order, starting with type, uniqueid and pcid; the order must match the
                    // column list in the head fragment.
                    strSql.Append(string.Concat(new string[]
                    {
                        StringTable.GetString(340778), SqlText(type),
                        StringTable.GetString(13738), SqlText(uniqueid),
                        StringTable.GetString(13738), SqlText(pcid),
                        StringTable.GetString(13738), SqlText(Cusercode),
                        StringTable.GetString(13738), SqlText(Company),
                        StringTable.GetString(13738), SqlText(Sheng),
                        StringTable.GetString(13738), SqlText(Shi),
                        StringTable.GetString(13738), SqlText(Person),
                        StringTable.GetString(13738), SqlText(Tel),
                        StringTable.GetString(13738), SqlText(Usercount),
                        StringTable.GetString(13738), SqlText(PayFor),
                        StringTable.GetString(13738), SqlText(banben),
                        StringTable.GetString(27096)
                    }));
                    // The builder's text is obtained through SingletonHolder116.ToText. A count
                    // above the constant selects index 70868, otherwise 70864, and the chosen
                    // value is then compared with zero.
                    result = (DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(strSql)) > IntConstants.GetIndex(70860) ? IntConstants.GetIndex(70868) : IntConstants.GetIndex(70864)) != 0;
                }
            }
            return result;
        }
        /// <summary>
        /// 获取加盟商管理系统使用记录
        /// </summary>
        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {

            string sAdd;
            if (!string.IsNullOrEmpty(VirualName))
            {
                // This pairs the prefix used by the register-info methods with the closing
                // fragment used by GetDealersData.
                sAdd = string.Concat(StringTable.GetString(191056), SqlText(VirualName), StringTable.GetString(3626));
            }
            else
            {
                sAdd = StringTable.GetString(191077);
            }
            // Only a head fragment and the filter are joined here, with no tail fragment, so sAdd
            // ends the statement.
            string sql = StringConcatenator3.Concat(StringTable.GetString(341106), sAdd);
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(70872)];
        }
    }
}
