/*
 * Reads and updates bank-account rights for users of one database edition. GetWLTBankRights first
 * derives a filter clause from typeId and then picks one of three query shapes, based on whether
 * UserId matches a fixed value or on the result of a count query for that user. It escapes typeId
 * and UserId, appends them into the SQL text, and returns the first result table.
 * UpdateWLTBankRights passes its arguments as parameters to a stored procedure and turns the
 * affected count into one of two integer codes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Web;
using DBUtility;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// The databases named by DBName are each reached through DbHelperSQL.getDataBase.
        /// </summary>
        public override DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
        {
            string sqlStr = "";
            string str1 = "";//查询谁的明细
            string str2 = "11";//默认只能看到登录用户的明细
            string str = "";
            string strxt = "";
            string strckk = "";
            // Only the escaped copies go into SQL text. The raw typeId and UserId are kept for the
            // equality tests below.
            string safeTypeId = EscapeSql(typeId);
            string safeUserId = EscapeSql(UserId);
            //明细
            if (typeId != "zdmx")
            {
                // Any typeId other than "zdmx" starts with a typeId-specific clause. The chain
                // below may replace that clause.
                str1 = string.Concat(StringTable.GetString(42143), safeTypeId, StringTable.GetString(75));
            }
            //普通管理员
            if (typeId == "1" || typeId == StringTable.GetString(28256))
            {
                // For these two typeId values, the block below appends a second fixed fragment to
                // this clause.
                str1 = StringTable.GetString(660516);
            }
            //系统管理员
            if (typeId == "1" || typeId == StringTable.GetString(28256))
            {
                str1 = str1 + StringTable.GetString(660555);
            }
            //部门管理员
            else if (typeId.Length <= IntConstants.GetIndex(117132))
            {
                // Short typeIds that match none of the three known values keep the clause set
                // before this chain.
                if (typeId == StringTable.GetString(38804))
                {
                    str1 = StringTable.GetString(660723);
                }
                //财务部
                else if (typeId == StringTable.GetString(660909))
                {
                    str1 = StringTable.GetString(660920);
                }
                //市场部
                else if (typeId == StringTable.GetString(661033))
                {
                    str1 = StringTable.GetString(661044);
                }
            }
            else
            {
                // A typeId longer than the length limit gets a clause that embeds the escaped
                // typeId with a different suffix.
                str1 = string.Concat(StringTable.GetString(42143), safeTypeId, StringTable.GetString(3626));
            }
            // These four fragments are filled into every query shape below, so they are set before
            // branching.
            str = StringTable.GetString(401463);
            str2 = StringTable.GetString(42263);
            strxt = StringTable.GetString(38768);
            strckk = StringTable.GetString(38787);

            //当前登录人类型是管理员
            if (UserId == StringTable.GetString(28256))
            {
                // This shape embeds the escaped UserId followed by str1. It is used when UserId
                // equals the fixed value.
                sqlStr = StringTable.GetString(401484)
                    + str2 + StringTable.GetString(401519) + strckk + StringTable.GetString(44987) + str +
                    StringTable.GetString(44949) + strxt + StringTable.GetString(661161) + str + StringTable.GetString(41440) + safeUserId + StringTable.GetString(401742) + str1;

            }
            else
            {
                //根据登录人的userid查是否是业务管理员（管理权超过10个人）
                string AdminCount = string.Concat(StringTable.GetString(45234), safeUserId, StringTable.GetString(39298));
                //判断业务管理员是否管理大于10个帐号
                string IsAdmin = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(AdminCount, IntConstants.GetIndex(117196)));

                // The scalar from the count query selects the shape. Any result that matches
                // neither compared value takes the final branch.
                if (IsAdmin == StringTable.GetString(14008))
                {
                    // This branch and the next one append str1 without a UserId filter and differ
                    // only in one fixed fragment.
                    sqlStr = StringTable.GetString(51238)
                    + str2 + StringTable.GetString(401519) + strckk + StringTable.GetString(401789) + str + StringTable.GetString(44949) +
                    strxt + StringTable.GetString(661315) + str1;
                }
                else if (IsAdmin == StringTable.GetString(39499))
                {
                    sqlStr = StringTable.GetString(51238)
                        + str2 + StringTable.GetString(401519) + strckk +
                        StringTable.GetString(401789) + str + StringTable.GetString(44949) + strxt + StringTable.GetString(661424) + str1;
                }
                else
                {
                    // Like the first shape, this one filters on the escaped UserId, but it uses
                    // different fixed fragments.
                    sqlStr = StringTable.GetString(51238) + str2 + StringTable.GetString(401519) + strckk + StringTable.GetString(402040) + str + StringTable.GetString(44949) + strxt + StringTable.GetString(661533) + str + StringTable.GetString(41440) + safeUserId + StringTable.GetString(401742) + str1;

                }

            }
            // Only the table at a fixed index of the returned DataSet is handed back.
            return DbHelperSQL.getDataBase(DBName).Query(sqlStr).Tables[IntConstants.GetIndex(117348)];
        }

        /// <summary>
        /// EditionName, AtypeId, PZT and UserId are sent as parameters, not joined into SQL text.
        /// </summary>
        public override int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            string spName = StringTable.GetString(7942);
            // The procedure name fetched above is itself sent as the first parameter, alongside
            // the four arguments.
            IDataParameter[] spParam ={
				
					ParameterFactory.Create(StringTable.GetString(39971), spName),
					ParameterFactory.Create(StringTable.GetString(39992), UserId),
					ParameterFactory.Create(StringTable.GetString(40009), AtypeId),
					ParameterFactory.Create(StringTable.GetString(40028), PZT),
					ParameterFactory.Create(StringTable.GetString(40043), EditionName)
					
		};
            // A nonzero affected-row count from the procedure call returns the first code, and
            // zero returns the second.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), spParam) != 0)
            {
                return IntConstants.GetIndex(117376);
            }
            return IntConstants.GetIndex(117380);
        }
    }
}
