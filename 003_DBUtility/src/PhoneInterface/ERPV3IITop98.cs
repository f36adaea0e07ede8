/*
 * Records a paperless bill review and keeps a product record up to date, as two overrides on the
 * inherited interface class. GetReview maps the incoming bill subtype onto one of two review
 * subtypes and runs the audit stored procedure, whose outcome alone decides the returned flag.
 * When the bill id is numeric and the Minilink bill-log check returns false, it then writes
 * follow-up rows in amuser_table, updates those rows and amfinishWorkLog_Table, and passes the
 * refreshed rows to InsertFinishWorkLog. InsertPtype turns a JSON payload into a one-row product
 * table and inserts or updates Ptype_Table. The AmsysMinilink parameter picks between a
 * worksheet-driven path and a plain lookup by sCode. If the product has no barcode, InsertPtype
 * can then generate one, save it and return it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using Model;
using DBUtility;
using Model.JsonClass;
using DBUtility.PhoneInterface;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 葡萄酒厂
    /// </summary>
    public partial class ERPV3IITop98 : ERPV3IITop97
    {
        #region 接口2.44 按业务流程重组工作项 加进无单指令审核、入库退库审核到纯消息
        /// <summary>
        /// 无纸化单据审核
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="STypeID_">小类编号</param>
        /// <param name="OperatorId">操作人员编号</param>
        /// <param name="nBillID">单据编号</param>
        /// <param name="AudStat">审核状态</param>
        /// <param name="AudExplain">审核内容</param>
        /// <param name="BillIndexType">单据小类</param>
        /// <param name="strReturnBillCode">单据编号</param>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            // Starts false and becomes true only when the stored procedure reports success; the
            // outer catch resets it to false, while follow-up failures are swallowed by the inner
            // catch and leave it unchanged.
            bool resultv = false;
            // GetCode resolves a code from the subtype and EditionName; a result that is blank
            // after TrimEnd falls back to the raw subtype string.
            string sCode = GetCode(BillIndexType,EditionName);
            if (sCode.TrimEnd() == "") { sCode = BillIndexType; }
            // The subtype is collapsed before the parameters are built, so the procedure only ever
            // receives one of two values: "2215" becomes "39499", while "1001", an empty string or
            // null all take the else branch.
            if (BillIndexType == "2222" || BillIndexType == "2215" || BillIndexType == "39499")
            {//39499是无纸化工作项
                BillIndexType = "39499";
            }
            else
            { 
                // Every subtype not listed in the condition above lands here.
                BillIndexType = "14008";//入库退库
            }

            // Covers parameter building, the procedure call and the follow-up block, so an
            // exception from any of them yields false instead of propagating.
            try
            {
                // Fifteen slots are allocated but only indexes 0 to 5 are assigned below; each
                // name passed must match a parameter name of usp_amusyIns_ChangeAudit.
                System.Data.IDataParameter[] parameters = DBUtilitySQLserver.CreateOracleParameters(15);
                parameters[0] = DBUtilitySQLserver.CreateOracleInParameter("strAdmin_", OperatorId);//登录人
                // The bill id travels under the name nType_, and the later update matches
                // amfinishWorkLog_Table rows on a.nType_ with the same id.
                parameters[1] = DBUtilitySQLserver.CreateOracleInParameter("nType_", nBillID);//单据赋值
                parameters[2] = DBUtilitySQLserver.CreateOracleInParameter("AudStat_", AudStat);//审核状态
                parameters[3] = DBUtilitySQLserver.CreateOracleInParameter("AudExplain_", AudExplain);//审核内容
                // Receives the collapsed subtype from above, not the value the caller passed.
                parameters[4] = DBUtilitySQLserver.CreateOracleInParameter("nBillType_", BillIndexType);//小类
                parameters[5] = DBUtilitySQLserver.CreateOracleInParameter("strReturnBillCode_", strReturnBillCode);//单据编号
                // The database name goes through replaceDBName before every call in this method,
                // so each query targets the same resolved database.
                if (DBUtilitySQLserver.RunProcedure(DBUtilitySQLserver.replaceDBName(DbName), "usp_amusyIns_ChangeAudit", parameters))
                {
                    resultv = true;
                }
                else
                {
                    resultv = false;
                }
                // The follow-up writes have their own empty catch, so a failure here never turns a
                // successful audit into a false result.
                try
                {
                    long nBillNo;
                    // Follow-up runs only when the bill-log check returns false and the bill id
                    // parses as a long. The parse matters because nBillID is concatenated into the
                    // SQL below as a bare number.
                    if (!CommfulClass.InterfecterMinilinkBillLog(this, DbName, OperatorId) && long.TryParse(nBillID, out nBillNo))
                    {
                        // Doubling single quotes lets the name sit inside a SQL string literal; a
                        // null name becomes an empty string.
                        string sDbNameLiteral = (DbName ?? "").Replace("'", "''");
                        // Selects the amuser_table rows for this database whose nid_ equals the
                        // bill id; the same text is reused for the row check, for GetList and
                        // inside sqlYX.
                        string sqlmissionname = DBUtilitySQLserver.SqlEncode("select * from amuser_table where DBName_='" + sDbNameLiteral + "' and nid_=" + nBillID + "");
                        // A new link row is inserted only when getcolumn returns a positive value
                        // at column index 0 for that query.
                        if (DBUtilitySQLserver.getcolumn(DBUtilitySQLserver.CreateSelectCommand(DBUtilitySQLserver.replaceDBName(DbName), sqlmissionname), 0) > 0)
                        {
                            // The ten fragments are joined in index order, and the VALUES list
                            // must stay aligned with the eleven columns. With DbName db1 and bill
                            // 1052 the result is
                            // values('db1','nID_',1052,13,0,0,1,0,getdate(),getdate(),4). That
                            // sets fromNid_=1052, fromBillIndex_=13, batchNum_=0, nState_=0,
                            // nhsCount_=1, hsCount_=0 and ntargetState_=4.
                            string[] insertstr_FIN = new string[10];
                            insertstr_FIN[0] = "insert into amuser_table(DBName_,sKeyField_,fromNid_,fromBillIndex_,batchNum_,nState_,nhsCount_,hsCount_,dcreateDate_,dCheckDate_,ntargetState_)";
                            insertstr_FIN[1] = "values('" + (DbName ?? "").Replace("'", "''") + "'";
                            insertstr_FIN[2] = ","; insertstr_FIN[3] = "'nID_'";
                            insertstr_FIN[4] = ","; insertstr_FIN[5] = nBillID;
                            insertstr_FIN[6] = ","; insertstr_FIN[7] = "13";
                            insertstr_FIN[8] = ","; insertstr_FIN[9] = "0,0,1,0,getdate(),getdate(),4)";
                            String sqlfin = insertstr_FIN[0] + insertstr_FIN[1] + insertstr_FIN[2] + insertstr_FIN[3] + insertstr_FIN[4] + insertstr_FIN[5] +
                                insertstr_FIN[6] + insertstr_FIN[7] + insertstr_FIN[8] + insertstr_FIN[9];
                            DBUtilitySQLserver.ExecuteSqlNum(DBUtilitySQLserver.replaceDBName(DbName), sqlfin);
                        }

                        // Reruns the same query through the GetList overload that takes no
                        // database name, and reads its first table.
                        DataSet dsnmissionname = DBUtilitySQLserver.GetList(sqlmissionname);
                        if (DataTableHelper.CheckDataRow(dsnmissionname.Tables[0]) == true)//如果表中存在指令数据
                        {
                            string columsnmissionname = "nid_";
                            // Builds an IN list that starts with the bill id and then lists every
                            // matched nid_. For bill 1052 with rows 7 and 9 it becomes " and
                            // fromNid_ in(1052,7,9)".
                            string wheremissionname = " and fromNid_ in(" + nBillID + ",";
                            for (int i = 0; i < dsnmissionname.Tables[0].Rows.Count; i++)
                            {

                                // numwh is i+1, so it equals the row count only on the last row.
                                // That row, or a single row, gets no trailing comma before the
                                // closing parenthesis.
                                int numwh = i;
                                numwh++;
                                if (dsnmissionname.Tables[0].Rows.Count < 2 || dsnmissionname.Tables[0].Rows.Count == numwh)
                                {
                                    wheremissionname += dsnmissionname.Tables[0].Rows[i]["nid_"];
                                }
                                else
                                {
                                    wheremissionname += dsnmissionname.Tables[0].Rows[i]["nid_"] + ",";
                                }
                            }
                            wheremissionname += ")";
                            // Fetches every amuser_table row of this database whose fromNid_ is
                            // the bill itself or any of the matched nid_ values.
                            string sqlYX = DBUtilitySQLserver.SqlEncode("select * from amuser_table where DBName_='" + sDbNameLiteral + "'" + wheremissionname);
                            DataTable dt = DBUtilitySQLserver.ExecuteQuery(DBUtilitySQLserver.CreateSelectCommand(DBUtilitySQLserver.replaceDBName(DbName), sqlYX)).Tables[0];
                            if (DataTableHelper.CheckDataRow(dt) == true)
                            {
                                // The thirteen fragments form two statements executed as one
                                // batch, and each fragment carries its own leading or trailing
                                // space, so neither order nor spacing may change. The first
                                // statement sets batchNum_ to the bill id, zeroes nState_,
                                // nhsCount_ and hsCount_, and sets ntargetState_ to 4 and
                                // dCheckDate_ to now. It only touches amuser_table rows still at
                                // ntargetState_=0 whose nid_ appears as niden_ on
                                // amfinishWorkLog_Table rows with nType_ equal to the bill id.
                                string[] sqlupdate = new string[13];
                                sqlupdate[0] = "update amuser_table set batchNum_=" + nBillID + ",nState_=0,nhsCount_=0,hsCount_=0,ntargetState_=4,dCheckDate_=getdate() ";
                                sqlupdate[1] = "where nid_ in " + "(" + "select c.nid_ from amfinishWorkLog_Table a";
                                sqlupdate[2] = " left outer  join ammissioncenter_table b";
                                sqlupdate[3] = " on a.nquotetabid_=b.nquotetabid_";
                                sqlupdate[4] = " and a.niden_=b.niden_";
                                sqlupdate[5] = " and charindex(cast(isnull(a.nState_,0) as varchar),isnull(b.nextstate_,0))>0";
                                sqlupdate[6] = " and b.ntargetState_=4";
                                sqlupdate[7] = " and nmisstaskType_=2";
                                sqlupdate[8] = " inner join   amuser_table c";
                                sqlupdate[9] = " on a.niden_=c.nid_";
                                sqlupdate[10] = " where a.nType_=" + nBillID + "";
                                sqlupdate[11] = ") and ntargetState_=0 ";
                                // The second statement sets targetstate_ to 4 on log rows with
                                // nquotetabid_ 39498 whose niden_ belongs to an amuser_table row
                                // created from this bill (fromNid_ equal to the bill id).
                                sqlupdate[12] = "update  amfinishWorkLog_Table set targetstate_=4 where nquotetabid_=" + 39498 + " and  niden_ in((select nid_ from amuser_table where fromNid_=" + nBillID + "))";
                                String sqlinsertstr = sqlupdate[0] + sqlupdate[1] + sqlupdate[2] + sqlupdate[3] +
                                    sqlupdate[4] + sqlupdate[5] + sqlupdate[6] + sqlupdate[7] + sqlupdate[8] + sqlupdate[9] +
                                    sqlupdate[10] + sqlupdate[11] + sqlupdate[12];
                                DBUtilitySQLserver.ExecuteSqlNum(DBUtilitySQLserver.replaceDBName(DbName), sqlinsertstr);

                                // sqlYX is run again after the batch, so the rows handed to
                                // InsertFinishWorkLog carry the values just written; Userlogok
                                // supplies the other table that call needs.
                                DataTable dtfinishwork = BasicClass.Userlogok();
                                DataTable dt1finishwork = DBUtilitySQLserver.GetList(DBUtilitySQLserver.replaceDBName(DbName), sqlYX).Tables[0];
                                dt1finishwork = InsertFinishWorkLog(dtfinishwork, dt1finishwork);
                            }
                        }
                    }
                }
                catch { }
            }
            catch
            {
                resultv = false;
            }
            return resultv;

        }
        #endregion


        #region  2.57 写入商品编码
        /// <summary>
        /// 写入商品编码
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // The return value. It stays empty unless the barcode block below generates and saves
            // a barcode.
            string col = "";
            Dictionary<string, object> mydict = new Dictionary<string, object>();
            DataTable dtPtype = new DataTable();
            // No try surrounds this call, so a payload that fails to deserialize ends the method
            // with an exception before anything is written.
            InsertP CodeValue = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));//编码信息
            //Book3类(基础)信息
            Dictionary<string, object> mydictBook3 = new Dictionary<string, object>();
            // Fields for the Book3_Table row. Most codes are paired with a Name key, b3value3 is a
            // fixed literal, and the keys not filled from CodeValue start empty.
            mydictBook3.Add("B3Value1", "");
            mydictBook3.Add("B3Value1Name", "");
            mydictBook3.Add("B3Value2", "");
            mydictBook3.Add("B3Value2Name", "");
            mydictBook3.Add("B3Value2CName", "");
            mydictBook3.Add("B3Value2_4CName", "");
            mydictBook3.Add("b3value3", "葡萄酒");
            mydictBook3.Add("B3Value3Name", CodeValue.bookType);
            mydictBook3.Add("B3Value6", CodeValue.bookRemark);
            mydictBook3.Add("B3Value7", CodeValue.sType);
            mydictBook3.Add("B3Value7Name", CodeValue.yType);
            mydictBook3.Add("B3Value8", CodeValue.sQudao);
            mydictBook3.Add("B3Value8Name", CodeValue.yQudao);
            mydictBook3.Add("B3Value9", CodeValue.sKSize);
            mydictBook3.Add("B3Value9Name", CodeValue.yKSize);
            mydictBook3.Add("B3Value10", CodeValue.sGQ);
            mydictBook3.Add("B3Value10Name", CodeValue.yGQ);
            mydictBook3.Add("B3Value11", CodeValue.sOmtRR);
            mydictBook3.Add("B3Value11Name", CodeValue.yOmtRR);
            mydictBook3.Add("B3Value12", CodeValue.sBrewing);
            mydictBook3.Add("B3Value12Name", CodeValue.yBrewing);
            mydictBook3.Add("B3Value13", CodeValue.sWinery);
            mydictBook3.Add("B3Value13Name", CodeValue.yWinery);
            mydictBook3.Add("B3Value14", CodeValue.sTaste);
            mydictBook3.Add("B3Value14Name", CodeValue.yTaste);
            mydictBook3.Add("B3Value15", CodeValue.sMaturity);
            mydictBook3.Add("B3Value15Name", CodeValue.yMaturity);
            mydictBook3.Add("B3Value16", CodeValue.sAge);
            mydictBook3.Add("B3Value16Name", CodeValue.sAge);
            mydictBook3.Add("B3Value17", CodeValue.sVintage);
            mydictBook3.Add("B3Value17Name", CodeValue.yVintage);
            mydictBook3.Add("B3Value18", CodeValue.sPackQty);
            mydictBook3.Add("B3Value18CName", "");
            mydictBook3.Add("B3Value18ECName", "");
            mydictBook3.Add("B3Value19", CodeValue.nNumDeci);
            mydictBook3.Add("B3Value19Name", "");
            // Clone copies only the schema of the row's table, and ImportRow then copies the row
            // itself, so dtPtype is a separate one-row table built on that schema.
            DataRow drBook3 = JArryAction.AddOneRow("Book3_Table", mydictBook3);
            dtPtype = drBook3.Table.Clone();
            dtPtype.ImportRow(drBook3);

            // Product columns for the same row. sID starts empty and is filled later with an
            // existing or newly generated id, and most price and flag fields default to 0.
            mydict.Add("sID", "");
            mydict.Add("sCode", CodeValue.sCode);
            mydict.Add("sBarcode", CodeValue.sBarCode);
            mydict.Add("sBackBarcode", "");
            mydict.Add("note", CodeValue.sNote);
            mydict.Add("sName", CodeValue.sPName);
            mydict.Add("sCName", CodeValue.sCName);
            mydict.Add("sEnName", CodeValue.sEnName);
            mydict.Add("bTrantype", 0);
            mydict.Add("bFeeType", 0);
            mydict.Add("sQuality", 0);
            mydict.Add("sStandard", CodeValue.sStandard);
            mydict.Add("sTrademark", CodeValue.sTrademark);
            mydict.Add("sPlaceName", CodeValue.sPlaceName);
            mydict.Add("sBigClass", CodeValue.sBigClass);
            mydict.Add("bCotton", 0);
            mydict.Add("bComFlag", 0);
            mydict.Add("sCompany", CodeValue.sCompany);
            mydict.Add("sSaleCompany", "");
            mydict.Add("sProducer", "");
            mydict.Add("sBarCompany", "");
            mydict.Add("sClassSort", "");
            mydict.Add("sARMax", 0);
            mydict.Add("sARMin", 0);
            mydict.Add("sSPrice1", 0);
            mydict.Add("sSPrice2", 0);
            mydict.Add("sSPrice3", 0);
            mydict.Add("nPPrice1", 0);
            mydict.Add("nPPrice2", 0);
            mydict.Add("nPPrice3", 0);
            mydict.Add("nOPrice1", 0);
            mydict.Add("nOPrice2", 0);
            mydict.Add("nOPrice3", 0);
            mydict.Add("nSPrice1NoTax", 0);
            mydict.Add("nSPrice2NoTax", 0);
            mydict.Add("nSPrice3NoTax", 0);
            mydict.Add("nSubSalePrice", 0);
            mydict.Add("nPDiscountPrice", 0);
            mydict.Add("nSaleTerm", 0);
            mydict.Add("nTaxRate", 0);
            mydict.Add("bBat", 1);//0不，1保
            mydict.Add("bCalPickCostRate", 0);
            mydict.Add("sSTaxRate", 0);
            mydict.Add("sPTaxRate", 0);
            mydict.Add("tJDate", CodeValue.tJDate);//订货日
            mydict.Add("tLockDate", CodeValue.tLockDate);//锁定日
            mydict.Add("sRate", 0);
            mydict.Add("sPRate", 0);
            mydict.Add("nConvertRatio", 0);
            mydict.Add("nTaxPrice", 0);
            mydict.Add("nNoTaxPrice", 0);
            mydict.Add("nTaxRPrice", 0);
            mydict.Add("nNoTaxRPrice", 0);
            mydict.Add("nLimitPrice", 0);
            mydict.Add("nNegLimitPrice", 0);
            mydict.Add("nDate", 0);
            mydict.Add("nCashPrice", 0);
            mydict.Add("nTaxCashPrice", 0);
            mydict.Add("sBError", 0);
            mydict.Add("nLowestPrice", 0);
            mydict.Add("nTaxLPrice", 0);
            mydict.Add("nBLowestPrice", 0);
            mydict.Add("nTaxBLPrice", 0);
            mydict.Add("sLongProp", "");
            mydict.Add("nAPrice", 0);
            mydict.Add("nTaxAPrice", 0);
            mydict.Add("nTaxPRPrice", 0);
            mydict.Add("sJudge", 0);
            mydict.Add("ptypefrom", CodeValue.ptypefrom);//产品级别--订单
            mydict.Add("bEmploy", CodeValue.bEmploy);//产品级别
            mydict.Add("bJCalc", CodeValue.bJCalc);//产品级别
            mydict.Add("nCounLimit", 0);//报货数量，报货金额
            mydict.Add("snPrice", CodeValue.snPrice);//报货数量，报货金额
            mydict.Add("stPrice", CodeValue.stPrice);//报货数量，报货金额
            mydict.Add("nPrneqtax", 0);
            mydict.Add("old_nstprice", 0);
            mydict.Add("sPlaceOule", 0);
            mydict.Add("nLocalPriceClassNo", 0);
            mydict.Add("BelratorValue1", 0);
            mydict.Add("BelratorValue1Name", 0);
            mydict.Add("BelratorValue2", 0);
            mydict.Add("BelratorValue2Name", 0);
            mydict.Add("b8csPrntype", 0);
            mydict.Add("b8csPrncode", 0);
            mydict.Add("b8csPrnipType", 0);
            mydict.Add("b8csUsetype", 0);
            mydict.Add("b8csPrnip", 0);
            mydict.Add("b8csIcShift", 0);
            mydict.Add("b8csPayType", 0);
            mydict.Add("b8cPrnpayN", 0);
            mydict.Add("b8cPrnpayC", 0);
            mydict.Add("b8cPrndecmN", 0);
            mydict.Add("b8cPrndecmC", 0);
            mydict.Add("UserTab", 0);//DataTable 角色
            mydict.Add("Book1Value1CName", 0);
            mydict.Add("Book1Value1Name", 0);
            mydict.Add("Book1Value2ECName", 0);
            mydict.Add("Book1Value2Name", 0);
            mydict.Add("Book3_TableValue1", 0);
            mydict.Add("Book3_TableValue1Name", 0);
            mydict.Add("Book3_TableValue2Name", 0);
            mydict.Add("Book3_TableValue2CName", 0);
            mydict.Add("Book3_TableValue2ECName", 0);
            mydict.Add("sType_Name", 0);
            mydict.Add("nPalNum", 0);
            // Passed by ref, so the helper may replace dtPtype itself as it adds these keys.
            JArry.AddCloum(ref dtPtype, mydict);

            DataSet dSetwork = new DataSet();
            // Loads the worksheet property list for 10083 and uses its first table; each worksheet
            // row carries a caption in sCaption_ and y-prefixed target columns.
            dSetwork = DBCommonUseClass.GetWorkPropList(DbName, "10083");
            DataTable dtworklog = dSetwork.Tables[0];//工作表设置
            // A non-empty AmsysMinilink selects the worksheet-driven path with generated ids.
            // Otherwise the record is matched only by sCode.
            if (BasicClass.getPrimitiveParameter(DbName).AmsysMinilink != "")
            {
                #region 扩展属性
                // dy is indexed by the same k as dtPtype, so it must have a row at every index the
                // loop reaches, or the assignments below throw outside any catch.
                DataTable dy = FileClass.getLocalPriceClassNoByTypePlaceOuleData(DbName);
                // On this path nothing is inserted or updated when the worksheet list is empty,
                // because the whole write sequence sits inside this check.
                if (dtworklog != null && dtworklog.Rows.Count > 0)
                {
                    int NoUid = 0;
                    // dtPtype was built from one imported row, so k indexes both that table and
                    // dy.
                    for (int k = 0; k < dtPtype.Rows.Count; k++)
                    {
                        // Any non-numeric value in these columns is replaced with "0" before it is
                        // copied into the worksheet rows.
                        if (DefultClass.IsNumeric(dtPtype.Rows[k]["b8csPrnip"].ToString()) == false)
                        {
                            dtPtype.Rows[k]["b8csPrnip"] = "0";
                        }
                        if (DefultClass.IsNumeric(dtPtype.Rows[k]["b8csPrncode"].ToString()) == false)
                        {
                            dtPtype.Rows[k]["b8csPrncode"] = "0";
                        }
                        if (DefultClass.IsNumeric(dtPtype.Rows[k]["b8cPrnpayN"].ToString()) == false)
                        {
                            dtPtype.Rows[k]["b8cPrnpayN"] = "0";
                        }
                        if (DefultClass.IsNumeric(dtPtype.Rows[k]["b8cPrndecmC"].ToString()) == false)
                        {
                            dtPtype.Rows[k]["b8cPrndecmC"] = "0";
                        }
                        if (DefultClass.IsNumeric(dtPtype.Rows[k]["b8cPrndecmN"].ToString()) == false)
                        {
                            dtPtype.Rows[k]["b8cPrndecmN"] = "0";
                        }
                        if (DefultClass.IsNumeric(dtPtype.Rows[k]["sPRate"].ToString()) == false)
                        {
                            dtPtype.Rows[k]["sPRate"] = "0";
                        }
                        if (DefultClass.IsNumeric(dtPtype.Rows[k]["sRate"].ToString()) == false)
                        {
                            dtPtype.Rows[k]["sRate"] = "0";
                        }
                        if (DefultClass.IsNumeric(dtPtype.Rows[k]["nBLowestPrice"].ToString()) == false)
                        {
                            dtPtype.Rows[k]["nBLowestPrice"] = "0";
                        }
                        if (DefultClass.IsNumeric(dtPtype.Rows[k]["nLowestPrice"].ToString()) == false)
                        {
                            dtPtype.Rows[k]["nLowestPrice"] = "0";
                        }
                        // Each worksheet caption is compared with fixed captions, and on a match
                        // the product value goes into the y-prefixed column of that worksheet row.
                        // A DBNull value is skipped, and the ifs are independent, so one caption
                        // can also reach the generic branch at the end.
                        for (int h = 0; h < dtworklog.Rows.Count; h++)
                        {
                            // A missing column in either table throws, and the catch's continue
                            // skips the remaining checks for that worksheet row only.
                            try
                            {
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "自定义项1" || dtworklog.Rows[h]["sCaption_"].ToString() == "自定义1")
                                {
                                    if (dtPtype.Rows[k]["BelratorValue1Name"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yBelratorValue1Name"] = dtPtype.Rows[k]["BelratorValue1Name"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "自定义项2" || dtworklog.Rows[h]["sCaption_"].ToString() == "自定义2")
                                {
                                    if (dtPtype.Rows[k]["BelratorValue2Name"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yBelratorValue2Name"] = dtPtype.Rows[k]["BelratorValue2Name"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "财务科目代码")
                                {
                                    if (dtPtype.Rows[k]["b8csPrncode"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yb8csPrncode"] = dtPtype.Rows[k]["b8csPrncode"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "充值类型")
                                {
                                    if (dtPtype.Rows[k]["b8csPrntype"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yb8csPrntype"] = dtPtype.Rows[k]["b8csPrntype"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "销售类型")
                                {
                                    if (dtPtype.Rows[k]["b8csPrnipType"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yb8csPrnipType"] = dtPtype.Rows[k]["b8csPrnipType"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "使用类型")
                                {
                                    if (dtPtype.Rows[k]["b8csUsetype"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yb8csUsetype"] = dtPtype.Rows[k]["b8csUsetype"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "客人身份")
                                {
                                    if (dtPtype.Rows[k]["b8csPrnip"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yb8csPrnip"] = dtPtype.Rows[k]["b8csPrnip"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "班别")
                                {
                                    if (dtPtype.Rows[k]["b8csIcShift"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yb8csIcShift"] = dtPtype.Rows[k]["b8csIcShift"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "支付类型")
                                {
                                    if (dtPtype.Rows[k]["b8csPayType"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yb8csPayType"] = dtPtype.Rows[k]["b8csPayType"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "付款模式")
                                {
                                    if (dtPtype.Rows[k]["b8cPrnpayN"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yb8cPrnpayN"] = dtPtype.Rows[k]["b8cPrnpayN"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "付款模式名称")
                                {
                                    if (dtPtype.Rows[k]["b8cPrnpayC"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yb8cPrnpayC"] = dtPtype.Rows[k]["b8cPrnpayC"]; }
                                }

                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "折扣模式")
                                {
                                    if (dtPtype.Rows[k]["b8cPrndecmC"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yb8cPrndecmC"] = dtPtype.Rows[k]["b8cPrndecmC"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "折扣模式名称")
                                {
                                    if (dtPtype.Rows[k]["b8cPrndecmN"] != DBNull.Value)
                                    { dtworklog.Rows[h]["yb8cPrndecmN"] = dtPtype.Rows[k]["b8cPrndecmN"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "服务费")
                                {
                                    if (dtPtype.Rows[k]["sPRate"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ysPRate"] = dtPtype.Rows[k]["sPRate"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "销售服务费")
                                {
                                    if (dtPtype.Rows[k]["sRate"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ysRate"] = dtPtype.Rows[k]["sRate"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "收银促销方案码")
                                {
                                    if (dtPtype.Rows[k]["nBLowestPrice"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ynBLowestPrice"] = dtPtype.Rows[k]["nBLowestPrice"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "卡片内码（智能卡）")
                                {
                                    if (dtPtype.Rows[k]["nLowestPrice"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ynLowestPrice"] = dtPtype.Rows[k]["nLowestPrice"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "支付附加(正值增加)")
                                {
                                    if (dtPtype.Rows[k]["sLongProp"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ysLongProp"] = dtPtype.Rows[k]["sLongProp"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "支付附加(负值减少)")
                                {
                                    if (dtPtype.Rows[k]["nAPrice"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ynAPrice"] = dtPtype.Rows[k]["nAPrice"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "消费累加值（友宝使用）")
                                {
                                    if (dtPtype.Rows[k]["nTaxAPrice"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ynTaxAPrice"] = dtPtype.Rows[k]["nTaxAPrice"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "总额原值")
                                {
                                    if (dtPtype.Rows[k]["numdel2"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ynumdel2"] = dtPtype.Rows[k]["numdel2"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "明细帐号")
                                {
                                    if (dtPtype.Rows[k]["numdel3"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ynumdel3"] = dtPtype.Rows[k]["numdel3"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "支付宝指令")
                                {
                                    if (dtPtype.Rows[k]["nTaxPRPrice"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ynTaxPRPrice"] = dtPtype.Rows[k]["nTaxPRPrice"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "积点方式")
                                {
                                    if (dtPtype.Rows[k]["sJudge"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ysJudge"] = dtPtype.Rows[k]["sJudge"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "LED屏排序")
                                {
                                    if (dtPtype.Rows[k]["nPalNum"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ynPalNum"] = dtPtype.Rows[k]["nPalNum"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "最后修改日期")
                                {
                                    if (dtPtype.Rows[k]["tJDate"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ytJDate"] = dtPtype.Rows[k]["tJDate"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "有效日期(0)")
                                {
                                    if (dtPtype.Rows[k]["tLockDate"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ytLockDate"] = dtPtype.Rows[k]["tLockDate"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "箱数")
                                {
                                    if (dtPtype.Rows[k]["nConvertRatio"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ynConvertRatio"] = dtPtype.Rows[k]["nConvertRatio"]; }
                                }
                                if (dtworklog.Rows[h]["sCaption_"].ToString() == "箱条码")
                                {
                                    if (dtPtype.Rows[k]["nNegLimitPrice"] != DBNull.Value)
                                    { dtworklog.Rows[h]["ynNegLimitPrice"] = dtPtype.Rows[k]["nNegLimitPrice"]; }
                                }
                                // A caption that IfChineseString accepts is used directly as a
                                // column name: caption X copies dtPtype[X] into dtworklog["yX"]
                                // when the product value is not DBNull.
                                if (DefultClass.IfChineseString(dtworklog.Rows[h]["sCaption_"].ToString()))
                                {
                                    if (dtworklog.Rows[h]["sCaption_"] != DBNull.Value
                                        && dtPtype.Rows[k]["" + dtworklog.Rows[h]["sCaption_"].ToString() + ""] != DBNull.Value)
                                    {
                                        dtworklog.Rows[h]["y" + dtworklog.Rows[h]["sCaption_"].ToString() + ""] =
                                            dtPtype.Rows[k]["" + dtworklog.Rows[h]["sCaption_"].ToString() + ""];
                                    }
                                }
                            }
                            catch { continue; }
                        }
                        // The enclosing check already guarantees rows, so this block runs on every
                        // pass over k.
                        if (dtworklog.Rows.Count > 0)
                        {
                            dy.Columns.Add("zhlHoldType");
                            dy.Columns.Add("zhlPtypeCode");
                            dy.Columns.Add("zhlNoUid");
                            dy.Columns.Add("ninip");
                            dy.Columns.Add("zhlAuthorizeCode");
                            dy.Columns.Add("zhlMaker");
                            // NoUid is read from amObjPara_table and seeds the generated product
                            // code, the ninip value and, below, the new sID.
                            NoUid = FileClass.getMaxtNO(DbName, "select nNoUid from amObjPara_table where nID=10857");
                            // These ids come from GetUniqueInterID: zhlPtypeCode is built from
                            // NoUid, the product's sCode and its sName, and zhlMaker comes from
                            // the userID parameter.
                            dy.Rows[k]["zhlHoldType"] = DefultClass.GetUniqueInterID("amusy3", "zhlHoldType");
                            dy.Rows[k]["zhlPtypeCode"] = DefultClass.GetUniqueInterID(NoUid, dtPtype.Rows[k]["sCode"].ToString(), "zhlPtypeCode", dtPtype.Rows[k]["sName"].ToString());
                            dy.Rows[k]["zhlNoUid"] = NoUid;
                            dy.Rows[k]["ninip"] = DefultClass.GetUniqueInterID(NoUid, "ninip");
                            dy.Rows[k]["zhlAuthorizeCode"] = DefultClass.GetUniqueInterID("amusy3", "zhlAuthorized", "2");
                            dy.Rows[k]["zhlMaker"] = BasicClass.getPrimitiveParameter(DbName).userID;
                        }
                        string wheresql = "";
                        // createWhereSql turns the row into a filter, which is wrapped in
                        // parentheses after "1=1 and" so any OR inside it stays grouped.
                        wheresql = createWhereSql(dtPtype.Rows[k]);
                        // A match reuses the first existing sID_ and updates that record.
                        // Otherwise a new sID_ is generated from NoUid and the row is inserted, so
                        // sID must be set before DSetChange reads the table.
                        if (bPtypeExit(DbName, "select sID_ from Ptype_Table where 1=1 and (" + wheresql + ") ") == true)//如果数据库中数据重复
                        {
                            DataSet dsPtype = DBUtilitySQLserver.GetList(DBUtilitySQLserver.replaceDBName(DbName), "select * from Ptype_Table where 1=1 and (" + wheresql + ") ");
                            // The shared openlog flag and message record the duplicate case; the
                            // insert branch clears the flag.
                            DefultClass.openlogstr = "Ptype_Table数据重复:sID_=" + dsPtype.Tables[0].Rows[0]["sID_"];
                            DefultClass.openlog = true;
                            dtPtype.Rows[k]["sID"] = dsPtype.Tables[0].Rows[0]["sID_"];
                            DSetInsertUpdataClass.UpdateDSetNoLogFasterDIYHC(DSetChange(DbName, dtPtype), DbName, "Ptype", "Ptype_Table", "");
                        }
                        else
                        {
                            DefultClass.openlog = false;
                            dtPtype.Rows[k]["sID"] = DefultClass.GetUniqueInterID(NoUid, "Ptype_Table", "sID_");
                            DSetInsertUpdataClass.InsertToSqlFasterDIYHC(DSetChange(DbName, dtPtype), DbName, "Ptype", "Ptype_Table", "");
                        }//判断数据是否存在,不存在才新增
                    }
                }
                #endregion
            }
            else
            {
                // The same lookup runs twice, and a null result or zero rows leads to an insert.
                // sCode has its quotes doubled before being embedded, and only row 0 is considered
                // on this path.
                if (DBUtilitySQLserver.ExecuteQuery(DBUtilitySQLserver.CreateSelectCommand(DBUtilitySQLserver.replaceDBName(DbName), "select sID_ from Ptype_Table where sCode_='" + dtPtype.Rows[0]["sCode"].ToString().Replace("'", "''") + "'")) == null
                    || DBUtilitySQLserver.ExecuteQuery(DBUtilitySQLserver.CreateSelectCommand(DBUtilitySQLserver.replaceDBName(DbName), "select sID_ from Ptype_Table where sCode_='" + dtPtype.Rows[0]["sCode"].ToString().Replace("'", "''") + "'")).Tables[0].Rows.Count == 0)
                {
                    DSetInsertUpdataClass.InsertToSqlFasterDIYHC(DSetChange(DbName, dtPtype), DbName, "Ptype", "Ptype_Table", "");
                }
                else
                {
                    DSetInsertUpdataClass.UpdateDSetNoLogFasterDIYHC(DSetChange(DbName, dtPtype), DbName, "Ptype", "Ptype_Table", "");
                }
            }
            #region 自动生成条码功能
            // The barcode steps are wrapped in an empty catch, so a failure here leaves col at
            // whatever it held, and the product write above stands.
            try
            {
                // A blank value and the literal "&nbsp;" both count as missing. The key was added
                // as sBarcode, and a DataTable column lookup falls back to case-insensitive
                // matching when no exact name exists.
                if (dtPtype.Rows[0]["sBarCode"].ToString() == ""
                    || dtPtype.Rows[0]["sBarCode"].ToString() == "&nbsp;")
                {
                    string strbarcode = "";
                    // The four checks on the 30503 setting for the current user each return an
                    // empty string early: a null result, zero rows, a null table, or getMaxtNO
                    // returning 0.
                    if (DBUtilitySQLserver.ExecuteQuery(DBUtilitySQLserver.replaceDBName(DbName), "select nID_ from Userpara_Table where nobjID_=30503 and nuserID_=" + post.USERIDCORE + "") == null)
                    {
                        return strbarcode;
                    }
                    if (DBUtilitySQLserver.ExecuteQuery(DBUtilitySQLserver.replaceDBName(DbName), "select nID_ from Userpara_Table where nobjID_=30503 and nuserID_=" + post.USERIDCORE + "").Tables[0].Rows.Count == 0)
                    {
                        return strbarcode;
                    }
                    if (DBUtilitySQLserver.ExecuteQuery(DBUtilitySQLserver.replaceDBName(DbName), "select nID_ from Userpara_Table where nobjID_=30503 and nuserID_=" + post.USERIDCORE + "").Tables[0] == null)
                    {
                        return strbarcode;
                    }
                    if (FileClass.getMaxtNO(DbName, "select nID_ from Userpara_Table where nobjID_=30503 and nuserID_=" + post.USERIDCORE + "") == 0)
                    {
                        return strbarcode;
                    }
                    // Reads the barcode template for the current user, and createBarcodeType
                    // builds the barcode from that template and the product row.
                    string strsql = "select nTempled_ from objpal_table where nbillobj_=33 and ntype_=59 and nobjID_=30503 and nuserID_=" + post.USERIDCORE + "";
                    strbarcode = createBarcodeType(dtPtype.Rows[0], DBUtilitySQLserver.getstringDataset(DBUtilitySQLserver.replaceDBName(DbName), strsql));
                    dtPtype.Rows[0]["sBarCode"] = strbarcode;
                    // The new barcode is saved through the update path, so sID must already hold
                    // the id from the write above.
                    DSetInsertUpdataClass.UpdateDSetNoLogFasterDIYHC(DSetChange(DbName, dtPtype), DbName, "Ptype", "Ptype_Table", "");
                    col = strbarcode;
                    // Loads the amuser rows for this product, using the id that getVInterID
                    // derives from sID together with the literal object ids.
                    DBToExcelClass.loadAmUserTable(DbName, bookClass.getVInterID(dtPtype.Rows[0]["sID"].ToString()), 30503, 39499);
                }
            }
            catch
            { }
            #endregion
            // Returns the generated barcode, or an empty string when none was produced.
            return col;
        }
        #endregion

    }
}
