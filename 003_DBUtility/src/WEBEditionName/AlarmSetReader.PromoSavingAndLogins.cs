/*
 * Saves an accounting-period edit, builds promotion tables for a bill, and reads or updates mobile
 * login records. Each method opens a new DbHelperSQL on the database named by its DBName argument
 * and runs SQL built from constants or string pieces, with values passed through EscapeSqlValue or
 * Tools.StrToSqlStr. EditSavePeriod runs a set of DBValidate checks before it calls the
 * period-update stored procedure. SavePromoRule_list writes the rules, or a default rule, and then
 * calls SavePromoPtype, whose scalar result decides its return value. ClearPromo runs five clear
 * statements in a fixed order.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// 编辑查询开单日期
        /// </summary>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            //不能关闭该月前的单据,交品任务单，验货条码，生产任务单，完成条码  里有。不允许通过
            bool pdrwd = DBValidate.IsJudgementOperation(this, DBName);
            bool ycoftm  = DBValidate.IsFinishOperation(this, DBName);
            //销售单，发货单里面有。不允许通过
            bool sales = DBValidate.IsGoodLinkDelivery(this, DBName);
            //收款单 付款单里面有 不允许通过
            bool innfoc = DBValidate.IsLinkTransactOut(this, DBName);
            //收款单 付款单里面有 不允许通过
            bool outnofc = DBValidate.IsLinkTransactIn(this, DBName);

            //判断当前日之前是否有未审核的单据
            string sql = FormatSql("SELECT TOP 1 StartDate,EndDate FROM FormalDate WHERE " +
                         "StartDateName = 'BeginDate' AND Closed = 0 AND assname = '{0}'", EscapeSqlValue(billnumberId));
            int num = SQLHelper.Execute(new DbHelperSQL(DBName), sql);
            // These three checks depend on billnumberId as well as the database, unlike the five
            // checks above, which take only the database.
            bool unCheck = DBValidate.IsCheckDateUnChecked(this, billnumberId, DBName); //发货单验收单
            bool unCheck1 = DBValidate.IsCheckDateUnCheckedOut(this, billnumberId, DBName); //收款付款单
            bool rCheck = DBValidate.IsReceiveUnChecked(this, billnumberId, DBName);
            // If any single check is true, the save is blocked and the stored procedure below
            // never runs. For example, when only rCheck is true the method returns false.
            if (pdrwd || ycoftm || sales || innfoc || outnofc || unCheck || unCheck1 || rCheck)
            {
                return false;
            }
            string chk = check;
            // Only the count of '%'-separated pieces is used later, as the third value. "a%b%c"
            // gives 3, and a string without '%' or an empty string gives 1. A null check throws at
            // Split.
            char[] splitChars = new char[1];
            splitChars[0] = '%';
            string[] data = chk.Split(splitChars);
            string str;
            str = "EXEC Newp_FormalDateUpdate @startDate,@checkvlaue,@btypeNameLator,@STypeName,@starttime,@endtime,@datename1,@datename2,@remarkt,@billNid,@billnumberId,@uQty,@DBName";
            // The order of this array must match what FormatSql expects for the statement.
            // data.Length goes in as a raw int, and ReturnEditInfo's result goes in through
            // ToString.
            object[] parms ={     
                                EscapeSqlValue(txtbfullname),
                                EscapeSqlValue(check),
                                data.Length,
                                EscapeSqlValue(pmStartDate),
                                EscapeSqlValue(pmEndDate),
                                EscapeSqlValue(strdatename),
                                EscapeSqlValue(enddatename),
                                EscapeSqlValue(rsRemark),
                                ReturnEditInfo(this, billnumberId, DBName).ToString(),
                                EscapeSqlValue(billnumberId),
                                EscapeSqlValue(DBName)
                            };
            str = FormatSql(str, parms);
            //判断日期设定时间是否大于最大审核单据日期
            if (SQLHelper.Execute(new DbHelperSQL(DBName), str) > 0)
            {
                return true;
            }
            else
                return false;

        }
        /// <summary>
        /// 建立 会员类别 价格--> 会员类别 会员类别
        /// </summary>
        public int SavePromoPtype(string billNumberId, string DBName)
        {
            // The price-type template is formatted with the escaped bill id and the current time.
            // Next, insrtPromoPTypeList's scalar is unboxed to int, so a null or non-int scalar
            // throws here.
            string table = GetSql(AlarmSetReader_BillInfo.Promo_Pricetype, EscapeSqlValue(billNumberId), DateTime.Now);
            int num = SQLHelper.Execute(new DbHelperSQL(DBName), table);
            string sql = FormatSql(AlarmSetReader_BillInfo.insrtPromoPTypeList, EscapeSqlValue(billNumberId));
            return (int)SQLHelper.Scale(new DbHelperSQL(DBName), sql);
        }
        /// <summary>
        /// 存在库存的商品，只添加不存在的会员编码
        /// </summary>
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            // The method returns true when at least one row is affected. Zero means the template
            // changed nothing for this bill.
            string table = GetSql(AlarmSetReader_BillInfo.Promo_Stock, EscapeSqlValue(billNumberId), DateTime.Now);
            int num = SQLHelper.Execute(new DbHelperSQL(DBName), table);
            return num > 0;
        }
        /// <summary>
        /// 不存在库存的商品，只添加不存在的会员编码
        /// </summary>
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            string table = GetSql(AlarmSetReader_BillInfo.Promo_Btype, EscapeSqlValue(billNumberID), DateTime.Now);
            int num = SQLHelper.Execute(new DbHelperSQL(DBName), table);
            return num > 0;
        }
        /// <summary>
        /// This follows the same pattern as SavePromoStock and SavePromoBtype but uses the
        /// Promo_Emploee template.
        /// </summary>
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            string table = GetSql(AlarmSetReader_BillInfo.Promo_Emploee, EscapeSqlValue(billNumberID), DateTime.Now);
            int num = SQLHelper.Execute(new DbHelperSQL(DBName), table);
            return num > 0;
        }

        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            // Unlike the other templates, Promo_ProRule takes the time before the bill id. The
            // argument order must match its placeholders.
            string table = GetSql(AlarmSetReader_BillInfo.Promo_ProRule, DateTime.Now, EscapeSqlValue(billNumberID));
            // When the rule statement affects no rows, the default-rule template runs instead. Its
            // row count is not checked.
            if (SQLHelper.Execute(new DbHelperSQL(DBName), table) <= 0)
            {//查询不到规则的时候插入一个默认值
                table = GetSql(AlarmSetReader_BillInfo.Promo_ProRule_Default, EscapeSqlValue(billNumberID), DateTime.Now);
                int count = SQLHelper.Execute(new DbHelperSQL(DBName), table);
            }
            // The result reflects only SavePromoPtype's scalar, so a successful rule insert still
            // returns false if that scalar is 0.
            return this.SavePromoPtype(billNumberID, DBName) > 0;
        }
        public override bool ClearPromo(string DBName)
        {
            // The five statements run one after another, each on its own helper instance. Only the
            // fifth statement's count decides the return value.
            string sql = FormatSql(AlarmSetReader_ViewInfo.SrptPromoClear1);
            int num = SQLHelper.Execute(new DbHelperSQL(DBName), sql);
            sql = FormatSql(AlarmSetReader_ViewInfo.SrptPromoClear2);
            int num1 = SQLHelper.Execute(new DbHelperSQL(DBName), sql);
            sql = FormatSql(AlarmSetReader_ViewInfo.SrptPromoClear3);
            int num2 = SQLHelper.Execute(new DbHelperSQL(DBName), sql);
            sql = FormatSql(AlarmSetReader_ViewInfo.SrptPromoClear4);
            int num3 = SQLHelper.Execute(new DbHelperSQL(DBName), sql);
            sql = FormatSql(AlarmSetReader_ViewInfo.SrptPromoClear5);
            int num4 = SQLHelper.Execute(new DbHelperSQL(DBName), sql);
            return num4 > 0;
        }

        /// <summary>
        /// 获取登陆人信息
        /// </summary>
        public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {
            // Each non-empty filter adds an "and" clause whose value is quoted by
            // Tools.StrToSqlStr, and null or empty filters are skipped. For example, name "x" plus
            // a tel gives two clauses. imie is matched against column a.guid.
            string front = "";
            string back = "";
            if (!String.IsNullOrEmpty(name))
            {
                front += " and a.name = " + Tools.StrToSqlStr(name) + "";
            }
            if (!String.IsNullOrEmpty(type))
            {
                front += " and a.type= " + Tools.StrToSqlStr(type) + "";
            }
            if (!String.IsNullOrEmpty(tel))
            {
                front += " and a.phone = " + Tools.StrToSqlStr(tel) + "";
            }
            if (!String.IsNullOrEmpty(imie))
            {
                front += " and a.guid = " + Tools.StrToSqlStr(imie) + "";
            }
            back = " a.Closed =0";
            // back goes into the command unquoted. front is escaped again and wrapped in single
            // quotes, so the procedure receives the whole filter as one string argument.
            string[] parm ={
                              "exec Newp_ValidatePassword ",
                              back,
                              ",'",
                              EscapeSqlValue(front),
                              "'"
                          };
            string sql = Tools.CombStr(parm);
            // Only the first table of the returned set is used.
            return SQLHelper.GetDataSet(new DbHelperSQL(DbName), sql).Tables[0];
        }
        /// <summary>
        /// IMie更新
        /// </summary>
        /// <returns>true是成功，false是失败</returns>
        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // Newp_Mobile receives four quoted arguments in order: upid, the current date string
            // from Tools.NewDateStr, Guid and VirualName.
            string[] strArray ={
                                  "exec Newp_Mobile '",
                                  EscapeSqlValue(upid),
                                  "','",
                                  Tools.NewDateStr,
                                  "','",
                                  EscapeSqlValue(Guid),
                                  "','",
                                  EscapeSqlValue(VirualName),
                                  "'"
                              };
            string sql = Tools.CombStr(strArray);
            int number = SQLHelper.Execute(new DbHelperSQL(DbName), sql);
            // The method succeeds when the affected count is at least the integer value of
            // ResultFlag.successful.
            return number >= (int)ResultFlag.successful;

        }

        /// <summary>
        /// 获取将peaking更新到：session表
        /// </summary>
        /// <returns>true是成功，false是失败</returns>
        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            // The peaking template is formatted with the escaped imie and "1", then OneFormData,
            // imie again and " = " are appended. The final statement's shape therefore depends on
            // both constants.
            string sql = FormatSql(AlarmSetReader_ViewInfo.peaking, EscapeSqlValue(imie), "1");
            sql = sql + AlarmSetReader_ViewInfo.OneFormData + EscapeSqlValue(imie) + " = ";
            int num = SQLHelper.Execute(new DbHelperSQL(DbName), sql);
            if (num >= (int)ResultFlag.successful)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// All arguments are ignored and the method reports success.
        /// </summary>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return true;
        }
        public bool CreatePromoPtype_List(string DBName)
        {
            StringBuilder str = new StringBuilder();
            // OBJECT_ID returns non-null when Promo_PtypeList already exists. In that case the
            // method returns true without creating anything.
            string sql = "IF OBJECT_ID('Promo_PtypeList') IS NOT NULL SELECT 1 ELSE SELECT 0";
            if (SQLHelper.Scale(new DbHelperSQL(DBName), sql).ToString() == "1")
            {
                return true;
            }
            str = new StringBuilder();
            // One batch creates User_Promo_PtypeList and then copies srptPromoTaskCustomers_List
            // and srptPromoTaskCustomers into new tables with SELECT INTO.
            str.Append("create TABLE [dbo].[User_Promo_PtypeList] (");
            str.Append(" [STypeId] char (80)  NULL ,");
            str.Append("  [Dsptypeid] char (80)  NULL , ");
            str.Append(" [PTypeName] char (80)  NULL ,");
            str.Append(" [StartDate] datetime NULL ,");
            str.Append(" [ENdDate] datetime NULL , ");
            str.Append("[Ffrom1] char (80)  NULL , ");
            str.Append("[Cwhere1] char (80)  NULL , ");
            str.Append("[PrefNo] char (80)  NULL ");
            str.Append(" ) ");
            str.Append(" select * into Promo_PtypeList from srptPromoTaskCustomers_List ");
            str.Append(" select * into Promo_Ptype FROM srptPromoTaskCustomers ");
            int number = SQLHelper.ExecuteNonQuery(new DbHelperSQL(DBName), str.ToString());
            // The batch's affected count is compared with the integer value of
            // ResultFlag.Unsuccessful.
            return number > (int)ResultFlag.Unsuccessful;
        }
    }
}
