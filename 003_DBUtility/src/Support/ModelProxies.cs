namespace Support
{
    // Proxies for a model property that the code itself names: the same statements, in another piece of the same job,
    // read or set the property by name.
    // Model.InsertVip: the InsertVipCard overrides (DefaultPhoneInterface.6, PhoneBillingService, PhoneReportService2.10/3.10,
    // LanriRix.31) fill the same hidden columns, in the same order, that SaleReportPhoneInterface.27's InsertVipCard fills
    // from back.CardID, back.Name, ...; ERPV3IISolrarel.36 and ERPA8Solrarel.37 use the same proxies in the same roles.
    public static class CardNoConverter
    {
        public static string Convert(Model.InsertVip vip) => vip.CardID;
        public static string Read(Model.InsertVip vip) => vip.CardID;
        public static string Get(Model.InsertVip vip) => vip.CardID;
        public static string GetValue(Model.InsertVip vip) => vip.CardID;
    }
    public static class CardNoExtractor
    {
        public static string Extract(Model.InsertVip vip) => vip.OtherID;
        public static string Read(Model.InsertVip vip) => vip.OtherID;
        public static string Get(Model.InsertVip vip) => vip.OtherID;
        public static string GetValue(Model.InsertVip vip) => vip.OtherID;
    }
    public static class CardDateConverter
    {
        public static string Convert(Model.InsertVip vip) => vip.StartDate;
        public static string Read(Model.InsertVip vip) => vip.StartDate;
        public static string Get(Model.InsertVip vip) => vip.StartDate;
        public static string GetValue(Model.InsertVip vip) => vip.StartDate;
    }
    public static class AmountExtractor
    {
        public static string Extract(Model.InsertVip vip) => vip.Amounts;
        public static string Read(Model.InsertVip vip) => vip.Amounts;
        public static string Get(Model.InsertVip vip) => vip.Amounts;
        public static string GetValue(Model.InsertVip vip) => vip.Amounts;
    }
    public static class SentinelHolder096
    {
        public static string GetValue(Model.InsertVip vip) => vip.Name;
        public static string Read(Model.InsertVip vip) => vip.Name;
        public static string Get(Model.InsertVip vip) => vip.Name;
    }
    public static class Holder0892
    {
        public static string GetValue(Model.InsertVip vip) => vip.CardSort;
        public static string Read(Model.InsertVip vip) => vip.CardSort;
        public static string Get(Model.InsertVip vip) => vip.CardSort;
    }
    public static class SentinelHolder060
    {
        public static string GetValue(Model.InsertVip vip) => vip.Department;
        public static string Read(Model.InsertVip vip) => vip.Department;
        public static string Get(Model.InsertVip vip) => vip.Department;
    }
    public static class SharedHolder039
    {
        public static string Read(Model.InsertVip vip) => vip.LoginID;
        public static string Get(Model.InsertVip vip) => vip.LoginID;
        public static string GetValue(Model.InsertVip vip) => vip.LoginID;
    }
    public static class Holder0372
    {
        public static string GetValue(Model.InsertVip vip) => vip.Mobile;
        public static string Read(Model.InsertVip vip) => vip.Mobile;
        public static string Get(Model.InsertVip vip) => vip.Mobile;
    }
    public static class Laurel
    {
        public static string Read(Model.InsertVip vip) => vip.Address;
        public static string Get(Model.InsertVip vip) => vip.Address;
        public static string GetValue(Model.InsertVip vip) => vip.Address;
    }
    public static class InstanceHolder26
    {
        public static string GetValue(Model.InsertVip vip) => vip.Tag;
        public static string Read(Model.InsertVip vip) => vip.Tag;
        public static string Get(Model.InsertVip vip) => vip.Tag;
    }
    public static class SentinelHolder054
    {
        public static string Read(Model.InsertVip vip) => vip.Password;
        public static string Get(Model.InsertVip vip) => vip.Password;
        public static string GetValue(Model.InsertVip vip) => vip.Password;
    }
    public static class SharedSlot075
    {
        public static string Read(Model.InsertVip vip) => vip.StaffID;
        public static string Get(Model.InsertVip vip) => vip.StaffID;
        public static string GetValue(Model.InsertVip vip) => vip.StaffID;
    }
    public static class Holder1082
    {
        public static string Read(Model.InsertVip vip) => vip.CardFace;
        public static string Get(Model.InsertVip vip) => vip.CardFace;
        public static string GetValue(Model.InsertVip vip) => vip.CardFace;
    }
    // Model.Belrator_Register: UpdateDealersData (ERPA8Solrarel.60, ERPV3IISolrarel.36, LanriRix.36) appends the same hidden
    // SQL pieces, in the same order, that AlarmSetReader.35's UpdateWltdata appends with model.licensekey, model.username, ...
    public static class SharedSlot027
    {
        public static string GetValue(Model.Belrator_Register model) => model.licensekey;
        public static string Get(Model.Belrator_Register model) => model.licensekey;
    }
    public static class SentinelHolder024
    {
        public static string GetValue(Model.Belrator_Register model) => model.username;
        public static string Get(Model.Belrator_Register model) => model.username;
    }
    public static class SentinelHolder094
    {
        public static string GetValue(Model.Belrator_Register model) => model.sys_usercode;
        public static string Get(Model.Belrator_Register model) => model.sys_usercode;
    }
    public static class ModelFieldAccessorFour
    {
        public static string GetValue(Model.Belrator_Register model) => model.addtime;
        public static string Get(Model.Belrator_Register model) => model.addtime;
    }
    public static class SharedHolder009
    {
        public static string GetValue(Model.Belrator_Register model) => model.enc_date;
        public static string Get(Model.Belrator_Register model) => model.enc_date;
    }
    public static class ModelFieldAccessorSix
    {
        public static string GetValue(Model.Belrator_Register model) => model.nodenum;
        public static string Get(Model.Belrator_Register model) => model.nodenum;
    }
    public static class SingletonHolder47
    {
        public static string GetValue(Model.Belrator_Register model) => model.LPC_REG_ID;
        public static string Get(Model.Belrator_Register model) => model.LPC_REG_ID;
    }
    // Model.JsonClass.InsertP, only in the product-adding code of ERPA8Top94/95, ERPV3IITop94.3/95/97, ERPV3IISolrarel.5 and
    // PhoneInterface/DraviDexV40.29, which fill the same hidden columns that ERPA8Solrarel.5 fills from jt.zhuchqtime, ...
    public static class FaxAccessor
    {
        public static string Invoke(Model.JsonClass.InsertP p) => p.zhuchqtime;
        public static string Get(Model.JsonClass.InsertP p) => p.zhuchqtime;
    }
    public static class InstanceHolder063
    {
        public static string Invoke(Model.JsonClass.InsertP p) => p.txt_fizy;
        public static string Get(Model.JsonClass.InsertP p) => p.txt_fizy;
    }
    public static class InstanceHolder078
    {
        public static string Invoke(Model.JsonClass.InsertP p) => p.zhucehj;
        public static string Get(Model.JsonClass.InsertP p) => p.zhucehj;
    }
    public static class SharedSlot010
    {
        public static string Invoke(Model.JsonClass.InsertP p) => p.fuwqtime;
        public static string Get(Model.JsonClass.InsertP p) => p.fuwqtime;
    }
    public static class SharedSlot038
    {
        public static string Invoke(Model.JsonClass.InsertP p) => p.hegezhh;
        public static string Get(Model.JsonClass.InsertP p) => p.hegezhh;
    }
    public static class InstanceHolder28
    {
        public static void Invoke(Model.JsonClass.InsertP p, string value) { p.origincode = value; }
        public static void Set(Model.JsonClass.InsertP p, string value) { p.origincode = value; }
    }
    public static class SharedHolder071
    {
        public static void Invoke(Model.JsonClass.InsertP p, string value) { p.brandcode = value; }
        public static void Set(Model.JsonClass.InsertP p, string value) { p.brandcode = value; }
    }
    // The time between two rows' times, in milliseconds: ERPV3IISolrarel.20 takes TotalMilliseconds at the same place.
    public static class DoubleConverter { public static double ToDouble(ref System.TimeSpan span) => span.TotalMilliseconds; }
}
