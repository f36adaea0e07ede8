/*
 * Serves the phone interface's price tracking, bill lists, workflow audit check, product image and
 * cloud data-dictionary list requests against the database chosen by DbName. Each method resolves
 * that database through DbHelperSQL.getDataBase and runs one query, so no state is shared and
 * calls need no order. Price tracking, audit and image queries are SQL text assembled from
 * StringTable fragments plus caller values with single quotes doubled. The bill methods normalise
 * a bill type code and call a stored procedure with named parameters. Four dictionary list methods
 * throw instead of querying.
 */
using System;
using System.Linq;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;
using Model;
using System.Data.Common;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {

       
        #region 价格跟踪(非掌上通)
        /// <summary>
        /// 价格跟踪(sdk)公共
        /// </summary>
        /// <param name="DbName">帐套</param>
        /// <param name="PTypeID">商品ID</param>
        /// <param name="BTypeID">客户ID</param>
        /// <returns></returns>
        public override System.Data.DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID , string STYPEID)
        {

            // Collects the product and customer filter fragment; it stays empty when both IDs are
            // blank, so the main query then gets only its fixed text.
            string Sql = "";
           
            // PTypeID and BTypeID must be non-null because Trim is called on them directly.
            if (PTypeID.Trim().ToString() != "")
            {
                try
                {
                    string SysObj = PTypeID;
                    // Splits on one delimiter character from IntConstants: a single piece means no
                    // delimiter was present and the first template is used, while two or more
                    // pieces (for example one delimiter gives two) select the second template.
                    char[] array = new char[1];
                    array[0] = (char)IntConstants.GetIndex(194992);
                    if (SysObj.Split(array).Length == 1)
                    {
                        Sql = StringTable.GetString(1242226) + PTypeID.Replace("'", "''") + StringTable.GetString(3626);
                    }
                    else
                    {
                        Sql = StringTable.GetString(1242261) + PTypeID.Replace("'", "''") + StringTable.GetString(192957);
                    }
                }
                catch 
                {
                    // Any exception while choosing the template falls back to the single-value
                    // form.
                    Sql = StringTable.GetString(1242226) + PTypeID.Replace("'", "''") + StringTable.GetString(3626);
                }
            
            
                // When the built fragment contains a second marker character, three replacements
                // run in sequence, each working on the output of the previous one, so their order
                // matters.
                if (Sql.Contains((char)IntConstants.GetIndex(195000)))
                {
                    Sql = Sql.Replace(StringTable.GetString(1911038), StringTable.GetString(1911041)).Replace(StringTable.GetString(64), StringTable.GetString(13738)).Replace(StringTable.GetString(12543), StringTable.GetString(22323));
                }
            }
           
            if (BTypeID.Trim().ToString() != "")
            {
                // The customer condition is appended after any product condition, with quotes
                // doubled, so O'Neil is sent as O''Neil.
                Sql += StringTable.GetString(1242298) + BTypeID.Replace("'", "''") + StringTable.GetString(3626);
              
            }
           

            StringBuilder strSql = new StringBuilder();
            System.Data.DataTable dt = new System.Data.DataTable();

            // Append returns the same builder, so every strSql_Main variable refers to strSql; the
            // final text is the seven fragments in statement order, with the filter inserted after
            // the fifth fragment's first part.
            StringBuilder strSql_Main = strSql.Append(StringTable.GetString(1242331));
            StringBuilder strSql_Main2 = strSql.Append(StringTable.GetString(1902552));
            StringBuilder strSql_Main3 = strSql.Append(StringTable.GetString(1242725));
            StringBuilder strSql_Main4 = strSql.Append(StringTable.GetString(1242951));
            StringBuilder strSql_Main5 = strSql.Append(StringTable.GetString(184831) + Sql);
            StringBuilder strSql_Main6 = strSql.Append(StringTable.GetString(1243112));
            StringBuilder strSql_Main7 = strSql.Append(StringTable.GetString(1243258));
            // The passed-in table is filled by the query and returned.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);

        }

        /// <summary>
        /// 获取最近10条商品进销明细账
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="billtypeid"></param>
        /// <param name="Etypeid"></param>
        /// <param name="Billid"></param>
        /// <returns></returns>
        public override DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid)
        {
            DataTable dt = new DataTable();
            // Collapses the bill type to one of two codes: either of the two matching codes gives
            // the first, and any other value, null included, gives the second.
            if (billtypeid == StringTable.GetString(2222) || billtypeid == StringTable.GetString(2215))
            {
                billtypeid = StringTable.GetString(39499);
            }
            else
            {
                billtypeid = StringTable.GetString(14008);
            }

            // The last two parameters are both fixed to the same constant; Etypeid and Billid are
            // passed through unchecked.
            IDataParameter[] parameter ={
                               ParameterFactory.Create(StringTable.GetString(1243406), Etypeid),
                               ParameterFactory.Create(StringTable.GetString(1243429), Billid),
                               ParameterFactory.Create(StringTable.GetString(1243456), billtypeid),
                               ParameterFactory.Create(StringTable.GetString(1243485), StringTable.GetString(12982)),
                               ParameterFactory.Create(StringTable.GetString(1243502), StringTable.GetString(12982))
                };

            // Runs the stored procedure on the resolved connection string and returns the filled
            // table.
            dt = DbHelperSQL.RunProcite(DbHelperSQL.getDataBase(DbName).connectionString, StringTable.GetString(1243533), parameter, dt);
            return dt;
        }

        /// <summary>
        /// 获取待审核的一张单据列表(分页) 22 销售订单
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            DataTable dt = new DataTable();
            // These are independent ifs, not else-ifs, so each test sees the value as already
            // changed by earlier ones; a code matching none passes through unchanged.
            if (BillTypeID == StringTable.GetString(805))
            {
                BillTypeID = StringTable.GetString(2255);
            }
            if (BillTypeID == StringTable.GetString(2341))
            {
                BillTypeID = StringTable.GetString(2222);
            }
            if (BillTypeID == StringTable.GetString(921))
            {
                BillTypeID = StringTable.GetString(921);
            }
            if (BillTypeID == StringTable.GetString(665))
            {
                BillTypeID = StringTable.GetString(665);
            }
            if (BillTypeID == StringTable.GetString(2338))
            {
                BillTypeID = StringTable.GetString(2215);
            }
            if (BillTypeID == StringTable.GetString(2590))
            {
                BillTypeID = StringTable.GetString(2262);
            }
            if (BillTypeID == StringTable.GetString(1243598))
            {
                BillTypeID = StringTable.GetString(2269);
            }

            // All seven values, dates included, are sent as strings; format checking is left to
            // the procedure.
            IDataParameter[] parameter ={
                               ParameterFactory.Create(StringTable.GetString(1243406), OperatorId),
                               ParameterFactory.Create(StringTable.GetString(1243605), StartDate),
                               ParameterFactory.Create(StringTable.GetString(1243626), EndDate),
                               ParameterFactory.Create(StringTable.GetString(1243643), BillCode),
                               ParameterFactory.Create(StringTable.GetString(1243662), BillTypeID),
                               ParameterFactory.Create(StringTable.GetString(1243702), Comment),
                               ParameterFactory.Create(StringTable.GetString(1243719), AudState)};

            dt = DbHelperSQL.RunProcite(DbHelperSQL.getDataBase(DbName).connectionString, StringTable.GetString(1243738), parameter, dt);
            return dt;
        }

        /// <summary>
        /// 是否审核过工作流
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ETypeID_"></param>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            string sql = "";

            // A null employee ID becomes an empty string before quote doubling, so the query is
            // still well formed.
            sql = StringTable.GetString(1243781) + (ETypeID_ ?? "").Replace("'", "''") + StringTable.GetString(1243935);

            // The result is whatever Exists reports for the assembled query.
            return DbHelperSQL.getDataBase(DbName).Exists(sql.ToString());
        }
        /// <summary>
        /// 获取商品图片
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override string images(string DbName, string ptypeid)
        {
            string sql = "";
            // A null product ID is treated as empty before quote doubling.
            sql = StringTable.GetString(1244089) + (ptypeid ?? "").Replace("'", "''") + StringTable.GetString(75);
            DataTable dt = new DataTable();

            // Query failures are swallowed; dt then stays empty and the fallback string is
            // returned.
            try
            {
                DataTable DtMsg = DbHelperSQL.getDataBase(DbName).QueryDataTable(sql, dt);
            }
            catch (Exception)
            {

            }
            // A row is needed and its image column must be non-null; the value is cast to a byte
            // array, so the column must hold binary data.
            if (dt.Rows.Count > 0 && !(dt.Rows[0][StringTable.GetString(18100)] is DBNull))
            {
                // The bytes are Base64-encoded, e.g. bytes 1, 2, 3 become "AQID".
                return Convert.ToBase64String((byte[])dt.Rows[0][StringTable.GetString(18100)]);
            }
            else
            {
                // Returned for no row, a null image, or a failed query.
                return StringTable.GetString(3519);
            }
        }


        #endregion

        #region 云端
        #region 数据字典


        /// <summary>
        /// This and the next three list methods always throw the exception built by Ash.Create, so
        /// callers must not rely on them for data.
        /// </summary>
        public override DataTable GetSIZECYList(string DbName, string strWhere)
        {
            throw Ash.Create();

        }
        public override DataTable GetColorCYList(string DbName, string strWhere)
        {
            throw Ash.Create();
        }
        public override DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            throw Ash.Create();

        }
        public override DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {
            throw Ash.Create();

        }
        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();

            string SqlStr = "";
            SqlStr = StringTable.GetString(1244204);
            // Runs one fixed query from the string table and returns all of its rows.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SqlStr.ToString(), dt);
        }
        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Single fragment through the builder; the resulting text is that fragment alone.
            StringBuilder strSql_Main = strSql.Append(StringTable.GetString(1247918));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
        public override DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();

            string SqlStr = "";
            // Runs one fixed query from the string table and returns all of its rows.
            SqlStr = StringTable.GetString(1245502);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SqlStr.ToString(), dt);
        }
        public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string SqlStr = "";
            // Runs one fixed query from the string table and returns all of its rows.
            SqlStr = StringTable.GetString(1246688);

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SqlStr.ToString(), dt);
        }
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string SqlStr = "";
            // Runs one fixed query from the string table and returns all of its rows.
            SqlStr = StringTable.GetString(1931236);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SqlStr.ToString(), dt);
        }

        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string SqlStr = "";
            // strWhere is placed between two fragments as raw SQL with no quote doubling, so
            // callers must pass a well-formed condition or an empty string.
            SqlStr = StringTable.GetString(1931938) + strWhere + StringTable.GetString(1932718);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SqlStr.ToString(), dt);
        }


        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            StringBuilder strSql_Main = strSql.Append(StringTable.GetString(1249833));
            StringBuilder strSql_Main1 = strSql.Append(StringTable.GetString(1250041));
            StringBuilder strSql_Main2 = strSql.Append(StringTable.GetString(1250273));
            StringBuilder strSql_Main3 = strSql.Append(StringTable.GetString(1250447));
            // strWhere is appended here and again at the end, so both parts of the query get the
            // same raw condition.
            StringBuilder strSql_Main4 = strSql.Append(StringTable.GetString(1250550) + strWhere);

            StringBuilder strSql_Main5 = strSql.Append(StringTable.GetString(1250746));
            StringBuilder strSql_Main6 = strSql.Append(StringTable.GetString(1250771));
            // Statement order, not variable name, decides the text: this fragment precedes the one
            // held in strSql_Main7.
            StringBuilder strSql_Main8 = strSql.Append(StringTable.GetString(1250973));
            StringBuilder strSql_Main7 = strSql.Append(StringTable.GetString(1251151) + strWhere);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        #endregion

        #endregion
    }
}
