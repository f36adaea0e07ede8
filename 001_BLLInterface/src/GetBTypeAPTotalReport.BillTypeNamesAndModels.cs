/*
 * Translates the short bill-type codes in a report table's HName column into readable bill names,
 * picking the code list by an edition string. It also declares two row shapes for the
 * statement-of-account total and detail reports, and every property on both is a string.
 * GetBillTypeName changes the caller's DataTable in place: it appends a BillTypeName column,
 * visits each row once, fills the cell from a fixed lookup for the given edition, and returns that
 * same table. The seven editions form two code families: res, rvm, eck and tiv share nineteen
 * codes, and shv, ret and ivs share twenty-four. A code missing from the chosen list, or an
 * edition outside the seven, leaves the new cell as DBNull.
 */
using System.Data;
using System.Security.Cryptography;
using DBUtility;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Model;

namespace BLL.Interface
{
    public partial class GetBTypeAPTotalReport
    {

        #region 往来对账
        // 往来对账
        public DataTable GetBillTypeName(string EditionName, DataTable dt)
        {
            //新增一列单据名称
            DataColumn dc = new DataColumn("BillTypeName", typeof(string));
            // The column must exist before the loop writes row["BillTypeName"].
            // DataColumnCollection.Add throws DuplicateNameException if a column of that name is
            // already present, so a table can pass through this method only once. Rows that
            // existed before the add hold DBNull in the new column until a branch below assigns a
            // value, and that is the value every unmatched row keeps.
            dt.Columns.Add(dc);
            // Rows are visited in table order and each is handled on its own; no row depends on
            // another. The loop only writes cell values and never adds or removes rows, so
            // enumerating Rows while assigning is allowed. An empty table still gains the column
            // and is returned with no rows.
            foreach (DataRow row in dt.Rows)
            {
                // The table must have an HName column, or the indexer throws before any lookup.
                // ToString turns a DBNull cell into an empty string, and an empty string matches
                // no code, so that row keeps DBNull. Surrounding spaces are kept, so " SKD" or
                // "SKD " matches nothing either.
                string HName = row["HName"].ToString();
                // EditionName is the same for every row but is switched on again for each row; it
                // only chooses which list of codes applies. A value outside the seven cases,
                // including null, matches no case, and because there is no default branch every
                // row is left with DBNull. String matching in the switch and in the branches below
                // is ordinal and case-sensitive, so "RES" or "mcyd" is not recognised.
                switch (EditionName)
                {
                    // res, rvm, eck and tiv use the same nineteen codes with the same names,
                    // except for CBYF. res names CBYF 付款单, and the other three name it 期初余额单.
                    case "res":   /// 餐饮
                        #region 餐饮
                        // Within a case the EditionName half of each test is always true, so only
                        // HName picks the branch. The break in a branch leaves the switch and not
                        // the foreach, so the loop goes on with the next row.
                        if (EditionName == "res" && HName == "MCYD")
                        {
                            // Trace: with EditionName "res" and HName "MCYD", case "res" is
                            // entered, this first test matches, the cell becomes 客户点单, and the
                            // break ends the switch for this row only.
                            row["BillTypeName"] = "客户点单"; break;
                        }
                        else if (EditionName == "res" && HName == "BK")
                        {
                            row["BillTypeName"] = "退单"; break;
                        }
                        else if (EditionName == "res" && HName == "MCGD")
                        {
                            row["BillTypeName"] = "购单"; break;
                        }
                        else if (EditionName == "res" && HName == "SKSDD")
                        {
                            row["BillTypeName"] = "盘点单"; break;
                        }
                        else if (EditionName == "res" && HName == "DYDH")
                        {
                            row["BillTypeName"] = "调拨单"; break;
                        }
                        else if (EditionName == "res" && HName == "GYSTH")
                        {
                            row["BillTypeName"] = "商品退货单"; break;
                        }
                        else if (EditionName == "res" && HName == "GYSSH")
                        {
                            row["BillTypeName"] = "商品收货单"; break;
                        }
                        else if (EditionName == "res" && HName == "GYSSD")
                        {
                            // GYSSD also appears in the shv/ret/ivs list, where it maps to
                            // 供应商账款调整. The same HName therefore gets a different label depending
                            // on the edition passed in.
                            row["BillTypeName"] = "冲款单"; break;
                        }
                        else if (EditionName == "res" && HName == "CBYF")
                        {
                            // This is the single point where res differs from rvm, eck and tiv.
                            // CBYF becomes 付款单 here, the same text FK produces further down, so in
                            // res output those two codes cannot be told apart by BillTypeName.
                            row["BillTypeName"] = "付款单"; break;
                        }
                        else if (EditionName == "res" && HName == "SKDKHD")
                        {
                            row["BillTypeName"] = "发货单"; break;
                        }
                        else if (EditionName == "res" && HName == "DZZZ")
                        {
                            row["BillTypeName"] = "往来账扎账单"; break;
                        }
                        else if (EditionName == "res" && HName == "SKDKH")
                        {
                            row["BillTypeName"] = "售退单"; break;
                        }
                        else if (EditionName == "res" && HName == "SKDSH")
                        {
                            row["BillTypeName"] = "售货单"; break;
                        }
                        else if (EditionName == "res" && HName == "SKD")
                        {
                            // SKD and CBYS both map to 销售管理收款单 in this family. A report grouped by
                            // BillTypeName merges rows of the two codes.
                            row["BillTypeName"] = "销售管理收款单"; break;
                        }
                        else if (EditionName == "res" && HName == "YSTZD")
                        {
                            row["BillTypeName"] = "应收调整单"; break;
                        }
                        else if (EditionName == "res" && HName == "CBYS")
                        {
                            row["BillTypeName"] = "销售管理收款单"; break;
                        }
                        else if (EditionName == "res" && HName == "YFZD")
                        {
                            row["BillTypeName"] = "应付调整单"; break;
                        }
                        else if (EditionName == "res" && HName == "ZDD")
                        {
                            row["BillTypeName"] = "往来账销账单"; break;
                        }
                        else if (EditionName == "res" && HName == "FK")
                        {
                            // FK is the last code tested for res. With nineteen branches in order,
                            // a row with an unlisted code runs through all of them before reaching
                            // the trailing break.
                            row["BillTypeName"] = "付款单"; break;
                        }
                        // Reached only when HName matched none of the nineteen res codes; the
                        // row's BillTypeName stays DBNull.
                        break;
                    #endregion
                    // rvm uses the same branches and names as res, except CBYF.
                    case "rvm":  ///零售
                        #region 零售
                        if (EditionName == "rvm" && HName == "MCYD")
                        {
                            row["BillTypeName"] = "客户点单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "BK")
                        {
                            row["BillTypeName"] = "退单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "MCGD")
                        {
                            row["BillTypeName"] = "购单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "SKSDD")
                        {
                            row["BillTypeName"] = "盘点单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "DYDH")
                        {
                            row["BillTypeName"] = "调拨单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "GYSTH")
                        {
                            row["BillTypeName"] = "商品退货单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "GYSSH")
                        {
                            row["BillTypeName"] = "商品收货单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "GYSSD")
                        {
                            row["BillTypeName"] = "冲款单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "CBYF")
                        {
                            // For rvm, CBYF maps to 期初余额单, unlike res. eck and tiv make the same
                            // choice.
                            row["BillTypeName"] = "期初余额单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "SKDKHD")
                        {
                            row["BillTypeName"] = "发货单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "DZZZ")
                        {
                            row["BillTypeName"] = "往来账扎账单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "SKDKH")
                        {
                            row["BillTypeName"] = "售退单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "SKDSH")
                        {
                            row["BillTypeName"] = "售货单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "SKD")
                        {
                            // As in res, SKD and CBYS share the label 销售管理收款单.
                            row["BillTypeName"] = "销售管理收款单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "YSTZD")
                        {
                            row["BillTypeName"] = "应收调整单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "CBYS")
                        {
                            row["BillTypeName"] = "销售管理收款单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "YFZD")
                        {
                            row["BillTypeName"] = "应付调整单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "ZDD")
                        {
                            row["BillTypeName"] = "往来账销账单"; break;
                        }
                        else if (EditionName == "rvm" && HName == "FK")
                        {
                            row["BillTypeName"] = "付款单"; break;
                        }
                        // Falls through for any HName outside the rvm list, leaving the cell
                        // DBNull.
                        break;
                    #endregion
                    // shv, ret and ivs check the same twenty-four codes. shv and ivs give
                    // identical names, while ret differs only for JLD. None of the nineteen
                    // restaurant-family codes such as MCYD or SKD appear in these lists, so under
                    // these editions those codes stay unnamed.
                    case "shv":  ///商超
                        #region 商超
                        if (EditionName == "shv" && HName == "CGDD")
                        {
                            row["BillTypeName"] = "采购订单"; break;
                        }
                        else if (EditionName == "shv" && HName == "CGH")
                        {
                            row["BillTypeName"] = "采购单"; break;
                        }
                        else if (EditionName == "shv" && HName == "XSD")
                        {
                            row["BillTypeName"] = "销售单"; break;
                        }
                        else if (EditionName == "shv" && HName == "XSTH")
                        {
                            row["BillTypeName"] = "销售退货单"; break;
                        }
                        else if (EditionName == "shv" && HName == "JLD")
                        {
                            // JLD is the code whose name varies within this family: 记录单 for shv
                            // and ivs, 其他事业部出货单 for ret.
                            row["BillTypeName"] = "记录单"; break;
                        }
                        else if (EditionName == "shv" && HName == "DLY")
                        {
                            row["BillTypeName"] = "提货单"; break;
                        }
                        else if (EditionName == "shv" && HName == "GYSSD")
                        {
                            // GYSSD here is 供应商账款调整, while the res/rvm/eck/tiv lists map the same
                            // code to 冲款单.
                            row["BillTypeName"] = "供应商账款调整"; break;
                        }
                        else if (EditionName == "shv" && HName == "WLGYSSHZX")
                        {
                            // WLGYSSHZX and GYSSK both map to 往来单位核销, so these two codes share one
                            // label in the output.
                            row["BillTypeName"] = "往来单位核销"; break;
                        }
                        else if (EditionName == "shv" && HName == "KHSK")
                        {
                            // KHSK and KHSKD both become 客户收款单. The refund variant KHSKTKD has its
                            // own name.
                            row["BillTypeName"] = "客户收款单"; break;
                        }
                        else if (EditionName == "shv" && HName == "KHSKTKD")
                        {
                            row["BillTypeName"] = "客户收款退款单"; break;
                        }
                        else if (EditionName == "shv" && HName == "GYSFK")
                        {
                            // GYSFK and GYSFKD both become 供应商付款单, which is a second pair of codes
                            // with one shared label.
                            row["BillTypeName"] = "供应商付款单"; break;
                        }
                        else if (EditionName == "shv" && HName == "FYFK")
                        {
                            row["BillTypeName"] = "费用付款单"; break;
                        }
                        else if (EditionName == "shv" && HName == "DZD")
                        {
                            row["BillTypeName"] = "对账单"; break;
                        }
                        else if (EditionName == "shv" && HName == "FYD")
                        {
                            row["BillTypeName"] = "费用单"; break;
                        }
                        else if (EditionName == "shv" && HName == "FPZL")
                        {
                            row["BillTypeName"] = "发票资料"; break;
                        }
                        else if (EditionName == "shv" && HName == "GYSSK")
                        {
                            row["BillTypeName"] = "往来单位核销"; break;
                        }
                        else if (EditionName == "shv" && HName == "GYSSP")
                        {
                            row["BillTypeName"] = "供应商发票"; break;
                        }
                        else if (EditionName == "shv" && HName == "YSD")
                        {
                            row["BillTypeName"] = "应收单"; break;
                        }
                        else if (EditionName == "shv" && HName == "YFD")
                        {
                            row["BillTypeName"] = "应付单"; break;
                        }
                        else if (EditionName == "shv" && HName == "KHSKD")
                        {
                            row["BillTypeName"] = "客户收款单"; break;
                        }
                        else if (EditionName == "shv" && HName == "GYSFKD")
                        {
                            row["BillTypeName"] = "供应商付款单"; break;
                        }
                        else if (EditionName == "shv" && HName == "YSJZD")
                        {
                            row["BillTypeName"] = "应收结转单"; break;
                        }
                        else if (EditionName == "shv" && HName == "YFJZD")
                        {
                            row["BillTypeName"] = "应付结转单"; break;
                        }
                        else if (EditionName == "shv" && HName == "WLDWJZ")
                        {
                            // WLDWJZ is the last code tested for shv. An unmatched row passes all
                            // twenty-four comparisons before the trailing break.
                            row["BillTypeName"] = "往来单位期初余额"; break;
                        }
                        // Reached only for an HName missing from the shv list; the cell stays
                        // DBNull.
                        break;
                    #endregion
                    // ret runs the same twenty-four comparisons as shv in the same order. Its
                    // output differs only for JLD.
                    case "ret":  ///零售
                        #region 商超
                        if (EditionName == "ret" && HName == "CGDD")
                        {
                            row["BillTypeName"] = "采购订单"; break;
                        }
                        else if (EditionName == "ret" && HName == "CGH")
                        {
                            row["BillTypeName"] = "采购单"; break;
                        }
                        else if (EditionName == "ret" && HName == "XSD")
                        {
                            row["BillTypeName"] = "销售单"; break;
                        }
                        else if (EditionName == "ret" && HName == "XSTH")
                        {
                            row["BillTypeName"] = "销售退货单"; break;
                        }
                        else if (EditionName == "ret" && HName == "JLD")
                        {
                            // For ret, JLD maps to 其他事业部出货单 rather than the 记录单 used by shv and
                            // ivs.
                            row["BillTypeName"] = "其他事业部出货单"; break;
                        }
                        else if (EditionName == "ret" && HName == "DLY")
                        {
                            row["BillTypeName"] = "提货单"; break;
                        }
                        else if (EditionName == "ret" && HName == "GYSSD")
                        {
                            row["BillTypeName"] = "供应商账款调整"; break;
                        }
                        else if (EditionName == "ret" && HName == "WLGYSSHZX")
                        {
                            row["BillTypeName"] = "往来单位核销"; break;
                        }
                        else if (EditionName == "ret" && HName == "KHSK")
                        {
                            row["BillTypeName"] = "客户收款单"; break;
                        }
                        else if (EditionName == "ret" && HName == "KHSKTKD")
                        {
                            row["BillTypeName"] = "客户收款退款单"; break;
                        }
                        else if (EditionName == "ret" && HName == "GYSFK")
                        {
                            row["BillTypeName"] = "供应商付款单"; break;
                        }
                        else if (EditionName == "ret" && HName == "FYFK")
                        {
                            row["BillTypeName"] = "费用付款单"; break;
                        }
                        else if (EditionName == "ret" && HName == "DZD")
                        {
                            row["BillTypeName"] = "对账单"; break;
                        }
                        else if (EditionName == "ret" && HName == "FYD")
                        {
                            row["BillTypeName"] = "费用单"; break;
                        }
                        else if (EditionName == "ret" && HName == "FPZL")
                        {
                            row["BillTypeName"] = "发票资料"; break;
                        }
                        else if (EditionName == "ret" && HName == "GYSSK")
                        {
                            // As under shv, GYSSK and WLGYSSHZX share the label 往来单位核销.
                            row["BillTypeName"] = "往来单位核销"; break;
                        }
                        else if (EditionName == "ret" && HName == "GYSSP")
                        {
                            row["BillTypeName"] = "供应商发票"; break;
                        }
                        else if (EditionName == "ret" && HName == "YSD")
                        {
                            row["BillTypeName"] = "应收单"; break;
                        }
                        else if (EditionName == "ret" && HName == "YFD")
                        {
                            row["BillTypeName"] = "应付单"; break;
                        }
                        else if (EditionName == "ret" && HName == "KHSKD")
                        {
                            row["BillTypeName"] = "客户收款单"; break;
                        }
                        else if (EditionName == "ret" && HName == "GYSFKD")
                        {
                            row["BillTypeName"] = "供应商付款单"; break;
                        }
                        else if (EditionName == "ret" && HName == "YSJZD")
                        {
                            row["BillTypeName"] = "应收结转单"; break;
                        }
                        else if (EditionName == "ret" && HName == "YFJZD")
                        {
                            row["BillTypeName"] = "应付结转单"; break;
                        }
                        else if (EditionName == "ret" && HName == "WLDWJZ")
                        {
                            row["BillTypeName"] = "往来单位期初余额"; break;
                        }
                        // An HName outside the ret list leaves the cell DBNull.
                        break;
                    #endregion
                    // eck repeats the rvm list exactly, including 期初余额单 for CBYF. Only res differs
                    // within this family.
                    case "eck":  ///餐饮
                        #region 餐饮
                        if (EditionName == "eck" && HName == "MCYD")
                        {
                            row["BillTypeName"] = "客户点单"; break;
                        }
                        else if (EditionName == "eck" && HName == "BK")
                        {
                            row["BillTypeName"] = "退单"; break;
                        }
                        else if (EditionName == "eck" && HName == "MCGD")
                        {
                            row["BillTypeName"] = "购单"; break;
                        }
                        else if (EditionName == "eck" && HName == "SKSDD")
                        {
                            row["BillTypeName"] = "盘点单"; break;
                        }
                        else if (EditionName == "eck" && HName == "DYDH")
                        {
                            row["BillTypeName"] = "调拨单"; break;
                        }
                        else if (EditionName == "eck" && HName == "GYSTH")
                        {
                            row["BillTypeName"] = "商品退货单"; break;
                        }
                        else if (EditionName == "eck" && HName == "GYSSH")
                        {
                            row["BillTypeName"] = "商品收货单"; break;
                        }
                        else if (EditionName == "eck" && HName == "GYSSD")
                        {
                            row["BillTypeName"] = "冲款单"; break;
                        }
                        else if (EditionName == "eck" && HName == "CBYF")
                        {
                            // For eck, CBYF maps to 期初余额单, matching rvm and tiv.
                            row["BillTypeName"] = "期初余额单"; break;
                        }
                        else if (EditionName == "eck" && HName == "SKDKHD")
                        {
                            row["BillTypeName"] = "发货单"; break;
                        }
                        else if (EditionName == "eck" && HName == "DZZZ")
                        {
                            row["BillTypeName"] = "往来账扎账单"; break;
                        }
                        else if (EditionName == "eck" && HName == "SKDKH")
                        {
                            row["BillTypeName"] = "售退单"; break;
                        }
                        else if (EditionName == "eck" && HName == "SKDSH")
                        {
                            row["BillTypeName"] = "售货单"; break;
                        }
                        else if (EditionName == "eck" && HName == "SKD")
                        {
                            row["BillTypeName"] = "销售管理收款单"; break;
                        }
                        else if (EditionName == "eck" && HName == "YSTZD")
                        {
                            row["BillTypeName"] = "应收调整单"; break;
                        }
                        else if (EditionName == "eck" && HName == "CBYS")
                        {
                            // CBYS shares 销售管理收款单 with SKD here as well.
                            row["BillTypeName"] = "销售管理收款单"; break;
                        }
                        else if (EditionName == "eck" && HName == "YFZD")
                        {
                            row["BillTypeName"] = "应付调整单"; break;
                        }
                        else if (EditionName == "eck" && HName == "ZDD")
                        {
                            row["BillTypeName"] = "往来账销账单"; break;
                        }
                        else if (EditionName == "eck" && HName == "FK")
                        {
                            row["BillTypeName"] = "付款单"; break;
                        }
                        // An unmatched HName under eck leaves the cell DBNull.
                        break;
                    #endregion
                    // tiv repeats the rvm and eck list, so its output is the same as theirs for
                    // every code.
                    case "tiv":  ///零售
                        #region 零售
                        if (EditionName == "tiv" && HName == "MCYD")
                        {
                            row["BillTypeName"] = "客户点单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "BK")
                        {
                            row["BillTypeName"] = "退单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "MCGD")
                        {
                            row["BillTypeName"] = "购单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "SKSDD")
                        {
                            row["BillTypeName"] = "盘点单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "DYDH")
                        {
                            row["BillTypeName"] = "调拨单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "GYSTH")
                        {
                            row["BillTypeName"] = "商品退货单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "GYSSH")
                        {
                            row["BillTypeName"] = "商品收货单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "GYSSD")
                        {
                            row["BillTypeName"] = "冲款单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "CBYF")
                        {
                            // For tiv, CBYF maps to 期初余额单, as in rvm and eck.
                            row["BillTypeName"] = "期初余额单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "SKDKHD")
                        {
                            row["BillTypeName"] = "发货单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "DZZZ")
                        {
                            row["BillTypeName"] = "往来账扎账单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "SKDKH")
                        {
                            row["BillTypeName"] = "售退单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "SKDSH")
                        {
                            row["BillTypeName"] = "售货单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "SKD")
                        {
                            row["BillTypeName"] = "销售管理收款单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "YSTZD")
                        {
                            row["BillTypeName"] = "应收调整单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "CBYS")
                        {
                            row["BillTypeName"] = "销售管理收款单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "YFZD")
                        {
                            row["BillTypeName"] = "应付调整单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "ZDD")
                        {
                            row["BillTypeName"] = "往来账销账单"; break;
                        }
                        else if (EditionName == "tiv" && HName == "FK")
                        {
                            row["BillTypeName"] = "付款单"; break;
                        }
                        // An HName outside the tiv list leaves the cell DBNull.
                        break;
                    #endregion
                    // ivs gives the same name as shv for each of the twenty-four codes, including
                    // 记录单 for JLD.
                    case "ivs": ///进销存
                        #region 进销存
                        if (EditionName == "ivs" && HName == "CGDD")
                        {
                            row["BillTypeName"] = "采购订单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "CGH")
                        {
                            row["BillTypeName"] = "采购单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "XSD")
                        {
                            row["BillTypeName"] = "销售单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "XSTH")
                        {
                            row["BillTypeName"] = "销售退货单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "JLD")
                        {
                            // For ivs, JLD maps to 记录单, the same as shv and unlike ret.
                            row["BillTypeName"] = "记录单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "DLY")
                        {
                            row["BillTypeName"] = "提货单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "GYSSD")
                        {
                            row["BillTypeName"] = "供应商账款调整"; break;
                        }
                        else if (EditionName == "ivs" && HName == "WLGYSSHZX")
                        {
                            row["BillTypeName"] = "往来单位核销"; break;
                        }
                        else if (EditionName == "ivs" && HName == "KHSK")
                        {
                            row["BillTypeName"] = "客户收款单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "KHSKTKD")
                        {
                            row["BillTypeName"] = "客户收款退款单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "GYSFK")
                        {
                            row["BillTypeName"] = "供应商付款单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "FYFK")
                        {
                            row["BillTypeName"] = "费用付款单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "DZD")
                        {
                            row["BillTypeName"] = "对账单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "FYD")
                        {
                            row["BillTypeName"] = "费用单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "FPZL")
                        {
                            row["BillTypeName"] = "发票资料"; break;
                        }
                        else if (EditionName == "ivs" && HName == "GYSSK")
                        {
                            // GYSSK again shares 往来单位核销 with WLGYSSHZX.
                            row["BillTypeName"] = "往来单位核销"; break;
                        }
                        else if (EditionName == "ivs" && HName == "GYSSP")
                        {
                            row["BillTypeName"] = "供应商发票"; break;
                        }
                        else if (EditionName == "ivs" && HName == "YSD")
                        {
                            row["BillTypeName"] = "应收单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "YFD")
                        {
                            row["BillTypeName"] = "应付单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "KHSKD")
                        {
                            row["BillTypeName"] = "客户收款单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "GYSFKD")
                        {
                            row["BillTypeName"] = "供应商付款单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "YSJZD")
                        {
                            row["BillTypeName"] = "应收结转单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "YFJZD")
                        {
                            row["BillTypeName"] = "应付结转单"; break;
                        }
                        else if (EditionName == "ivs" && HName == "WLDWJZ")
                        {
                            row["BillTypeName"] = "往来单位期初余额"; break;
                        }
                        // Reached when the HName is missing from the ivs list, so the cell stays
                        // DBNull. This is the last case, and no default case follows.
                        break;
                        #endregion
                }

            }
            // Returns the same DataTable instance that was passed in, now with the extra column
            // filled where a code matched. A caller holding the original reference sees the change
            // even without using the return value.
            return dt;
        }
        /// <summary>
        /// 往来对账报表集团
        /// </summary>
        public class BTypeAPTotalReport
        {
            //往来对账统计表
            public string BTypeID_ { get; set; }
            /// <summary>
            /// Every property in this class is a string, so identifiers and amounts are carried as
            /// text. Any arithmetic, comparison or sort on them needs an explicit parse by whoever
            /// reads the object.
            /// </summary>
            public string ParID_ { get; set; }
            public string Sonnum { get; set; }
            public string BTypeName { get; set; }
            /// <summary>
            /// ARTotal, APTotal, YPTotal and YRTotal are strings like the rest. A blank or
            /// non-numeric value is accepted when the property is set, and it only fails where a
            /// reader tries to parse it.
            /// </summary>
            public string ARTotal { get; set; }
            public string APTotal { get; set; }
            public string YPTotal { get; set; }
            public string YRTotal { get; set; }
            /// <summary>
            /// FBillerName_Dealer is plain text with no format rule enforced here.
            /// </summary>
            public string FBillerName_Dealer { get; set; }
            /// <summary>
            /// The Amount_ properties and Discount_DN hold amounts as strings too. Summing them
            /// requires parsing each one first, and adding two of them with + would join the text
            /// rather than add the numbers.
            /// </summary>
            public string Amount_InitAR { get; set; }
            public string Amount_Bill { get; set; }
            public string Amount_OtherAR { get; set; }
            public string Amount_DN { get; set; }
            public string Discount_DN { get; set; }
            public string Amount_CN { get; set; }
            /// <summary>
            /// Amount_VaryAP closes the amount group and follows the same string rule.
            /// </summary>
            public string Amount_VaryAP { get; set; }
        }
        /// <summary>
        /// 往来对账显示字段
        /// </summary>
        public class BTypeDetailReport
        {
            //往来对账明细表
            public string BillNumberId { get; set; }
            /// <summary>
            /// BillDate is a string, not a DateTime, so its format is whatever the producer writes.
            /// Comparing two dates as strings orders them by text, which matches date order only
            /// for a fixed, zero-padded, year-first format.
            /// </summary>
            public string BillDate { get; set; }
            public string STypeID { get; set; }
            public string UserCode { get; set; }
            public string FullName { get; set; }
            /// <summary>
            /// BillCode, BillType and BillName are independent strings. Nothing in this class ties
            /// BillType to the BillTypeName lookup that GetBillTypeName performs.
            /// </summary>
            public string BillCode { get; set; }
            public string BillType { get; set; }
            public string BillName { get; set; }
            public string Comment { get; set; }
            /// <summary>
            /// BtypeId is spelled differently from BTypeID_ in BTypeAPTotalReport. Code that
            /// matches the two classes by property name will not pair these automatically.
            /// </summary>
            public string BtypeId { get; set; }
            /// <summary>
            /// Addtotal, Naddtotal, Rectotal and Nystotal are stored as text, so each must be
            /// parsed before any total is calculated from them.
            /// </summary>
            public string Addtotal { get; set; }
            public string Naddtotal { get; set; }
            public string Rectotal { get; set; }
            public string Nystotal { get; set; }
            public string BeforeData { get; set; }
            /// <summary>
            /// Rate is a string, so the value is kept exactly as supplied and only becomes a number
            /// where a reader parses it.
            /// </summary>
            public string Rate { get; set; }
            /// <summary>
            /// RedWord is plain text; this class places no restriction on which values it may hold.
            /// </summary>
            public string RedWord { get; set; }
            public string Cfullname { get; set; }
            /// <summary>
            /// YPTotal and YRTotal reuse the property names of BTypeAPTotalReport. Name-based
            /// mapping between the two classes copies these values across, and both sides are
            /// strings.
            /// </summary>
            public string YPTotal { get; set; }
            public string YRTotal { get; set; }

        }


        #endregion

    }
}
