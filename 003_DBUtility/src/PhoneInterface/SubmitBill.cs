/*
 * Checks stock balances, resolves bill numbers, and submits or audits bills against the database
 * whose connection string DBSetting.GetDBConn returns for a given name. The stock checks read
 * CurrentQty from StockBal and block only a non-positive balance whose stock row lacks
 * forcezero=1. The submit and audit methods build SqlHelper parameters and call stored procedures,
 * reading a named return value as true only when it converts to 1. IsSubmitBill routes on bill
 * type and edition name, and after a successful outbound submit it may log cost and store a
 * picture. Many procedure, parameter and column names are first passed through
 * StringHelp.DecodeDES. The class has no fields, so each call stands alone and no call order is
 * needed.
 */
using System;
using System.Linq;
using System.IO;
using System.Data;
using System.Drawing;

namespace DBUtility.PhoneInterface
{
    public class SubmitBill
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// A'B becomes A''B. A null stays null, and concatenating null yields an empty literal, so
        /// the query then compares against ''.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true unless the first StockBal row for the stock has CurrentQty at or below zero
        /// and no stock row with that id has forcezero=1. A missing StockBal row counts as enough
        /// stock. With CurrentQty "0" and no forcezero row, the result is false.
        /// </summary>
        public bool GetDaata(string DbName, string stockid)
        {
            #region  判断库存
            string sql = "Select [CurrentQty] From StockBal Where [StockID]='" + SqlQuote(stockid) + "'";
            DataTable dt = SqlHelper.ExecuteDataTable(DBSetting.GetDBConn(DbName), sql);
            // Starts as true, so only the non-positive, not-forced case below can turn it false.
            bool ff = true;
            if (dt.Rows.Count > 0)
            {
                if (StringHelp.ChgDou(dt.Rows[0]["CurrentQty"].ToNotNullString()) <= 0)
                {
                    // Runs only for a non-positive balance, and any row returned lets the bill
                    // pass even with no stock.
                    sql = "Select * from stock where stockid='" + SqlQuote(stockid) + "' and forcezero=1";
                    if (SqlHelper.ExecuteDataTable(DBSetting.GetDBConn(DbName), sql).Rows.Count > 0)
                    {
                    }
                    else
                    {
                        ff = false;
                    }
                }
            }
            #endregion
            return ff;
        }
        /// <summary>
        /// Runs the same two queries and the same decision as GetDaata, so both return the same
        /// answer for the same stock id.
        /// </summary>
        public bool fzGetDaata(string DbName, string stockid)
        {
            #region  判断库存
            string sql = "Select [CurrentQty] From StockBal Where [StockID]='" + SqlQuote(stockid) + "'";
            DataTable dt = SqlHelper.ExecuteDataTable(DBSetting.GetDBConn(DbName), sql);
            bool ff = true;
            if (dt.Rows.Count > 0)
            {
                if (StringHelp.ChgDou(dt.Rows[0]["CurrentQty"].ToNotNullString()) <= 0)
                {
                    sql = "Select * from stock where stockid='" + SqlQuote(stockid) + "' and forcezero=1";
                    if (SqlHelper.ExecuteDataTable(DBSetting.GetDBConn(DbName), sql).Rows.Count > 0)
                    {
                    }
                    else
                    {
                        ff = false;
                    }
                }
            }
            #endregion
            return ff;
        }
        /// <summary>
        /// Maps the phone-side bill code (SBVchCode) to the internal VchCode. It then asks
        /// BillDALSQLSERVER for the "PhonePosting" result on that code. If no master row matches,
        /// it returns the empty table created here.
        /// </summary>
        public DataTable HHPosting(string DbName, string vchcode, string editionname)
        {
            DataTable dtMV = new DataTable();

            DataTable dt = new DataTable();
            // The query selects the bill's own VchCode, so dt.Rows[0][0] below is the key from
            // the row.
            dt = SqlHelper.ExecuteDataTable(DBSetting.GetDBConn(DbName), "select VchCode from BI_BillMaster where SBVchCode='" + SqlQuote(vchcode) + "'");//修改订单时
            if (StringHelp.ChgInt(dt.Rows.Count) > 0)
            {
                // When several masters share the SBVchCode, only the first returned row is used.
                // The empty dtMV is handed in and replaced by whatever table comes back.
                dtMV = BillDALSQLSERVER.ReturnBillVchcodeByvchcode(DBSetting.GetDBConn(DbName), "PhonePosting", dt.Rows[0][0].ToNotNullString(), dtMV);
            }

            return dtMV;
        }

        /// <summary>
        /// Does the same SBVchCode-to-VchCode lookup and "PhonePosting" call as HHPosting, and
        /// returns an empty table when nothing matches.
        /// </summary>
        public DataTable Posting(string DbName, string vchcode)
        {
            DataTable dtMV = new DataTable();

            DataTable dt = new DataTable();
            dt = SqlHelper.ExecuteDataTable(DBSetting.GetDBConn(DbName), "select VchCode from BI_BillMaster where SBVchCode='" + SqlQuote(vchcode) + "'");//修改订单时
            if (StringHelp.ChgInt(dt.Rows.Count) > 0)
            {
                dtMV = BillDALSQLSERVER.ReturnBillVchcodeByvchcode(DBSetting.GetDBConn(DbName), "PhonePosting", dt.Rows[0][0].ToNotNullString(), dtMV);
            }
            return dtMV;
        }

        /// <summary>
        /// Passes the bill number straight to UPDATESHDF.UPDATESHDFACTION with the "PhonePosting"
        /// label and an empty table, and returns the table it gives back.
        /// </summary>
        public DataTable SOLNORENPosting(string DbName, string BILLNUMBERID)//负载 提交反审核
        {
            DataTable dtMV = new DataTable();
            dtMV = UPDATESHDF.UPDATESHDFACTION(DBSetting.GetDBConn(DbName), "PhonePosting", BILLNUMBERID, dtMV);
            return dtMV;
        }


        /// <summary>
        /// Calls one stored procedure in two shapes, chosen by edition name. For a matching edition
        /// it sends only the bill number. Otherwise it sends stock type, old code, the yanshou id
        /// and the etype id, plus two slots filled with empty strings. In both cases the result is
        /// true only when the named return value converts to 1.
        /// </summary>
        public bool FZPosting(string DbName, string stypeid, string oldvchcode, string yanshouid, string etypeid, string EditionName, string BillNumberID)//负载 提交反审核
        {
            bool rst = true;
            IDataParameter[] parameters;
            // This edition test is repeated in IsSubmitBill. There it also turns off the
            // requirement-list step and turns on the cost log.
            if (StringHelp.ChgStr(EditionName, StringHelp.DecodeDES("1Jhod3BoQENwb2R1Y3RY1Q==")))
            {
                parameters = new IDataParameter[1];
                parameters[0] =SqlHelper.MakeInParam(StringHelp.DecodeDES("sRp9U+bC4MjTvWeQ++Ap6fuxpsH97Ekwnw=="), BillNumberID);
                if (Convert.ToInt32(SqlHelper.RunProcedureReturn(DBSetting.GetDBConn(DbName), StringHelp.DecodeDES("7C5wwlRruo1q0mWVdeCsJQ=="), parameters,
                                       StringHelp.DecodeDES("8AHD9L1GWXcHbJ8/yBYmoA=="))) == 1)
                {
                    return true;
                }
                return false;
            }
            // The order of the six parameters follows the procedure's parameter names, so the
            // values must stay in these slots. Slots 2 and 4 are always sent empty.
            parameters = new IDataParameter[6];
            parameters[0] =SqlHelper.MakeInParam(StringHelp.DecodeDES("sh6LUxd4TObCNso6jIMn5A=="), stypeid);
            parameters[1] =SqlHelper.MakeInParam(StringHelp.DecodeDES("995q4s8xLvH/gaz4N73IPg=="), oldvchcode);
            parameters[2] =SqlHelper.MakeInParam(StringHelp.DecodeDES("9Px3UD8qCg2Bq3//+pddEA=="), "");
            parameters[3] =SqlHelper.MakeInParam(StringHelp.DecodeDES("+PUmxaJnS5b+/GEFP+ygdw=="), yanshouid);
            parameters[4] =SqlHelper.MakeInParam(StringHelp.DecodeDES("8Egr0g2YmpGKb10+MxDvwg=="), "");
            parameters[5] =SqlHelper.MakeInParam(StringHelp.DecodeDES("JSEwndWE9B3eVu1pWrAt4Q=="), etypeid);
            if (
                Convert.ToInt32(SqlHelper.RunProcedureReturn(DBSetting.GetDBConn(DbName), StringHelp.DecodeDES("7C5wwlRruo1q0mWVdeCsJQ=="), parameters,
                                         StringHelp.DecodeDES("8AHD9L1GWXcHbJ8/yBYmoA=="))) == 1)
            {
                return true;
            }
            return false;
        }
        #region 判断单据是否提交
        /// <summary>
        /// 判断单据是否提交
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <param name="Billtype"></param>
        /// <returns></returns>
        public bool YANHUOIsSubmitBill(string DbName, string BillNumberID, string Billtype)
        {
            //添加事务支持
            using (var dbProc = new SqlDBProc(DBSetting.GetDBConn(DbName)))
            {
                // The single bill-number parameter is built before the transaction opens, and the
                // same procedure name is used as the default submit in IsSubmitBill.
                IDataParameter[] parameters ={
                                   SqlHelper.MakeInParam(StringHelp.DecodeDES("sRp9U+bC4MjTvWeQ++Ap6fuxpsH97Ekwnw=="), BillNumberID)
                                  };
                // Opening the transaction first makes the procedure run on dbProc.Transaction, so
                // its writes are committed or rolled back together.
                dbProc.NewTransaction();
                try
                {
                    // ChgInt turns the named return value into an int. Only 1 means submitted.
                    int rst = SqlHelper.RunProcedureReturn(dbProc.Transaction, StringHelp.DecodeDES(
                                                            "R9zHHQPlN/maIU99zlMuhQ=="), parameters,
                                                         StringHelp.DecodeDES(
                                                             "8AHD9L1GWXcHbJ8/yBYmoA==")).ChgInt();
                    // Commits before comparing, so whatever the procedure wrote stays even when it
                    // returns a value other than 1.
                    dbProc.CommitTransaction();
                    return rst == 1;
                }
                catch (Exception ex)
                {
                    // Rolls back only when the call throws, then passes the exception on to the
                    // caller.
                    dbProc.RollBackTransaction();
                    throw ex;
                }
            }
        }
        #endregion

        #region 判断装车记录是否可以提交
        /// <summary>
        /// 判断装车记录是否可以提交
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="stockid"></param>
        /// <param name="klocationid"></param>
        /// <returns></returns>
        public bool GetCargoCheckDaata(string DbName, string stockid, string klocationid)
        {
            #region  判断库存
            // A decoded statement is placed in the same batch ahead of the select, on its own
            // line, before the StockBal query runs.
            string exist=StringHelp.DecodeDES("7eF2o1ieCodulwa0VCSqhg==");
            // Unlike GetDaata, the balance is filtered by both stock id and klocationid, so only
            // the stock at that one location is checked.
            string sql = exist + "\r\nSelect [CurrentQty] From StockBal Where [StockID]='" + SqlQuote(stockid) +
                         "'\r\n and klocationid='" + SqlQuote(klocationid) + "'";
            DataTable dt = SqlHelper.ExecuteDataTable(DBSetting.GetDBConn(DbName), sql);
            bool ff = true;
            // With no StockBal row for this stock and location, ff stays true and the record may
            // be submitted.
            if (dt.Rows.Count > 0)
            {
                #region 已经分配到货位库存
                if (StringHelp.ChgDou(dt.Rows[0]["CurrentQty"].ToNotNullString()) <= 0)
                {
                    // The forcezero test is per stock, not per location, so a forced stock passes
                    // at any location with a non-positive balance.
                    sql = "Select * from stock where stockid='" + SqlQuote(stockid) + "' and forcezero=1";
                    if (SqlHelper.ExecuteDataTable(DBSetting.GetDBConn(DbName), sql).Rows.Count > 0)
                    {
                    }
                    else
                    {
                        ff = false; //不成功
                    }
                }
                #endregion
            }
            #endregion

            return ff;
        }
        #endregion
        #region ============判断单据是否提交审核
        /// <summary>
        /// 判断单据是否提交审核
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <param name="Billtype"></param>
        /// <param name="EditionName"></param>
        /// <param name="BillImage"></param>
        /// <returns></returns>
        public bool IsSubmitBill(string DbName, string BillNumberID, string Billtype, string EditionName, string BillImage)
        {
            // Built once with the bill number and shared by every branch below. The inbound
            // branches rebuild slot 0 with the same name and value, so the procedures see the same
            // input either way.
            IDataParameter[] parameters =
                {
                    SqlHelper.MakeInParam(StringHelp.DecodeDES("sRp9U+bC4MjTvWeQ++Ap6fuxpsH97Ekwnw=="), BillNumberID)
                };
            #region 根据提交单据类型 提交入库和出库
            // The first test picks the inbound family (marked 入库 in its comment). The second outer
            // test picks the outbound family. Any other type falls to the last else, which runs
            // the default submit procedure.
            if (StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("rN7gBMBG2UHDMFwClSHaPw==")))//入库
            {
                if (StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("BLXwAer9U1ic/JgO9fBbLg==")) || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("2KsJpl73L6+W6zZ+agIuSQ=="))//采购入库单 采购退库单
                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("vWUaeL9a7rgv1H2XLq9Ruw==")) || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("4VaMdTlqVPsS+9vI6SRJ5A==")) || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("5+YHbOqKedclUdsf7x8FHw=="))//其他入库单 生产退料单 委外入单单
                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("EvsB84b1WhZFD/BMbqEM8Q==")) || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("XWgnYN7aTKCwOATe3upuFg==")) || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("YqMsNEVHeyD7O+7ScSU74A==")) || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("WGmVvFJ9qMKdxnD84cypgw==")) || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("9bzj7VoDtmjHET4zEeY/OQ==")) ||  //初始化入库单 工序入库单 完工入库单 研发入库 完工入库无单 快速完工收货 样机领料
                    StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("uVh6SAFSKvC98t4E3PcDnA==")) || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("emmVv9Eopf9ehyvqXtYGhg==")) || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("RFlK5kjMcbIJq9QcujN0UQ==")) ||  //車間保養入庫 保養計劃入庫 保養計劃入庫補登
                    StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("qJbSO9ISIOCjxbP8jqqIcA==")) || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("8Fn45Ht0Bvamzj6HDU0Hjw==")) ||//维修入库单 客户簿入库单
                    StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("Dv5I2hQd9Tb4e0QN3dqPRg==")) || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("DLaumSqhmW3AQIJ/IBPw/A=="))) //内部转货 委外退库单
                {
                    // Inbound types in this list use PB_IsSubmitBill, not the default submit
                    // procedure.
                    parameters[0] =SqlHelper.MakeInParam(StringHelp.DecodeDES("sRp9U+bC4MjTvWeQ++Ap6fuxpsH97Ekwnw=="), BillNumberID);
                    if (Convert.ToInt32(SqlHelper.RunProcedureReturn(DBSetting.GetDBConn(DbName),
                                                "PB_IsSubmitBill", parameters,
                                                StringHelp.DecodeDES("8AHD9L1GWXcHbJ8/yBYmoA=="))) == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("Uc4jMXgPwnJb+vr4cIV4xw==")) || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("Pzn5+QeF1INdzrzlm08k8A=="))) //采购验退单 质量退料单
                {
                    // These two return types use their own decoded procedure. The result is true
                    // only when its return value is 1.
                    parameters[0] = SqlHelper.MakeInParam(StringHelp.DecodeDES("sRp9U+bC4MjTvWeQ++Ap6fuxpsH97Ekwnw=="), BillNumberID);
                    return
                        Convert.ToInt32(SqlHelper.RunProcedureReturn(DBSetting.GetDBConn(DbName),
                                                                     StringHelp.DecodeDES(
                                                                         "7Fz+bghCU458wZTZgaAYHA=="), parameters,
                                                                     StringHelp.DecodeDES(
                                                                         "8AHD9L1GWXcHbJ8/yBYmoA=="))) == 1;
                }
                else
                    return
                        Convert.ToInt32(SqlHelper.RunProcedureReturn(DBSetting.GetDBConn(DbName),
                                                                     StringHelp.DecodeDES(
                                                                         "R9zHHQPlN/maIU99zlMuhQ=="), parameters,
                                                                     StringHelp.DecodeDES(
                                                                         "8AHD9L1GWXcHbJ8/yBYmoA=="))) == 1;

            }
            else if (StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("at6gcd5RxO2CJFxGtfAU4w=="))) //出库
            {
                #region 生产领料单提交前need（进需求清单 再提交单据 ）原因 有重复料号的情况
                //start  需求清单
                if (StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("whiaUFkyxT2o/1XqClxPtQ==")))//生产领料单
                {
                    // For the matching edition the requirement-list procedure is skipped. For
                    // every other edition it runs first, with the same parameter array, before the
                    // submit procedure.
                    if (StringHelp.ChgStr(EditionName, StringHelp.DecodeDES("1Jhod3BoQENwb2R1Y3RY1Q==")))
                    {

                    }
                    else
                    {
                        SqlHelper.ExecuteNonquery(DBSetting.GetDBConn(DbName),
                                                  CommandType.StoredProcedure,
                                                  StringHelp.DecodeDES("H0RqUxEE6CDXhWMEtTyMdQ=="), parameters);
                    }
                }
                //end
                #endregion

                if (Convert.ToInt32(SqlHelper.RunProcedureReturn(DBSetting.GetDBConn(DbName), StringHelp.DecodeDES("R9zHHQPlN/maIU99zlMuhQ=="), parameters,
                                                             StringHelp.DecodeDES("8AHD9L1GWXcHbJ8/yBYmoA=="))) == 1)
                {
                    #region 完工入库单提交或审核，保存盘点成本到临时表
                    // The cost snapshot runs only for these three bill types and, inside, only for
                    // the matching edition. It is called with no parameters.
                    if (StringHelp.ChgStr(Billtype,
                                                StringHelp.DecodeDES("9bzj7VoDtmjHET4zEeY/OQ==")) || StringHelp.ChgStr(Billtype,
                                                                                                             StringHelp.
                                                                                                                 DecodeDES(
                                                                                                                     "emmVv9Eopf9ehyvqXtYGhg=="))
                        || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("RFlK5kjMcbIJq9QcujN0UQ=="))
                        )//完工入库单,研发入库，保养入库
                    {
                        try
                        {
                            if (StringHelp.ChgStr(EditionName, StringHelp.DecodeDES("1Jhod3BoQENwb2R1Y3RY1Q==")))
                            {
                                SqlHelper.RunProcedureReturn(DBSetting.GetDBConn(DbName), "PD_tmpStockCostLog_InsertOnSubmitBill", null);
                            }
                        }
                        catch
                        {
                        }

                    }
                    #endregion
                    #region 提交后将本服务器上单据的相关照片存到数据库中
                    // This uses the three-argument ChgStr form with mode 2, unlike the
                    // two-argument tests elsewhere. It decides whether the bill's picture is
                    // stored.
                    if (StringHelp.ChgStr(EditionName, StringHelp.DecodeDES("BHx670njhz4Zhoy7ue3B+Q=="), 2))
                    {
                        // These start empty, so if the lookup below fails or finds nothing, the
                        // file name still builds, e.g. "ruku_.jpg", and the empty values go into
                        // the saved row.
                        string DocumentCode = "";
                        string DocumentRemark = "";
                        string InspectNumber = "";
                        try
                        {
                            // fun_billno2vchcode turns the bill number into master data. The first
                            // row's code, remark and inspect number are each passed through
                            // StringSplitReplaceToDB before use.
                            string strSQL = "SELECT * from dbo.fun_billno2vchcode('" + SqlQuote(BillNumberID) + "')";
                            System.Data.DataTable MasterdtMV = SqlHelper.ExecuteDataTable(DBSetting.GetDBConn(DbName), strSQL);
                            if (StringHelp.ChgInt(MasterdtMV.Rows.Count) > StringHelp.ChgInt(0))
                            {
                                DocumentCode = StringHelp.StringSplitReplaceToDB(MasterdtMV.Rows[0][StringHelp.DecodeDES("CfpXdFeg94K6rDmHdtEKvw==")].ToNotNullString());
                                DocumentRemark = StringHelp.StringSplitReplaceToDB(MasterdtMV.Rows[0][StringHelp.DecodeDES("4OG+oCBy2OQtk67215cDfg==")].ToNotNullString());
                                InspectNumber = StringHelp.StringSplitReplaceToDB(MasterdtMV.Rows[0][StringHelp.DecodeDES("huyEiUwU1RCNFNAHeLCwtQ==")].ToNotNullString());
                            }
                        }
                        catch
                        {
                        }
                        if (!string.IsNullOrEmpty(BillImage))
                        {
                            try
                            {
                                // BillImage is underscore-separated. With three parts the Base64
                                // data is the third, e.g. "a_b_<data>", and with four parts it is
                                // the fourth. Any other count leaves the data empty, so FromStream
                                // fails on the empty stream and the catch skips the picture.
                                string[] BillImages = BillImage.Split(new char[] { '_' });
                                System.Drawing.Image oImgStream1 = null;
                                System.Drawing.Bitmap bimg = null;
                                if (BillImages.Length>0){
                                    string DataBaseImageData = ""; 
                                    if (BillImages.Length == 3 && BillImages[2] != "")
                                    {
                                        DataBaseImageData = BillImages[2];
                                    }
                                    else if (BillImages.Length == 4 && BillImages[3] != "")
                                    {
                                        DataBaseImageData = BillImages[3];
                                    }
                                    // The Base64 text becomes bytes, is loaded as an Image, and is
                                    // then copied into a Bitmap. Both are saved below.
                                    byte[] bt = Convert.FromBase64String(DataBaseImageData);//修改成存Base64 String到正式库image字段中 
                                    System.IO.Stream stream1 = new System.IO.MemoryStream(bt);
                                    oImgStream1 = System.Drawing.Image.FromStream(stream1, true);
                                    bimg = new System.Drawing.Bitmap(oImgStream1);
                                }
                                // This directory, under the registry-based root, is created when
                                // it is missing. The picture itself is written under
                                // CommonFileHelper.getPicturePath() instead.
                                string Imagedir = DBSetting.Getregistrystr() + "Picture/";
                                if (!StringHelp.ChgBln(Directory.Exists(Imagedir)))
                                {
                                    DirectoryInfo mk = Directory.CreateDirectory(Imagedir);
                                }
                                string localpath =CommonFileHelper.getPicturePath() + "/";
                                string strFileName = ""; ;
                                // The first matching test sets the prefix, so a type listed in
                                // more than one group gets the earliest one. The type tested here
                                // also appears in the ruku list, but it gets "lingliao_". The type
                                // at the next-but-one test likewise gets "sanyang_" before the
                                // lingliao list is reached.
                                if (StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("XWgnYN7aTKCwOATe3upuFg=="))) //领料单
                                {
                                    strFileName = "lingliao_"+InspectNumber + ".jpg";
                                }
                                else if(StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("FQvTHyUrBslouNwStNYR9Q=="))) //发货量报单
                                {
                                    strFileName = "fahuo_"+InspectNumber + ".jpg";
                                }
                                else if(StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("HZynKFF8Zg4dhqBUld5lgA=="))) //送样检验单
                                {
                                    strFileName = "sanyang_" + InspectNumber + ".jpg";
                                }
                                else if(StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("HZynKFF8Zg4dhqBUld5lgA==")) //生产领料单
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("whiaUFkyxT2o/1XqClxPtQ==")) //生产领料单
                                     || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("PDKCDpMtkRH728rpn8DgSA==")) //外协批量领料
                                      || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("BpHSo5MmkAlJE/bUpO1ZFw==")) //非订单生产领料
                                       || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("LcopZ9Fx2yIHJ3vnnPTKEQ==")) //物料报损(50009)
                                        || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("G2JKALe6vWvLDvrmzuFjvA==")) //不良报废(40006)
                                         || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("aoD30QB+jbwtnFeF6VkLOg==")) //色母领料 (60005)
                                          || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("y2x/t4RLazkt8/rImtYHjg==")) //出库入账(200008)
                                          || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("WMZO1FCasYyMYXu5OOSrrQ==")) //加工领料(200007)
                                            || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("DrkZU/mKkhf4dXechRzywg==")) //供方不良吃料(350006)
                                              || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("4oaP3gi/GyVvdDshrGQ6ug==")) //品质抽样单(65023)
                                                || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("c0sMhyyzdbCQE+/zCAK5Uw==")) //不良报废(40006)
                                                || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("Cz87yq8Na4vuSRnUMVHJ3g==")) //库存盘点明细(15006)
                                                || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("77OCiA8/68M4plhavsJJow==")) //邮件联络(76016)
                                                || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("karqjKDfriA/ohwMgLLcIg==")) //供方不良单(150006)
                                            || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("ZkBh09A+z4u2pQ8yxQrf7w==")) //维修领料(120007)
                                          || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("C6SlBjWxz8CMR1KSUvX/2g=="))) //领用出库单(200009)
                                {
                                    strFileName = "lingliao_" + InspectNumber + ".jpg";
                                }
                                else if (StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("rN7gBMBG2UHDMFwClSHaPw==")) //入库单
                                   || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("BLXwAer9U1ic/JgO9fBbLg==")) //采购入库单
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("vWUaeL9a7rgv1H2XLq9Ruw==")) //生产退料单(30006)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("4VaMdTlqVPsS+9vI6Sr+9Q==")) //其它入库单
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("2KsJpl73L6+W6zZ+agIuSQ==")) //采购退库单
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("EvsB84b1WhZFD/BMbqEM8Q==")) //生产入库单(160004)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("XWgnYN7aTKCwOATe3upuFg==")) //工序入库单(160007)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("9bzj7VoDtmjHET4zEeY/OQ==")) //完工入库单(17006)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("uVh6SAFSKvC98t4E3PcDnA==")) //生产退料单(30007)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("8Fn45Ht0Bvamzj6HDU0Hjw==")) //客退入库(130010)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("5+YHbOqKedclUdsf7x8FHw==")) //委外入库(330005)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("WGmVvFJ9qMKdxnD84cypgw==")) //研发入库(780007)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("Dv5I2hQd9Tb4e0QN3dqPRg==")) //内部转货(600003)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("q6bcUiA6+HKwrLn/cpTwJA==")) //污水报表(85018)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("DsYK8rirH+I5EW/LZvwFKw==")) //能耗报表(85019)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("Pzn5+QeF1INdzrzlm08k8A==")) //质量退料(540006)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("qJbSO9ISIOCjxbP8jqqIcA==")) //维修入库(100006)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("emmVv9Eopf9ehyvqXtYGhg==")) //上料钢材(96005)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("DLaumSqhmW3AQIJ/IBPw/A==")) //委外退库单(360003)
                                    || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("8DV9h1sGOePsAImjNZxQ5Q==")) //成品入库(360007)
                                     || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("80MV275rk1sopSbbUlNGiw==")) //出货驳回(370033)
                                      || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("YqMsNEVHeyD7O+7ScSU74A==")) //半成品入库(340004)
                                       || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("R94OnP+fW9u9yL5iEe81Ng==")) //SFC报工(340008)
                                        || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("czHdOObeh1IJRmNCw7qZzA==")) //退税入库单(17012)
                                         || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("M/yjyFnYql/Ldr1vqA/mhQ==")) //检验入库(95009)
                                          || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("LQ6tTE1BrVboGUKpWUO6uA==")) //计划领料单（2010003）
                                      || StringHelp.ChgStr(Billtype, StringHelp.DecodeDES("gyFwVmrtTXoOkN55iLryHA=="))) //保养入库(540007)
                                {
                                    // Inbound-style types, and the other types in this list, get
                                    // the "ruku_" prefix. Types in none of the lists fall to
                                    // "unknow_".
                                    strFileName = "ruku_" + InspectNumber + ".jpg";
                                }
                                else
                                {
                                    strFileName = "unknow_" +InspectNumber + ".jpg";
                                }
                                string ImagePath = localpath + strFileName;
                                #region 第一种：保存到本地文件夹
                                // Both objects write to the same path, so the file ends up holding
                                // the bitmap's encoding, which is then read back as the stored
                                // bytes.
                                oImgStream1.Save(ImagePath);
                                bimg.Save(ImagePath);
                                // The whole file is read into a buffer sized from its length, and
                                // the stream is closed before the database write.
                                FileStream ss = new FileStream(ImagePath, FileMode.Open);
                                byte[] imageBytes1 = new byte[(int)ss.Length];
                                ss.Read(imageBytes1, 0, imageBytes1.Length);
                                ss.Close();
                                // Joins a decoded prefix with the inspect number, remark and code,
                                // separated by "','", into one string. It is sent as a parameter
                                // value, not spliced into the command text.
                                string parastr = StringHelp.DecodeDES("Bq1GUtMcQWWhT9/j1pmSOA==") + InspectNumber + "','" + DocumentRemark + "','" + DocumentCode + "";
                                IDataParameter[] para = {
                                                             SqlHelper.MakeInParam(StringHelp.DecodeDES("L26bSowpHYZ6rz4WgOR5kw=="), imageBytes1),
                                                             SqlHelper.MakeInParam(StringHelp.DecodeDES("8QdhCfuyitU2AzVIkYQpxw=="), parastr)
                                                         };
                                // Runs a decoded text command with two parameters, the file bytes
                                // and the joined string. The affected-row count is not checked,
                                // and any error here is swallowed.
                                int affectedRows = SqlHelper.ExecuteNonquery(DBSetting.GetDBConn(DbName), CommandType.Text, StringHelp.DecodeDES("JmH8IHD4UPz2PeErS9O6J9kAQmLaxGvpbnWbUpwj2qA="), para);
                                #endregion

                            }
                            catch
                            {

                            }
                        }
                    }
                    #endregion
                    // True as soon as the submit procedure has returned 1, whether or not the
                    // picture or cost steps worked.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Bill types outside both families go straight to the default submit procedure
                // with just the bill number.
                return
                    Convert.ToInt32(SqlHelper.RunProcedureReturn(DBSetting.GetDBConn(DbName),
                                                                 StringHelp.DecodeDES(
                                                                     "R9zHHQPlN/maIU99zlMuhQ=="), parameters,
                                                                 StringHelp.DecodeDES(
                                                                     "8AHD9L1GWXcHbJ8/yBYmoA=="))) == 1;
            }
            #endregion
        }
        #endregion
        #region ============判断单据是否审核
        /// <summary>
        /// Finds the bill's reference number, checks that a linked voucher exists, and only then
        /// runs the audit procedure. It returns false when no voucher row is found, and true only
        /// when the audit procedure returns 1.
        /// </summary>
        public bool IsAuditingBill(string DbName, string OperatorETypeID, string BillIndexType, string showReasonMx)
        {
            string EstablishVchcode = "";
            // BillIndexType picks which of two decoded values is used as the establish code for
            // the first lookup.
            if (StringHelp.ChgStr(BillIndexType, StringHelp.DecodeDES("E7QxnJDGgEibRIu/Y/CqFg=="))) {
            EstablishVchcode =StringHelp.DecodeDES("NTWRK7DnZ0Cpe02g35pk9g==");
            }
            else {
                EstablishVchcode =StringHelp.DecodeDES("JhDQVUk9wEivcA4FO9sLew==");
            }
            IDataParameter[] parameters ={
                                                 SqlHelper.MakeInParam(StringHelp.DecodeDES("HL+KijS/Di1Ke/HKTJLAnQ=="), OperatorETypeID),
                                                 SqlHelper.MakeInParam(StringHelp.DecodeDES("3yizLNgZkr/qiaD+yTA2Rg=="), BillIndexType)
                             };
            DataTable dt = BillDALSQLSERVER.ReturnBillVchcode(DbName, EstablishVchcode, BillIndexType);
            // usp_GetBillNumberID, run over the table from the first lookup, gives the reference
            // bill number. StringSplitReplace then cleans it.
            string RefVchcode = StringHelp.StringSplitReplace(BiDALSQLSERVER.ReturnBill("usp_GetBillNumberID", dt));//如果是配置的则使用
            // The audit call gets the reference number and the showReasonMx flag. OperatorETypeID
            // and BillIndexType go into the first array only.
            IDataParameter[] parameters2 ={
                                             
                                             SqlHelper.MakeInParam(StringHelp.DecodeDES("sRp9U+bC4MjTvWeQ++Ap6fuxpsH97Ekwnw=="), RefVchcode),
                    SqlHelper.MakeInParam(StringHelp.DecodeDES("XJtf/BNdu45naeKyCmrBCw=="), showReasonMx)
                             };

            // Works from the inside out. A decoded query with the quoted reference number returns
            // a single value, which is cleaned and looked up as a voucher of
            // Common.koutransactionvoucher_BillIndexType. That voucher code is then resolved into
            // dtMV.
            DataTable dtMV = BillDALSQLSERVER.ReturnBillVchcodeByvchcode(DbName, BillDALSQLSERVER.ReturnBillVchcode(DbName, StringHelp.StringSplitReplace(
            SqlHelper.ReturnSingleValue(DBSetting.GetDBConn(DbName),
                                                        StringHelp.DecodeDES(
                                                            "GO0NkX1By5Kwbcp+9Ack+g==") + " '" + SqlQuote(RefVchcode) + "'",
                                                        2)),
                 Common.koutransactionvoucher_BillIndexType));
            // Rows in dtMV gate the audit. An empty table ends with false and no audit procedure
            // is run.
            if (StringHelp.ChgInt(dtMV.Rows.Count) > StringHelp.ChgInt(0))
            {
                return
                    Convert.ToInt32(SqlHelper.RunProcedureReturn(DBSetting.GetDBConn(DbName),
                                                                 StringHelp.DecodeDES(
                                                                     "7A7B9DADB042A10204CA0EDAFD8F7C30"), parameters2,
                                                                 StringHelp.DecodeDES(
                                                                     "1BAC14F3E20052D0EFCC69106F60AA8C"))) == 1;
            }
            else
            {
                return false;
            }

        } 
        #endregion
        /// <summary>
        /// 通过ID查询单号
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public string GerVchcodeById(string DbName, string billnumberid)
        {
            string vchcode = string.Empty;
            string strSql = StringHelp.DecodeDES("y8EBixmI1cmvNyD0qOeQ43hJYpjY2YlnDUorfJ6mqRfzvq/gw9J/f+09lj0dKMSqMyn5kg==") + SqlQuote(billnumberid) + StringHelp.DecodeDES("7aUItV//p4CEDp5LLni0oQ==");
            DataTable dt = SqlHelper.ExecuteDataTable(DBSetting.GetDBConn(DbName), strSql);
            if (dt.Rows.Count > 0)
            {
                // Reads the same decoded column name that IsSubmitBill reads for DocumentCode.
                vchcode = dt.Rows[0][StringHelp.DecodeDES("CfpXdFeg94K6rDmHdtEKvw==")].ToNotNullString();
            }
            return vchcode;
        }
    }
}
