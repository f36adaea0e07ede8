using System;
using System.Data;

namespace Support
{
    // Proxies whose target stays hidden; each call stops with HiddenLiteralException. The comment after a class says what
    // kind of member it stands for. Their call sites were set beside the plain pieces of the same jobs (the same hidden
    // keys in the same order); those that the code names are written in ModelProxies.cs. These remain because:
    // - InsertP, UpdatePFZ and Belrator_Upimage* proxies: the plain pieces read different members at the same place, so
    //   one proxy stands for several; e.g. AddressAccessor is ip.Address in PhoneBillDataSource.InsertPtype (beside
    //   SolnoRenPhoneInterface.InsertPtype), jt.date in ERPA8Solrarel.InsertPtype (beside ERPA8Top95) and insertP.Fabriccode in
    //   DefaultPhoneInterface.InsertPtype; AddressGetter is WeChat, bno_qcode or Supplier; SharedHolder026 is ImgName, Id,
    //   BigOrderID, Imgurl or mazainimgid; UpdatePFZ (no property) has only InsertP counterparts (ParameterGetter:
    //   Address or Fabriccode). The names are no guide.
    // - UpdateP, Belrator_Signing, Belrator_BillIndex_List and the other InsertVip proxies: no plain piece of the same
    //   job, and the names (SigningModelDateReader, ModelBillNumberReader, ModelFieldReaderD, CardTypeExtractor, Yarrow)
    //   fit several properties or none.
    // - "method of its first argument": no part holds such a method of that class (IsSamePGive, NewId, ...), or the plain
    //   pieces call different ones (SharedSlot100); InstanceHolder35 is DraviDexV40's private GetNewBillCode
    //   (ERPA8Solrarel.PeriodPromotionImport calls its own at that place), which no outside class can call.
    // - "call": Md5Hasher and InstanceHolder068 stand where SaleReportPhoneInterface.InsertVipCard calls AES.MD5Encrypt, and
    //   SingletonHolder131 where it calls MeldeTra.Encrypt and where LanriRix.AddBtypeAndSerialStock calls ToSimpInitials; AES, MeldeTra and
    //   ToSimpInitials are in no part. DataAccessInitializer and Holder1283 have no plain counterpart.

    public static class Acacia // model property
    {
        /// <summary>
        /// Every member in this file ends in a throw expression. The declared return type only
        /// decides what the call site compiles against, and no value of that type is ever produced.
        /// </summary>
        public static string Get(object a0) => throw HiddenLiteralException.Member("Acacia.Get");
    }
    public static class AddressAccessor // model property
    {
        /// <summary>
        /// Get, Invoke and Read share one signature and differ only in the name passed to the
        /// exception. When renaming or moving one, change its string too, or the failure will name
        /// the wrong member.
        /// </summary>
        public static string Get(object a0) => throw HiddenLiteralException.Member("AddressAccessor.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("AddressAccessor.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("AddressAccessor.Read");
    }
    public static class AddressGetter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("AddressGetter.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("AddressGetter.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("AddressGetter.Read");
    }
    public static class AlphaHolder // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("AlphaHolder.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("AlphaHolder.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("AlphaHolder.Read");
    }
    public static class AmountValueReader // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("AmountValueReader.Read");
        public static string Get(object a0) => throw HiddenLiteralException.Member("AmountValueReader.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("AmountValueReader.Invoke");
    }
    public static class Bluebell // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("Bluebell.Read");
    }
    public static class CardTypeExtractor // model property
    {
        /// <summary>
        /// Extract and Get share one signature and differ only in the reported name.
        /// </summary>
        public static string Extract(object a0) => throw HiddenLiteralException.Member("CardTypeExtractor.Extract");
        public static string Get(object a0) => throw HiddenLiteralException.Member("CardTypeExtractor.Get");
    }
    public static class Clover // method of its first argument
    {
        /// <summary>
        /// Never yields true or false, so neither branch of a test on it runs. The three arguments
        /// are still evaluated before the throw.
        /// </summary>
        public static bool IsSamePGive(object a0, object a1, object a2) => throw HiddenLiteralException.Member("Clover.IsSamePGive");
    }
    public static class ConnectionChecker // method of its first argument
    {
        /// <summary>
        /// Arguments at the call site are evaluated before the throw, so their side effects still
        /// happen. Nothing after the call in the calling method runs.
        /// </summary>
        public static void Check(object a0, object a1) => throw HiddenLiteralException.Member("ConnectionChecker.Check");
    }
    public static class ConnectionInitializer // method of its first argument
    {
        /// <summary>
        /// Shares the name Check with ConnectionChecker.Check but returns string, so a call site
        /// that uses the result cannot switch to the void one.
        /// </summary>
        public static string Check(object a0, object a1) => throw HiddenLiteralException.Member("ConnectionInitializer.Check");
    }
    public static class ContactNameAccessor // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ContactNameAccessor.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("ContactNameAccessor.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("ContactNameAccessor.Read");
    }
    public static class CountryGetter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("CountryGetter.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("CountryGetter.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("CountryGetter.Read");
    }
    public static class CreditLimitAccessor // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("CreditLimitAccessor.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("CreditLimitAccessor.Invoke");
    }
    public static class DataAccessInitializer // call
    {
        /// <summary>
        /// Three void members over one argument. A caller that counts on any of them changing a0
        /// sees no change, since each throws first.
        /// </summary>
        public static void Initialize(object a0) => throw HiddenLiteralException.Member("DataAccessInitializer.Initialize");
        public static void AddFormBillFields(object a0) => throw HiddenLiteralException.Member("DataAccessInitializer.AddFormBillFields");
        public static void BuildColumns(object a0) => throw HiddenLiteralException.Member("DataAccessInitializer.BuildColumns");
    }
    public static class DataQueryRunner // method of its first argument
    {
        /// <summary>
        /// All four parameters are object, so the compiler accepts any argument types in any order
        /// and cannot catch a swapped pair.
        /// </summary>
        public static DataTable Query(object a0, object a1, object a2, object a3) => throw HiddenLiteralException.Member("DataQueryRunner.Query");
    }
    public static class EditionLookup // method of its first argument
    {
        public static string Find(object a0, object a1) => throw HiddenLiteralException.Member("EditionLookup.Find");
    }
    public static class EighthFileNameGetter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("EighthFileNameGetter.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("EighthFileNameGetter.GetValue");
    }
    public static class Ember // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("Ember.Read");
    }
    public static class EmployeeCounter // method of its first argument
    {
        /// <summary>
        /// Never yields a count, not even zero, so code comparing the result is never reached.
        /// </summary>
        public static int Count(object a0, object a1, object a2) => throw HiddenLiteralException.Member("EmployeeCounter.Count");
    }
    public static class ExtraFieldGetter1 // model property
    {
        /// <summary>
        /// ExtraFieldGetter1 to ExtraFieldGetter4 have identical signatures and differ only in the
        /// name each reports.
        /// </summary>
        public static string Get(object a0) => throw HiddenLiteralException.Member("ExtraFieldGetter1.Get");
    }
    public static class ExtraFieldGetter2 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ExtraFieldGetter2.Get");
    }
    public static class ExtraFieldGetter3 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ExtraFieldGetter3.Get");
    }
    public static class ExtraFieldGetter4 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ExtraFieldGetter4.Get");
    }
    public static class FaxNumberAccessor // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("FaxNumberAccessor.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("FaxNumberAccessor.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("FaxNumberAccessor.Read");
    }
    public static class FieldAccessor // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("FieldAccessor.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("FieldAccessor.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("FieldAccessor.Read");
    }
    public static class FieldAccessor2 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("FieldAccessor2.Get");
    }
    public static class FieldGetter06 // model property
    {
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("FieldGetter06.GetValue");
    }
    public static class FieldGetter08 // model property
    {
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("FieldGetter08.GetValue");
    }
    public static class FieldGetter09 // model property
    {
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("FieldGetter09.GetValue");
    }
    public static class FieldGetter10 // model property
    {
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("FieldGetter10.GetValue");
    }
    public static class FieldGetterA // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("FieldGetterA.Get");
    }
    public static class FieldGetterB // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("FieldGetterB.Get");
    }
    public static class FieldGetterC // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("FieldGetterC.Get");
    }
    public static class FieldGetterD // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("FieldGetterD.Get");
    }
    public static class FieldReaderA // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("FieldReaderA.Read");
    }
    public static class FieldReaderB // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("FieldReaderB.Read");
    }
    public static class FieldReaderC // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("FieldReaderC.Read");
    }
    public static class FieldReaderD // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("FieldReaderD.Read");
    }
    public static class FifthFileNameGetter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("FifthFileNameGetter.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("FifthFileNameGetter.GetValue");
    }
    public static class FirstFieldGetter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("FirstFieldGetter.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("FirstFieldGetter.GetValue");
    }
    public static class FourthFileNameGetter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("FourthFileNameGetter.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("FourthFileNameGetter.GetValue");
    }
    public static class Holder0013 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0013.Get");
    }
    public static class Holder003 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder003.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("Holder003.GetValue");
    }
    public static class Holder0042 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0042.Get");
    }
    public static class Holder0093 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0093.Get");
    }
    public static class Holder0112 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder0112.Read");
    }
    public static class Holder0143 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder0143.Read");
    }
    public static class Holder0152 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0152.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("Holder0152.Invoke");
    }
    public static class Holder016 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder016.Get");
    }
    public static class Holder017 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder017.Read");
    }
    public static class Holder019 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder019.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("Holder019.GetValue");
    }
    public static class Holder0202 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder0202.Read");
    }
    public static class Holder0203 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0203.Get");
    }
    public static class Holder022 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder022.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("Holder022.Invoke");
    }
    public static class Holder0222 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0222.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("Holder0222.GetValue");
    }
    public static class Holder0292 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder0292.Read");
    }
    public static class Holder0343 // method of its first argument
    {
        /// <summary>
        /// Same (object, object, object) to bool shape as Clover.IsSamePGive, Holder121.Check,
        /// InstanceHolder080.IsSameSecond, Nasturtium.Check, ScopedHolder065.IsSameVIP and
        /// SentinelHolder033.IsSamePPay. Only the reported name separates them.
        /// </summary>
        public static bool Check(object a0, object a1, object a2) => throw HiddenLiteralException.Member("Holder0343.Check");
    }
    public static class Holder0353 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0353.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("Holder0353.GetValue");
    }
    public static class Holder037 // model property
    {
        /// <summary>
        /// The value for a1 is evaluated at the call site before the throw, but nothing is written
        /// to a0.
        /// </summary>
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("Holder037.Set");
    }
    public static class Holder0422 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0422.Get");
    }
    public static class Holder0442 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("Holder0442.Set");
    }
    public static class Holder047 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder047.Read");
    }
    public static class Holder0482 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder0482.Read");
    }
    public static class Holder0543 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("Holder0543.Set");
    }
    public static class Holder0582 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0582.Get");
    }
    public static class Holder059 // method of its first argument
    {
        /// <summary>
        /// Same (object, object) to string shape as ConnectionInitializer.Check, Holder1253.Check,
        /// PromoStockChecker.Check and SentinelHolder046.Check. Only the reported name tells them
        /// apart.
        /// </summary>
        public static string Check(object a0, object a1) => throw HiddenLiteralException.Member("Holder059.Check");
    }
    public static class Holder061 // method of its first argument
    {
        public static string GetTableName(object a0, object a1) => throw HiddenLiteralException.Member("Holder061.GetTableName");
    }
    public static class Holder065 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder065.Get");
    }
    public static class Holder0702 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("Holder0702.Set");
    }
    public static class Holder071 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder071.Get");
        /// <summary>
        /// Get and Set both throw, so a value can never be written and then read back through this
        /// class.
        /// </summary>
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("Holder071.Set");
    }
    public static class Holder072 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder072.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("Holder072.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder072.Read");
    }
    public static class Holder0722 // model property
    {
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("Holder0722.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder0722.Read");
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0722.Get");
    }
    public static class Holder0732 // method of its first argument
    {
        /// <summary>
        /// Same shape and int result as EmployeeCounter.Count, and it likewise never yields a
        /// number.
        /// </summary>
        public static int Count(object a0, object a1, object a2) => throw HiddenLiteralException.Member("Holder0732.Count");
    }
    public static class Holder0783 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder0783.Read");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("Holder0783.GetValue");
    }
    public static class Holder0802 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder0802.Read");
    }
    public static class Holder0883 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder0883.Read");
    }
    public static class Holder0893 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0893.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("Holder0893.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder0893.Read");
    }
    public static class Holder092 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("Holder092.Set");
    }
    public static class Holder0922 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0922.Get");
    }
    public static class Holder0923 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0923.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("Holder0923.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder0923.Read");
    }
    public static class Holder0942 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder0942.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("Holder0942.Invoke");
    }
    public static class Holder101 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("Holder101.Set");
    }
    public static class Holder1023 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder1023.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("Holder1023.GetValue");
    }
    public static class Holder104 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder104.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("Holder104.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder104.Read");
    }
    public static class Holder1042 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder1042.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("Holder1042.GetValue");
    }
    public static class Holder107 // method of its first argument
    {
        /// <summary>
        /// Same four-object shape and DataTable result as DataQueryRunner.Query and
        /// ScopedHolder028.Query, so only the reported name tells them apart.
        /// </summary>
        public static DataTable Query(object a0, object a1, object a2, object a3) => throw HiddenLiteralException.Member("Holder107.Query");
    }
    public static class Holder113 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder113.Get");
    }
    public static class Holder1133 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("Holder1133.Set");
        /// <summary>
        /// Set and SetValue have one signature; each throws under its own name and neither touches
        /// a0.
        /// </summary>
        public static void SetValue(object a0, object a1) => throw HiddenLiteralException.Member("Holder1133.SetValue");
    }
    public static class Holder119 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder119.Get");
    }
    public static class Holder121 // method of its first argument
    {
        public static bool Check(object a0, object a1, object a2) => throw HiddenLiteralException.Member("Holder121.Check");
    }
    public static class Holder1212 // method of its first argument
    {
        /// <summary>
        /// Five aliases with the same receiver-and-argument shape returning int. Each throws under
        /// its own name, and none yields a number.
        /// </summary>
        public static int GetValue(object a0, object a1) => throw HiddenLiteralException.Member("Holder1212.GetValue");
        public static int GetTotal(object a0, object a1) => throw HiddenLiteralException.Member("Holder1212.GetTotal");
        public static int Invoke(object a0, object a1) => throw HiddenLiteralException.Member("Holder1212.Invoke");
        public static int GetCount(object a0, object a1) => throw HiddenLiteralException.Member("Holder1212.GetCount");
        public static int GetNumber(object a0, object a1) => throw HiddenLiteralException.Member("Holder1212.GetNumber");
    }
    public static class Holder1232 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder1232.Get");
    }
    public static class Holder1253 // method of its first argument
    {
        public static string Check(object a0, object a1) => throw HiddenLiteralException.Member("Holder1253.Check");
    }
    public static class Holder1273 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder1273.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("Holder1273.GetValue");
    }
    public static class Holder1283 // call
    {
        public static string Transform(object a0) => throw HiddenLiteralException.Member("Holder1283.Transform");
    }
    public static class Holder1303 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("Holder1303.Set");
    }
    public static class Holder132 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("Holder132.Set");
    }
    public static class Holder1383 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder1383.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("Holder1383.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("Holder1383.Read");
    }
    public static class Holder1432 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Holder1432.Get");
    }
    public static class IdFormatter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("IdFormatter.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("IdFormatter.GetValue");
    }
    public static class InsertLineReader // model property
    {
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("InsertLineReader.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("InsertLineReader.Read");
        public static string Get(object a0) => throw HiddenLiteralException.Member("InsertLineReader.Get");
    }
    public static class InsertOriginReader // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("InsertOriginReader.Read");
        public static string Get(object a0) => throw HiddenLiteralException.Member("InsertOriginReader.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("InsertOriginReader.Invoke");
    }
    public static class InstanceHolder01 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("InstanceHolder01.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("InstanceHolder01.GetValue");
    }
    public static class InstanceHolder018 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("InstanceHolder018.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("InstanceHolder018.GetValue");
    }
    public static class InstanceHolder020 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("InstanceHolder020.Set");
    }
    public static class InstanceHolder022 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("InstanceHolder022.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("InstanceHolder022.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("InstanceHolder022.Read");
    }
    public static class InstanceHolder027 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("InstanceHolder027.Get");
    }
    public static class InstanceHolder055 // model property
    {
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("InstanceHolder055.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("InstanceHolder055.Read");
        public static string Get(object a0) => throw HiddenLiteralException.Member("InstanceHolder055.Get");
    }
    public static class InstanceHolder056 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("InstanceHolder056.Get");
    }
    public static class InstanceHolder068 // call
    {
        /// <summary>
        /// Within InstanceHolder068 the name Convert resolves to this method rather than to
        /// System.Convert, so qualify the framework class in any body added here.
        /// </summary>
        public static string Convert(object a0, object a1) => throw HiddenLiteralException.Member("InstanceHolder068.Convert");
    }
    public static class InstanceHolder080 // method of its first argument
    {
        public static bool IsSameSecond(object a0, object a1, object a2) => throw HiddenLiteralException.Member("InstanceHolder080.IsSameSecond");
    }
    public static class InstanceHolder086 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("InstanceHolder086.Get");
    }
    public static class InstanceHolder108 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("InstanceHolder108.Get");
    }
    public static class InstanceHolder109 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("InstanceHolder109.Set");
    }
    public static class InstanceHolder118 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("InstanceHolder118.Set");
    }
    public static class InstanceHolder125 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("InstanceHolder125.Set");
    }
    public static class InstanceHolder25 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("InstanceHolder25.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("InstanceHolder25.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("InstanceHolder25.Read");
    }
    public static class InstanceHolder35 // method of its first argument
    {
        /// <summary>
        /// Following this file's convention, a0 is the receiver and a1 the one argument. No bill
        /// code string is ever returned.
        /// </summary>
        public static string GetBillCode(object a0, object a1) => throw HiddenLiteralException.Member("InstanceHolder35.GetBillCode");
    }
    public static class InstanceHolder39 // model property
    {
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("InstanceHolder39.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("InstanceHolder39.Read");
        public static string Get(object a0) => throw HiddenLiteralException.Member("InstanceHolder39.Get");
    }
    public static class InstanceHolder47 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("InstanceHolder47.Get");
    }
    public static class Md5Hasher // call
    {
        /// <summary>
        /// Both parameters are object, so any pair of values compiles here. Both are evaluated
        /// before the throw.
        /// </summary>
        public static string Hash(object a0, object a1) => throw HiddenLiteralException.Member("Md5Hasher.Hash");
    }
    public static class Meadow // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Meadow.Get");
    }
    public static class ModelBillNumberReader // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelBillNumberReader.Get");
    }
    public static class ModelDetailsAssigner // model property
    {
        /// <summary>
        /// Assign and Set differ only in the reported name, and neither changes a0.
        /// </summary>
        public static void Assign(object a0, object a1) => throw HiddenLiteralException.Member("ModelDetailsAssigner.Assign");
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("ModelDetailsAssigner.Set");
    }
    public static class ModelFieldReaderD // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelFieldReaderD.Get");
    }
    public static class ModelFieldReaderF // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelFieldReaderF.Get");
    }
    public static class ModelFieldReaderI // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelFieldReaderI.Get");
    }
    public static class ModelFieldReaderJ // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelFieldReaderJ.Get");
    }
    public static class ModelFieldReaderL // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelFieldReaderL.Get");
    }
    public static class ModelFieldReaderM // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelFieldReaderM.Get");
    }
    public static class ModelFieldReaderN // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelFieldReaderN.Get");
    }
    public static class ModelFieldReaderO // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelFieldReaderO.Get");
    }
    public static class ModelFieldReaderP // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelFieldReaderP.Get");
    }
    public static class ModelFieldReaderT // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelFieldReaderT.Get");
    }
    public static class ModelFieldReaderV // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelFieldReaderV.Get");
    }
    public static class ModelFieldReaderY // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ModelFieldReaderY.Get");
    }
    public static class ModelPropertySetter // model property
    {
        /// <summary>
        /// Setters in this file take the model first and the value second. With both typed object,
        /// reversing them still compiles.
        /// </summary>
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("ModelPropertySetter.Set");
    }
    public static class ModelPropertySetter2 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("ModelPropertySetter2.Set");
    }
    public static class Nasturtium // method of its first argument
    {
        public static bool Check(object a0, object a1, object a2) => throw HiddenLiteralException.Member("Nasturtium.Check");
    }
    public static class NinthFieldGetter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("NinthFieldGetter.Get");
    }
    public static class NovemberHolder // model property
    {
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("NovemberHolder.Invoke");
        public static string Get(object a0) => throw HiddenLiteralException.Member("NovemberHolder.Get");
    }
    public static class ParameterAdder // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("ParameterAdder.Set");
    }
    public static class ParameterGetter // model property
    {
        /// <summary>
        /// Get and GetValue differ only in the reported name, and neither returns a value.
        /// </summary>
        public static string Get(object a0) => throw HiddenLiteralException.Member("ParameterGetter.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("ParameterGetter.GetValue");
    }
    public static class PromoStockChecker // method of its first argument
    {
        public static string Check(object a0, object a1) => throw HiddenLiteralException.Member("PromoStockChecker.Check");
    }
    public static class ScopedHolder028 // method of its first argument
    {
        public static DataTable Query(object a0, object a1, object a2, object a3) => throw HiddenLiteralException.Member("ScopedHolder028.Query");
    }
    public static class ScopedHolder065 // method of its first argument
    {
        public static bool IsSameVIP(object a0, object a1, object a2) => throw HiddenLiteralException.Member("ScopedHolder065.IsSameVIP");
    }
    public static class SecondFieldGetter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SecondFieldGetter.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("SecondFieldGetter.GetValue");
    }
    public static class SentinelHolder006 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SentinelHolder006.Read");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("SentinelHolder006.GetValue");
    }
    public static class SentinelHolder011 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SentinelHolder011.Set");
    }
    public static class SentinelHolder023 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SentinelHolder023.Read");
    }
    public static class SentinelHolder033 // method of its first argument
    {
        public static bool IsSamePPay(object a0, object a1, object a2) => throw HiddenLiteralException.Member("SentinelHolder033.IsSamePPay");
    }
    public static class SentinelHolder035 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SentinelHolder035.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("SentinelHolder035.GetValue");
    }
    public static class SentinelHolder041 // method of its first argument
    {
        /// <summary>
        /// With a single parameter, a0 is the receiver and the member it stands for takes no
        /// arguments of its own.
        /// </summary>
        public static string GetUserInfo(object a0) => throw HiddenLiteralException.Member("SentinelHolder041.GetUserInfo");
    }
    public static class SentinelHolder046 // method of its first argument
    {
        public static string Check(object a0, object a1) => throw HiddenLiteralException.Member("SentinelHolder046.Check");
    }
    public static class SentinelHolder055 // model property
    {
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("SentinelHolder055.GetValue");
        public static string Get(object a0) => throw HiddenLiteralException.Member("SentinelHolder055.Get");
    }
    public static class SentinelHolder061 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SentinelHolder061.Read");
    }
    public static class SentinelHolder073 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SentinelHolder073.Set");
    }
    public static class SentinelHolder084 // method of its first argument
    {
        /// <summary>
        /// Void, so a caller cannot see a result either way; the throw is the only outcome.
        /// </summary>
        public static void CheckColumn(object a0, object a1) => throw HiddenLiteralException.Member("SentinelHolder084.CheckColumn");
    }
    public static class SentinelHolder085 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SentinelHolder085.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("SentinelHolder085.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("SentinelHolder085.Read");
    }
    public static class SentinelHolder105 // method of its first argument
    {
        /// <summary>
        /// One parameter, the receiver. No edition name is produced, so text built from the result
        /// is never formed.
        /// </summary>
        public static string GetEditionName(object a0) => throw HiddenLiteralException.Member("SentinelHolder105.GetEditionName");
    }
    public static class SentinelHolder112 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SentinelHolder112.Read");
    }
    public static class SentinelHolder114 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SentinelHolder114.Read");
    }
    public static class SentinelHolder130 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SentinelHolder130.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("SentinelHolder130.GetValue");
    }
    public static class SentinelHolder135 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SentinelHolder135.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("SentinelHolder135.GetValue");
    }
    public static class SentinelHolder136 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SentinelHolder136.Set");
    }
    public static class SeventhFieldGetter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SeventhFieldGetter.Get");
    }
    public static class SharedHolder001 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SharedHolder001.Read");
    }
    public static class SharedHolder026 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SharedHolder026.Set");
    }
    public static class SharedHolder031 // model property
    {
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("SharedHolder031.GetValue");
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedHolder031.Get");
    }
    public static class SharedHolder050 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SharedHolder050.Set");
    }
    public static class SharedHolder066 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SharedHolder066.Read");
    }
    public static class SharedHolder068 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SharedHolder068.Read");
    }
    public static class SharedHolder078 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedHolder078.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("SharedHolder078.GetValue");
    }
    public static class SharedHolder080 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SharedHolder080.Read");
    }
    public static class SharedHolder094 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SharedHolder094.Read");
    }
    public static class SharedHolder103 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedHolder103.Get");
    }
    public static class SharedHolder128 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedHolder128.Get");
    }
    public static class SharedHolder142 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedHolder142.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("SharedHolder142.GetValue");
    }
    public static class SharedSlot029 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedSlot029.Get");
    }
    public static class SharedSlot042 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedSlot042.Get");
    }
    public static class SharedSlot054 // model property
    {
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("SharedSlot054.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("SharedSlot054.Read");
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedSlot054.Get");
    }
    public static class SharedSlot055 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedSlot055.Get");
    }
    public static class SharedSlot061 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedSlot061.Get");
    }
    public static class SharedSlot066 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedSlot066.Get");
    }
    public static class SharedSlot079 // method of its first argument
    {
        /// <summary>
        /// One parameter only, so a0 is the receiver and nothing else is passed.
        /// </summary>
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("SharedSlot079.GetValue");
    }
    public static class SharedSlot092 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SharedSlot092.Set");
    }
    public static class SharedSlot097 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SharedSlot097.Set");
    }
    public static class SharedSlot100 // method of its first argument
    {
        /// <summary>
        /// Three names on the same one-argument receiver shape, each throwing under its own name.
        /// </summary>
        public static string GetTypeName(object a0) => throw HiddenLiteralException.Member("SharedSlot100.GetTypeName");
        public static string GetDefault(object a0) => throw HiddenLiteralException.Member("SharedSlot100.GetDefault");
        public static string NewId(object a0) => throw HiddenLiteralException.Member("SharedSlot100.NewId");
    }
    public static class SharedSlot108 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedSlot108.Get");
    }
    public static class SharedSlot115 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedSlot115.Get");
    }
    public static class SharedSlot130 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SharedSlot130.Read");
    }
    public static class SharedSlot134 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SharedSlot134.Get");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("SharedSlot134.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("SharedSlot134.Read");
    }
    public static class SharedSlot137 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SharedSlot137.Set");
    }
    public static class SigningModelCodeReader // model property
    {
        /// <summary>
        /// The SigningModel readers share one signature, so the compiler cannot tell a call to one
        /// from a call to another.
        /// </summary>
        public static string Get(object a0) => throw HiddenLiteralException.Member("SigningModelCodeReader.Get");
    }
    public static class SigningModelDateReader // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SigningModelDateReader.Get");
    }
    public static class SigningModelDeviceReader // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SigningModelDeviceReader.Get");
    }
    public static class SigningModelFlagReader // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SigningModelFlagReader.Get");
    }
    public static class SigningModelNameReader // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SigningModelNameReader.Get");
    }
    public static class SigningModelStatusReader // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SigningModelStatusReader.Get");
    }
    public static class SingletonHolder005 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SingletonHolder005.Read");
    }
    public static class SingletonHolder010 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SingletonHolder010.Set");
        public static void SetValue(object a0, object a1) => throw HiddenLiteralException.Member("SingletonHolder010.SetValue");
    }
    public static class SingletonHolder011 // method of its first argument
    {
        /// <summary>
        /// Takes three parameters, one fewer than DataQueryRunner.Query, Holder107.Query and
        /// ScopedHolder028.Query. None of those can be swapped for this one without changing the
        /// call.
        /// </summary>
        public static DataTable QueryTable(object a0, object a1, object a2) => throw HiddenLiteralException.Member("SingletonHolder011.QueryTable");
    }
    public static class SingletonHolder026 // model property
    {
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("SingletonHolder026.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("SingletonHolder026.Read");
        public static string Get(object a0) => throw HiddenLiteralException.Member("SingletonHolder026.Get");
    }
    public static class SingletonHolder032 // model property
    {
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("SingletonHolder032.Invoke");
        public static string Read(object a0) => throw HiddenLiteralException.Member("SingletonHolder032.Read");
        public static string Get(object a0) => throw HiddenLiteralException.Member("SingletonHolder032.Get");
    }
    public static class SingletonHolder039 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SingletonHolder039.Get");
    }
    public static class SingletonHolder052 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SingletonHolder052.Get");
    }
    public static class SingletonHolder074 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SingletonHolder074.Set");
    }
    public static class SingletonHolder114 // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("SingletonHolder114.Read");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("SingletonHolder114.GetValue");
    }
    public static class SingletonHolder115 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SingletonHolder115.Get");
    }
    public static class SingletonHolder123 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SingletonHolder123.Get");
    }
    public static class SingletonHolder126 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SingletonHolder126.Get");
    }
    public static class SingletonHolder128 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SingletonHolder128.Get");
    }
    public static class SingletonHolder131 // call
    {
        /// <summary>
        /// Eight names over one argument, each throwing under its own name. The exception text is
        /// the only way to tell which of them a call site reached.
        /// </summary>
        public static string Format(object a0) => throw HiddenLiteralException.Member("SingletonHolder131.Format");
        /// <summary>
        /// Inside this class the simple name Convert binds to this method. Any body written here
        /// that needs the framework class must spell it System.Convert.
        /// </summary>
        public static string Convert(object a0) => throw HiddenLiteralException.Member("SingletonHolder131.Convert");
        public static string Apply(object a0) => throw HiddenLiteralException.Member("SingletonHolder131.Apply");
        public static string GetShortName(object a0) => throw HiddenLiteralException.Member("SingletonHolder131.GetShortName");
        public static string Transform(object a0) => throw HiddenLiteralException.Member("SingletonHolder131.Transform");
        public static string Invoke(object a0) => throw HiddenLiteralException.Member("SingletonHolder131.Invoke");
        public static string GetCode(object a0) => throw HiddenLiteralException.Member("SingletonHolder131.GetCode");
        public static string Call(object a0) => throw HiddenLiteralException.Member("SingletonHolder131.Call");
    }
    public static class SingletonHolder140 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SingletonHolder140.Set");
    }
    public static class SingletonHolder143 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SingletonHolder143.Set");
    }
    public static class SingletonHolder21 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("SingletonHolder21.Set");
    }
    public static class SingletonHolder23 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SingletonHolder23.Get");
    }
    public static class SingletonHolder28 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SingletonHolder28.Get");
    }
    public static class SingletonHolder3 // method of its first argument
    {
        /// <summary>
        /// Returns string, unlike the Query proxies that return DataTable, so a caller written
        /// against one cannot take the other.
        /// </summary>
        public static string GetDayRecord(object a0, object a1, object a2) => throw HiddenLiteralException.Member("SingletonHolder3.GetDayRecord");
        public static string Query(object a0, object a1, object a2) => throw HiddenLiteralException.Member("SingletonHolder3.Query");
        public static string Invoke(object a0, object a1, object a2) => throw HiddenLiteralException.Member("SingletonHolder3.Invoke");
        public static string Lookup(object a0, object a1, object a2) => throw HiddenLiteralException.Member("SingletonHolder3.Lookup");
    }
    public static class SixthFieldGetter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("SixthFieldGetter.Get");
    }
    public static class StaticHolder017 // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("StaticHolder017.Get");
    }
    public static class StringConverter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("StringConverter.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("StringConverter.GetValue");
    }
    public static class TangoHolder // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("TangoHolder.Read");
    }
    public static class ThirdFieldGetter // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("ThirdFieldGetter.Get");
    }
    public static class TypeSetter // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("TypeSetter.Set");
    }
    public static class TypeSetter2 // model property
    {
        public static void Set(object a0, object a1) => throw HiddenLiteralException.Member("TypeSetter2.Set");
    }
    public static class UpdateFieldReader // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("UpdateFieldReader.Read");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("UpdateFieldReader.GetValue");
    }
    public static class Verbena // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Verbena.Get");
        public static string GetValue(object a0) => throw HiddenLiteralException.Member("Verbena.GetValue");
    }
    public static class VipModelMapper // model property
    {
        /// <summary>
        /// Map and Get share one signature and differ only in the reported name.
        /// </summary>
        public static string Map(object a0) => throw HiddenLiteralException.Member("VipModelMapper.Map");
        public static string Get(object a0) => throw HiddenLiteralException.Member("VipModelMapper.Get");
    }
    public static class VipPhoneReader // model property
    {
        public static string Read(object a0) => throw HiddenLiteralException.Member("VipPhoneReader.Read");
        public static string Get(object a0) => throw HiddenLiteralException.Member("VipPhoneReader.Get");
    }
    public static class Yarrow // model property
    {
        public static string Get(object a0) => throw HiddenLiteralException.Member("Yarrow.Get");
    }
}
