/*
 * Builds the product list and the offline-customer list for the phone interface. Each method first
 * runs three lookups against the named database to set three "1"/"0" flags, then builds a filtered
 * SELECT over BS_STOCK/BS_SUBSTOCK or BS_CUSTOMER. The lookups take ConstParams.ERPCompanyCode as
 * query text, first alone, then with the quoted login id, then with a trailing 2. When the first
 * and third flags are "1" and the second lookup returned no rows, results are limited to
 * R_AUTOBIZTYPEID equal to the login id or CO01. Caller values pass through SqlText before being
 * spliced into SQL.
 */
using System;
using System.Data;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using System.Security.Cryptography;

using Model;
using DBUtility;

using System.Data.Odbc;
using System.Data.OleDb;


using System.Xml.XPath;


using Newtonsoft.Json;

using ICSharpCode.SharpZipLib.GZip;


namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        ///获取产品列表
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override DataTable GetStockList(string DBName, string loginid, string parid)
        {
            String publicPara = "";
            String companyPara = "";
            String promotionPara = "";
            String hqCode = ConstParams.ERPCompanyCode;

            // The first lookup sets publicPara. The other two lookups run only when it returns at
            // least one row; otherwise all three flags stay empty and no R_AUTOBIZTYPEID
            // restriction is added.
            DataTable dt = DbHelperSQLP.Query(DBName, hqCode);
            if (dt != null)
            {
                if (dt.Rows.Count != 0)
                {
                    //读取visiblecolumns
                    if (dt.Rows[0]["visiblecolumns"].ToString() == "<PhoneShowHandlerProgID>")
                    {
                        publicPara = "1";
                    }
                    else
                    {
                        publicPara = "0";
                    }
                    //读取手机端公司参数
                    hqCode = ConstParams.ERPCompanyCode + ",'" + SqlText(loginid) + "'";
                    // companyPara depends only on whether any row comes back, not on the row's
                    // contents.
                    dt = DbHelperSQLP.Query(DBName, hqCode);
                    if (dt != null && dt.Rows.Count != 0)
                    {
                        companyPara = "1";
                    }
                    else
                    {
                        companyPara = "0";
                    }

                    //读取促销方案
                    hqCode = ConstParams.ERPCompanyCode + ",'" + SqlText(loginid) + "',2";
                    dt = DbHelperSQLP.Query(DBName, hqCode);
                    if (dt != null)
                    {
                        if (dt.Rows.Count != 0)
                        {
                            // promotionPara stays empty when this lookup returns null or no rows,
                            // which has the same effect as "0" in the check below.
                            if (dt.Rows[0]["QueryRowCountSQL"].ToString() == "1")
                            {
                                promotionPara = "1";
                            }
                            else
                            {
                                promotionPara = "0";
                            }
                        }
                    }
                }
            }

            string lsTemp = "";
            // Passing the company code itself as parid gives no node filter. Any other value, for
            // example "0102", yields "AND B.NODEID like '0102%'", matching that node and
            // everything under it by prefix.
            if (!ConstParams.ERPCompanyCode.Equals(parid))
            {
                lsTemp = "AND B.NODEID like '" + SqlText(parid) + "%'";
            }

            // Example: publicPara "1", promotionPara "1" and companyPara "0" append the
            // login-or-CO01 clause, while companyPara "1" leaves it off.
            if (publicPara == "1" && promotionPara == "1" && companyPara != "1")
            {
                lsTemp = lsTemp + " AND (R_AUTOBIZTYPEID='" + SqlText(loginid) + "' OR R_AUTOBIZTYPEID='CO01') ";
            }

            // lsTemp is appended to both halves of the UNION ALL. In the second half alias B is
            // BS_STOCK rather than BS_STOCKTYPE, so B.NODEID there comes from the parent stock.
            // Sub-stocks are returned with their parent's id as STOCKID and are dropped when
            // manageinvoption is '否'. The inner join on bs_storage drops stocks with no matching
            // storage row.
            string lsSql = @"SELECT A.ID STOCKID, A.ERPCODE CODE, A.NAME, A.PY, A.ABC, B.ID TYPEID, B.NAME TYPE, UNITID, A.CHGUNITSETID, B.ID, A.VARSGID, B.RETAILPRICE
                            , A.R_STORAGELIST
                            FROM BS_STOCK A
                            LEFT JOIN BS_STOCKTYPE B ON A.TYPEID = B.ID
                            join bs_storage C on c.id = a.r_storageid
                            WHERE A.WorkFlowNode > 200 AND A.PROPERTY = '0' " + lsTemp +
            " union all SELECT D.PARENTID STOCKID, D.CODE, D.NAME, D.PY, D.ABC, C.ID TYPEID, C.NAME TYPE, D.UNITID, D.CHGUNITSETID, C.ID, D.VARSGID, C.RETAILPRICE, D.R_STORAGELIST FROM BS_SUBSTOCK D LEFT JOIN BS_STOCK B ON D.PARENTID = B.ID LEFT JOIN BS_STOCKTYPE C ON B.TYPEID=C.ID WHERE D.WorkFlowNode > 200 AND D.PROPERTY = '0' " + lsTemp + " and d.manageinvoption <>'否'";

            return DbHelperSQLP.Query(DBName, lsSql);
        }


        /// <summary>
        /// 获取线下客户列表
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="parid"></param>
        /// <param name="usercode"></param>
        /// <param name="fullname"></param>
        /// <param name="tel"></param>
        /// <param name="py"></param>
        /// <returns></returns>
        public override DataTable GetCustomerList(String DBName, string loginid, string parid, string usercode, string fullname, string tel, string py)
        {
            String publicPara = "";
            String companyPara = "";
            String promotionPara = "";
            String hqCode = ConstParams.ERPCompanyCode;
            // Unlike GetStockList, the second and third lookups here run whether or not this first
            // one returns rows.
            DataTable dt = DbHelperSQLP.Query(DBName, hqCode);
            if (dt != null)
            {
                if (dt.Rows.Count != 0)
                {
                    //读取visiblecolumns
                    if (dt.Rows[0]["visiblecolumns"].ToString() == "<PhoneShowHandlerProgID>")
                    {
                        publicPara = "1";
                    }
                    else
                    {
                        publicPara = "0";
                    }
                }
            }

            // hqCode still holds the plain company code here, so this builds the same login-scoped
            // lookup text as GetStockList.
            hqCode = hqCode + ",'" + SqlText(loginid) + "'";

            dt = DbHelperSQLP.Query(DBName, hqCode);
            if (dt != null && dt.Rows.Count != 0)
            {
                companyPara = "1";
            }
            else
            {
                companyPara = "0";
            }

            //读取促销方案
            hqCode = ConstParams.ERPCompanyCode + ",'" + SqlText(loginid) + "',2";
            dt = DbHelperSQLP.Query(DBName, hqCode);
            if (dt != null)
            {
                if (dt.Rows.Count != 0)
                {
                    if (dt.Rows[0]["QueryRowCountSQL"].ToString() == "1")
                    {
                        promotionPara = "1";
                    }
                    else
                    {
                        promotionPara = "0";
                    }
                }
            }

            string lsTemp = "";
            // A null parid, like the company code itself, applies no node filter.
            if (!Util.IsObjNull(parid))
            {
                if (!ConstParams.ERPCompanyCode.Equals(parid))
                {
                    lsTemp = "AND NODEID LIKE '" + SqlText(parid) + "%'";
                }
            }

            if (!Util.IsObjNull(Util.ToDBC(usercode)))
            {
                // A non-empty usercode, after Util.ToDBC, replaces lsTemp, so any NODEID filter
                // built above is dropped. Name, tel and py are matched with LIKE using the values
                // exactly as given, so any wildcards must come from the caller.
                lsTemp = "AND (R_AUTOBIZTYPEID='CO01' OR R_AUTOBIZTYPEID='" + SqlText(Util.ToDBC(usercode)) + "') AND (Name like '" + SqlText(Util.ToDBC(fullname)) + "' or tel like '" + SqlText(Util.ToDBC(tel)) + "' or py like '" + SqlText(Util.ToDBC(py)) + "')";
            }

            string lsSql;
            // With the restricted flag combination, the query returns code instead of ERPCODE and
            // constant 0 for DIMISSION and SALESTYPE, and it also adds the login-or-CO01 clause.
            if (publicPara == "1" && promotionPara == "1" && companyPara != "1")
            {
                lsSql = @"SELECT ID Customerid, code CODE, name NAME, 0 DIMISSION, Tel, R_CLASSID Classid, ONLINEFLAG, PY, 0 SALESTYPE, SUBMITFLAG
                                , CONSULTANTID, CONSULTANT, bilayer, nodeid, R_AUTOBIZTYPEID, PRICEFLAG
                                , (case r_brandarea when '' then '测试ABC' else r_brandarea end) r_brandarea
                            FROM BS_CUSTOMER WHERE WorkFlowNode > 200 " + lsTemp + "AND (R_AUTOBIZTYPEID='" + SqlText(loginid) + "' OR R_AUTOBIZTYPEID='CO01') ";
            }
            else
            {
                // Both branches replace an empty r_brandarea with a fixed literal, so callers see
                // that text instead of an empty string.
                lsSql = @"SELECT ID Customerid, ERPCODE CODE, NAME, DIMISSION, Tel, R_CLASSID Classid, ONLINEFLAG, PY, SALESTYPE, SUBMITFLAG
                                , CONSULTANTID, CONSULTANT, bilayer, nodeid, R_AUTOBIZTYPEID, PRICEFLAG
                                , (case r_brandarea when '' then '测试ABC' else r_brandarea end) r_brandarea
                            FROM BS_CUSTOMER WHERE WorkFlowNode > 200 " + lsTemp;
            }

            return DbHelperSQLP.Query(DBName, lsSql);
        }

    }
}
