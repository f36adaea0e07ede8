/*
 * Builds one large SQL query for a sale report on a single BTypeID value, runs it against the
 * database named by DbName and returns the rows as a DataTable. The user-dependent filters are
 * chosen first, from UserId and from the PNum, BNum and ENum values that Support.Fuchsia.Load may
 * rewrite. They are then spliced into fixed query text along with the date, KTypeID, goods and
 * EType filters. Text inputs go through EscapeSqlText and id lists through P_QuoteIdList before
 * concatenation.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface {
    partial class BTypeSaleReportProvider : BusinessBillReport {

        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo) {
            // This runs before any filter is built because PNum, BNum and ENum are passed by
            // reference, and the branches below read their values after this call.
            Support.Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable SortList = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string BISCondtion = ""; string BODCondtion = ""; string UnionWhere = "";
            // SortID is mapped to a column only for the six exact names below, after trimming; a
            // null or unmatched value leaves UnionWhere empty, so no ORDER BY is appended.
            if (SortID != null) {
                if (SortID.Trim().Equals("GoodsCode")) {
                    UnionWhere = "DType.Number";
                } else if (SortID.Trim().Equals("GoodsName")) {
                    UnionWhere = "DType.Name";
                } else if (SortID.Trim().Equals("b2.Number")) {
                    UnionWhere = "b2."+"Number";
                } else if (SortID.Trim().Equals("b2.Name")) {
                    UnionWhere = "b2."+"Name";
                } else if (SortID.Trim().Equals("SType.Name")) {
                    UnionWhere = "SType."+"Name";
                } else if (SortID.Trim().Equals("j.Packing")) {
                    UnionWhere = "j."+"Packing";
                }
            }
            #region bisqlst
            string EType2 = "";
            string EType3 = "";
            string wh = "";
            // For this exact UserId the b2 join condition is kept, Company is fixed to 0 and the
            // PNum, BNum and ENum checks are skipped, leaving wh, EType2 and EType3 empty.
            if (UserId == "----------") {
                BISCondtion = "b2.id=BTypeID";
                BODCondtion = "Company=0";
            } else {
                // The UserId is quoted once here and reused in every user-based clause below.
                string uid = "'" + EscapeSqlText(UserId) + "'";
                // With BNum empty the b2 join condition stays; otherwise it becomes always true,
                // and rows are instead limited through wh to bd.BTypeID equal to the user.
                if (BNum == "") {
                    BISCondtion = "b2.id=BTypeID";
                } else {
                    BISCondtion = "1=1";
                    wh = "and bd.BTypeID=" + uid + " ";
                }
                // An empty PNum drops the Company filter; otherwise the user is matched on
                // Company, plus on UID through UserInfor when BNum is also set.
                if (PNum == "") {
                    BODCondtion = "1=1";
                } else if (BNum == "") {
                    BODCondtion = "Company in (" + uid + ")";
                } else {
                    string[] s = new string[5];
                    s[0] = "Company=";
                    s[1] = uid;
                    s[2] = " and UID in (select a1.X_UID from UserInfor a1 where a1.ID=";
                    s[3] = uid;
                    s[4] = ")";
                    BODCondtion = string.Concat(s);
                }
                // A non-empty ENum adds the ALiuShui/UserInfor joins in EType2 and the CGY filter
                // in EType3; both are spliced into the same statement, so they are set together.
                if (ENum == "") {
                    EType2 = " ";
                } else {
                    EType2 = " inner join ALiuShui k1  left join UserInfor e1  on k1.ID=e1." + "Dj_ALiuShui";
                    EType3 = " and e1." + "CGY = " + uid + " ";
                }
            }
            // ROW_NUMBER ordered by 商品编号 numbers the output rows from 1, and isnull turns a null
            // into 0.
            strSql.Append("select 序号= isnull(ROW_NUMBER()over(order by 商品编号),0) ,");
            strSql.Append("商品编号,商品名称,规格,属性,单位1,数量1,单位2,数量2,计量单位,数量 ");
            strSql.Append(",单价,金额 ,零售价,零售额 ,利润,备注,b.Remark,GUID from (  select DType.Number,SType.Name as SType ");
            strSql.Append(",j.Packing as Specification,DType.Standard, DType.Norm ,j.MUnitID, b2.Name as BName,ALiuShui.Remark as FRemark,Qty as Number ");
            strSql.Append(",j.Unit1,j.Qty3,j.Unit2,j.Qty4 ");
            strSql.Append(",NPrice,NAmount ,Price,Amount ,(Amount-jprice*Qty) as Pro ");
            strSql.Append("from DType inner join(  select j1.*,isnull(MUnitID,0) as MUnitID,ALiuShui.Remark,ALiuShui.GUID from (  select *  ");
            strSql.Append("from ( select Dtype.id as 商品id,NPrice,NAmount ,(Amount-Zk_Amount) as Amount,a.Qty,a.BTypeID from Dtype right join Dj_InDetail a on a.GoodsID = Dtype.id where " + BISCondtion + " and a.BTypeID='" + EscapeSqlText(BTypeID_) + "' and PType=" + j + " ) as _A ");
            strSql.Append("left join Dj_OutDetail  on BatchNo = Dj_OutDetail.ID  and Dj_OutDetail.BTypeID = 0  ) as _C  ");
            strSql.Append(" left join Bind_PrintTemplate on a.ID = Dj_ALiuShui " + EType2 + " where " + BODCondtion + " and Bind_PrintTemplate.MType = 3312406 " + EType3);
            // PTypeID_ is appended as is, so it must be empty or text that continues the WHERE
            // clause.
            strSql.Append(" and a.Date >= '" + EscapeSqlText(BeginDate) + "' and a.Date <= '" + EscapeSqlText(EndDate) + "' " + PTypeID_ + " ");
            // CHARINDEX keeps a row when its EType.ID occurs anywhere inside the ETypeID text, and
            // the union all branch repeats the BTypeID_ and PType filters.
            strSql.Append(" and a.KTypeID in (" + P_QuoteIdList(KTypeID_) + ") and Dtype.ID in (" + P_QuoteIdList(DTypeID_) + ") and CHARINDEX(EType.ID,'" + EscapeSqlText(ETypeID) + "')>0 and a.BTypeID='" + EscapeSqlText(BTypeID_) + "' and PType=" + j + " union all select j1.* from Dj_OrderDetail a where a.BTypeID='" + EscapeSqlText(BTypeID_) + "' and PType=" + j + " ) as j1 ");
            // wh joins the outer WHERE, and any ORDER BY chosen from SortID comes last.
            strSql.Append(" inner join Emp3392 b2 on b2.id='" + EscapeSqlText(BTypeID_) + "' left join Emp3392 e on e.id='" + EscapeSqlText(BTypeID_) + "' where MolRatio <> 100 " + wh + (UnionWhere == "" ? "" : " order by " + UnionWhere));

            // QueryDataTable receives the empty SortList, and its return value replaces it as the
            // result.
            SortList = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), SortList);
            return SortList;
            #endregion
        }

    }
}
