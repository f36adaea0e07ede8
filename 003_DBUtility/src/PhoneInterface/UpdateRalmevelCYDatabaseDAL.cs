using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The reads of UpdateRalmevelCYDatabase: the rows that the phone's offline database takes. Built with an edition
    /// name, it reads the edition's lists (BasePhoneInterface's *CYList): those it is given no number for, with no
    /// condition; the condition that it makes for an edition from the phone's last number is not part of this source.
    /// The others read the Belrator_* tables since the phone's last update time: where the data class that serves the
    /// table takes that time as a value, or takes no condition, it is called; the conditions (or queries) of the rest
    /// are not part of this source (Belrator_HttpBillindexx and Belrator_HttpBillindex_listt take a ready condition).
    /// </summary>
    public class UpdateRalmevelCYDatabaseDAL
    {
        /// <summary>
        /// Set only by the one-argument constructor. After the parameterless one it stays null, and
        /// every Edition lookup passes null.
        /// </summary>
        private readonly string editionname;

        public UpdateRalmevelCYDatabaseDAL() { }

        public UpdateRalmevelCYDatabaseDAL(string editionname) { this.editionname = editionname; }

        /// <summary>
        /// Looked up again on every access, not cached.
        /// </summary>
        private BasePhoneInterface Edition { get { return PhoneInterfaceManger.getPhoneInterfaceVersion(editionname); } }

        /// <summary>
        /// Every reader built on this throws on each call, so callers get an exception rather than
        /// an empty table or set.
        /// </summary>
        private static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The query of UpdateRalmevelCYDatabaseDAL." + name + " (the rows since the phone's last update, or the condition it makes from them) is not part of this source."); }
        public DataTable get_Belrator_Latitude(string DbName, string xiwamaxnumber) { throw Hidden("get_Belrator_Latitude"); }
        public DataTable get_employee(string DbName, string xiwamaxnumber) { throw Hidden("get_employee"); }
        public DataTable get_Stock(string DbName, string xiwamaxnumber) { throw Hidden("get_Stock"); }
        public DataTable get_BType(string DbName, string xiwamaxnumber) { throw Hidden("get_BType"); }
        public DataTable get_PType(string DbName, string xiwamaxnumber) { throw Hidden("get_PType"); }
        public DataTable get_Department(string DbName, string xiwamaxnumber) { throw Hidden("get_Department"); }
        public DataTable get_SType(string DbName, string xiwamaxnumber) { throw Hidden("get_SType"); }
        public DataTable get_PTypeUnit(string DbName, string xiwamaxnumber) { throw Hidden("get_PTypeUnit"); }
        public DataTable get_PTypeBarCode(string DbName, string xiwamaxnumber) { throw Hidden("get_PTypeBarCode"); }
        public DataTable get_AType(string DbName, string xiwamaxnumber) { throw Hidden("get_AType"); }
        public DataTable get_Feiyong(string DbName, string xiwamaxnumber) { throw Hidden("get_Feiyong"); }
        public DataTable get_Belrator_VipCardInfo(string DbName, string xiwamaxnumber) { throw Hidden("get_Belrator_VipCardInfo"); }
        public DataTable get_Belrator_VipCardType(string DbName, string xiwamaxnumber) { throw Hidden("get_Belrator_VipCardType"); }
        /// <summary>
        /// The editionname parameter of these six lists is not used: Edition reads the field set by
        /// the constructor. Each passes "" as the second argument.
        /// </summary>
        public DataTable getgoodsstocks(string DbName, string editionname) { return Edition.GetGoodsstocksCYList(DbName, ""); }
        public DataTable get_Belrator_DealersUser(string DbName, string editionname) { return Edition.GetCYListDealers(DbName, ""); }
        public DataTable getbasicsizeinformation(string DbName, string editionname) { return Edition.GetSIZECYList(DbName, ""); }
        public DataTable getbasiccolorinformation(string DbName, string editionname) { return Edition.GetColorCYList(DbName, ""); }
        public DataTable getbasicsizegroupsinformation(string DbName, string editionname) { return Edition.GetSizeGroupCYList(DbName, ""); }
        public DataTable getbasicsizegrouprelationinformation(string DbName, string editionname) { return Edition.GetSizeGroupRelationCYList(DbName, ""); }

        /// <summary>
        /// Throws on every call, like the readers above.
        /// </summary>
        public DataTable get_belrator_httpbillindex(string DbName, string xiwamaxtime) { throw Hidden("get_belrator_httpbillindex"); }
        public DataSet get_belrator_httpbillindex_list(string DbName, string xiwamaxtime) { throw Hidden("get_belrator_httpbillindex_list"); }
        /// <summary>
        /// The phone's last update time goes unchanged to the table's own data class.
        /// </summary>
        public DataTable get_Belrator_PtypeImage(string DbName, string xiwamaxtime) { return new Belrator_PtypeImage().CYGetList(DbName, xiwamaxtime); }
        public DataSet get_Belrator_PromoBtype(string DbName, string xiwamaxtime) { return new DbBelrator_PromoBtype().GetCYList(DbName, xiwamaxtime); }
        public DataSet get_Belrator_PRight(string DbName, string xiwamaxtime) { return new DbBelrator_PRight().GetCYList(DbName, xiwamaxtime); }
        public DataSet get_SysData(string DbName, string xiwamaxtime) { return new DBBelrator_Sysdata().GetCYList(DbName, xiwamaxtime); }
        /// <summary>
        /// Reads the same sysdata list as get_SysData; its number argument goes where get_SysData
        /// passes a time.
        /// </summary>
        public DataSet get_Belrator_SysData(string DbName, string xiwamaxnumber) { return new DBBelrator_Sysdata().GetCYList(DbName, xiwamaxnumber); }

        /// <summary>
        /// Every reader from here down throws on each call.
        /// </summary>
        public DataSet get_Belrator_User(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_User"); }
        public DataSet get_Belrator_BtypeLode(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_BtypeLode"); }
        public DataSet get_Belrator_BtypeCusLode(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_BtypeCusLode"); }
        public DataSet get_Belrator_UserLimit(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_UserLimit"); }
        public DataSet get_Belrator_UserPriceLimit(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_UserPriceLimit"); }
        public DataSet get_Belrator_BRight(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_BRight"); }
        public DataSet get_Belrator_KRight(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_KRight"); }
        public DataSet get_Belrator_ERight(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_ERight"); }
        public DataSet get_Belrator_ARight(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_ARight"); }
        public DataSet get_Belrator_SRight(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_SRight"); }
        public DataSet get_Belrator_Dealersuserlimit(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_Dealersuserlimit"); }
        public DataSet get_Belrator_DealersSysData(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_DealersSysData"); }
        public DataSet get_Belrator_D_PRight(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_D_PRight"); }
        public DataSet get_Belrator_D_ARight(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_D_ARight"); }
        public DataSet get_Belrator_D_SRight(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_D_SRight"); }
        public DataSet get_Belrator_AutoSignSet(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_AutoSignSet"); }
        public DataSet get_Belrator_PromoEtype(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_PromoEtype"); }
        public DataSet get_Belrator_PromoPtype(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_PromoPtype"); }
        public DataSet get_Belrator_PromoRule(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_PromoRule"); }
        public DataSet get_Belrator_PromoRule_list(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_PromoRule_list"); }
        public DataSet get_Belrator_PromoStock(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_PromoStock"); }
        public DataSet get_Belrator_CustomerSetType(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_CustomerSetType"); }
        public DataSet get_Belrator_CustomerUnionType(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_CustomerUnionType"); }
        public DataSet get_Belrator_EmBaiCusPlan(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_EmBaiCusPlan"); }
        public DataSet get_Belrator_EmBaiCusPlan_list(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_EmBaiCusPlan_list"); }
        public DataSet get_Belrator_PtypeClass(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_PtypeClass"); }
        public DataSet get_Belrator_PtypeCollection(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_PtypeCollection"); }
        public DataSet get_Belrator_UserRight(string DbName, string xiwamaxtime) { throw Hidden("get_Belrator_UserRight"); }
        public DataSet get_Unit(string DbName, string xiwamaxtime) { throw Hidden("get_Unit"); }
    }
}
