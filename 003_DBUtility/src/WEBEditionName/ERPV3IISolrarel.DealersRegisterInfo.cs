/*
 * Builds SQL statements by splicing EscapeSqlText-processed arguments between text fragments
 * fetched by number from DataAccessHelpers.ResourceStrings, then runs them through a DbHelperSQL
 * created from the caller's database name. Readers return one table of the query result, picked by
 * a constant index. Writers turn the affected-row count into a bool by comparing it with a
 * constant. The methods keep no fields and each creates its own DbHelperSQL. So no call depends on
 * another having run first, and only UpdateDealersImieInfo chains a query into a possible write.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {

        /// <summary>
        /// Collects an optional start-date clause, an optional end-date clause and a required
        /// btypeid clause, in that order. Each comes from SqlClauseBuilder.Append with its own
        /// prefix fragment and the shared closing fragment 3626, and each Append receives the
        /// filter text built so far.
        /// </summary>
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            // filter starts empty, so with no dates given the btypeid clause is the first one
            // appended.
            string filter = string.Empty;
            if (!string.IsNullOrEmpty(staDate))
            {
                filter = DataAccessHelpers.SqlClauseBuilder.Append(filter,
                    DataAccessHelpers.ResourceStrings.GetString(622307), EscapeSqlText(staDate),
                    DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                filter = DataAccessHelpers.SqlClauseBuilder.Append(filter,
                    DataAccessHelpers.ResourceStrings.GetString(337362), EscapeSqlText(endDate),
                    DataAccessHelpers.ResourceStrings.GetString(3626));
            }


            if (!string.IsNullOrEmpty(btypeid))
            {
                filter = DataAccessHelpers.SqlClauseBuilder.Append(filter,
                    DataAccessHelpers.ResourceStrings.GetString(337451), EscapeSqlText(btypeid),
                    DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            else
            {
                // Without btypeid nothing is executed: any date clauses already folded into filter
                // are discarded, and the result comes straight from constant 55224.
                return DataAccessHelpers.IntConstants.GetIndex(55224) != 0;
            }

            // The statement is fragment 622394, then the escaped billNid, then filter, then
            // staDate escaped again at the end. staDate is passed here even when it was empty and
            // contributed no clause.
            string sql = Support.SqlFormatter.Concat(
                DataAccessHelpers.ResourceStrings.GetString(622394), EscapeSqlText(billNid), filter, EscapeSqlText(staDate));
            // The affected-row count is compared with constant 55228 using <=, and each branch
            // takes its bool from a separate constant.
            if (new DbHelperSQL(DBName).ExecuteSql(sql) <=
                DataAccessHelpers.IntConstants.GetIndex(55228))
            {
                return DataAccessHelpers.IntConstants.GetIndex(55232) != 0;
            }
            return DataAccessHelpers.IntConstants.GetIndex(55236) != 0;
        }


        /// <summary>
        /// 判断是否有数据
        /// </summary>
        public override bool IsHaveDealersData(string DbName)
        {
            // The query text is fixed and takes no arguments, so the answer depends only on the
            // database named by DbName.
            string sql = DataAccessHelpers.ResourceStrings.GetString(339808);
            // Only one table of the DataSet is counted, chosen by constant 55240. If Query returns
            // fewer tables, the DataTableCollection indexer throws instead of returning false.
            if (new DbHelperSQL(DbName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(55240)].Rows.Count >
                DataAccessHelpers.IntConstants.GetIndex(55244))
            {
                return DataAccessHelpers.IntConstants.GetIndex(55248) != 0;
            }
            return DataAccessHelpers.IntConstants.GetIndex(55252) != 0;
        }

        /// <summary>
        /// 获取信息
        /// </summary>
        public override DataTable GetDealersData(string VirualName, string DbName)
        {
            // VirualName is reused to hold a SQL fragment. A non-empty name is escaped and wrapped
            // by template 195287 and closing fragment 3626, while null or empty falls back to
            // fragment 195128.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = DataAccessHelpers.TextFormatter.Format(
                    DataAccessHelpers.ResourceStrings.GetString(195287),
                    EscapeSqlText(VirualName),
                    DataAccessHelpers.ResourceStrings.GetString(3626));
            }


            else
            {
                VirualName = DataAccessHelpers.ResourceStrings.GetString(195128);
            }

            // Format receives template 339931, then the name fragment, then fragment 149500, in
            // that order. A change to the template's argument positions must keep this order.
            string sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(339931),
                VirualName,
                DataAccessHelpers.ResourceStrings.GetString(149500));


            // Only the table at constant index 55256 is handed back, and any other tables in the
            // result are dropped.
            return new DbHelperSQL(DbName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(55256)];
        }

        /// <summary>
        /// Builds the name fragment exactly as GetDealersData does, from 195287, 3626 and fallback
        /// 195128. Only the outer template (340201 with 340310) differs, so edits to the fragment
        /// logic should stay in step across both methods.
        /// </summary>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = DataAccessHelpers.TextFormatter.Format(
                    DataAccessHelpers.ResourceStrings.GetString(195287),
                    EscapeSqlText(VirualName),
                    DataAccessHelpers.ResourceStrings.GetString(3626));
            }


            else
            {
                VirualName = DataAccessHelpers.ResourceStrings.GetString(195128);
            }


            string sql = DataAccessHelpers.TextFormatter.Format(
                DataAccessHelpers.ResourceStrings.GetString(340201),
                VirualName,
                DataAccessHelpers.ResourceStrings.GetString(340310));
            return new DbHelperSQL(DbName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(55260)];
        }


        /// <summary>
        /// 用户注册信息完善
        /// </summary>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi,
            string RegisterType,
            string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname,
            string DbName)
        {
            // This writer uses a different name-fragment trio: template 191056, closing fragment
            // 75 and fallback 192881. GetDealerstRegisterIstop uses the same trio, so the two must
            // change together.
            string theVirtualName = "";

            if (!string.IsNullOrEmpty(virtualname))
            {
                theVirtualName = DataAccessHelpers.TextFormatter.Format(
                    DataAccessHelpers.ResourceStrings.GetString(191056),
                    EscapeSqlText(virtualname),
                    DataAccessHelpers.ResourceStrings.GetString(75));
            }
            else
            {
                theVirtualName = DataAccessHelpers.ResourceStrings.GetString(192881);
            }

            // The statement is laid out as alternating slots of fixed text and escaped argument.
            // The arguments run Cusercode, Company, Sheng, Shi, RegisterType, Person, Tel,
            // Usercount, Payfor, banben, id, then the name fragment, ending with fragment 192957.
            // The array size and every slot index come from constants, so adding a value means
            // changing the size constant and each later index together. string.Concat treats any
            // slot left unset as empty text.
            string[] listSqlInto = new string[DataAccessHelpers.IntConstants.GetIndex(55264)];
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55268)] = DataAccessHelpers.ResourceStrings.GetString(340357);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55272)] = EscapeSqlText(Cusercode);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55276)] = DataAccessHelpers.ResourceStrings.GetString(192631);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55280)] = EscapeSqlText(Company);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55284)] = DataAccessHelpers.ResourceStrings.GetString(192654);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55288)] = EscapeSqlText(Sheng);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55292)] = DataAccessHelpers.ResourceStrings.GetString(192673);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55296)] = EscapeSqlText(Shi);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55300)] = DataAccessHelpers.ResourceStrings.GetString(192688);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55304)] = EscapeSqlText(RegisterType);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55308)] = DataAccessHelpers.ResourceStrings.GetString(192721);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55312)] = EscapeSqlText(Person);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55316)] = DataAccessHelpers.ResourceStrings.GetString(192742);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55320)] = EscapeSqlText(Tel);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55324)] = DataAccessHelpers.ResourceStrings.GetString(192759);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55328)] = EscapeSqlText(Usercount);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55332)] = DataAccessHelpers.ResourceStrings.GetString(192786);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55336)] = EscapeSqlText(Payfor);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55340)] = DataAccessHelpers.ResourceStrings.GetString(192807);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55344)] = EscapeSqlText(banben);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55348)] = DataAccessHelpers.ResourceStrings.GetString(192828);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55352)] = EscapeSqlText(id);
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55356)] = DataAccessHelpers.ResourceStrings.GetString(192942);
            // theVirtualName is already a finished fragment whose user part was escaped when it
            // was built, so it is inserted as is.
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55360)] = theVirtualName;
            listSqlInto[DataAccessHelpers.IntConstants.GetIndex(55364)] = DataAccessHelpers.ResourceStrings.GetString(192957);
            string sql = string.Concat(listSqlInto);

            // Uses a strict < against constant 55368, unlike the <= test in IntoHttpBill. Keep
            // this in mind when aligning the success rules of the writers.
            if (new DbHelperSQL(DbName).ExecuteSql(sql) <
                DataAccessHelpers.IntConstants.GetIndex(55368))
            {
                return DataAccessHelpers.IntConstants.GetIndex(55372) != 0;
            }
            return DataAccessHelpers.IntConstants.GetIndex(55376) != 0;
        }

        /// <summary>
        /// Builds the name fragment exactly as UpdateDealersRegisterInfo does, then wraps it
        /// between template 340454 and fragment 193116 to read a single table.
        /// </summary>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            string theVirtualName = "";

            if (!string.IsNullOrEmpty(virtualname))
            {
                theVirtualName = DataAccessHelpers.TextFormatter.Format(
                    DataAccessHelpers.ResourceStrings.GetString(191056),
                    EscapeSqlText(virtualname),
                    DataAccessHelpers.ResourceStrings.GetString(75));
            }
            else
            {
                theVirtualName = DataAccessHelpers.ResourceStrings.GetString(192881);
            }


            string sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(340454),
                theVirtualName, DataAccessHelpers.ResourceStrings.GetString(193116));
            return new DbHelperSQL(DbName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(55380)];
        }

        /// <summary>
        /// Looks up rows keyed on the escaped uniqueid first, then decides from the first cell of
        /// that result whether to write anything.
        /// </summary>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode,
            string Company,
            string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben,
            string DbName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            // flag keeps this constant-derived start value when the lookup returns no rows, so an
            // empty lookup returns it without running any write.
            bool flag = DataAccessHelpers.IntConstants.GetIndex(55384) != 0;

            string sql = DataAccessHelpers.TextFormatter.Format(
                DataAccessHelpers.ResourceStrings.GetString(340622), EscapeSqlText(uniqueid),
                DataAccessHelpers.ResourceStrings.GetString(496937));

            DataTable dtUser =
                new DbHelperSQL(DbName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(55388)];
            if (dtUser.Rows.Count >
                DataAccessHelpers.IntConstants.GetIndex(55392))
            {
                // The chosen cell is read through ToString and int.Parse, so non-numeric text
                // throws FormatException, and so does DBNull, whose ToString is empty. When the
                // value is above constant 55404, flag comes from 55408 and no statement is
                // executed.
                if (int.Parse(dtUser.Rows[DataAccessHelpers.IntConstants.GetIndex(55396)][DataAccessHelpers.IntConstants.GetIndex(55400)].ToString()) >
                    DataAccessHelpers.IntConstants.GetIndex(55404))
                {
                    flag = DataAccessHelpers.IntConstants.GetIndex(55408) != 0;
                }
                else
                {
                    // Twenty-five slots: opening fragment 340778, then twelve escaped values
                    // separated by eleven copies of fragment 13738, then closing fragment 27096.
                    // The values run type, uniqueid, pcid, Cusercode, Company, Sheng, Shi, Person,
                    // Tel, Usercount, PayFor, banben. Unlike UpdateDealersRegisterInfo, no name
                    // fragment and no RegisterType or id take part.
                    string[] parts = new string[DataAccessHelpers.IntConstants.GetIndex(55412)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(55416)] = DataAccessHelpers.ResourceStrings.GetString(340778);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55420)] = EscapeSqlText(type);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55424)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55428)] = EscapeSqlText(uniqueid);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55432)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55436)] = EscapeSqlText(pcid);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55440)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55444)] = EscapeSqlText(Cusercode);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55448)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55452)] = EscapeSqlText(Company);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55456)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55460)] = EscapeSqlText(Sheng);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55464)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55468)] = EscapeSqlText(Shi);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55472)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55476)] = EscapeSqlText(Person);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55480)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55484)] = EscapeSqlText(Tel);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55488)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55492)] = EscapeSqlText(Usercount);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55496)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55500)] = EscapeSqlText(PayFor);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55504)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55508)] = EscapeSqlText(banben);
                    parts[DataAccessHelpers.IntConstants.GetIndex(55512)] = DataAccessHelpers.ResourceStrings.GetString(27096);
                    // strSql is created empty and appended to only here, so it holds exactly the
                    // joined parts when executed.
                    DataAccessHelpers.StringBuilderAppender.Append(strSql, string.Concat(parts));

                    // The affected-row count is compared with constant 55516 using >. The ternary
                    // then picks constant 55524 or 55520, and that value compared with zero
                    // becomes the returned flag.
                    flag = (new DbHelperSQL(DbName).ExecuteSql(Support.SingletonHolder116.ToText(strSql)) >
                           DataAccessHelpers.IntConstants.GetIndex(55516)
                        ? DataAccessHelpers.IntConstants.GetIndex(55524)
                        : DataAccessHelpers.IntConstants.GetIndex(55520)) != 0;
                }
            }
            return flag;
        }


        /// <summary>
        /// The name fragment here pairs template 191056 with closing fragment 3626 and falls back
        /// to 191077, a mix used by no other method in this class.
        /// </summary>
        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = DataAccessHelpers.TextFormatter.Format(
                    DataAccessHelpers.ResourceStrings.GetString(191056),
                    EscapeSqlText(VirualName),
                    DataAccessHelpers.ResourceStrings.GetString(3626));
            }


            else
            {
                VirualName = DataAccessHelpers.ResourceStrings.GetString(191077);
            }


            // Plain concatenation of template 341106 followed by the name fragment, with no Format
            // call. The fragment therefore always lands at the very end of the statement and must
            // be valid there.
            string sql = Support.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(341106), VirualName);

            return
                new DbHelperSQL(DbName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(55528)];
        }
    }
}
