/*
 * Reads and changes per-user commodity (price type) rights, kept as rows in WLT_PriceRights and
 * matched against the WLT_PriceType catalogue. Each method builds its SQL as text, passes
 * user-supplied values through SqlValue so that they stay inside quoted literals, and runs the
 * text through DbHelperSQL on the connection string resolved from DBName. Grants are written with
 * Status '0'. Removals, and the listing that hides types a user already holds, look only for
 * Status '0' rows. The listing method picks one of several query shapes from the user id and from
 * how many rights rows the user has.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;


namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        #region 品种权限

        /// <summary>
        /// 功能：设置品种权限
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="pricetypeid"></param>
        /// <param name="pricetypename"></param>
        /// <param name="operation">根据权限设置界面提供的UI判断是：增加还是删除</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder sb = new StringBuilder();

            // The comparison is exact and case-sensitive, so "Add", null or any other value falls
            // through to the delete branch.
            if ("add" == operation)
            {
                // New grants carry Status '0', which is the only status the delete branch below
                // will remove.
                sb.Append("insert into WLT_PriceRights(UserId,PriceTypeId,PriceTypeName,Status) values('" + SqlValue(userid) + "','" + SqlValue(pricetypeid) + "','" + SqlValue(pricetypename) + "','0')");

            }
            else
            {
                // Rows with any status other than '0' are left in place by this delete.
                sb.Append("delete from WLT_PriceRights where UserId = '" + SqlValue(userid) + "' and ");
                sb.Append(" PriceTypeId = '" + SqlValue(pricetypeid) + "' and Status = '0'");
            }

            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnString(DBName), sb.ToString());
        }

        /// <summary>
        /// 功能：获取所有的品种信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastSetCommoditiesRights(string DBName)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select 'https://images.example/'||PData||'/'||HaveImg||'/'|| substr(PriceTypeCode,1,1)||'-90dp-90dp-5dp.jpg' as picUrl,PriceTypeCode,  ");
            // Keeps the text after the first '.' and drops the last two characters, e.g.
            // "12.CopperXY" gives Instr 3 and length 11, so Substr(name, 4, 6) is "Copper". The
            // picture URL is joined from PData, HaveImg and the first character of the code.
            sb.Append("Substr(PriceTypeName,Instr(PriceTypeName,'.')+1,Length(PriceTypeName)-Instr(PriceTypeName,'.')-2) as PriceTypeName,Location,Explain,Model ");
            sb.Append(" from WLT_PriceType ");

            // Only the first table of the returned DataSet is used.
            return DbHelperSQL.Query(DbHelperSQL.GetConnString(DBName), sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 功能：查询品种权限
        /// 查询品种列表
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="order"></param>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string strWhere = "";

            string RoleidInWhere = "";


            string strPriceTypeId = "";
            string strPriceTypeName = "";
            string strHaveImg = "";
            string strPriceTypeData = "";
            string strStatus = "";
            string strPriceTypeIdNot = "";

            // A non-empty ParId narrows the query to that one PriceTypeCode. A null ParId also
            // takes this branch, because SqlValue returns null and concatenation turns it into '',
            // which gives PriceTypeCode=''.
            if (ParId != "")
            {
                RoleidInWhere = " WLT_PriceType.PriceTypeCode='" + SqlValue(ParId) + "' ";
            }

            // An empty ParId lists the types whose PcLocation is '0'.
            if (ParId == "")
            {
                RoleidInWhere = " PcLocation ='0' ";
            }

            // These column names are spliced into the string arrays below. strPriceTypeIdNot is
            // used both as a column and as an alias.
            strPriceTypeId = "PriceTypeCode";
            strPriceTypeName = "PriceTypeName";
            strHaveImg = "HaveImg";
            strPriceTypeData = "PData";
            strStatus = "Status";
            strPriceTypeIdNot = "PriceTypeId";



            // The user id "0000" skips the rights lookup. It gets every matching type with a
            // constant Status '0' and its code aliased as PriceTypeId.
            if (UserId == "0000")
            {

                sb.Append("select 'https://images.example/'||WLT_PriceType.PData||'/'||WLT_PriceType.HaveImg||'/'|| substr(WLT_PriceType.Titles,1,1)||'-90dp-90dp-5dp.jpg' as picUrl,WLT_PriceType.Titles, WLT_PriceType.PriceTypeCode,WLT_PriceType.PriceTypeName, ");
                sb.Append(" WLT_PriceType.HaveImg,WLT_PriceType.PData,'0' as Status,WLT_PriceType.PriceTypeCode as PriceTypeId  from WLT_PriceType ");
                sb.Append(" where " + RoleidInWhere + " ");
                strWhere = string.Format(sb.ToString());
            }
            else
            {
                string SQLStr = "select count(*) from WLT_PriceRights where UserId='" + SqlValue(UserId) + "' ";

                // The count comes back as an object and is compared as text, so only the exact
                // strings "0" and "1" pick the first two shapes.
                string Results = DbHelperSQL.GetSingle(DbHelperSQL.GetConnString(DBName), SQLStr).ToString();

                // With no rights rows, the query lists every matching type with Status '0'. It
                // reads WLT_PriceType's own PriceTypeId column instead of aliasing the code.
                if (Results == "0")
                {
                    string[] strArr = new string[] {
                        "select 'https://images.example/'||WLT_PriceType.PData||'/'||WLT_PriceType.HaveImg||'/'|| substr(WLT_PriceType.Titles,1,1)||'-90dp-90dp-5dp.jpg' as picUrl,WLT_PriceType.Titles, ",
                        strPriceTypeId,
                        ", ",
                        strPriceTypeName,
                        ", ",
                        strHaveImg ,
                        ", ",
                        strPriceTypeData ,
                        ", '0' as ",
                        strStatus ,
                        ", ",
                        strPriceTypeIdNot ,
                        " from WLT_PriceType " ,
                        " where " + RoleidInWhere + " "
                    };
                    strWhere = string.Format(string.Concat(strArr));
                }
                else if (Results == "1")
                {
                    // With exactly one rights row, Status is worked out per type. It is 0 when the
                    // user has a row whose PriceTypeId equals that type's code, whatever that
                    // row's status, and 1 otherwise.
                    string[] strOneArr = new string[] {
                        "select 'https://images.example/'||WLT_PriceType.PData||'/'||WLT_PriceType.HaveImg||'/'|| substr(WLT_PriceType.Titles,1,1)||'-90dp-90dp-5dp.jpg' as picUrl,WLT_PriceType.Titles, ",
                        strPriceTypeIdNot,
                        ", ",
                        strPriceTypeName,
                        ", ",
                        strHaveImg,
                        ", ",
                        strPriceTypeData,
                        ", case WHEN (select count(*) from WLT_PriceRights c where c.UserId='",
                        SqlValue(UserId),
                        "'and c.PriceTypeId=WLT_PriceType.PriceTypeCode)!=0 THEN 0 ELSE 1 end as ",
                        strStatus,
                        " from WLT_PriceType ",
                        " where " + RoleidInWhere + " "
                    };
                    strWhere = string.Format(string.Concat(strOneArr));
                }
                else
                {
                    // With two or more rights rows, the query returns only the types whose code is
                    // not among this user's Status '0' rights, so types already granted drop out.
                    // Status is read from WLT_PriceType itself.
                    string[] strTwoArr = new string[] {
                        "select 'https://images.example/'||WLT_PriceType.PData||'/'||WLT_PriceType.HaveImg||'/'|| substr(WLT_PriceType.Titles,1,1)||'-90dp-90dp-5dp.jpg' as picUrl,WLT_PriceType.Titles, ",
                        strPriceTypeIdNot,
                        ",",
                        strPriceTypeName,
                        ",",
                        strHaveImg,
                        ",",
                        strPriceTypeData,
                        ",",
                        strStatus,
                        " ,",
                        strPriceTypeId,
                        " as ",
                        strPriceTypeIdNot  ,
                        " from WLT_PriceType ",
                        " where " + RoleidInWhere + " ",
                        " and ",
                        strPriceTypeId ,
                        " not in (SELECT " ,
                        "WLT_PriceRights." + strPriceTypeIdNot,
                        " FROM WLT_PriceRights RIGHT JOIN" ,
                        " WLT_PriceType ON " ,
                        "WLT_PriceRights." + strPriceTypeIdNot ,
                        " = " ,
                        "WLT_PriceType." + strPriceTypeId ,
                        " WHERE(WLT_PriceRights.Status = '0' AND UserId = '" + SqlValue(UserId) + "') and " + RoleidInWhere + ") "
                    };
                    strWhere = string.Format(string.Concat(strTwoArr));
                }
            }

            // Runs whichever query the branches above produced and returns its first table.
            return DbHelperSQL.Query(DbHelperSQL.GetConnString(DBName), strWhere).Tables[0];
        }

        /// <summary>
        /// 查询大类的品种列表
        /// </summary>
        /// <param name="PtypeCode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select PriceTypeId,PriceTypeCode,PriceTypeName from WLT_PriceType ");
            // An exact match on PriceTypeCode. A code matching several rows returns all of them.
            sb.AppendFormat("where PriceTypeCode ='{0}'", SqlValue(PtypeCode));

            return DbHelperSQL.Query(DbHelperSQL.GetConnString(DBName), sb.ToString()).Tables[0];
        }


        /// <summary>
        /// 功能：为该编辑版本增加用户的品种权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="PCode"></param>
        /// <param name="PZT"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // PCode fills both PriceTypeId and PriceTypeCode, and PriceTypeData is always the
            // literal 'Data'. The Status '0' is what the listing's exclusion subquery and the
            // delete in UpdateWLTPriceRights look for.
            string strSql = "insert into WLT_PriceRights(PriceTypeId,Status,UserId,PriceTypeCode,PriceTypeName,PriceTypeData,EditionName)" +
                       "values('" + SqlValue(PCode) + "','0','" + SqlValue(UserId) + "','" + SqlValue(PCode) + "','" + SqlValue(PZT) + "','Data','" + SqlValue(EditionName) + "')";

            // The return is the reverse of a row count: 55555 when ExecuteSql reports 0, and 0 for
            // any other result.
            if (DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnString(DBName), strSql) == 0)
            {
                return 55555;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlValue(string value)
        {
            // Doubles each single quote so the value cannot close the surrounding SQL literal,
            // e.g. a'b becomes a''b. A null input is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

    }
}
