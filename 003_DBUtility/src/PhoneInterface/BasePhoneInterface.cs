using System;
using System.Text;
using System.Data;
using Model;
using Support;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        private static double EARTH_RADIUS;
        /// <summary>
        /// Field initializers run on every construction, before the constructor body, so each
        /// instance calls SQLHelper.EditionVersion once. The field is public and writable, so a
        /// caller may replace it afterwards. GetLinearList, GetDelarsList and
        /// Belrator_PriceType_BasicInfoData_FillSqlite each have a parameter with this same name,
        /// which hides this field inside their implementations.
        /// </summary>
        public string EditionName = SQLHelper.EditionVersion(EditionPath.WebEdition); //版本类型
        /// <summary>
        /// PNum through ENum all start from the same string table entry, so they hold equal values
        /// until a caller assigns one; each is public and writable per instance. Several report
        /// methods take parameters named PNum, KNum, BNum, ANum or ENum. Inside their implementing
        /// bodies those parameters hide these fields, so the value used there is the argument, not
        /// the field.
        /// </summary>
        public string PNum = StringTable.GetString(12982); //数量保留几位小数
        public string KNum = StringTable.GetString(12982); //开单使用的数量保留几位小数
        public string BNum = StringTable.GetString(12982); //材料成本单价保留几位小数
        /// <summary>
        /// GetATypeTotalReport and the eight-argument GetCostReport overload take an ANum argument.
        /// The seven-argument overload has none, so its caller passes no decimal-place value.
        /// </summary>
        public string ANum = StringTable.GetString(12982); //费用单价保留几位小数
        /// <summary>
        /// No abstract method in this class takes an SNum argument.
        /// </summary>
        public string SNum = StringTable.GetString(12982); //费用总额保留几位小数
        /// <summary>
        /// GetPTypeSaleReport and GetKTypeSaleReport take ENum and KNum, but name their quantity
        /// argument Num rather than PNum.
        /// </summary>
        public string ENum = StringTable.GetString(12982); //所有单价金额保留几位小数
        /// <summary>
        /// Protected, since the class is abstract. The field initializers above run before this
        /// empty body, so every subclass instance performs one SQLHelper.EditionVersion call and
        /// six string table lookups at construction.
        /// </summary>
        protected BasePhoneInterface()
        { }

        /// <summary>
        /// Returns a flag for customer BTypeID in database DbName. All three outcomes come from
        /// IntConstants entries: the query does not pass the row check, the cell matches, or the
        /// cell differs. What true and false mean is fixed by those entries, not by this code.
        /// </summary>
        public bool UpdateCustomerifexists(string DbName, string BTypeID)
        {
            // Default result, kept unless the row-count check below passes.
            bool result = IntConstants.GetIndex(131244) != 0;
            // Each single quote in BTypeID is doubled before it goes into the SQL text, so an ID
            // such as O'Neil becomes O''Neil and stays inside its literal. A null BTypeID is
            // passed on as null instead of throwing on Replace. Only this argument is escaped; the
            // third argument comes from the string table.
            string strSql = string.Concat(StringTable.GetString(1170716), BTypeID == null ? null : BTypeID.Replace("'", "''"), StringTable.GetString(16124));
            // DbName picks the target through DbHelperSQL.getDataBase, and strSql is the text handed on
            // with it. The rows and cell checked below all come from this one table.
            DataTable dt = DbHelperSQL.getDataBase(DbName).Query(strSql).Tables[IntConstants.GetIndex(131248)];
            // A cell is read only when the row count exceeds the IntConstants threshold. At or
            // below it, the default stands and no column is touched, so such a result never
            // reaches the column access below.
            if (dt.Rows.Count > IntConstants.GetIndex(131252))
            {
                // Both the row and the column are chosen by IntConstants entries.
                // SingletonHolder116.ToText turns the cell into text, so the comparison below is
                // on its text form, not its stored type.
                object value = dt.Rows[IntConstants.GetIndex(131256)][IntConstants.GetIndex(131260)];
                // The cell text is compared with StringTable entry 12982, the same entry that
                // seeds PNum, KNum, BNum, ANum, SNum and ENum above. Changing that entry, or
                // moving those fields to another key, also changes this test, so keep the two uses
                // in step on purpose.
                if (value.ToString() == StringTable.GetString(12982))
                {
                    // The cell text equals the entry, so the result comes from entry 131264.
                    result = IntConstants.GetIndex(131264) != 0;
                }
                else
                {
                    // Any other text lands here. A row that exists but holds a different value
                    // therefore gives an answer separate from the default used when the row check
                    // fails.
                    result = IntConstants.GetIndex(131268) != 0;
                }
            }
            return result;
        }

        #region 得到纬度，经度列表
        /// <summary>
        /// 得到纬度，经度列表
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetBelratorLatitudeCYList(string DbName, string strWhere);
        #endregion

        /// <summary>
        /// 得到单号
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="nWork"></param>
        /// <param name="BillType"></param>
        /// <param name="oldBillCode"></param>
        /// <param name="BillDate"></param>
        /// <returns></returns>
        public virtual DataTable GetGetBillCodeFromGrasp(string DbName, string LoginID, string nWork, string BillType, string oldBillCode, string BillDate) { throw new Exception("此功能暂不支持"); }
        #region 得到生产单列表
        /// <summary>
        /// 得到生产单列表
        /// </summary>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="BillCode">单号</param>
        /// <param name="WTypeID_">车间ID</param>
        /// <param name="PTypeID_">产品ID</param>
        /// <param name="ScanBar">颜色ID</param>
        /// <param name="Comment">备注</param>
        /// <returns></returns>
        public virtual DataTable GetProductionBillList(string DbName, string LoginID, string BeginDate, string EndDate, string BillCode, string WTypeID_, string PTypeID_, string ScanBar, string Comment) { throw new Exception("此功能暂不支持"); }
        #endregion


        #region 得到生产单详细
        /// <summary>
        /// 得到生产单详细
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillId">单号ID</param>
        /// <returns></returns>
        public virtual DataTable GetProductionBillDetail(string DbName, string LoginID, string BillId) { throw new Exception("此功能暂不支持"); }
        #endregion

        #region 云端
        #region 获取仓位
        /// <summary>
        /// 获取仓位
        /// </summary>
        /// <param name="KTypeID_">仓库ID</param>
        /// <returns></returns>
        public virtual DataTable GetStockCargoReport(string DbName, string KTypeID_, string LoginID, string CargoID) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取流水账(云端)
        /// <summary>
        /// 获取流水账(云端)
        /// </summary>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public virtual DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取草稿箱列表
        /// <summary>
        /// 获取草稿箱列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <param name="SignType"></param>
        /// <returns></returns>
        public abstract DataSet GetListBySignType(string DbName, string strWhere, string SignType);
        #endregion
        #region 更新商品信息
        /// <summary>
        /// 更新商品信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        public abstract string UpdatePtype(string DbName, string BelratorValue);
        #endregion
        /// <summary>
        /// Takes the same parameters as UpdatePtype. The two are separate abstract members, so
        /// every concrete subclass must implement both.
        /// </summary>
        public virtual string UpdatePtypeFZ(string DbName, string BelratorValue) { throw new Exception("此功能暂不支持"); }

        #region 查询单据是否进入数据库
        /// <summary>
        /// 查询单据是否进入数据库
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billnumberid"></param>
        /// <param name="BillTypeID"></param>
        /// <returns></returns>
        public virtual bool ifDataTrue(string DbName, string billnumberid, string BillTypeID) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 根据单据ID查询单据是否存在
        /// <summary>
        /// 根据单据ID查询单据是否存在
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        /// 

        public virtual bool IfEXistsBillcode(string DbName, string billnumberid, string billtypeid) { throw new Exception("此功能暂不支持"); }

        #endregion
        #region 检测是否存在此报溢单
        /// <summary>
        /// 检测是否存在此报溢单
        /// </summary>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public abstract bool ifoverExists(string DbName, string billtypeid, string vchcode);
        #endregion
        #region 检测是否存在此报损单
        /// <summary>
        /// 检测是否存在此报损单
        /// </summary>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public abstract bool ifusedExists(string DbName, string billtypeid, string vchcode);
        #endregion
        #region 检测是否存在此组装单
        /// <summary>
        /// 检测是否存在此组装单
        /// </summary>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public abstract bool ifztExists(string DbName, string billtypeid, string vchcode);
        #endregion
        #region 获取本月销售统计信息
        /// <summary>
        /// 获取本月销售统计信息
        /// </summary>
        /// <param name="RwRoleID"></param>
        /// <param name="Cmode"></param>
        /// <param name="Operatorid"></param>
        /// <returns></returns>
        public abstract DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid);
        #endregion
        #region 获取今日销售统计信息
        /// <summary>
        /// 获取今日销售统计信息
        /// </summary>
        /// <param name="RwRoleID"></param>
        /// <param name="Cmode"></param>
        /// <param name="Operatorid"></param>
        /// <returns></returns>
        public abstract DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid);
        #endregion
        #region 新增商品
        /// <summary>
        /// 新增商品
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        public abstract string InsertPtype(string DbName, string BelratorValue);
        #endregion
        #region 获取费用报表
        /// <summary>
        /// 获取费用报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeid"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="Etypeid_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public virtual DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取今日和当月预定数量
        /// <summary>
        /// 获取今日和当月预定数量
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="stypeid"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public virtual DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 分支：获取库存管理统计表
        /// <summary>
        /// 分支：获取库存管理统计表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="editionname">按版本获取</param>
        /// <param name="stypeid"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="type"></param>
        /// <param name="LoginID"></param>
        /// <param name="atypeDt">科目列表</param>
        /// <param name="dts">收入支出</param>
        /// <returns></returns>
        public virtual DataTable GetListFZ(string DbName, string editionname, string stypeid, string StartTime, string EndTime, string type, string LoginID, ref DataTable atypeDt, ref DataTable dts) { throw new Exception("此功能暂不支持"); }
        #endregion

        #region 新增往来单位
        /// <summary>
        /// 新增往来单位
        /// </summary>
        /// <param name="editionname"></param>
        /// <param name="Parid"></param>
        /// <param name="UserCode"></param>
        /// <param name="FullName"></param>
        /// <param name="TelAndAddress"></param>
        /// <param name="LinkMan1"></param>
        /// <param name="LinkMobile1"></param>
        /// <param name="LinkTel1"></param>
        /// <param name="LinkComment1"></param>
        /// <param name="pricetype"></param>
        /// <param name="ETypeID"></param>
        /// <param name="UpdateReason"></param>
        /// <param name="Image1"></param>
        /// <param name="Image2"></param>
        /// <param name="Image3"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <param name="Distance"></param>
        /// <param name="LineID"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public abstract string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID);
        #endregion


        /// <summary>
        /// 订单跟踪那个客户查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="KTypeid"></param>
        /// <param name="PTypeid"></param>
        /// <param name="JobNumber"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="LoginId"></param>
        /// <returns></returns>
        public virtual DataTable GetListTrack(string DbName, string KTypeid, string PTypeid, string JobNumber, string BeginDate, string EndDate, string LoginId) { throw new Exception("此功能暂不支持"); }


        #region 获取库存款号或款号下的商品
        /// <summary>
        /// 获取库存款号或款号下的商品
        /// </summary>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <returns></returns>
        public virtual DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 序列号跟踪查询单据
        /// <summary>
        /// 序列号跟踪查询单据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BillNumberId"></param>
        /// <param name="BillType"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="PtypeId"></param>
        /// <returns></returns>
        public virtual DataTable GetSerialBill(string DbName, string STypeID_, string BillNumberId, string BillType, string IsBusiness, string PtypeId) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 序列号跟踪查询库存
        /// <summary>
        /// 序列号跟踪查询库存
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KtypeId"></param>
        /// <param name="PtypeId"></param>
        /// <returns></returns>
        public virtual DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 序列号跟踪查询序列号
        /// <summary>
        /// 序列号跟踪查询序列号
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KtypeId"></param>
        /// <param name="Serial"></param>
        /// <returns></returns>
        public virtual DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 序列号跟踪查询
        /// <summary>
        /// 序列号跟踪查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="PTypeSerial"></param>
        /// <returns></returns>
        public virtual DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 审核--得到添加单据后进入审核或不进入审核
        /// <summary>
        /// 审核--得到添加单据后进入审核或不进入审核
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ETypeID_"></param>
        /// <returns></returns>
        public abstract bool GetIfAudit(string DbName, string ETypeID_);
        #endregion
        #region 图片
        /// <summary>
        /// 图片
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public abstract string images(string DbName, string ptypeid);
        #endregion
        #region 取基础资料
        #region 取员工
        /// <summary>
        /// 取员工
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetEmployeeCYList(string DbName, string strWhere);
        #endregion
        #region 取仓库
        /// <summary>
        /// 取仓库
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public virtual DataTable GetStockCYList(string DbName, string strWhere) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 取往来单位
        /// <summary>
        /// 取往来单位
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetBTypeCYList(string DbName, string strWhere);
        #endregion
        #region 取产品信息
        /// <summary>
        /// 取产品信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetPTypeCYList(string DbName, string strWhere);
        #endregion
        #region 取部门
        /// <summary>
        /// 取部门
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetDepartmentCYList(string DbName, string strWhere);
        #endregion
        #region 取门店
        /// <summary>
        /// 取门店
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public virtual DataTable GetSTypeCYList(string DbName, string strWhere) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 取计量单位
        /// <summary>
        /// 取计量单位
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetPTypeUnitCYList(string DbName, string strWhere);
        #endregion
        #region 取条码
        /// <summary>
        /// 取条码
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetPTypeBarCodeCYList(string DbName, string strWhere);
        #endregion

        #region 取账目
        /// <summary>
        /// 取账目
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetATypeCYList(string DbName, string strWhere);
        #endregion
        #region 取费用管理
        /// <summary>
        /// 取费用管理
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetFeiYongCYList(string DbName, string strWhere);
        #endregion
        #region 取VIP会员信息
        /// <summary>
        /// 取VIP会员信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public virtual DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 取VIP会员类型
        /// <summary>
        /// 取VIP会员类型
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public virtual DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 取即时库存
        /// <summary>
        /// 取即时库存
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetGoodsstocksCYList(string DbName, string strWhere);
        #endregion
        #region 取经销商
        /// <summary>
        /// 取经销商
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public abstract DataTable GetCYListDealers(string DbName, string strWhere);
        #endregion
        #region 取码号
        /// <summary>
        /// 取码号
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public virtual DataTable GetSIZECYList(string DbName, string strWhere) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 取颜色
        /// <summary>
        /// 取颜色
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public virtual DataTable GetColorCYList(string DbName, string strWhere) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 取尺码组
        /// <summary>
        /// 取尺码组
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public virtual DataTable GetSizeGroupCYList(string DbName, string strWhere) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 取码组关系
        /// <summary>
        /// 取码组关系
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public virtual DataTable GetSizeGroupRelationCYList(string DbName, string strWhere) { throw new Exception("此功能暂不支持"); }
        #endregion
        #endregion

        #region 条码生成数据
        /// <summary>
        /// 条码生成数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="connectstr">条码客户端连接语句</param>
        /// <param name="typeid">单据类型ID</param>
        /// <param name="EditionName">是否是概况版</param>
        /// <returns></returns>
        public virtual bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 服装版库存查询 按款(组合);颜色;尺码
        /// <summary>
        /// 服装版库存查询
        /// </summary>
        /// <param name="DbName">数据库</param>		
        /// <param name="KTypeID_">仓库ID</param>
        /// <param name="PTypeID_">产品ID</param>
        /// <param name="ColorID">颜色ID</param>
        /// <param name="SizeID">尺寸ID</param>
        /// <param name="j">查看数据级别</param>
        /// <param name="LoginID">操作员ID</param>
        /// <param name="PNum">开单使用的单价数量保留几位小数</param>
        /// <param name="KNum">开单使用的单价将库存保留几位小数</param>
        /// <param name="NotZreo">库存是否有零库存；1表示显示零库存，0表示隐藏零库存</param>
        /// <param name="STypeID_">门店ID</param>
        /// <returns>库存DataTable</returns>
        public virtual DataTable GetStockMXReport(string DbName, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, string LoginID, string PNum, string KNum, int NotZreo, string STypeID_) { throw new Exception("此功能暂不支持"); }
        #endregion
        /// <summary>
        /// KNum comes before PNum here, but GetXNStockReport below takes PNum before KNum. Both are
        /// strings, so swapped arguments still compile and only the decimal places in the output
        /// come out wrong.
        /// </summary>
        public virtual DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID) { throw new Exception("此功能暂不支持"); }
        /// <summary>
        /// The PNum, KNum order here is the reverse of GetXNStockAreaReport. This one also takes
        /// the level j and UserId where the other takes LoginID.
        /// </summary>
        public virtual DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum) { throw new Exception("此功能暂不支持"); }
        #region  获取库存商品明细表
        /// <summary>
        /// 获取库存商品明细表
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="SortID">排序方式</param>
        /// <param name="KTypeID_">仓库名称或仓库ID</param>
        /// <param name="PTypeID_">产品名称或ID</param>
        /// <param name="STypeID_">门店名称或ID</param>
        /// <param name="j">查看数据级别</param>
        /// <param name="UserId">操作员ID</param>
        /// <param name="NotZreo">库存是否有零库存；1表示显示零库存，0表示隐藏零库存</param>
        /// <returns></returns>
        public abstract DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo);
        #endregion
        #region 服装版获取商品颜色尺码报表中括号里的数据
        /// <summary>
        /// 服装版获取商品颜色尺码报表中括号里的数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <param name="NotZreo">库存是否有零库存；1表示显示零库存，0表示隐藏零库存</param>
        /// <returns></returns>
        public abstract DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo);
        #endregion
        #region 根据商品获取库存表
        /// <summary>
        /// 根据商品获取库存表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KNum">开单库存数量保留几位小数</param>
        /// <param name="LoginID">操作者ID</param>
        /// <param name="CargoID"></param>
        /// <returns></returns>
        public virtual DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 根据仓库获取库存表
        /// <summary>
        /// 根据仓库获取库存表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KNum">开单库存数量保留几位小数</param>
        /// <param name="LoginID">操作者ID</param>
        /// <returns></returns>
        public virtual DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取需要收款列表
        /// <summary>
        /// 获取需要收款列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="BTypeID_"></param>
        /// <returns></returns>
        public virtual DataTable GetReceivableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取需要付款列表
        /// <summary>
        /// 获取需要付款列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="BTypeID_"></param>
        /// <returns></returns>
        public virtual DataTable GetPayableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 服装获取需要收款列表
        /// <summary>
        /// 服装获取需要收款列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="dtTotal">总计</param>
        /// <returns></returns>
        public virtual DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 服装获取需要付款列表
        /// <summary>
        /// 服装获取需要付款列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="dtTotal">总计</param>
        /// <returns></returns>
        public virtual DataTable GetPayableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 查询已访往来单位
        /// <summary>
        /// 查询已访往来单位
        /// </summary>
        /// <param name="ename">员工ID</param>
        /// <param name="edate">拜访时间</param>
        /// <returns></returns>
        public abstract DataTable GetXuyifang(string ename, string edate, string DbName);
        #endregion
        #region 查询未访往来单位
        /// <summary>
        /// 查询未访往来单位
        /// </summary>
        /// <param name="ename">员工ID</param>
        /// <param name="edate">拜访时间</param>
        /// <returns></returns>
        public abstract DataTable GetWeifang(string ename, string edate, string DbName);
        #endregion
        #region  获取往来单位的应收应付统计表
        /// <summary>
        /// 获取往来单位的应收应付统计表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_">门店ID</param>
        /// <param name="BTypeID_">往来单位ID</param>
        /// <param name="j">查看数据级别</param>
        /// <param name="CountNub">截止日期</param>
        /// <param name="UserId">操作者ID</param>
        /// <param name="BNum">单价金额小数保留位数</param>
        /// <returns></returns>
        public abstract DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum);
        #endregion
        #region 获取往来单位的应收应付统计明细表
        /// <summary>
        /// 获取往来单位的应收应付统计明细表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j">查看数据级别</param>
        /// <param name="UserId"></param>
        /// <param name="BNum">单价金额小数保留位数</param>
        /// <returns></returns>
        public abstract DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum);
        #endregion
        #region 审核或者反审核
        /// <summary>
        /// 审核或者反审核
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="OperatorId"></param>
        /// <param name="nBillID"></param>
        /// <param name="AudStat"></param>
        /// <param name="AudExplain"></param>
        /// <param name="BillIndexType"></param>
        /// <returns></returns>
        public virtual bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 判断该单据是否可以审核或反审核
        /// <summary>
        /// 判断该单据是否可以审核或反审核
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="OperatorId"></param>
        /// <param name="BillNumberId"></param>
        /// <param name="BillIndexType"></param>
        /// <returns></returns>
        public virtual DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 查询已审核单据列表
        /// <summary>
        /// 查询已审核单据列表
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="STypeID_">门店ID</param>
        /// <param name="OperatorId">操作者ID</param>
        /// <param name="StartDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="BillCode">单号</param>
        /// <param name="BillTypeID">单据类型ID</param>
        /// <param name="Comment">备注</param>
        /// <returns></returns>
        public virtual DataTable IsApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string IfAudit) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 查询草稿箱和未审核单据列表
        /// <summary>
        /// 查询草稿箱和未审核单据列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="editionname">客户端类型</param>
        /// <param name="OperatorId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="Comment"></param>
        /// <param name="AudState">审核状态，0=未审核，1=审核中，2=已审核</param>
        /// <returns></returns>
        public virtual DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 根据单据ID判断该单据是否审核
        /// <summary>
        /// 根据单据ID判断该单据是否审核
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_">门店ID</param>
        /// <param name="OperatorId"></param>
        /// <param name="BillNumberId"></param>
        /// <param name="BillType"></param>
        /// <returns></returns>
        public virtual bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取未审核单据列表
        /// <summary>
        /// 获取未审核单据列表
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="STypeID_">门店ID</param>
        /// <param name="OperatorId">操作者Id</param>
        /// <param name="StartDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="BillCode">单号</param>
        /// <param name="BillTypeID">单据类型ID</param>
        /// <param name="Comment">备注</param>
        /// <param name="AudState">-1 全部审核状态单据，0=未审核，1=审核中，2=已审核</param>
        /// <returns></returns>
        public virtual DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取审核数据
        /// <summary>
        /// 获取审核数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STYPEID_"></param>
        /// <param name="OperatorId"></param>
        /// <param name="BillNumberId"></param>
        /// <param name="BillIndexType"></param>
        /// <param name="jj">查看数据级别</param>
        /// <returns></returns>
        public abstract DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj);
        #endregion
        #region 获取单据上层单据数据
        /// <summary>
        /// 获取单据上层单据数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="billtypeid"></param>
        /// <param name="Etypeid"></param>
        /// <param name="Billid"></param>
        /// <returns></returns>

        public virtual DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 服装获取账户结余统计表
        /// <summary>
        /// 服装获取账户结余统计表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="ANum">单价金额数量将保留几位小数</param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public abstract DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID);
        #endregion
        #region 服装获取账户余额统计明细表
        /// <summary>
        /// 服装获取账户余额统计明细表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="STypeID_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="UserID"></param>
        /// <param name="dtTotal">总计</param>
        /// <returns></returns>
        public abstract DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal);
        #endregion
        #region 往来单位销售统计表
        /// <summary>
        /// 往来单位销售统计表
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="SortID">排序方式</param>
        /// <param name="STypeID_">门店名称或ID</param>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">截止时间</param>
        /// <param name="KTypeID_">仓库名称或ID</param>
        /// <param name="PTypeID_">商品名称或ID</param>
        /// <param name="ETypeID">业务员名称或ID</param>
        /// <param name="BTypeID_">往来单位名称或ID</param>
        /// <param name="j">查询数据级别</param>
        /// <param name="UserId">操作者ID</param>
        /// <param name="PNum">商品数量保留几位小数</param>
        /// <param name="BNum">单个商品销售金额保留几位小数</param>
        /// <param name="DTypeID_">员工部门</param>
        /// <param name="ENum">所有单个商品的单价保留几位小数</param>
        /// <param name="NotZreo">是否需要显示零往来单位。1表示显示零，0表示隐藏</param>
        /// <returns></returns>
        public abstract DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo);
        #endregion
        #region 往来单位销售统计表
        /// <summary>
        /// 往来单位销售统计表
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="SortID">排序方式</param>
        /// <param name="STypeID_">门店名称或ID</param>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">截止时间</param>
        /// <param name="KTypeID_">仓库名称或ID</param>
        /// <param name="PTypeID_">商品名称或ID</param>
        /// <param name="ETypeID">业务员名称或ID</param>
        /// <param name="BTypeID_">往来单位名称或ID</param>
        /// <param name="j">查询数据级别</param>
        /// <param name="UserId">操作者ID</param>
        /// <param name="PNum">商品数量保留几位小数</param>
        /// <param name="BNum">单个商品销售金额保留几位小数</param>
        /// <param name="DTypeID_">员工部门</param>
        /// <param name="ENum">所有单个商品的单价保留几位小数</param>
        /// <param name="NotZreo">是否需要显示零往来单位。1表示显示零，0表示隐藏</param>
        /// <returns></returns>
        public virtual DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取往来单位销售统计表
        /// <summary>
        /// 获取往来单位销售统计表
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="SortID">排序方式</param>
        /// <param name="STypeID_">门店ID</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="KTypeID_">仓库ID</param>
        /// <param name="PTypeID_">产品ID</param>
        /// <param name="ETypeID">业务员ID</param>
        /// <param name="BTypeID_">往来单位ID</param>
        /// <param name="j">查看数据级别</param>
        /// <param name="UserId">操作者ID</param>
        /// <param name="PNum">商品数量保留几位小数</param>
        /// <param name="BNum">单个商品销售金额保留几位小数</param>
        /// <param name="DTypeID_">员工部门</param>
        /// <param name="ENum">所有单个商品的单价保留几位小数</param>
        /// <param name="NotZreo">是否需要显示零往来单位。1表示显示零，0表示隐藏</param>
        /// <returns></returns>
        public virtual DataTable GetKTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 销售明细统计表 
        /// <summary>
        /// 销售明细统计表
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="SortID">排序方式</param>
        /// <param name="STypeID_">门店ID</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">截止日期</param>
        /// <param name="KTypeID_">仓库ID</param>
        /// <param name="PTypeID_">商品ID</param>
        /// <param name="ETypeID">业务员ID</param>
        /// <param name="BTypeID_">往来单位ID</param>
        /// <param name="UserId">操作者ID</param>
        /// <param name="PNum">商品数量保留几位小数</param>
        /// <param name="BNum">单个商品销售金额保留几位小数</param>
        /// <param name="ENum">所有单个商品的单价保留几位小数</param>
        /// <param name="NotZreo">是否需要显示零往来单位。1表示显示零，0表示隐藏</param>
        /// <returns></returns>
        public abstract DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo);
        #endregion
        /// <summary>
        /// The leading parameters match GetSaleDetailReport, but there is no NotZreo. Hiding or
        /// showing zero rows is not part of this contract and is left to each implementation.
        /// </summary>
        public abstract DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum);
        #region 显示当月所有门店的销量信息
        /// <summary>
        /// 显示当月所有门店的销量信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public abstract DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid);
        #endregion
        #region 门店销售统计表(云端不需要用到门店,已经经过门店筛选了)

        /// <summary>
        /// 门店销售统计表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="stypeid">门店ID</param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public abstract DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate);
        #endregion
        #region 往来单位库存汇总表
        /// <summary>
        /// 往来单位库存汇总表
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="stypeid">门店ID</param>
        /// <param name="KTypeID_">仓库ID</param>
        /// <param name="Loginid">操作者ID</param>
        /// <returns></returns>
        public virtual DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 采购入库单(云端)
        #region 获取列表
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="ETypeID2_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="DTypeID_"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillType"></param>
        /// <param name="Comment"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="JHBeginDate"></param>
        /// <param name="JHEndDate"></param>
        /// <param name="ZT"></param>
        /// <param name="DJTQ"></param>
        /// <param name="UserID"></param>
        /// <param name="PTypeID_"></param>
        /// <returns></returns>
        public abstract DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_);
        #endregion
        #region 获取单据头
        /// <summary>
        /// 获取单据头
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID">排序方式</param>
        /// <param name="IsBusiness">1销售，0采购</param>
        /// <param name="BillTypeID">单据类型(2915,2020)</param>
        /// <param name="BillNumberID">单据ID</param>
        /// <returns></returns>
        public abstract DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID);
        #endregion
        #region 获取单据体
        /// <summary>
        /// 获取单据体
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="UsedType"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public abstract DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID);
        #endregion
        #endregion
        #region 查看附件
        /// <summary>
        /// 查看附件
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public virtual DataTable GetBillLookFujin(string DbName, string BillNumberID) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 采购明细统计
        /// <summary>
        /// The filters run dates, PTypeID_, BTypeID_, ETypeID, KTypeID_, STypeID_, DTypeID_, then j
        /// and UserId. The two procurement methods below order the same filters differently. All
        /// are strings, so a call copied from one to another compiles with its filters swapped.
        /// </summary>
        public abstract DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId);
        #endregion
        #region 采购供应商统计
        /// <summary>
        /// STypeID_ comes first, then dates, then KTypeID_, PTypeID_, ETypeID, BTypeID_, DTypeID_,
        /// which differs from GetProcurementGoodsStat. Check the order at each call site.
        /// </summary>
        public abstract DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId);
        #endregion
        #region 采购入库统计表
        /// <summary>
        /// Takes SortID and has no DTypeID_ or j, so unlike the two methods above it cannot be
        /// filtered by department or limited by level.
        /// </summary>
        public abstract DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId);
        #endregion
        #region 费用报表
        /// <summary>
        /// 费用报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeid"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="Etypeid_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="loginid"></param>
        /// <param name="ANum"></param>
        /// <returns></returns>
        public virtual DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取当天数
        /// <summary>
        /// 获取当天数
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public virtual string GetTimes(string DbName) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region VIP会员积分设置
        /// <summary>
        /// VIP会员积分设置
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public virtual string GetTimesDealers(string DbName) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 做单员销售统计表
        /// <summary>
        /// 做单员销售统计表
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="SortID">排序</param>
        /// <param name="STypeID_">门店ID</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="KTypeID_">仓库ID</param>
        /// <param name="PTypeID_">产品ID</param>
        /// <param name="ETypeID">业务员ID</param>
        /// <param name="BTypeID_">往来单位ID</param>
        /// <param name="UserId">操作者ID</param>
        /// <param name="PNum"></param>
        /// <param name="BNum">商品数量保留几位小数</param>
        /// <param name="KNum">开单单价保留几位小数</param>
        /// <param name="j">查询数据级别</param>
        /// <param name="ENum"></param>
        /// <returns></returns>
        public virtual DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int j, string ENum) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取商品详细库存表
        /// <summary>
        /// 获取商品详细库存表
        /// </summary>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <returns></returns>
        public virtual DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region VIP会员信息查询
        /// <summary>
        /// VIP会员信息查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="VipCardCode"></param>
        /// <param name="VipCardName"></param>
        /// <param name="VipCardPhone"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="STypeID_"></param>
        /// <param name="CardType"></param>
        /// <param name="CardZT"></param>
        /// <returns></returns>
        public abstract DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT);
        #endregion
        #region VIP会员充值
        /// <summary>
        /// VIP会员充值
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="CardNO"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="PayAtypeID_"></param>
        /// <param name="PayMoney"></param>
        /// <param name="Preferential"></param>
        /// <param name="Comment"></param>
        /// <returns></returns>
        public virtual string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region VIP会员充值记录查询
        /// <summary>
        /// VIP会员充值记录查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="VipCardCode"></param>
        /// <param name="LoginId"></param>
        /// <param name="StratDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public virtual DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region VIP会员消费记录查询
        /// <summary>
        /// VIP会员消费记录查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="VipCardCode"></param>
        /// <param name="LoginId"></param>
        /// <param name="StratDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="CardType"></param>
        /// <param name="VipCardName"></param>
        /// <param name="VipCardPhone"></param>
        /// <returns></returns>
        public virtual DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取会员生日信息
        /// <summary>
        /// 获取会员生日信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public virtual DataTable GetVipCardBirthday(string DbName, string STypeID_, string BeginDate, string EndDate) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 价格追踪表
        /// <summary>
        /// 价格追踪表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BTypeID_">往来单位编号</param>
        /// <param name="PTypeID_">产品编号</param>
        /// <param name="UCode">计量单位编号</param>
        /// <param name="UintRate">转换率</param>
        /// <returns></returns>
        public virtual DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 价格追溯表
        /// <summary>
        /// 价格追溯表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="PTypeID">产品ID</param>
        /// <param name="BTypeID">往来单位ID</param>
        /// <param name="STYPEID">门店ID</param>
        /// <returns></returns>
        public abstract DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID);
        #endregion
        #region 图片查询
        /// <summary>
        /// 图片查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="bdate">开始时间</param>
        /// <param name="edate">结束时间</param>
        /// <param name="imagetype">图片类型</param>
        /// <param name="userid">员工ID</param>
        /// <param name="btypeid">往来单位ID</param>
        /// <param name="sortid">排序</param>
        /// <returns></returns>
        public abstract DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid);
        #endregion
        #region 获取订金/定金统计表(多仓库汇总)
        /// <summary>
        /// 获取订金/定金统计表(多仓库汇总)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="JHBeginDate"></param>
        /// <param name="JHEndDate"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="CountNub"></param>
        /// <param name="NotZreo"></param>
        /// <param name="j"></param>
        /// <returns></returns>
        public virtual DataTable GetSaleOrderPTypeSumReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取订金/定金统计表(单仓库明细)
        /// <summary>
        /// 获取订金/定金统计表(单仓库明细)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="JHBeginDate"></param>
        /// <param name="JHEndDate"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="CountNub"></param>
        /// <param name="NotZreo"></param>
        /// <param name="j"></param>
        /// <returns></returns>
        public virtual DataTable GetSaleOrderPTypeDetailReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取库存表（服装）（仓库多款金额小计）
        /// <summary>
        /// 获取库存表（服装）（仓库多款金额小计）
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="dt"></param>
        /// <param name="kdt"></param>
        /// <returns></returns>
        public virtual DataTable GetFZStockAreaReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, int j, ref DataTable kdt, ref DataTable dts) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取库存表（服装） （仓库:颜色:尺码汇总）
        /// <summary>
        /// 获取库存表（服装） （仓库:颜色:尺码汇总）
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="ColorID"></param>
        /// <param name="SizeID"></param>
        /// <param name="j"></param>
        /// <param name="dt"></param>
        /// <param name="kdt"></param>
        /// <returns></returns>
        public virtual DataTable GetFZStockAreaDetailReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, ref DataTable kdt, ref DataTable dts) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region VIP会员卡添加

        /// <summary>
        /// VIP会员卡添加
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="NOTE"></param>
        /// <param name="UserCode"></param>
        /// <param name="Guid"></param>
        /// <param name="FullName"></param>
        /// <param name="TelAndAddress"></param>
        /// <param name="LinkMan1"></param>
        /// <param name="LinkMobile1"></param>
        /// <param name="LinkTel1"></param>
        /// <param name="LinkMan2"></param>
        /// <param name="LinkMobile2"></param>
        /// <param name="LinkTel2"></param>
        /// <param name="Integral"></param>
        /// <param name="ETypeID"></param>
        /// <param name="STypeID"></param>
        /// <returns></returns>
        public virtual string InsertVipCard(string DbName, Model.InsertVip back) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取已拜访往来单位
        /// <summary>
        /// 获取已拜访往来单位
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ename">员工Id</param>
        /// <param name="bdate">开始日期</param>
        /// <param name="edate">结束日期</param>
        /// <returns></returns>
        public virtual DataTable JsonGetXuBaifang(string DbName, string ename, string bdate, string edate) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取已拜访往来单位（天）
        /// <summary>
        ///获取已拜访往来单位（天）
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ename">员工Id</param>
        /// <param name="bdate">开始日期</param>
        /// <param name="edate">结束日期</param>
        /// <returns></returns>
        public virtual DataTable JsonGetXuyifang(string DbName, string ename, string bdate, string edate) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取未拜访往来单位
        /// <summary>
        /// 获取未拜访往来单位
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ename">员工Id</param>
        /// <param name="bdate">开始日期</param>
        /// <param name="edate">结束日期</param>
        /// <returns></returns>
        public virtual DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 获取拜访计划的往来单位
        /// <summary>
        /// 获取拜访计划的往来单位
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ename">员工Id</param>
        /// <param name="bdate">开始日期</param>
        /// <param name="edate">结束日期</param>
        /// <returns></returns>
        public abstract DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate);
        #endregion
        #region 获取拜访单位的信息
        /// <summary>
        /// 获取拜访单位的信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Btypeid">拜访单位ID</param>
        /// <returns></returns>
        public virtual DataTable GetBaiFangCusinfo(string DbName, string Btypeid) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 拜访往来单位销售统计
        /// <summary>
        /// 拜访往来单位销售统计
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="Btypeid">往来单位ID</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <returns></returns>
        public virtual DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 查询未拜访往来单位列表
        /// <summary>
        /// DbName is first here, while GetXuyifang and GetWeifang take it last. ConditionType and
        /// Condition are both passed as plain strings.
        /// </summary>
        public virtual DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 经销商应收应付统计表
        /// <summary>
        /// 经销商应收应付统计表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_">门店</param>
        /// <param name="BTypeID_">往来单位</param>
        /// <param name="j">查询数据级别</param>
        /// <param name="UserId">操作者ID</param>
        /// <returns></returns>
        public abstract DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId);
        #endregion
        #region  经销商应收应付统计明细表
        /// <summary>
        /// 经销商应收应付统计明细表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_">门店</param>
        /// <param name="BTypeID_">往来单位</param>
        /// <param name="j">查询数据级别</param>
        /// <param name="UserId">操作者ID</param>
        /// <returns></returns>
        public abstract DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId);
        #endregion
        #region 采购入库单经销商版(云端)
        #region 获取列表
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="ETypeID2_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="DTypeID_"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillType"></param>
        /// <param name="Comment"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="JHBeginDate"></param>
        /// <param name="JHEndDate"></param>
        /// <param name="ZT"></param>
        /// <param name="DJTQ"></param>
        /// <param name="UserID"></param>
        /// <param name="PTypeID_"></param>
        /// <returns></returns>
        public abstract DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_);
        #endregion
        #endregion
        #region 往来单位备注信息
        /// <summary>
        /// 往来单位备注信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID">业务员ID</param>
        /// <param name="BTypeID">往来单位ID</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="State">审核状态(2:审核,1:未审核,0:草稿)</param>
        /// <param name="UserID">操作人员ID</param>
        /// <returns></returns>
        public virtual DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 签到，签退，拜访往来单位
        /// <summary>
        /// 签到，签退，拜访往来单位
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="EtypeId">!=""则为某业务员客户拜访信息，=""则为汇总</param>
        /// <param name="BtypeId"> =0为显示所有往来单位</param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public virtual DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 基础资料数据列表
        #region 商品列表数据
        /// <summary>
        /// 商品列表数据
        /// </summary>
        /// <param name="DBName">数据库名</param>
        /// <param name="loginid">登录操作员ID</param>
        /// <param name="Parid">类别</param>
        /// <param name="UserCode">商品编号</param>
        /// <param name="FullName">商品名称</param>
        /// <param name="PY">拼音</param>
        /// <param name="Stand">规格</param>
        /// <param name="Type">0 商品列表，1 报损4,2出入库商品列表，3销售订单，000=车间 (订货会)</param>
        /// <returns></returns>
        public abstract DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type);
        #endregion
        #region 仓库列表
        /// <summary>
        /// 仓库列表
        /// </summary>
        /// <param name="DBName">数据库名</param>
        /// <param name="loginid">登录操作员ID</param>
        /// <param name="parid">分类ID</param>
        /// <returns></returns>
        public abstract DataTable GetStockList(string DBName, string loginid, string parid);
        #endregion
        #region 往来单位列表
        /// <summary>
        /// 往来单位列表
        /// </summary>
        /// <param name="DBName">数据库名</param>
        /// <param name="loginid">登录操作员ID</param>
        /// <param name="parid">分类ID</param>
        /// <param name="usercode">代码</param>
        /// <param name="fullname">名称</param>
        /// <param name="tel">电话</param>
        /// <param name="py">拼音</param>
        /// <returns></returns>
        public abstract DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py);
        #endregion
        #region 员工列表
        /// <summary>
        /// 员工列表
        /// </summary>
        /// <param name="DBName">数据库名</param>
        /// <param name="loginid">登录操作员ID</param>
        /// <param name="parid">员工分类ID</param>
        /// <returns></returns>
        public abstract DataTable GetEmployeeList(string DBName, string loginid, string parid);
        #endregion
        #region 部门列表
        /// <summary>
        /// 部门列表
        /// </summary>
        /// <param name="DBName">数据库名</param>
        /// <param name="loginid">登录操作员ID</param>
        /// <param name="Parid">部门分类ID</param>
        /// <returns></returns>
        public abstract DataTable GetDepartmentList(string DBName, string loginid, string Parid);
        #endregion
        #region 门店列表
        /// <summary>
        /// 门店列表
        /// </summary>
        /// <param name="DBName">数据库名</param>
        /// <param name="loginid">登录操作员ID</param>
        /// <param name="parid">分类ID</param>
        /// <returns></returns>
        public abstract DataTable GetSTypeList(string DBName, string loginid, string parid);
        #endregion
        #endregion

        #region VIP会员卡消费详情查询
        /// <summary>
        /// VIP会员卡消费详情查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="BillType"></param>
        /// <param name="BillID"></param>
        /// <returns></returns>
        public virtual DataTable GetFZVipCardConsumptionDetail(string DbName, string LoginID, string BillType, string BillID) { throw new Exception("此功能暂不支持"); }
        #endregion

        #region 服装版（分支处理）

        #region 服装收款明细
        /// <summary>
        /// 服装收款明细
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="ETypeID"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="UserId"></param>
        /// <param name="PNum"></param>
        /// <param name="BNum"></param>
        /// <param name="ENum"></param>
        /// <returns></returns>
        public virtual DataTable GetFZSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum) { throw new Exception("此功能暂不支持"); }
        #region 收款明细表服装版
        /// <summary>
        /// 收款明细表服装版
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="ETypeID"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="UserId"></param>
        /// <param name="PNum"></param>
        /// <param name="BNum"></param>
        /// <param name="ENum"></param>
        /// <returns></returns>
        public virtual DataTable GetFZSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 服装组装单列表
        /// <summary>
        /// 服装组装单列表
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="State">是否进入库存 ''无限制，在数据库端处理,1进入库存，0不进入库存</param>
        /// <param name="EtypeID_">员工ID</param>
        /// <param name="BillCode">单号</param>
        /// <param name="KtypeID_">仓库ID</param>
        /// <param name="KtypeID2_">转入仓库</param>
        /// <param name="PtypeID_">商品ID</param>
        /// <param name="SaveBeginDate">存单开始日</param>
        /// <param name="SaveEnddate">存单结束日</param>
        /// <param name="LoginID">操作员ID</param>
        /// <param name="StypeID_">门店ID</param>
        /// <returns></returns>
        public virtual DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_) { throw new Exception("此功能暂不支持"); }
        #endregion
        #region 服装组装单
        /// <summary>
        /// 服装组装单--查看详细记录
        /// </summary>
        /// <param name="DbName">数据库空</param>
        /// <param name="Vchcode">单号</param>
        /// <returns></returns>
        public virtual DataTable GetFZFZGetBillCourseDetail(string DbName, string Vchcode) { throw new Exception("此功能暂不支持"); }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
