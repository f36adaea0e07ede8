/*
 * Reads and updates the warehouse rights of a user against the database named by DBName.
 * GetWLTWarehousesRights builds one SQL text by joining fixed fragments from StringTable with the
 * user and parent ids, runs it, and returns one table of the result. The fragments it picks depend
 * on the user id, on a scalar looked up for that user, and on whether a parent id was given.
 * UpdateWLTWarehousesRights passes its arguments to a stored procedure and turns the affected
 * count into one of two return values. EscapeSqlLiteral doubles single quotes in every caller
 * value that is spliced into SQL text.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Data.Common;

using System.IO.Compression;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Text;
using System.Xml.Serialization;
using System.Net.Sockets;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 获取当前接口用户的仓库权限
        /// </summary>
        /// <param name="sqlWhere">where条件</param> 
        /// <param name="order">排序</param>
        /// <param name="ParId">父节点(左面树型菜单父节点,最顶层ParId="")</param> 
        /// <param name="UserId">登录用户编号</param>
        /// <returns></returns>
        public override DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId,string UserId,string DBName)
        {
            // The five locals start empty, and every branch below overwrites the ones it reads
            // before strsql is run.
            string strWhere = "";//条件
            string strParentid = "";//父ID
            string strWhereSQL = "";//条件
            string strUnionSQL = "";//条件
            string strorderby = "";//条件
            string strsql = ""; 
                #region DRABEVO
            // A null ParId passes this test, because null is not equal to "". EscapeSqlLiteral
            // then returns null, and string.Concat treats it as empty, so only the two wrapping
            // fragments remain.
            if (ParId != "")
            {
                strParentid = string.Concat(StringTable.GetString(41093), EscapeSqlLiteral(ParId), StringTable.GetString(75));
            }
            // An empty ParId swaps the wrapped id for a single fixed fragment, so strParentid is
            // never left empty.
            if (ParId == "")
            {
                strParentid = StringTable.GetString(41122);
            }
            // These four fragments do not depend on the arguments. Every branch below reuses them,
            // with strWhere placed more than once in some branches.
            strWhere = StringTable.GetString(899314);
            strUnionSQL = StringTable.GetString(899337);
            strorderby = StringTable.GetString(899358);
            strWhereSQL = StringTable.GetString(899383);
            
            // When UserId equals this table value, the query is built at once and the per-user
            // lookup below is skipped. The escaped UserId and the parent filter are placed near
            // its end.
            if (UserId == StringTable.GetString(28256))
            {
                string[] strsqlarr = { 
                                 StringTable.GetString(899402)
                                ,strUnionSQL
                                ,StringTable.GetString(41269)
                                ,strWhereSQL
                                ,StringTable.GetString(38885)
                                ,strWhere
                                ,StringTable.GetString(41250)
                                ,strWhere
                                ,StringTable.GetString(38908)
                                ,strorderby
                                ,StringTable.GetString(41288)
                                ,strWhere
                                ,StringTable.GetString(41440)
                                ,EscapeSqlLiteral(UserId)
                                ,StringTable.GetString(41477)
                                ,strParentid
                                ,StringTable.GetString(899451)
                };
                strsql = string.Concat(strsqlarr);
            }
            else
            {
                // The lookup text embeds the escaped UserId, so a quote in the id such as a'b
                // becomes a''b inside the SQL literal.
                string strSQL = string.Concat(StringTable.GetString(41524), EscapeSqlLiteral(UserId), StringTable.GetString(39298));
                // Convert.ToString turns a null or DBNull scalar into an empty string. A user with
                // no matching row therefore falls through to the final else branch.
                string strSQLWhere = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(strSQL, IntConstants.GetIndex(85232)));
                // Only two exact values of the looked-up scalar pick a special query shape. Any
                // other value, including an empty one, uses the fallback at the end.
                if (strSQLWhere == StringTable.GetString(14008))
                {
                    // ParId is compared with the same table value that UserId was tested against
                    // earlier. On a match, this branch adds no parent filter and no user id.
                    if (ParId == StringTable.GetString(28256))
                    {
                        string[] strsqlarr = { 
                                         StringTable.GetString(899486)
                                        ,strUnionSQL
                                        ,StringTable.GetString(41269)
                                        ,strWhereSQL
                                        ,StringTable.GetString(38885)
                                        ,strWhere
                                        ,StringTable.GetString(41250)
                                        ,strWhere
                                        ,StringTable.GetString(38908)
                                        ,strorderby
                                        ,StringTable.GetString(899539)
                        };
                        strsql = string.Concat(strsqlarr);
                    }
                    else
                    {
                        // This query shares its opening and closing fragments with the matching
                        // branch further down. The two differ only in the fragment placed just
                        // before strParentid.
                        string[] strsqlarr = { 
                                         StringTable.GetString(899715)
                                        ,strUnionSQL
                                        ,StringTable.GetString(41269)
                                        ,strWhereSQL
                                        ,StringTable.GetString(38885)
                                        ,strWhere
                                        ,StringTable.GetString(41250)
                                        ,strWhere
                                        ,StringTable.GetString(38908)
                                        ,strorderby
                                        ,StringTable.GetString(41672)
                                        ,strParentid
                                        ,StringTable.GetString(899766)
                        };
                        strsql = string.Concat(strsqlarr);
                    }
                }
                else if (strSQLWhere == StringTable.GetString(39499))
                {
                    // This is the second lookup value, with the same split on ParId as the branch
                    // above.
                    if (ParId == StringTable.GetString(28256))
                    {
                        string[] strsqlarr = { 
                                         StringTable.GetString(899803)
                                        ,strUnionSQL
                                        ,StringTable.GetString(41269)
                                        ,strWhereSQL
                                        ,StringTable.GetString(38885)
                                        ,strWhere
                                        ,StringTable.GetString(41250)
                                        ,strWhere
                                        ,StringTable.GetString(38908)
                                        ,strorderby
                                        ,StringTable.GetString(899852)
                        };
                        strsql = string.Concat(strsqlarr);
                    }
                    else
                    {
                        // The same text as the earlier non-matching-ParId branch, except that
                        // fragment 41826 sits before the parent filter instead of 41672.
                        string[] strsqlarr = { 
                                         StringTable.GetString(899715)
                                        ,strUnionSQL
                                        ,StringTable.GetString(41269)
                                        ,strWhereSQL
                                        ,StringTable.GetString(38885)
                                        ,strWhere
                                        ,StringTable.GetString(41250)
                                        ,strWhere
                                        ,StringTable.GetString(38908)
                                        ,strorderby
                                        ,StringTable.GetString(41826)
                                        ,strParentid
                                        ,StringTable.GetString(899766)
                        };
                        strsql = string.Concat(strsqlarr);
                    }
                }
                else
                {
                    // This fallback has the same fragment order as the branch at the top, but
                    // starts with a different opening fragment and uses another fragment before
                    // the second strWhere.
                    string[] strsqlarr = { 
                                     StringTable.GetString(899486)
                                    ,strUnionSQL
                                    ,StringTable.GetString(41269)
                                    ,strWhereSQL
                                    ,StringTable.GetString(38885)
                                    ,strWhere
                                    ,StringTable.GetString(41250)
                                    ,strWhere
                                    ,StringTable.GetString(38908)
                                    ,strorderby
                                    ,StringTable.GetString(41980)
                                    ,strWhere
                                    ,StringTable.GetString(41440)
                                    ,EscapeSqlLiteral(UserId)
                                    ,StringTable.GetString(41477)
                                    ,strParentid
                                    ,StringTable.GetString(899766)
                    };
                    strsql = string.Concat(strsqlarr);
                }
            }
            // Every path above assigns strsql, so the query is never empty. Only the table at the
            // index from IntConstants is returned, and any other tables in the result set are
            // dropped.
            return DbHelperSQL.getDataBase(DBName).Query(strsql).Tables[IntConstants.GetIndex(85516)];
            #endregion

        }
        /// <summary>
        /// 更新当前接口用户的仓库权限
        /// </summary>
        /// <param name="EditionName">版本ID：DRABEVO,补充材料</param>
        /// <param name="SCode">仓库ID</param>
        /// <param name="SZT">1：添加,0：删除</param>
        /// <param name="UserId">登录用户编号</param>
        /// <returns></returns>
        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            // A fixed table value sent as the first procedure argument, whatever the caller
            // passes.
            string str = StringTable.GetString(42140);
            // The parameter names come from StringTable, and the values keep this order: the fixed
            // value, then user, warehouse, add or delete flag and edition. Values go in as
            // parameters, so they are not escaped the way the SQL text in the query method is.
            IDataParameter[] parameters =
            {
                ParameterFactory.Create(StringTable.GetString(39971), str),
                ParameterFactory.Create(StringTable.GetString(39992), UserId),
                ParameterFactory.Create(StringTable.GetString(40009), SCode),
                ParameterFactory.Create(StringTable.GetString(40028), SZT),
                ParameterFactory.Create(StringTable.GetString(40043), EditionName)
            };
            // The stored procedure runs on the connection string of the database named by DBName.
            // Any nonzero count from NonQuery gives the first result, and zero gives the second.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), parameters) != 0)
            {
                return IntConstants.GetIndex(85544);
            }
            else
            {
                return IntConstants.GetIndex(85548);
            }

        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Null comes back as null, and every single quote is doubled, so it'b becomes it''b
            // when placed inside a quoted SQL literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
