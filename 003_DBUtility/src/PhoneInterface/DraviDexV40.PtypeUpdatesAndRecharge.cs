/*
 * Runs database work for a phone interface against a database chosen by name on each call. One
 * path builds a report query from text fragments kept in the string table. The caller's start and
 * end times are escaped and spliced into that query several times, and one result table is
 * returned. Another path reads product fields from a JSON payload. It passes them to a stored
 * procedure as named parameters, then runs a second formatted statement built from escaped fields
 * of the same payload.
 */
namespace DBUtility.PhoneInterface
{
    using Model.JsonClass;
    using Support;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    public partial class DraviDexV40 : DBUtility.PhoneInterface.BasePhoneInterface
    {
        /// <summary>
        /// Builds the whole query text in one builder, runs it once, and hands back a single table
        /// from the result set.
        /// </summary>
        public override DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime)
        {
            StringBuilder builder = new StringBuilder(2000);
            // Both times go straight into the SQL text by concatenation, so they are escaped once
            // here before their first use; each block below reuses the escaped values.
            StartTime = EscapeSql(StartTime); EndTime = EscapeSql(EndTime);
            builder.Append(StringTable.GetString(1232013));
            builder.Append(StringTable.GetString(2973182));
            builder.Append(StringTable.GetString(1232459));
            // Each block here and below follows one pattern: a leading fragment, the start time, a
            // shared separator fragment, the end time, and a closing fragment. Only the leading
            // and closing fragments differ from block to block.
            string[] values = new string[] { StringTable.GetString(1232496), StartTime, StringTable.GetString(1232531), EndTime, StringTable.GetString(1232566) };
            builder.Append(string.Concat(values));
            builder.Append(StringTable.GetString(1926400));
            string[] objArray4 = new string[] { StringTable.GetString(1232992), StartTime, StringTable.GetString(1232531), EndTime, StringTable.GetString(1233057) };
            builder.Append(string.Concat(objArray4));
            builder.Append(StringTable.GetString(1926818));
            string[] objArray5 = new string[] { StringTable.GetString(1233491), StartTime, StringTable.GetString(1232531), EndTime, StringTable.GetString(1233556) };
            builder.Append(string.Concat(objArray5));
            builder.Append(StringTable.GetString(1233567));
            builder.Append(StringTable.GetString(1927248));
            string[] objArray6 = new string[] { StringTable.GetString(1232496), StartTime, StringTable.GetString(1232531), EndTime, StringTable.GetString(1233989) };
            builder.Append(string.Concat(objArray6));
            builder.Append(StringTable.GetString(1234000));
            builder.Append(StringTable.GetString(1927363));
            string[] objArray7 = new string[] { StringTable.GetString(1927759), StartTime, StringTable.GetString(1232531), EndTime, StringTable.GetString(1234493) };
            builder.Append(string.Concat(objArray7));
            builder.Append(StringTable.GetString(1927856));
            string[] objArray8 = new string[] { StringTable.GetString(1928242), StartTime, StringTable.GetString(1232531), EndTime, StringTable.GetString(2973540) };
            builder.Append(string.Concat(objArray8));
            // The position comes from IntConstants.GetIndex. If the query returns no table at that
            // position, the indexer throws instead of returning null.
            return DbHelperSQL.getDataBase(DbName).Query(builder.ToString()).Tables[IntConstants.GetIndex(267912)];
        }

        public override string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode)
        {
            throw Ash.Create();
        }

        public override string UpdatePtype(string DbName, string BelratorValue)
        {
            // The payload text must be JSON that maps onto UpdateP. Every value passed to the
            // database below is read from this one object.
            UpdateP p = Newtonsoft.Json.JsonConvert.DeserializeObject<UpdateP>(BelratorValue);
            // Maps procedure parameter names, taken from the string table, to their values.
            // Dictionary.Add throws on a repeated key, so every name added below must be distinct.
            Dictionary<string, object> values = new Dictionary<string, object>();
            Dictionary<string, object> dicWhere = new Dictionary<string, object>();
            DataTable table = new DataTable();
            values.Add(StringTable.GetString(228740), UpdateFieldReader.Read(p));
            values.Add(StringTable.GetString(29095), SingletonHolder114.Read(p));
            // Holder0783 feeds two parameters, this one and the next, with the same value.
            values.Add(StringTable.GetString(29112), Holder0783.Read(p));
            values.Add(StringTable.GetString(1226581), Holder0783.Read(p));
            values.Add(StringTable.GetString(1226590), SharedHolder094.Read(p));
            values.Add(StringTable.GetString(1226607), SharedHolder066.Read(p));
            values.Add(StringTable.GetString(1226616), Holder0883.Read(p));
            values.Add(StringTable.GetString(1554190), Holder017.Read(p));
            values.Add(StringTable.GetString(1554201), TangoHolder.Read(p));
            values.Add(StringTable.GetString(1226644), SentinelHolder023.Read(p));
            values.Add(StringTable.GetString(1226663), Holder0143.Read(p));
            values.Add(StringTable.GetString(2973551), Bluebell.Read(p));
            values.Add(StringTable.GetString(2973570), Holder0482.Read(p));
            values.Add(StringTable.GetString(2973589), SharedHolder001.Read(p));
            values.Add(StringTable.GetString(2973608), SentinelHolder061.Read(p));
            values.Add(StringTable.GetString(2973627), Holder0802.Read(p));
            // This parameter and several others below get one fixed string-table value instead of
            // a field from the payload.
            values.Add(StringTable.GetString(1226682), StringTable.GetString(39499));
            values.Add(StringTable.GetString(2973646), StringTable.GetString(39499));
            values.Add(StringTable.GetString(29375), Holder0292.Read(p));
            values.Add(StringTable.GetString(1226740), StringTable.GetString(39499));
            values.Add(StringTable.GetString(1226765), StringTable.GetString(39499));
            values.Add(StringTable.GetString(1226788), SentinelHolder006.Read(p));
            values.Add(StringTable.GetString(1226807), StringTable.GetString(39499));
            values.Add(StringTable.GetString(1226824), StringTable.GetString(39499));
            values.Add(StringTable.GetString(1226847), StringTable.GetString(39499));
            values.Add(StringTable.GetString(1226568), Holder0202.Read(p));
            // The stored procedure runs before the formatted statement below, so both writes rely
            // on the same payload in this order.
            table = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2973673), table, values));
            StringBuilder builder = new StringBuilder(2000);
            StringBuilder builder2 = builder;
            // Twelve payload fields are each escaped, because AppendFormat places them into the
            // statement text by position 0 to 11. A placeholder above 11 in the format string
            // would throw FormatException. The value from UpdateFieldReader also went to the
            // procedure as its first parameter.
            object[] args = new object[] { EscapeSql(FieldReaderA.Read(p)), EscapeSql(FieldReaderB.Read(p)), EscapeSql(SharedHolder080.Read(p)), EscapeSql(SentinelHolder114.Read(p)), EscapeSql(SharedSlot130.Read(p)), EscapeSql(FieldReaderC.Read(p)), EscapeSql(FieldReaderD.Read(p)), EscapeSql(SentinelHolder112.Read(p)), EscapeSql(SingletonHolder005.Read(p)), EscapeSql(Holder047.Read(p)), EscapeSql(UpdateFieldReader.Read(p)), EscapeSql(Ember.Read(p)) };
            builder2.AppendFormat(StringTable.GetString(2973694), args);
            int num = DbHelperSQL.getDataBase(DbName).ExecuteSql(builder.ToString());
            // Every call that reaches this line returns the same fixed string-table entry.
            // Failures from the procedure or the statement surface as exceptions instead.
            return StringTable.GetString(1179186);
        }

        public override string UpdatePtypeFZ(string DbName, string BelratorValue)
        {
            throw Ash.Create();
        }
    }
}
