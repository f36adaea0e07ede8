/*
 * Supplies the phone interface with lookup lists and with a routine that copies base data into
 * SQLite. Each list method builds one SQL Server query, appends the caller's strWhere text
 * unchanged, and passes it to IQueryable.AInfoOfT3 along with DbName and a new empty DataTable,
 * returning whatever that call returns. The fill method runs in a fixed order: three threshold
 * checks on IQueryable.GetTableCount, one AvdToclsm check, and then sixteen InsertSqliteTableDATA
 * copies, but only if SQLTablesBoolean accepts typeid. A failed check returns false, and a failed
 * copy stops the sequence and returns that step's own flag comparison.
 */
namespace DBUtility.PhoneInterface
{
    using System;
    using System.Text;
    using System.Data;

    public partial class LanriRix : BasePhoneInterface
    {
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            DataTable returnTb = new DataTable();
            string strSql = "";
            // The query has no WHERE of its own, so strWhere must be empty or begin with its own
            // WHERE clause. The join key SUBSTRING(DB_Name, 11, LEN - 11) takes the name from its
            // 11th character up to the second-to-last; for a 20-character name that is characters
            // 11 to 19. Rows are sorted by the first ten characters, descending. VerID joins the
            // first two characters of AcctCode to Ver_Code.
            strSql = "WITH T AS( SELECT DB_Code, DB_Name from T_Basic_Database) select T.DB_Code ATypeID,LEFT(QY.AcctCode,2) + '' + VM.Ver_Code VerID ,T.DB_Name DbName, QY.CompanyName,QY.YYYDate ValidityDate ,QY.DeadlineDate  From T WITH(NOLOCK)  left join  [T_Member_Registration] QY WITH(NOLOCK) on SUBSTRING(T.DB_Name,11,LEN(T.DB_Name)-11) =QY.JMID left join  T_Basic_Account QYZH  WITH(NOLOCK) on QY.AcctCode=QYZH.CCID left join T_Basic_Version VM  WITH(NOLOCK) on VM.VerID=QY.VerID" + strWhere + "  Order by left(T.DB_Name,10) DESC ";
            return IQueryable.AInfoOfT3(DbName, strSql, returnTb);
        }

        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable returnTb = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Only rows with BarCodeType 1, Status other than 4 and CPState 0 are kept. Because
            // these conditions already open the WHERE, strWhere must be empty or start with AND.
            // The left join returns a null Code for codes that have no matching commodity.
            strSql.Append("select P.CPID Code,Val BarCode FROM T_Basic_Code C WITH(NOLOCK)" + " LEFT JOIN T_Commodity_Info P WITH(NOLOCK) ON C.CPID=P.CPID " + "where BarCodeType =1 AND Status<> 4  AND CPState = 0 " + strWhere + "  Order by  P.CPID DESC");
            return IQueryable.AInfoOfT3(DbName, strSql.ToString(), returnTb);
        }

        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable returnTb = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // The where 1=1 lets strWhere be empty or begin with AND. U.* returns every unit
            // column, so the result's shape follows the T_Basic_Unit table.
            strSql.Append("SELECT U.*,P.Name ProductName,P.Sort FROM T_Basic_Unit U WITH(NOLOCK)  LEFT JOIN  T_Commodity_Info P WITH(NOLOCK)  ON U.CPID=P.CPID  where 1=1 " + strWhere + "  Order by U.ID DESC ");
            return IQueryable.AInfoOfT3(DbName, strSql.ToString(), returnTb);
        }

        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            StringBuilder strsql = new StringBuilder();
            DataTable returnTb = new DataTable();
            // In SQL, OUTNAME like '%' matches every non-null OUTNAME, so rows whose OUTNAME is
            // null are dropped. strWhere is appended after this condition and must be empty or
            // start with AND.
            strsql.Append(" SELECT BMCode code,BMFName BMFName,BMName prompt FROM [T_Basic_Department] WITH (NOLOCK) WHERE OUTNAME like'%' " + strWhere);
            return IQueryable.AInfoOfT3(DbName, strsql.ToString(), returnTb);
        }

        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            StringBuilder strsql = new StringBuilder();
            DataTable returnTb = new DataTable();
            // Reads from T_Commodity_Unit and returns columns named id, code and prompt. The same
            // rule applies: strWhere must be empty or begin with AND.
            strsql.Append(" SELECT ID id,HelpChar code,Name prompt FROM [T_Commodity_Unit] WITH (NOLOCK) WHERE OUTNAME like'%' " + strWhere);
            return IQueryable.AInfoOfT3(DbName, strsql.ToString(), returnTb);
        }

        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            StringBuilder strsql = new StringBuilder();
            // The column aliases id, code and prompt match the other list methods, so callers can
            // read each result the same way.
            strsql.Append(" SELECT ID id,Type code,Name prompt FROM [T_Basic_Module] WITH (NOLOCK) WHERE OUTNAME like'%' " + strWhere);
            DataTable returnTb = new DataTable();
            return IQueryable.AInfoOfT3(DbName, strsql.ToString(), returnTb);
        }

        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            StringBuilder strsql = new StringBuilder();
            DataTable returnTb = new DataTable();
            // Each corporation row B is joined to a parent row C of the same table, matched by
            // CorpCode against CorpNo. The parent supplies parentName.
            strsql.Append(" SELECT B.BType2ID id,");
            strsql.Append(" B.BType2No code,");
            strsql.Append(" B.BType2Name name,");
            strsql.Append(" C.BType1Name parentName, ");
            strsql.Append(" ST1.STypeName stypeName, ");
            strsql.Append(" B.Contact prompt ");
            // The stype link is looked up through the parent row's BType1ID, not through B.
            // Because every join is a left join, a row with no parent keeps null parentName and
            // stypeName, and a parent with several stype links produces one row per link.
            strsql.Append(" FROM [T_Basic_Corporation] B WITH (NOLOCK)" + " LEFT JOIN [T_Basic_Corporation] C WITH(NOLOCK) ON B.CorpCode=C.CorpNo" + " LEFT JOIN [T_Basic_BTypeStype] BTS WITH(NOLOCK)  ON C.BType1ID=BTS.BType2ID" + " LEFT JOIN [T_Basic_Stype] ST1 WITH(NOLOCK)  ON BTS.STypeID=ST1.STypeID" + " WHERE B.OUTNAME LIKE '%'" + strWhere);
            return IQueryable.AInfoOfT3(DbName, strsql.ToString(), returnTb);
        }

        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            DataTable returnTb = new DataTable();
            StringBuilder strsql = new StringBuilder();
            // A stock linked to several stypes appears once per link, and one with no link gets a
            // null stypeName. strWhere must be empty or start with AND.
            strsql.Append(" SELECT K.KTypeID id, K.KTypeNo code ,K.KTypeName name, ST1.STypeName stypeName  FROM [T_Basic_Ktype] K WITH (NOLOCK)" + " LEFT JOIN [T_Basic_StypeKtype] STK WITH (NOLOCK) ON K.KTypeID=STK.KTypeID" + " LEFT JOIN [T_Basic_Stype] ST1 WITH (NOLOCK) ON STK.STypeID=ST1.STypeID   WHERE K.OUTNAME like'%' " + strWhere);
            return IQueryable.AInfoOfT3(DbName, strsql.ToString(), returnTb);
        }

        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            StringBuilder strsql = new StringBuilder();
            DataTable returnTb = new DataTable();
            strsql.Append(" SELECT E.EmployeeID id,");
            strsql.Append(" E.EmployeeCode code,");
            strsql.Append(" E.EmployeeName prompt ");
            // No WHERE precedes strWhere here, so it must be empty or start with WHERE itself,
            // unlike the other lists.
            strsql.Append(" FROM [T_Basic_Employee] E WITH (NOLOCK) " + strWhere);
            return IQueryable.AInfoOfT3(DbName, strsql.ToString(), returnTb);
        }
   
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // Stays false through the early exits, so any failed precondition check returns false.
            bool result = false;
            StringBuilder strsql = new StringBuilder();
            strsql.Append(Query.Cqbvid);
            strsql.Append(Query.Dnykeyl);
            strsql.Append(Query.Gkewbe);
            strsql.Append(Query.Knwfwka);
            strsql.Append(Query.Kspbail);
            strsql.Append(Query.Ktgipim);
            strsql.Append(Query.Ktrspek);
            strsql.Append(Query.Ktslpan);
            strsql.Append(Query.Nipaqax);
            strsql.Append(Query.Nryoald);
            strsql.Append(Query.Pmhkkln);
            strsql.Append(Query.Qdplvoa);
            strsql.Append(Query.Qtakaf);
            strsql.Append(Query.Rrwndiw);
            strsql.Append(Query.Tmcwyrv);
            strsql.Append(Query.Tnoifsr);
            strsql.Append(Query.Belrator_PriceType_TablesFunc4);
            strsql.Append(Query.Belrator_PriceType_TablesFunc5);
            strsql.Append(Query.Belrator_PriceType_TablesFunc6);
            strsql.Append(Query.Wybyeam);
            strsql.Append(Query.Xbkbuju);
            strsql.Append(Query.Wpcwuuj);

            // The first batch is the concatenation of the Query fragments above. The method
            // continues only if GetTableCount returns at least 35 for that text.
            if (IQueryable.GetTableCount(DbName, strsql.ToString()) < 35)
            {
                return result;
            }
            // Each batch gets a new builder, so each count covers only its own text. This second
            // batch must reach 39.
            strsql = new StringBuilder();
            strsql.Append(Query.Belrator_PriceType_TablesFunc7);
            if (IQueryable.GetTableCount(DbName, strsql.ToString()) < 39)
            {
                return result;
            }
            strsql = new StringBuilder();
			strsql.Append(Query.Belrator_ValueListEX_Table1);
            strsql.Append(Query.Belrator_ClientSite_Table2);
            strsql.Append(Query.Belrator_PriceType_TableOtherClient);
            int tablecount = IQueryable.GetTableCount(DbName, strsql.ToString());
            // The next batch has the current local time, formatted with ETime.SqlTime, inserted
            // between Query.Jbwwktp and Query.Young_Eos. Its text therefore changes on every call.
            strsql = new StringBuilder();

            strsql.Append(Query.Bsvytup);
            strsql.Append(Query.ISxhcmk);
            strsql.Append(Query.Ixzvlcj);
            strsql.Append(Query.Qdcfelo);
            strsql.Append(Query.Tgpglcm);
            strsql.Append(Query.Ywcbbfu);
            strsql.Append(Query.Jbwwktp);
            DateTime v = DateTime.Now;
            strsql.Append(v.ToString(ETime.SqlTime));
            strsql.Append(Query.Young_Eos);

            strsql.Append(Query.ICXuzcn);
            strsql.Append(Query.ISothqr);
            strsql.Append(Query.JAhanyc);
            // The third threshold is 40. After that, AvdToclsm must also succeed with
            // Query.BasicAppFile before any copying starts.
            if (IQueryable.GetTableCount(DbName, strsql.ToString()) < 40)
            {
                return result;
            }
            if (!IQueryable.AvdToclsm(DbName, Query.BasicAppFile))
            {
                return result;
            }
            // When SQLTablesBoolean rejects typeid, no copy runs and the method falls through to
            // the final return.
            if (Commons.Apyoqmy.SQLTablesBoolean(typeid))
            {
                string sqlstr = "";
                // The copies run one after another, each pairing a source query with a second
                // Query member. The first failure returns straight away, so the later copies are
                // not attempted, and nothing here reverts the copies already done.
                sqlstr = Query.Buuobmx;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.WText,
                                                          connectstr, EditionName);
                if (!result)
                {
                    // The failure result is not fixed at false: it is whether this step's own
                    // Query flag equals 1. Every step below follows the same pattern with its own
                    // flag.
                    return  Query.Duqkcwy == 1;
                }
                sqlstr = Query.Chvfijv;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.sjuybbp,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Pghfmau == 1;
                }
                sqlstr = Query.Cmjtggw;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Wwyruiy,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Wffljxr == 1;
                }
                sqlstr = Query.Ujgxkfk;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Abdltkr,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Sbvesrn == 1;
                }
                sqlstr = Query.Cqgvisu;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Nkxyfyf,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Nmkwyul == 1;
                }
                sqlstr = Query.Vtgdsrn;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Mvhxfxi,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Teivycf == 1;
                }
                sqlstr = Query.Jqxocuv;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Zrfegsa,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Wpcajcc == 1;
                }
                sqlstr = Query.Glvixjy;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Bvgrcrb,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Jvbfunk == 1;
                }
                sqlstr = Query.Ofeqrta;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Xyitpeh,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Wyfwrtc == 1;
                }
                sqlstr = Query.Okbxtcg;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Nsolqer,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Mllarsw == 1;
                }
                sqlstr = Query.Onbywqk;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Nuflecv,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Mtyoipg == 1;
                }
                sqlstr = Query.Nivnsiv;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Ddkstea,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Mkfylbw == 1;
                }
                sqlstr = Query.Vgctdoo;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Tfygeaf,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Pcnrtbw == 1;
                }
                sqlstr = Query.Cqmlhap;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Qdngfeu,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Csxwcmf == 1;
                }
                sqlstr = Query.Eomydxf;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Rlrzpoj,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Bqckwyj == 1;
                }
                // This is the sixteenth and last copy.
                sqlstr = Query.Gsortld;
                result = IQueryable.InsertSqliteTableDATA(DbName, sqlstr, Query.Dtczcej,
                                                          connectstr, EditionName);
                if (!result)
                {
                    return  Query.Nszmlqp == 1;
                }
            }
            // Reached either after all sixteen copies succeed or when typeid is rejected, and both
            // cases give the same value, Query.Cofawhw == 1.
            return  Query.Cofawhw == 1;
        }
    }
}
