/*
 * These methods answer dealer and bill queries by building SQL text from resource-string fragments
 * and caller values. They run that text through a new DbHelperSQL bound to the database named by
 * the last argument. Each method returns either a boolean derived from an affected-row or row
 * count, or one table from the query result picked by an index constant. No state is kept between
 * calls. In several methods, an empty name or virtual-name argument switches the condition
 * fragment to a fixed default.
 */
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 是否可以插入单据 用途： 用户插入他人的单据
        /// </summary>
        /// <param name="staDate">检测起始日期</param>
        /// <param name="endDate">检测截止日期</param>
        /// <param name="btypeid">单据类型</param>
        /// <param name="billNid">单据内码</param>
        /// <returns></returns>
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            // filter starts empty, and each non-empty argument below adds one clause through
            // SqlClauseBuilder.Append, which is given the current filter, a leading fragment, the
            // value and a closing fragment.
            string filter = string.Empty;
            // All four inputs go through SqlText first, so these cleaned values are both the ones
            // tested for emptiness and the ones placed in the statement.
            staDate = SqlText(staDate);
            endDate = SqlText(endDate);
            btypeid = SqlText(btypeid);
            billNid = SqlText(billNid);
            // Both date bounds are optional; an empty start or end date simply adds no clause.
            if (!string.IsNullOrEmpty(staDate))
                filter = DataAccessHelpers.SqlClauseBuilder.Append(filter, DataAccessHelpers.ResourceStrings.GetString(622307), staDate, DataAccessHelpers.ResourceStrings.GetString(3626));
            if (!string.IsNullOrEmpty(endDate))
                filter = DataAccessHelpers.SqlClauseBuilder.Append(filter, DataAccessHelpers.ResourceStrings.GetString(337362), endDate, DataAccessHelpers.ResourceStrings.GetString(3626));

            // btypeid is required: when it is empty after SqlText, the method returns a
            // constant-derived boolean at once and makes no database call.
            if (!string.IsNullOrEmpty(btypeid))
                filter = DataAccessHelpers.SqlClauseBuilder.Append(filter, DataAccessHelpers.ResourceStrings.GetString(337451), btypeid, DataAccessHelpers.ResourceStrings.GetString(3626));
            else
                return DataAccessHelpers.IntConstants.GetIndex(129624) != 0;

            // The template receives billNid as {0}, the built filter as {1} and staDate as {2};
            // staDate is passed here even when it was empty and added no clause.
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(622394), billNid, filter, staDate);

            // The affected-row count from ExecuteSql is compared with a threshold constant with
            // "greater than"; each branch turns a different constant into a boolean by testing it
            // against zero.
            return (new DbHelperSQL(DBName).ExecuteSql(sql) > DataAccessHelpers.IntConstants.GetIndex(129628) ? DataAccessHelpers.IntConstants.GetIndex(129636) != 0 : DataAccessHelpers.IntConstants.GetIndex(129632) != 0);
        }


        /// <summary>
        /// Runs one fixed query whose text depends only on the resource table, then reports whether
        /// the selected result table has more rows than a threshold constant.
        /// </summary>
        public override bool IsHaveDealersData(string DbName)
        {
            string sqlcount = DataAccessHelpers.ResourceStrings.GetString(339808);
            return new DbHelperSQL(DbName).Query(sqlcount).Tables[DataAccessHelpers.IntConstants.GetIndex(129640)].Rows.Count > DataAccessHelpers.IntConstants.GetIndex(129644) ? DataAccessHelpers.IntConstants.GetIndex(129648) != 0 : DataAccessHelpers.IntConstants.GetIndex(129652) != 0;
        }

        public override DataTable GetDealersData(string VirualName, string DbName)
        {
             
            // VirualName is reused to hold a condition fragment: a non-empty name is passed
            // through SqlText and wrapped in a template, while an empty one is replaced by a
            // default fragment.
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = string.Format(DataAccessHelpers.ResourceStrings.GetString(195287), SqlText(VirualName), DataAccessHelpers.ResourceStrings.GetString(3626));
            else
                VirualName = DataAccessHelpers.ResourceStrings.GetString(195128);
            // The main template takes the condition as {0} and a fixed trailing fragment as {1}.
            string  sql= string.Format( DataAccessHelpers.ResourceStrings.GetString(339931), VirualName, DataAccessHelpers.ResourceStrings.GetString(149500));
            // Only the table at the constant index of the returned DataSet is handed back; any
            // other result sets are dropped.
            return new DbHelperSQL(DbName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(129656)];
        }

        /// <summary>
        /// Uses the same condition template and the same empty-name default as GetDealersData, but
        /// puts VirualName in as given without SqlText, and formats it into a different main query
        /// and trailing fragment.
        /// </summary>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
             
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = string.Format(DataAccessHelpers.ResourceStrings.GetString(195287), VirualName, DataAccessHelpers.ResourceStrings.GetString(3626));
            else
                VirualName = DataAccessHelpers.ResourceStrings.GetString(195128);

            // The result is {0} = the condition fragment and {1} = a fixed trailing fragment.
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(340201), VirualName, DataAccessHelpers.ResourceStrings.GetString(340310));

            return new DbHelperSQL(DbName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(129660)];
        }

        /// <summary>
        /// Writes the dealer's registration fields in one statement and returns a boolean derived
        /// from the affected-row count.
        /// </summary>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            // addtime becomes a condition fragment built from virtualname, or a fixed default
            // fragment when virtualname is null or empty; GetDealerstRegisterIstop uses the same
            // choice.
            string addtime = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                addtime = string.Format(DataAccessHelpers.ResourceStrings.GetString(191056), virtualname, DataAccessHelpers.ResourceStrings.GetString(75));
            }
            else
            {
                addtime = DataAccessHelpers.ResourceStrings.GetString(192881);
            }
            // The array size and every slot index come from constants. Fixed fragments and caller
            // values are interleaved, and string.Concat joins them in index order, so changing any
            // index changes the SQL text.
            string[] cstr = new string[DataAccessHelpers.IntConstants.GetIndex(129664)];
            cstr[DataAccessHelpers.IntConstants.GetIndex(129668)] = DataAccessHelpers.ResourceStrings.GetString(340357);
            // Caller values in this array go in without SqlText, unlike the arguments of
            // IntoHttpBill.
            cstr[DataAccessHelpers.IntConstants.GetIndex(129672)] = Cusercode;
            cstr[DataAccessHelpers.IntConstants.GetIndex(129676)] = DataAccessHelpers.ResourceStrings.GetString(192631);
            cstr[DataAccessHelpers.IntConstants.GetIndex(129680)] = Company;
            cstr[DataAccessHelpers.IntConstants.GetIndex(129684)] = DataAccessHelpers.ResourceStrings.GetString(192654);
            cstr[DataAccessHelpers.IntConstants.GetIndex(129688)] = Sheng;
            cstr[DataAccessHelpers.IntConstants.GetIndex(129692)] = DataAccessHelpers.ResourceStrings.GetString(192673);
            cstr[DataAccessHelpers.IntConstants.GetIndex(129696)] = Shi;
            cstr[DataAccessHelpers.IntConstants.GetIndex(129700)] = DataAccessHelpers.ResourceStrings.GetString(192688);
            cstr[DataAccessHelpers.IntConstants.GetIndex(129704)] = RegisterType;
            cstr[DataAccessHelpers.IntConstants.GetIndex(129708)] = DataAccessHelpers.ResourceStrings.GetString(192721);
            cstr[DataAccessHelpers.IntConstants.GetIndex(129712)] = Person;
            cstr[DataAccessHelpers.IntConstants.GetIndex(129716)] = DataAccessHelpers.ResourceStrings.GetString(192742);
            cstr[DataAccessHelpers.IntConstants.GetIndex(129720)] = Tel;
            cstr[DataAccessHelpers.IntConstants.GetIndex(129724)] = DataAccessHelpers.ResourceStrings.GetString(192759);
            cstr[DataAccessHelpers.IntConstants.GetIndex(129728)] = Usercount;
            cstr[DataAccessHelpers.IntConstants.GetIndex(129732)] = DataAccessHelpers.ResourceStrings.GetString(192786);
            cstr[DataAccessHelpers.IntConstants.GetIndex(129736)] = Payfor;
            cstr[DataAccessHelpers.IntConstants.GetIndex(129740)] = DataAccessHelpers.ResourceStrings.GetString(192807);
            cstr[DataAccessHelpers.IntConstants.GetIndex(129744)] = banben;
            cstr[DataAccessHelpers.IntConstants.GetIndex(129748)] = DataAccessHelpers.ResourceStrings.GetString(192828);
            // id is placed after all the field values, followed by the addtime condition and a
            // closing fragment.
            cstr[DataAccessHelpers.IntConstants.GetIndex(129752)] = id;
            cstr[DataAccessHelpers.IntConstants.GetIndex(129756)] = DataAccessHelpers.ResourceStrings.GetString(192942);
            cstr[DataAccessHelpers.IntConstants.GetIndex(129760)] = addtime;
            cstr[DataAccessHelpers.IntConstants.GetIndex(129764)] = DataAccessHelpers.ResourceStrings.GetString(192957);

            // String.Concat treats null elements as empty, so a null argument or an unassigned
            // slot adds nothing to the statement.
            string sql = string.Concat(cstr);

            // Unlike IntoHttpBill, this comparison uses "less than" against its threshold constant
            // before choosing which constant becomes the result.
            return new DbHelperSQL(DbName).ExecuteSql(sql) < DataAccessHelpers.IntConstants.GetIndex(129768) ? DataAccessHelpers.IntConstants.GetIndex(129772) != 0 : DataAccessHelpers.IntConstants.GetIndex(129776) != 0;
        }

        /// <summary>
        /// Builds a query with the same virtualname-or-default condition as
        /// UpdateDealersRegisterInfo as {0} and a fixed trailing fragment as {1}, then returns the
        /// table at a constant index.
        /// </summary>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {

            string addtime = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                addtime = string.Format(DataAccessHelpers.ResourceStrings.GetString(191056), virtualname, DataAccessHelpers.ResourceStrings.GetString(75));
            }
            else
            {
                addtime = DataAccessHelpers.ResourceStrings.GetString(192881);
            }
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(340454), addtime, DataAccessHelpers.ResourceStrings.GetString(193116));
            return new DbHelperSQL(DbName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(129780)];
        }

        /// <summary>
        /// Looks up uniqueid first and writes a new record only when that lookup shows it is not
        /// already counted; otherwise it returns without writing.
        /// </summary>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName)
        {
            StringBuilder oSB = new StringBuilder();
            // The starting value of IsUpdate is what the method returns when the lookup gives no
            // rows above the threshold.
            bool IsUpdate = DataAccessHelpers.IntConstants.GetIndex(129784) != 0;
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(340622), uniqueid, DataAccessHelpers.ResourceStrings.GetString(496937));

            // The uniqueid goes into the lookup query without SqlText.
            DataTable uniqueidtable = new DbHelperSQL(DbName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(129788)];
            if (uniqueidtable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(129792))
            {
                // The first cell of the first row is read as an integer; int.Parse throws if that
                // text is not an integer, including the empty string that DBNull.ToString gives.
                if (int.Parse(uniqueidtable.Rows[DataAccessHelpers.IntConstants.GetIndex(129796)][DataAccessHelpers.IntConstants.GetIndex(129800)].ToString()) > DataAccessHelpers.IntConstants.GetIndex(129804))
                {
                    // When the stored count passes the threshold, the result is set from a
                    // constant and no write is made.
                    IsUpdate = DataAccessHelpers.IntConstants.GetIndex(129808) != 0;
                }
                else
                {
                    // Twelve caller values, from type through banben, are joined with the same
                    // separator fragment between them, plus an opening and a closing fragment.
                    string[] cstr = new string[DataAccessHelpers.IntConstants.GetIndex(129812)];
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129816)] = DataAccessHelpers.ResourceStrings.GetString(340778);
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129820)] = type;
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129824)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129828)] = uniqueid;
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129832)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129836)] = pcid;
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129840)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129844)] = Cusercode;
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129848)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129852)] = Company;
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129856)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129860)] = Sheng;
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129864)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129868)] = Shi;
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129872)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129876)] = Person;
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129880)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129884)] = Tel;
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129888)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129892)] = Usercount;
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129896)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129900)] = PayFor;
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129904)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129908)] = banben;
                    cstr[DataAccessHelpers.IntConstants.GetIndex(129912)] = DataAccessHelpers.ResourceStrings.GetString(27096);
                    // oSB only ever receives this one concatenated string before it is run.
                    oSB.Append(string.Concat(cstr));

                    // The ternary picks one of two constants from the affected-row count, and the
                    // chosen constant becomes true when it is non-zero.
                    IsUpdate = (new DbHelperSQL(DbName).ExecuteSql(oSB.ToString()) > DataAccessHelpers.IntConstants.GetIndex(129916) ? DataAccessHelpers.IntConstants.GetIndex(129924) : DataAccessHelpers.IntConstants.GetIndex(129920)) != 0;
                }
            }
            return IsUpdate;

        }

        /// <summary>
        /// Uses the same condition template as the addtime fragments, but with a different closing
        /// fragment and empty-name default. The main query has only the {0} placeholder, and the
        /// table at a constant index is returned.
        /// </summary>
        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {

            if (!string.IsNullOrEmpty(VirualName))
                VirualName = string.Format(DataAccessHelpers.ResourceStrings.GetString(191056), VirualName, DataAccessHelpers.ResourceStrings.GetString(3626));
            else
                VirualName = DataAccessHelpers.ResourceStrings.GetString(191077);

            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(341106), VirualName);

            return new DbHelperSQL(DbName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(129928)]; 
        }
    }
}
