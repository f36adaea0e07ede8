/*
 * Reads and updates warehouse rights for a user in the database named by DBName. The read method
 * builds its query by joining numbered SQL fragments from web configuration with fixed column
 * expressions and the escaped user and department values. It picks one of three column lists by
 * the kind of user. The write method passes a configured fragment and its arguments to a stored
 * procedure. Both methods get the connection string from DBName through SqlHelper on every call.
 */
using Maticsoft.DBUtility;
using System;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// Returns the first table of a query built by concatenating column expressions and
        /// configured fragments in turn, so the order of the array entries is the order of the SQL
        /// text.
        /// </summary>
        public override DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {

            string sqlWhereFinal = "";
            //部门
            string sqlDepartment = ""; string sqlGetXSStockGZ = ""; string sqlGetXSStockBZ = ""; string sqlDepartmentWhere = ""; string sqlPremissSectionMSStockTmp = "";

            // A non-empty ParId is escaped and placed into fragment 421 with the PremissSection
            // description. An empty ParId uses the PremissSectionUn description alone. A null
            // ParId passes this first test but not the second.
            if (ParId != "")
            {
                sqlDepartment = StringHelper.FormatStr(Maticsoft.Common.ReadWEBConfig.GetComSqlXml(421), EscapeSqlLiteral(ParId), WLTType.PremissSection.GetDescription());
            }

            if (ParId == "")
            {
                sqlDepartment = WLTType.PremissSectionUn.GetDescription();
            }


            // These four fragments are read once and reused in all three column lists below; the
            // GZ fragment appears several times in each list.
            sqlGetXSStockGZ = Maticsoft.Common.ReadWEBConfig.GetComSqlXml(422);
            sqlGetXSStockBZ = Maticsoft.Common.ReadWEBConfig.GetComSqlXml(464);
            sqlDepartmentWhere = Maticsoft.Common.ReadWEBConfig.GetComSqlXml(465);
            sqlPremissSectionMSStockTmp = Maticsoft.Common.ReadWEBConfig.GetComSqlXml(466);
            //普通用户
            if (!string.IsNullOrEmpty(UserId) && UserId.Equals(WLTType.PGYH.GetDescription()))
            {

                string sqlWhereFinal_001 = "";

                // Unlike the '26' and '2' lists, this list adds the idid-as-cName column and the
                // escaped UserId before the department text, which always comes last.
                string[] ColumnName = new string[] { "'根目录' as cpid", sqlGetXSStockGZ, "cpid", sqlGetXSStockBZ,
                                                        "dbo.ufGetPinYin(cpid) as cPyShort", sqlPremissSectionMSStockTmp,
                                                        "idid", sqlGetXSStockGZ,
                                                        "dbo.ufGetPinYin(idid) cpy", sqlDepartmentWhere,
                                                        "dbo.ufLJJ(cpid) as cpidid2", sqlGetXSStockGZ,
                                                        "idid as cName",
                                                        EscapeSqlLiteral(UserId),
                                                        "", sqlDepartment
                    };


                // string.Format with no arguments still parses the text, so a single brace in any
                // fragment throws FormatException, and a doubled brace comes out as one.
                sqlWhereFinal_001 = string.Format(string.Concat(ColumnName));
                sqlWhereFinal = sqlWhereFinal_001;
            }
            else//管理员
            {
                // Fragment 468 is filled with the escaped UserId and the MSPremiss description and
                // run as a scalar query; its result, read as a string, selects the column list.
                string bz = StringHelper.FormatStr(Maticsoft.Common.ReadWEBConfig.GetComSqlXml(468), EscapeSqlLiteral(UserId), WLTType.MSPremiss.GetDescription());

                var DBTypeRes = StringHelper.ToString(SqlHelper.ExecuteScalar(SqlHelper.ConnectionString(DBName), bz));

                // Results '26' and '2' build the same list, which ends at cpidid2 and the
                // department text with no user value. Any other result, including an empty one,
                // falls through to the list filtered by user.
                if (DBTypeRes.Equals("26"))
                {
                    string[] ColumnName = new string[] { "'根目录' as cpid", sqlGetXSStockGZ, "cpid", sqlGetXSStockBZ,
                                                        "dbo.ufGetPinYin(cpid) as cPyShort", sqlPremissSectionMSStockTmp,
                                                        "idid", sqlGetXSStockGZ,
                                                        "dbo.ufGetPinYin(idid) cpy", sqlDepartmentWhere,
                                                        "dbo.ufLJJ(cpid) as cpidid2", sqlDepartment
                    };

                    sqlWhereFinal = string.Format(string.Concat(ColumnName));
                }
                else if (DBTypeRes.Equals("2"))
                {
                    string[] ColumnName = new string[] { "'根目录' as cpid", sqlGetXSStockGZ, "cpid", sqlGetXSStockBZ,
                                                        "dbo.ufGetPinYin(cpid) as cPyShort", sqlPremissSectionMSStockTmp,
                                                        "idid", sqlGetXSStockGZ,
                                                        "dbo.ufGetPinYin(idid) cpy", sqlDepartmentWhere,
                                                        "dbo.ufLJJ(cpid) as cpidid2", sqlDepartment
                    };

                    sqlWhereFinal = string.Format(string.Concat(ColumnName));
                }
                else
                {
                    string[] ColumnName = new string[] { "'根目录' as cpid", sqlGetXSStockGZ, "cpid", sqlGetXSStockBZ,
                                                        "dbo.ufGetPinYin(cpid) as cPyShort", sqlPremissSectionMSStockTmp,
                                                        "idid", sqlGetXSStockGZ,
                                                        "dbo.ufGetPinYin(idid) cpy", sqlDepartmentWhere,
                                                        "dbo.ufLJJ(cpid) as cpidid2", sqlGetXSStockGZ,
                                                        "idid as cName",
                                                        EscapeSqlLiteral(UserId),
                                                        "", sqlDepartment
                    };

                    var sqlWhereFinal_001 = string.Format(string.Concat(ColumnName));

                    sqlWhereFinal = sqlWhereFinal_001;
                }

            }



            // Only the first result set is returned; any further tables in the dataset are
            // dropped.
            return SqlHelper.ExecuteDataset(SqlHelper.ConnectionString(DBName), sqlWhereFinal).Tables[0];
        }

        /// <summary>
        /// Returns 1 when the stored procedure call reports success and -1 otherwise; no row count
        /// is returned.
        /// </summary>
        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {

            // Fragment 469 is passed unchanged as @sqlWhere for the procedure to apply; the other
            // arguments go as named parameters, not as concatenated text.
            string sqlWhere = Maticsoft.Common.ReadWEBConfig.GetComSqlXml(469);

            IDataParameter[] spars ={
                 new SqlParameter("@sqlWhere",sqlWhere),
                  new SqlParameter("@UserId",UserId),
                   new SqlParameter("@SCode",SCode),
                    new SqlParameter("@SZT",SZT),
                     new SqlParameter("@EditionName",EditionName)
                };

            if (!SqlHelper.ExecuteProc(SqlHelper.ConnectionString(DBName), "UpdateWLTWarehousesRights", spars))
            {

                return -1;
            }
            else
            {
                return 1;
            }

        }
    }
}
