/*
 * Builds two report queries as SQL text with T-SQL functions such as convert and year, and runs
 * each through DBHelper.CreateReader against the database named by DbName after
 * StringHelper.QuotedStr. Table and column names come from getDefText and from members of the base
 * class. Caller values go into quoted literals once SqlValue has doubled their apostrophes. The
 * expense listing filters bills in state 02 or 03 by optional criteria. The expense summary totals
 * state 03 bills by day, employee and supplier, and the user's permissions decide the extra sum
 * columns.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Overrides two report queries of BusinessBillReport2 and reuses its helpers and name members
    /// (getDefText, getUserPower, SName, ETypeName, KTypeName and others).
    /// </summary>
    class BillReportService :BusinessBillReport2
    {
        public BillReportService()
        { 
        
        }

        /// <summary>
        /// 费用支出
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="State"></param>
        /// <param name="EtypeID_"></param>
        /// <param name="BillCode"></param>
        /// <param name="KtypeID_"></param>
        /// <param name="KtypeID2_"></param>
        /// <param name="PtypeID_"></param>
        /// <param name="SaveBeginDate"></param>
        /// <param name="SaveEnddate"></param>
        /// <param name="LoginID"></param>
        /// <param name="StypeID_"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_,
            string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            // Every string parameter that is trimmed below must be non-null, or Trim throws before
            // any query runs.
            DataTable dt = DBHelper.CreateDataTable();
            StringBuilder sql = new StringBuilder();
            string sql1 = "";
            // Each non-empty filter adds one "and ..." fragment to sql1, which is appended after
            // the TSTATE condition. Style 111 renders dates as yyyy/mm/dd, so the text comparison
            // against the caller's string orders correctly only if the caller uses that same
            // format.
            if (BeginDate.Trim().Length != 0)
            {
                sql1 = sql1 + "and convert(varchar(100),a." + getDefText("billdate") + ",111)>='" + SqlValue(BeginDate) + "'";
            }
            if (EndDate.Trim().Length != 0)
            {
                sql1 = sql1 + "and convert(varchar(100),a." + getDefText("billdate") + ",111)<='" + SqlValue(EndDate) + "'";
            }
            if (SaveBeginDate.Trim().Length != 0)
            {
                sql1 = sql1 + "and convert(varchar(100),a.savedate,111)>='" + SqlValue(SaveBeginDate) + "'";
            }
            if (SaveEnddate.Trim().Length != 0)
            {
                sql1 = sql1 + "and convert(varchar(100),a.savedate,111)<='" + SqlValue(SaveEnddate) + "'";
            }
            if (EtypeID_.Trim().Length != 0)
            {
                sql1 = sql1 + "and a.ETYPEID='" + SqlValue(EtypeID_) + "'";
            }
            if (BillCode.Trim().Length != 0)
            {
                sql1 = sql1 + "and a.BillCode='" + SqlValue(BillCode) + "'";
            }
            if (KtypeID_.Trim().Length != 0)
            {
                sql1 = sql1 + "and a.KTYPEID='" + SqlValue(KtypeID_) + "'";
            }
            if (KtypeID2_.Trim().Length != 0)
            {
                sql1 = sql1 + "and a.KTYPEID2='" + SqlValue(KtypeID2_) + "'";
            }
            if (PtypeID_.Trim().Length != 0)
            {
                sql1 = sql1 + "and a.PTYPEID='" + SqlValue(PtypeID_) + "'";
            }
            // "0" and "visibler" build the same query. Any other State leaves sql empty, and that
            // empty text is what goes to CreateReader.
            if ("0".Equals(State))
            {
                // The CASE labels TSTATE '02' as applied (已申请). Every other row is labelled
                // approved (已批准), and with the WHERE below that can only be '03'.
                // FieldNamesFeeBack is emitted inside quotes as a constant column.
                sql.Append("select a.ID,a.BillCode,a.KindID,a.TSTATE,(case when a.TSTATE='02' then '已申请' else '已批准' end) as TSTATENAME,a." + getDefText("billdate") + " as billDate," + getDefText("ktypeid") + " as ktypeid,");
                sql.Append("" + getDefText("ktypeid2") + " as ktypeid2," + getDefText("billocx") + " as billocx,a.saveDate,a.driver,'" + FieldNamesFeeBack + "'");
                sql.Append("from " + getDefText("module") + " a");


                sql.Append(" where (a.TSTATE='02' or a.TSTATE='03') " + sql1 + " ");
            }
            else if ("visibler".Equals(State))
            {
                sql.Append("select a.ID,a.BillCode,a.KindID,a.TSTATE,(case when a.TSTATE='02' then '已申请' else '已批准' end) as TSTATENAME,a." + getDefText("billdate") + " as billDate," + getDefText("ktypeid") + " as ktypeid,");
                sql.Append("" + getDefText("ktypeid2") + " as ktypeid2," + getDefText("billocx") + " as billocx,a.saveDate,a.driver,'" + FieldNamesFeeBack + "'");
                sql.Append("from " + getDefText("module") + " a");

                sql.Append(" where (a.TSTATE='02' or a.TSTATE='03') " + sql1 + " ");

            }

            return DBHelper.CreateReader(StringHelper.QuotedStr(DbName), sql.ToString(), dt);
        }



        /// <summary>
        /// 费用汇总
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="ANum"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // getUserPower fills the base-class permission fields by ref and also overwrites ANum.
            // The ANum checked below is therefore the permission value loaded for UserID, not the
            // argument the caller passed.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder sql = new StringBuilder();
            string orderby = "";
            // A null SortID, or one that matches neither name, leaves the result unordered.
            if (SortID != null)
            {
                if (SortID.Trim().Equals(ETypeName))
                {
                    orderby = "order by ETYPEID";
                }
                else if (SortID.Trim().Equals(KTypeName))
                {
                    orderby = "order by KTYPEID";
                }
            }
            string FiledNamesA = "";
            string WhereA = "";
            //判断是否可显示费用账目与对应金额
            if (!UserID.Equals("13000000000"))
            {
                //判断费用账目是否已选择
                if (ANum.Equals("0"))
                {
                    // With ANum "0", xjkxje and xjkzje both equal the full money total.
                    FiledNamesA = "sum(a.money) as xjkxje,sum(money) as xjkzje,";

                }
                else
                {
                    // Otherwise xjkxje counts only rows that have a fzexpense1 match whose ptypeid
                    // equals UserID, while xjkzje stays the full total.
                    FiledNamesA = " sum(case when d.ptypeid is null then 0 else a.money end) as xjkxje,sum(a.money) as xjkzje,";
                    WhereA = " left JOIN fzexpense1 d on a.ID=d.KindID " + "and (d.ptypeid='" + SqlValue(UserID) + "')";
                }
            }
            string whereB = "";
            if (STypeID_.Trim().Equals(""))
            {
                whereB = "1=1";
            }
            else
            {
                // A comma list becomes a range: the first item is a lower bound and every later
                // item an upper bound. For example, "A,B,C" gives (b.S>='A' and b.S<='B' and
                // b.S<='C'), where S is SName. A trailing comma, as in "A,", adds an empty last
                // item, which becomes the upper bound ''.
                string[] STypesID_ = STypeID_.Split(',');
                if (STypesID_.Length == 1)
                {
                    whereB = "b." + SName + "='" + SqlValue(STypeID_) + "'";
                }
                else
                {
                    for (int i = 0; i < STypesID_.Length; i++)
                    {
                        if (i == 0)
                        {
                            whereB += "(b." + SName + ">='" + SqlValue(STypesID_[i]) + "'";
                        }
                        else if (i == (STypesID_.Length - 1))
                        {
                            whereB += " and b." + SName + "<='" + SqlValue(STypesID_[i]) + "')";
                        }
                        else
                        {
                            whereB += " and b." + SName + "<='" + SqlValue(STypesID_[i]) + "'";
                        }
                    }
                }
            }
            // Style 112 gives yyyymmdd, which groups rows by calendar day. zje is the money total
            // for each group.
            sql.Append("select " + FiledNamesA + "a.FSSTATE,(case when a.FSSTATE='0' then '待回访' else '已回访' end) as FSSTATENAME,year(a." + getDefText("billdate") + ") as xz,month(a." + getDefText("billdate") + ") as xm,convert(varchar(50)," + getDefText("billdate") + ",112) as xtyr,sum(a.money) as zje");

            // xtyrje is a correlated subquery. It sums module money over all bills on the same day
            // with the same FSSTATE, and it reuses WhereA and whereB from the outer query.
            sql.Append(",b.ETYPEID,c.ETYPE as ETYPENAME,(select sum(a1.money) from " + getDefText("module") + " a1 " + WhereA + " where convert(varchar(50),a1." + getDefText("billdate") + ",112)=convert(varchar(50)," + getDefText("billdate") + ",112) and b.ETYPEID=c.ETYPEID and " + whereB + "");
            sql.Append(" and  a1.FSSTATE=a.FSSTATE group by year(a1." + getDefText("billdate") + "),month(a1." + getDefText("billdate") + "),convert(varchar(50)," + getDefText("billdate") + ",112)) as xtyrje");

            sql.Append(",b.KTYPEID,e.KTYPE as KTYPENAME,'" + FieldNamesFeeBack + "'");
            sql.Append("from " + getDefText("module") + " a");
            // The derived table b totals ReceiveMoney per parent bill, supplier and employee.
            // Inside it the columns have no b alias, so the "b." prefix is stripped from whereB.
            sql.Append(" left JOIN(select " + getDefText("pid") + " as KindID," + ETypeName + "," + KTypeName + ",sum(" + ReceiveMoney + ") as money from " + getDefText("sonModule") + " where " + whereB.Replace("b." + SName, SName) + " group by "+getDefText("pid")+",KTYPEID,ETYPEID)b on a.ID=b.KindID ");
            sql.Append(WhereA);
            sql.Append(" left JOIN " + FTypeBase + " c on b." + ETypeName + "=c.ETYPEID left JOIN fzSupply e on b." + KTypeName + "=e.KTYPEID");
            // Only bills with TSTATE '03' reach the summary. The orderby clause, which may be
            // empty, is appended last.
            sql.Append(" where (a.TSTATE='03') group by "+BillDate+",TSTATE,year(a." + getDefText("billdate") + "),month(a." + getDefText("billdate") + "),convert(varchar(50)," + getDefText("billdate") + ",112),b.ETYPEID,c.ETYPE,b.KTYPEID,e.KTYPE " + orderby);


            DataTable dt = DBHelper.CreateDataTable();
            return DBHelper.CreateReader(StringHelper.QuotedStr(DbName), sql.ToString(), dt);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' literal, for example O'Neil
        /// becomes O''Neil. A null input is returned as null.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
