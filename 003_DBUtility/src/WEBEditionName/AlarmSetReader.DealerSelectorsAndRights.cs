/*
 * Builds Oracle SQL text and stored-procedure calls for institution drop-downs and rights
 * maintenance. GetDealerBankSelector first derives a where-fragment from typeId. It then picks a
 * select shape from whether UserId is "qf" and, for other users, from their usertypeid in
 * zre_user, and hands the SQL to PubConstant.DsReturnDataTable. The three Update*Rights methods
 * send the same five parameters under different usp_ZRE_* procedure names through
 * PubConstant.RunProc. The copy-rights methods extend SQL text supplied by the base class, and
 * every call resolves its connection string from DBName.
 */
using System;
using System.Text;
using Model;
using System.Data;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 机构下拉框与权限维护部分的数据层操作类
    /// </summary>
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        //--------------系统管理部分-------------

        /// <summary>
        /// 机构下拉框
        /// </summary>
        /// <param name="typeId">机构类型</param>
        /// <param name="UserId">用户ID</param>
        /// <returns>对应数据表</returns>
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            // Queries here are assembled as plain text, so each caller value placed inside quotes
            // in this method goes through EscapeSql first.
            string strSql = string.Empty;
            string strWhere = string.Empty;
            string typeColumn = string.Empty;
            string idColumn = string.Empty;
            string parColumn = string.Empty;
            string numColumn = string.Empty;

            // A fresh table from the base class is passed as the third argument to
            // DsReturnDataTable at the end.
            DataTable dtReturn = BaseDealerBankTypeData();

            if (typeId != "1")
            {
                strWhere = " and a.parid='" + EscapeSql(typeId) + "'";
            }
            if (typeId == "5" || typeId == "4")
            {
                strWhere = " and a.typeid=20001 ";
            }
            // Final filter choice: typeId "4" or "5" yields " and a.typeid=20001  and
            // abs(a.ztid)=1 ". Other numeric ids up to 4000, "1" included, get only " and
            // abs(a.ztid)=1 ". Larger ids filter by parent, so "5000" gives " and a.parid='5000'
            // ". A non-numeric typeId makes Convert.ToInt32 throw FormatException.
            if (typeId == "5" || typeId == "4")
            {
                strWhere = strWhere + " and abs(a.ztid)=1 ";
            }
            else if (Convert.ToInt32(typeId) <= 4000)
            {
                strWhere = " and abs(a.ztid)=1 ";
            }
            else
            {
                strWhere = " and a.parid='" + EscapeSql(typeId) + "' ";
            }
            // These fixed column names fill the odd-numbered slots of the query arrays below, so
            // every branch selects the same five columns in the same order.
            typeColumn = "typeid";
            idColumn = "dealerbankid";
            parColumn = "parid";
            numColumn = "banknum";
            // The "qf" user gets the rights-restricted list with an extra leading row, and skips
            // the zre_user lookup.
            if (UserId == "qf")
            {
                string[] strSqlArray = new string[14];
                // A union row from dual puts an entry with dealerbankid '0' and the name '全部'
                // first. The real rows then begin with Oracle's rownum, exposed under the column
                // name dealerbankid.
                strSqlArray[0] = "select '0' dealerbankid,'全部' banknum,'全部' dealerbankname,0 typeid,0 parid from dual union all select rownum ";
                strSqlArray[1] = idColumn;
                strSqlArray[2] = ",a.";
                strSqlArray[3] = numColumn;
                // The display name is the trimmed banknum, ':', then the own name and the parent
                // name, each with commas, the literal text '&#13;&#10;' and single quotes removed,
                // joined by '/'. With no parent the left join gives null, so banknum "001" and
                // name "A,B" become "001:AB/ 0族".
                strSqlArray[4] = ",(trim(a.banknum) || ':' || replace(replace(replace(trim(a.dealerbankname),',',''),'&#13;&#10;',''),'''','') || '/' || replace(replace(replace(nvl(b.dealerbankname,' 0族'),',',''),'&#13;&#10;',''),'''','')) dealerbankname,a.";
                strSqlArray[5] = typeColumn;
                strSqlArray[6] = ",a.";
                strSqlArray[7] = parColumn;
                // The self left join on b.dealerbankid=a.parid keeps rows without a parent. The
                // typeid filter limits rows to types granted to this user in zre_agencyrights
                // where abs(rightszt)=1 and abs(zt)=1.
                strSqlArray[8] = " from zre_dealerbank a left join zre_dealerbank b on b.dealerbankid=a.parid where 1=1 and a.";
                strSqlArray[9] = typeColumn;
                strSqlArray[10] = " in (select typeid from zre_agencyrights where agencyuserid ='";
                strSqlArray[11] = EscapeSql(UserId);
                strSqlArray[12] = "' and abs(rightszt)=1 and abs(zt)=1) ";
                strSqlArray[13] = strWhere;
                strSql = string.Concat(strSqlArray);
            }
            else
            {
                // Non-"qf" users are routed by their usertypeid, which is read from zre_user by
                // loginid.
                string agencySql = "select usertypeid from zre_user where loginid='" + EscapeSql(UserId) + "'";
                string AgencyTypeID = GetAgencyTypeId(PubConstant.GetConnectionString(DBName), agencySql, 0);

                // Users of these two usertypeids get no rights subquery, so they see every
                // zre_dealerbank row that passes strWhere.
                if (AgencyTypeID == "28364")
                {
                    string[] strSqlArray = new string[11];
                    strSqlArray[0] = "select rownum ";
                    strSqlArray[1] = idColumn;
                    strSqlArray[2] = ",a.";
                    strSqlArray[3] = numColumn;
                    strSqlArray[4] = ",(trim(a.banknum) || ':' || replace(replace(replace(trim(a.dealerbankname),',',''),'&#13;&#10;',''),'''','') || '/' || replace(replace(replace(nvl(b.dealerbankname,' 0族 '),',',''),'&#13;&#10;',''),'''','')) dealerbankname,a.";
                    strSqlArray[5] = typeColumn;
                    strSqlArray[6] = ",a.";
                    strSqlArray[7] = parColumn;
                    strSqlArray[8] = " from zre_dealerbank a left join zre_dealerbank b on b.dealerbankid=a.parid where 1=1 ";
                    strSqlArray[9] = strWhere;
                    strSql = string.Concat(strSqlArray);
                }
                else if (AgencyTypeID == "42143")
                {
                    string[] strSqlArray = new string[11];
                    strSqlArray[0] = "select rownum ";
                    strSqlArray[1] = idColumn;
                    strSqlArray[2] = ",a.";
                    strSqlArray[3] = numColumn;
                    strSqlArray[4] = ",(trim(a.banknum) || ':' || replace(replace(replace(trim(a.dealerbankname),',',''),'&#13;&#10;',''),'''','') || '/' || replace(replace(replace(nvl(b.dealerbankname,' 0族 '),',',''),'&#13;&#10;',''),'''','')) dealerbankname,a.";
                    strSqlArray[5] = typeColumn;
                    strSqlArray[6] = ",a.";
                    strSqlArray[7] = parColumn;
                    strSqlArray[8] = " from zre_dealerbank a left join zre_dealerbank b on b.dealerbankid=a.parid where 1=1 ";
                    strSqlArray[9] = strWhere;
                    strSql = string.Concat(strSqlArray);
                }
                else
                {
                    // Every other user type gets the same rights-restricted query as "qf", but
                    // without the leading '全部' row.
                    string[] strSqlArray = new string[15];
                    strSqlArray[0] = "select rownum ";
                    strSqlArray[1] = idColumn;
                    strSqlArray[2] = ",a.";
                    strSqlArray[3] = numColumn;
                    strSqlArray[4] = ",(trim(a.banknum) || ':' || replace(replace(replace(trim(a.dealerbankname),',',''),'&#13;&#10;',''),'''','') || '/' || replace(replace(replace(nvl(b.dealerbankname,' 0族 '),',',''),'&#13;&#10;',''),'''','')) dealerbankname,a.";
                    strSqlArray[5] = typeColumn;
                    strSqlArray[6] = ",a.";
                    strSqlArray[7] = parColumn;
                    strSqlArray[8] = " from zre_dealerbank a left join zre_dealerbank b on b.dealerbankid=a.parid where 1=1 and a.";
                    strSqlArray[9] = typeColumn;
                    strSqlArray[10] = " in (select typeid from zre_agencyrights where agencyuserid ='";
                    strSqlArray[11] = EscapeSql(UserId);
                    strSqlArray[12] = "' and abs(rightszt)=1 and abs(zt)=1) ";
                    strSqlArray[13] = strWhere;
                    strSql = string.Concat(strSqlArray);
                }
            }
            // All branches run against the DBName connection. The result is whatever
            // DsReturnDataTable produces from this SQL and dtReturn.
            return PubConstant.DsReturnDataTable(PubConstant.GetConnectionString(DBName), strSql, dtReturn);
        }
        /// <summary>
        /// 机构分行下拉框
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="order"></param>
        /// <param name="parid"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            // None of the arguments are used; the result is the base class's
            // BaseDealerBankTypeData table.
            return BaseDealerBankTypeData();
        }

        //--------------权限设置部分-------------        

        /// <summary>
        /// 维护产品权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="pcode"></param>
        /// <param name="zt"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // The procedure name is also sent as the @outRes value. The two sibling methods below
            // share this five-parameter shape and differ only in that name.
            string strSql = "usp_ZRE_CommRights_Info";
            IDataParameter[] parameters ={                                                                                      
                                                                                new ParamEntity("@outRes",strSql),
                                                                                new ParamEntity("@userid",userid),                                                                                
                                                                                new ParamEntity("@commoditiescode",pcode),
                                                                                new ParamEntity("@zt",zt),
                                                                                new ParamEntity("@EditionName",EditionName)
                                                                            };
            // The parameters go to RunProc together with the fixed "NTSXQFWLDB" argument. The
            // method then returns the constant 1 whatever RunProc reports.
            bool aa = PubConstant.RunProc(PubConstant.GetConnectionString(DBName), "NTSXQFWLDB", parameters);
            return 1;
        }

        /// <summary>
        /// 维护机构权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="atypeid"></param>
        /// <param name="zt"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            // The institution type id travels in the parameter named @commoditiescode, so this
            // procedure receives the same parameter names as the product-rights one.
            string strSql = "usp_ZRE_AgencyRights_Info";
            IDataParameter[] parameters ={
                                                                                new ParamEntity("@outRes",strSql),
                                                                                new ParamEntity("@userid",userid),
                                                                                new ParamEntity("@commoditiescode",atypeid),
                                                                                new ParamEntity("@zt",zt),
                                                                                new ParamEntity("@EditionName",EditionName)
                                                                            };
            // As in UpdateCommoditiesRights, the outcome of RunProc does not change the returned
            // value of 1.
            bool aa = PubConstant.RunProc(PubConstant.GetConnectionString(DBName), "NTSXQFWLDB", parameters);
            return 1;
        }

        /// <summary>
        /// 产品权限分行维护的存储过程
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="pcode"></param>
        /// <param name="zt"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // Same call pattern as the two methods above, targeting the branch-rights procedure.
            string strSql = "usp_ZRE_BranchRights_Info";
            IDataParameter[] parameters ={
                                                                                new ParamEntity("@outRes",strSql),
                                                                                new ParamEntity("@userid",userid),
                                                                                new ParamEntity("@commoditiescode",pcode),
                                                                                new ParamEntity("@zt",zt),
                                                                                new ParamEntity("@EditionName",EditionName)
                                                                            };
            // The return value is again the constant 1 whatever RunProc returns.
            bool aa = PubConstant.RunProc(PubConstant.GetConnectionString(DBName), "NTSXQFWLDB", parameters);
            return 1;
        }

        /// <summary>
        /// 查询能复制的权限信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended to the base SQL exactly as given. Callers must therefore pass a
            // ready SQL fragment that fits after that text, or an empty string.
            strSql.Append(base.GetCopyDealerRightsListSqlStr() + strWhere);
            // Only the first table of the returned DataSet is used.
            return PubConstant.Query(PubConstant.GetConnectionString(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除复制的权限信息
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="fromid"></param>
        /// <returns></returns>
        public override int DeleteCopyRights(string loginid, string fromid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The statement begins with text from the base class and continues with a "set"
            // clause. It therefore marks rows by setting zt=-1 instead of removing them.
            strSql.Append(base.DeleteCopyRightsSqlStr(EscapeSql(loginid)));
            // Only rows whose loginid belongs to a zre_user matching the listed usertypeid or
            // parid values are affected, and only those whose fatherid equals fromid.
            strSql.Append(" set zt=-1 where loginid in(select loginid from zre_user where 1=1 "
                          + " and (usertypeid in (40049,38781,40048,20003) or parid in (6202,62020)) and loginid='" + EscapeSql(loginid) + "')  and fatherid='" + EscapeSql(fromid) + "'");

            // The method returns whatever ExecuteSql reports for this statement on the DBName
            // connection.
            return PubConstant.ExecuteSql(PubConstant.GetConnectionString(DBName), strSql.ToString());
        }
    }
}
