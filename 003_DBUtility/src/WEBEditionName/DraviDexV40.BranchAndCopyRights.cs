/*
 * Builds SQL text from StringTable fragments and runs it against the database that
 * DbHelperSQL.getDataBase returns for DBName, which each method looks up again for itself.
 * GetWLTBranchList chooses one of four query shapes from UserId and a role value it reads first,
 * then returns one table of the result. UpdateWLTBranchRights sends its values as stored-procedure
 * parameters rather than as SQL text. GetWLTCopyRightsList wraps the caller's where text, and
 * DeleteWLTRights sends two statements as one batch.
 */
using System.Text;
using System.Data;
using System.Web;
using System.Web.UI;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {

        /// <summary>
        /// The query is assembled in stages: a parent filter from ParId, four shared text
        /// fragments, then a shape chosen by UserId and the role lookup.
        /// </summary>
        public override DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId,
                                                   string DBName)
        {
            string btnVisable = "";
            string _select = "";
            string _AddText = "";
            string _delText = "";
            string _editText = "";
            string _manageText = "";
            // A null ParId also takes this branch, since null != "", so only an empty string
            // reaches the second branch.
            if (ParId != "")
            {
                _select = string.Concat(StringTable.GetString(38662), SqlText(ParId), StringTable.GetString(75));
            }
            if (ParId == "")
            {
                _select = StringTable.GetString(38691);
            }
            _AddText = StringTable.GetString(38728);
            _delText = StringTable.GetString(38749);
            _editText = StringTable.GetString(38768);
            _manageText = StringTable.GetString(38787);
            // Only this branch skips the role lookup; a UserId equal to this fixed value gets its
            // own query shape.
            if (UserId == StringTable.GetString(38804))
            {
                var sqllists = new[]
                               {
                                   StringTable.GetString(38815), _delText, StringTable.GetString(38866), _manageText,
                                   StringTable.GetString(38885), _AddText, StringTable.GetString(38908), _AddText,
                                   StringTable.GetString(38923), _editText, StringTable.GetString(52140), _AddText,
                                   StringTable.GetString(39094), UserId, StringTable.GetString(39129), _select
                               };
                // The format arguments are a fresh array of null entries whose length comes from
                // IntConstants, so placeholders within that length come out as empty text.
                btnVisable = string.Format(string.Concat(sqllists), new object[IntConstants.GetIndex(117732)]);
            }
            else
            {
                // Reads one value for the user, escaped through SqlText, to pick among the three
                // query shapes below.
                var IsLeader = string.Concat(StringTable.GetString(52290), SqlText(UserId), StringTable.GetString(39298));
                // Convert.ToString turns a null or DBNull result into an empty string, so a user
                // with no match falls through to the final else.
                string Leaderroleid = System.Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(IsLeader, IntConstants.GetIndex(117736)));

                if (Leaderroleid == StringTable.GetString(14008))
                {
                    var sqllists = new[]
                                   {
                                       StringTable.GetString(39502), _AddText, StringTable.GetString(38923),
                                       _delText, StringTable.GetString(38866), _manageText, StringTable.GetString(38885),
                                       _AddText, StringTable.GetString(38908), _editText, StringTable.GetString(52391),
                                       _select
                                   };
                    btnVisable = string.Format(string.Concat(sqllists), new object[IntConstants.GetIndex(117792)]);
                }
                else if (Leaderroleid == StringTable.GetString(39499))
                {
                    var sqllists = new[]
                                   {
                                       StringTable.GetString(39502), _AddText, StringTable.GetString(38923),
                                       _delText, StringTable.GetString(38866), _manageText, StringTable.GetString(38885),
                                       _AddText, StringTable.GetString(38908), _editText, StringTable.GetString(52498),
                                       _select
                                   };
                    btnVisable = string.Format(string.Concat(sqllists), new object[IntConstants.GetIndex(117848)]);
                }
                else
                {
                    // Unlike the two role-matched shapes, this one also appends _AddText and a
                    // filter on the escaped UserId.
                    var sqllists = new[]
                                   {
                                       StringTable.GetString(39502), _AddText, StringTable.GetString(38923),
                                       _delText, StringTable.GetString(38866), _manageText, StringTable.GetString(38885),
                                       _AddText, StringTable.GetString(38908), _editText, StringTable.GetString(52603),
                                       _AddText, StringTable.GetString(39094), SqlText(UserId), StringTable.GetString(39129),
                                       _select
                                   };
                    btnVisable = string.Format(string.Concat(sqllists), new object[IntConstants.GetIndex(117920)]);
                }
            }

            // Only the table at the IntConstants index is returned; any other result sets of the
            // batch are dropped.
            return
                DbHelperSQL.getDataBase(DBName).Query(btnVisable).Tables[IntConstants.GetIndex(117924)];
        }


        /// <summary>
        /// 添加分级权限
        /// </summary>
        public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // procName is sent as a parameter value, while the command that runs is the separate
            // name passed to NonQuery.
            var procName = StringTable.GetString(52761);
            IDataParameter[] parameters =
                    {    
                        ParameterFactory.Create(StringTable.GetString(39971),procName),                   
                        ParameterFactory.Create(StringTable.GetString(39992),UserId),
                        ParameterFactory.Create(StringTable.GetString(40009),PCode),
                        ParameterFactory.Create(StringTable.GetString(40028),PZT),
                        ParameterFactory.Create(StringTable.GetString(40043),EditionName),
                    };
            // Any non-zero NonQuery result, say 3, gives 1, and zero gives 0, so callers see
            // success or failure and not a count.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), parameters) != 0)
                return 1;
            else
                return 0;
        }
        /// <summary>
        /// 获取分级权限
        /// </summary>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            var sql = new StringBuilder();
            // where goes in verbatim, with no SqlText, so the caller must pass a ready SQL
            // fragment; an empty string leaves only the two fixed fragments.
            sql.Append(string.Concat(StringTable.GetString(52764), where, StringTable.GetString(53330)));

            return
                DbHelperSQL.getDataBase(DBName).Query(sql.ToString()).Tables[IntConstants.GetIndex(117960)];
        }
        /// <summary>
        /// 删除分级权限
        /// </summary>
        public override int DeleteWLTRights(string _LoginID, string FromID, string DBName)
        {
            var sql = new StringBuilder();
            // The first statement filters on the login id alone; the second filters on both ids,
            // and both ids pass through SqlText.
            sql.Append(string.Concat(StringTable.GetString(53361), SqlText(_LoginID), StringTable.GetString(16124)));
            sql.Append(string.Concat(new[]
                                         {
                                             StringTable.GetString(53456), SqlText(_LoginID), StringTable.GetString(53738),
                                             SqlText(FromID), StringTable.GetString(75)
                                         }));

            // Both statements run in one ExecuteSql call, and its return value is passed back
            // unchanged.
            return
                DbHelperSQL.getDataBase(DBName).ExecuteSql(sql.ToString());
        }
    }
}
