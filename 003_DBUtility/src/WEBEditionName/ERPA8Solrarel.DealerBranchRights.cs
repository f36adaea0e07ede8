/*
 * Builds and runs SQL for a dealer and branch selector and for copied rights, and updates a user's
 * edit rights through one stored procedure. Query text is put together from numbered fragments
 * fetched with Res.GetString, with caller values spliced in through SqlText. Array sizes and slot
 * positions come from Ints.GetIndex. GetDealerBranchSelector chooses one of four fragment
 * sequences from the user id and, for most users, from a value it first reads from the database.
 * The three Update methods differ only in the rights-type string they pass, and every method
 * creates a new DbHelperSQL for the given DBName.
 */
using System.Data;
using System.Text;
using Ints = DBUtility.WEBEditionName.DataAccessHelpers.IntConstants;
using Res = DBUtility.WEBEditionName.DataAccessHelpers.ResourceStrings;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 获取经销商选择编辑
        /// </summary>
        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            string sql = "";
            string strJoin = "";
            string iskzf = "";
            string _cpisDeleted = "";
            string kzrights = "";
            string cpcondition = "";
            // The two checks cover both cases for a non-null parid: a non-empty parent id is
            // formatted into a join fragment, and an empty one gets a fixed fragment. A null parid
            // passes this test (null != "") and fails the next one, so it takes the formatted
            // path.
            if (parid != "")
            {
                strJoin = DataAccessHelpers.TextFormatter.Format(Res.GetString(38662), SqlText(parid), Res.GetString(75));
            }
            if (string.Equals(parid, ""))
            {
                strJoin = Res.GetString(38691);
            }
            // These four fragments are fetched once and reused in several slots of whichever
            // sequence is chosen below. iskzf appears three times in the first and last sequences
            // and twice in the two middle ones.
            iskzf = Res.GetString(38728);
            _cpisDeleted = Res.GetString(38749);
            kzrights = Res.GetString(38768);
            cpcondition = Res.GetString(38787);
            // A user id equal to this resource string skips the database lookup. Its sequence
            // filters on SqlText(userid) and then appends strJoin.
            if (string.Equals(userid, Res.GetString(38804)))
            {
                string[] reserr = new string[Ints.GetIndex(20216)];
                reserr[Ints.GetIndex(20220)] = Res.GetString(38815);
                reserr[Ints.GetIndex(20224)] = _cpisDeleted;
                reserr[Ints.GetIndex(20228)] = Res.GetString(38866);
                reserr[Ints.GetIndex(20232)] = cpcondition;
                reserr[Ints.GetIndex(20236)] = Res.GetString(38885);
                reserr[Ints.GetIndex(20240)] = iskzf;
                reserr[Ints.GetIndex(20244)] = Res.GetString(38908);
                reserr[Ints.GetIndex(20248)] = iskzf;
                reserr[Ints.GetIndex(20252)] = Res.GetString(38923);
                reserr[Ints.GetIndex(20256)] = kzrights;
                reserr[Ints.GetIndex(20260)] = Res.GetString(319467);
                reserr[Ints.GetIndex(20264)] = iskzf;
                reserr[Ints.GetIndex(20268)] = Res.GetString(39094);
                reserr[Ints.GetIndex(20272)] = SqlText(userid);
                reserr[Ints.GetIndex(20276)] = Res.GetString(39129);
                reserr[Ints.GetIndex(20280)] = strJoin;
                reserr[Ints.GetIndex(20284)] = Res.GetString(39176);
                reserr[Ints.GetIndex(20288)] = cpcondition;
                // The joined text is used as a format string with an array of null arguments. Any
                // {n} placeholder in the fragments therefore becomes empty, and any literal brace
                // in a fragment must be doubled or Format throws.
                sql = string.Format(string.Concat(reserr), new object[Ints.GetIndex(20292)]);
            }
            else
            {
                // For any other user, one value is read with the escaped user id formatted into
                // the query. It is converted to text and compared against two resource strings to
                // choose among the remaining three sequences.
                string formatstr = DataAccessHelpers.TextFormatter.Format(Res.GetString(319631), SqlText(userid), Res.GetString(39298));
                string temsql = System.Convert.ToString(new DbHelperSQL(DBName).GetSingle(formatstr, Ints.GetIndex(20296)));
                if (string.Equals(temsql, Res.GetString(14008)))
                {
                    string[] restem = new string[Ints.GetIndex(20300)];
                    restem[Ints.GetIndex(20304)] = Res.GetString(39341);
                    restem[Ints.GetIndex(20308)] = iskzf;
                    restem[Ints.GetIndex(20312)] = Res.GetString(38923);
                    restem[Ints.GetIndex(20316)] = _cpisDeleted;
                    restem[Ints.GetIndex(20320)] = Res.GetString(38866);
                    restem[Ints.GetIndex(20324)] = cpcondition;
                    restem[Ints.GetIndex(20328)] = Res.GetString(38885);
                    restem[Ints.GetIndex(20332)] = iskzf;
                    restem[Ints.GetIndex(20336)] = Res.GetString(38908);
                    restem[Ints.GetIndex(20340)] = kzrights;
                    // This fragment is the only difference between this sequence and the next one.
                    // Neither of them contains the user id, unlike the first and last sequences.
                    restem[Ints.GetIndex(20344)] = Res.GetString(52391);
                    restem[Ints.GetIndex(20348)] = strJoin;
                    restem[Ints.GetIndex(20352)] = Res.GetString(39176);
                    restem[Ints.GetIndex(20356)] = cpcondition;
                    sql = string.Format(string.Concat(restem), new object[Ints.GetIndex(20360)]);
                }
                else if (string.Equals(temsql, Res.GetString(39499)))
                {
                    string[] rescol = new string[Ints.GetIndex(20364)];
                    rescol[Ints.GetIndex(20368)] = Res.GetString(39341);
                    rescol[Ints.GetIndex(20372)] = iskzf;
                    rescol[Ints.GetIndex(20376)] = Res.GetString(38923);
                    rescol[Ints.GetIndex(20380)] = _cpisDeleted;
                    rescol[Ints.GetIndex(20384)] = Res.GetString(38866);
                    rescol[Ints.GetIndex(20388)] = cpcondition;
                    rescol[Ints.GetIndex(20392)] = Res.GetString(38885);
                    rescol[Ints.GetIndex(20396)] = iskzf;
                    rescol[Ints.GetIndex(20400)] = Res.GetString(38908);
                    rescol[Ints.GetIndex(20404)] = kzrights;
                    rescol[Ints.GetIndex(20408)] = Res.GetString(52498);
                    rescol[Ints.GetIndex(20412)] = strJoin;
                    rescol[Ints.GetIndex(20416)] = Res.GetString(39176);
                    rescol[Ints.GetIndex(20420)] = cpcondition;
                    sql = string.Format(string.Concat(rescol), new object[Ints.GetIndex(20424)]);
                }
                else
                {
                    // Any other lookup result ends up here, including one that matches neither
                    // string. Like the special-user sequence, it filters on SqlText(userid)
                    // followed by strJoin. Its leading fragments follow the order of the two
                    // middle branches.
                    string[] resall = new string[Ints.GetIndex(20428)];
                    resall[Ints.GetIndex(20432)] = Res.GetString(39502);
                    resall[Ints.GetIndex(20436)] = iskzf;
                    resall[Ints.GetIndex(20440)] = Res.GetString(38923);
                    resall[Ints.GetIndex(20444)] = _cpisDeleted;
                    resall[Ints.GetIndex(20448)] = Res.GetString(38866);
                    resall[Ints.GetIndex(20452)] = cpcondition;
                    resall[Ints.GetIndex(20456)] = Res.GetString(38885);
                    resall[Ints.GetIndex(20460)] = iskzf;
                    resall[Ints.GetIndex(20464)] = Res.GetString(38908);
                    resall[Ints.GetIndex(20468)] = kzrights;
                    resall[Ints.GetIndex(20472)] = Res.GetString(319746);
                    resall[Ints.GetIndex(20476)] = iskzf;
                    resall[Ints.GetIndex(20480)] = Res.GetString(39094);
                    resall[Ints.GetIndex(20484)] = SqlText(userid);
                    resall[Ints.GetIndex(20488)] = Res.GetString(39129);
                    resall[Ints.GetIndex(20492)] = strJoin;
                    resall[Ints.GetIndex(20496)] = Res.GetString(39176);
                    resall[Ints.GetIndex(20500)] = cpcondition;
                    sql = string.Format(string.Concat(resall), new object[Ints.GetIndex(20504)]);
                }
            }
            // Only the table at index Ints.GetIndex(20508) of the query result is returned.
            return new DbHelperSQL(DBName).Query(sql).Tables[Ints.GetIndex(20508)];
        }
        /// <summary>
        /// 更新商品编辑权限
        /// </summary>
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // righttype is the only value that differs among the three Update methods. The
            // parameter names, their order and the procedure name are shared, so a change to the
            // procedure's signature must be made in all three.
            string righttype = Res.GetString(39968);
            IDataParameter[] reserr = new IDataParameter[Ints.GetIndex(20512)];
            reserr[Ints.GetIndex(20516)] = Support.ParameterFactory.Create(Res.GetString(39971), righttype);
            reserr[Ints.GetIndex(20520)] = Support.ParameterFactory.Create(Res.GetString(39992), userid);
            reserr[Ints.GetIndex(20524)] = Support.ParameterFactory.Create(Res.GetString(40009), pcode);
            reserr[Ints.GetIndex(20528)] = Support.ParameterFactory.Create(Res.GetString(40028), zt);
            reserr[Ints.GetIndex(20532)] = Support.ParameterFactory.Create(Res.GetString(40043), EditionName);
            // The values go in as bound parameters, so unlike the SQL text built above they are
            // not passed through SqlText.
            Support.Ivy.RunProcedure(new DbHelperSQL(DBName), Res.GetString(319918), reserr);
            // The return value comes from Ints.GetIndex, not from the procedure call. Callers get
            // this same value whenever RunProcedure returns without throwing.
            return Ints.GetIndex(20536);
        }
        /// <summary>
        /// 更新银行编辑权限
        /// </summary>
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            // Same procedure call as UpdateCommoditiesRights with a different rights-type string.
            // Here atypeid fills the slot that holds pcode there.
            string righttype = Res.GetString(7942);
            IDataParameter[] reserr = new IDataParameter[Ints.GetIndex(20540)];
            reserr[Ints.GetIndex(20544)] = Support.ParameterFactory.Create(Res.GetString(39971), righttype);
            reserr[Ints.GetIndex(20548)] = Support.ParameterFactory.Create(Res.GetString(39992), userid);
            reserr[Ints.GetIndex(20552)] = Support.ParameterFactory.Create(Res.GetString(40009), atypeid);
            reserr[Ints.GetIndex(20556)] = Support.ParameterFactory.Create(Res.GetString(40028), zt);
            reserr[Ints.GetIndex(20560)] = Support.ParameterFactory.Create(Res.GetString(40043), EditionName);
            Support.Ivy.RunProcedure(new DbHelperSQL(DBName), Res.GetString(319918), reserr);
            // As in UpdateCommoditiesRights, this value does not depend on what the procedure did.
            return Ints.GetIndex(20564);
        }
        /// <summary>
        /// 更新机构编辑权限
        /// </summary>
        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // Same procedure call again with the branch rights-type string. pcode fills the item
            // slot.
            string righttype = Res.GetString(52761);
            IDataParameter[] reserr = new IDataParameter[Ints.GetIndex(20568)];
            reserr[Ints.GetIndex(20572)] = Support.ParameterFactory.Create(Res.GetString(39971), righttype);
            reserr[Ints.GetIndex(20576)] = Support.ParameterFactory.Create(Res.GetString(39992), userid);
            reserr[Ints.GetIndex(20580)] = Support.ParameterFactory.Create(Res.GetString(40009), pcode);
            reserr[Ints.GetIndex(20584)] = Support.ParameterFactory.Create(Res.GetString(40028), zt);
            reserr[Ints.GetIndex(20588)] = Support.ParameterFactory.Create(Res.GetString(40043), EditionName);
            Support.Ivy.RunProcedure(new DbHelperSQL(DBName), Res.GetString(319918), reserr);
            return Ints.GetIndex(20592);
        }
        /// <summary>
        /// 获取复制经销商商品权限列表
        /// </summary>
        public override DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            StringBuilder cptrigview = new StringBuilder();
            // strWhere is placed between the two fragments as given, without SqlText. The caller
            // therefore supplies a ready-made condition.
            DataAccessHelpers.StringBuilderAppender.Append(cptrigview, DataAccessHelpers.TextFormatter.Format(Res.GetString(319975), strWhere, Res.GetString(53330)));
            // The builder holds a single appended string and is turned back into text before the
            // query runs. Only the table at index Ints.GetIndex(20596) is returned.
            return new DbHelperSQL(DBName).Query(Support.SingletonHolder116.ToText(cptrigview)).Tables[Ints.GetIndex(20596)];
        }
        /// <summary>
        /// 删除复制权限
        /// </summary>
        public override int DeleteCopyRights(string loginid, string fromid, string DBName)
        {
            StringBuilder cptrigview = new StringBuilder();
            // The first statement is keyed on loginid alone.
            DataAccessHelpers.StringBuilderAppender.Append(cptrigview, DataAccessHelpers.TextFormatter.Format(Res.GetString(320555), SqlText(loginid), Res.GetString(16124)));
            string[] parts = new string[Ints.GetIndex(20600)];
            parts[Ints.GetIndex(20604)] = Res.GetString(320664);
            parts[Ints.GetIndex(20608)] = SqlText(loginid);
            parts[Ints.GetIndex(20612)] = Res.GetString(320960);
            parts[Ints.GetIndex(20616)] = SqlText(fromid);
            parts[Ints.GetIndex(20620)] = Res.GetString(75);
            // The second statement, keyed on both loginid and fromid, is appended to the same
            // builder. Both are sent to the database as one batch text.
            DataAccessHelpers.StringBuilderAppender.Append(cptrigview, string.Concat(parts));
            // The method returns whatever ExecuteSql returns for that combined text.
            return new DbHelperSQL(DBName).ExecuteSql(Support.SingletonHolder116.ToText(cptrigview));
        }
    }
}
