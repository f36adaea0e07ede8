/*
 * Builds and runs warehouse-rights queries against the account-set database named by DBName, and
 * updates those rights through a stored procedure. The query method joins fixed StringTable
 * fragments with caller values (ParId, UserId) and four shared fragments into one SQL string,
 * choosing the fragment set by user and by a rights type read from the same database. The update
 * method passes its arguments as five named parameters and turns the call's result into one of two
 * IntConstants values. The two methods share no state.
 */
using System;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{

    /// <summary>
    /// 版本与数据库权限设置。
    /// </summary>
    public partial class ERPV3IISolrarel : DBUtility.WEBEditionName.BaseWEBEditionName
    {
        /// <summary>
        /// 获取仓库权限数据，根据参数设置确定仓库权限的数据过滤。
        /// </summary>
        /// <param name="sqlWhere">查询条件</param>
        /// <param name="order">排序条件</param>
        /// <param name="ParId">仓库权限数据过滤参数</param>
        /// <param name="UserId">用户工号</param>
        /// <param name="DBName">帐套数据库名</param>
        /// <returns>仓库对象</returns>
        public override DataTable GetWLTWarehousesRights(String sqlWhere, String order, String ParId, String UserId, String DBName)
        {
            // Sql stays empty until a branch below assigns it, and every branch does.
            String Sql = "";
            string StokNumberRights = "";     //仓库权限数据
            string sStkType = "", sSzt = "", sCode = "", sName = "";
            // A non-empty ParId is wrapped between two fixed fragments; a null ParId also takes
            // this path, and string.Concat treats the null as empty.
            if (ParId != "")
            {
                StokNumberRights = string.Concat(StringTable.GetString(41093), ParId, StringTable.GetString(75));
            }

            // Only an exactly empty ParId gets the fixed fragment instead.
            if (ParId == "")
            {
                StokNumberRights = StringTable.GetString(41122);
            }

            // These four fragments are placed in every branch's select pieces, so they must stay
            // consistent across branches.
            sStkType = StringTable.GetString(41159);
            sSzt = StringTable.GetString(41180);
            sCode = StringTable.GetString(38768);
            sName = StringTable.GetString(38787);

            // A UserId equal to this fixed string skips the database rights-type lookup entirely,
            // but UserId is still spliced into the query text.
            if (UserId == StringTable.GetString(38804))
            {
                string[] sSqlSelect ={
                StringTable.GetString(41199),sStkType
                ,StringTable.GetString(41250),sSzt
                ,StringTable.GetString(41269),sName
                ,StringTable.GetString(38885),sStkType
                ,StringTable.GetString(38908),sCode
                ,StringTable.GetString(41288),sStkType
                ,StringTable.GetString(41440),UserId
                ,StringTable.GetString(41477),StokNumberRights
                ,StringTable.GetString(39176),sName
                };
                // The pieces are joined in array order and then passed through string.Format with
                // a newly allocated array whose elements are all null, so any placeholder in the
                // joined text formats as empty; a placeholder index beyond the array length would
                // make Format throw.
                Sql = string.Format(string.Concat(sSqlSelect), new object[IntConstants.GetIndex(42340)]);
            }
            else
            {
                // UserId is spliced between two fragments to form the lookup query, and
                // Convert.ToString turns a null single-value result into an empty string before
                // the comparisons below.
                string sRigTable = string.Concat(StringTable.GetString(41524), UserId, StringTable.GetString(39298));
                string sRigType = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(sRigTable, IntConstants.GetIndex(42344)));

                // The two recognised rights types each use their own fragments and omit UserId
                // from the query; any other value, including an unexpected or missing one, falls
                // through to the last branch, which filters by UserId.
                if (sRigType == StringTable.GetString(14008))
                {
                    string[] sSqlSelect ={
                    StringTable.GetString(41625),sStkType
                    ,StringTable.GetString(41250),sSzt
                    ,StringTable.GetString(41269),sName
                    ,StringTable.GetString(38885),sStkType
                    ,StringTable.GetString(38908),sCode
                    ,StringTable.GetString(41672),StokNumberRights
                    ,StringTable.GetString(39176),sName
                    };
                    Sql = string.Format(string.Concat(sSqlSelect), new object[IntConstants.GetIndex(42408)]);
                }
                else if (sRigType == StringTable.GetString(39499))
                {
                    string[] sSqlSelect ={
                    StringTable.GetString(41779),sStkType
                    ,StringTable.GetString(41250),sSzt
                    ,StringTable.GetString(41269),sName
                    ,StringTable.GetString(38885),sStkType
                    ,StringTable.GetString(38908),sCode
                    ,StringTable.GetString(41826),StokNumberRights
                    ,StringTable.GetString(39176),sName
                    };
                    Sql = string.Format(string.Concat(sSqlSelect), new object[IntConstants.GetIndex(42472)]);
                }
                else
                {
                    string[] sSqlSelect ={
                    StringTable.GetString(41931),sStkType
                    ,StringTable.GetString(41250),sSzt
                    ,StringTable.GetString(41269),sName
                    ,StringTable.GetString(38885),sStkType
                    ,StringTable.GetString(38908),sCode
                    ,StringTable.GetString(41980),sStkType
                    ,StringTable.GetString(41440),UserId
                    ,StringTable.GetString(41477),StokNumberRights
                    ,StringTable.GetString(39176),sName
                    };
                    Sql = string.Format(string.Concat(sSqlSelect), new object[IntConstants.GetIndex(42552)]);
                }
            }

            // The query runs on the same DBName database as the lookup, and one table of the
            // result set is returned.
            return DbHelperSQL.getDataBase(DBName).Query(Sql).Tables[IntConstants.GetIndex(42556)];


        }

        /// <summary>
        /// 仓库权限数据更新。
        /// </summary>
        /// <param name="EditionName">版本类型</param>
        /// <param name="SCode">仓库编号</param>
        /// <param name="SZT">账套</param>
        /// <param name="UserId">用户工号</param>
        /// <param name="DBName">帐套数据库名</param>
        /// <returns>操作结果</returns>
        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            string SqlLx = StringTable.GetString(42140);
            // Parameter order is fixed: the constant SqlLx value, UserId, SCode, SZT, then
            // EditionName, each under a named key from StringTable.
            IDataParameter[] Param=new IDataParameter[5];
            Param[0]=ParameterFactory.Create(StringTable.GetString(39971),SqlLx);
            Param[1]=ParameterFactory.Create(StringTable.GetString(39992),UserId);
            Param[2]=ParameterFactory.Create(StringTable.GetString(40009),SCode);
            Param[3]=ParameterFactory.Create(StringTable.GetString(40028),SZT);
            Param[4]=ParameterFactory.Create(StringTable.GetString(40043),EditionName);
            // The stored procedure runs on the DBName database's connection string; any non-zero
            // result maps to one constant and zero maps to the other.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), Param) != 0)
            {
                return IntConstants.GetIndex(42584);
            }
            else
            {
                return IntConstants.GetIndex(42588);
            }
        }
}
}
