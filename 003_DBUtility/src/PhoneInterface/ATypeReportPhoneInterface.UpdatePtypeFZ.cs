/*
 * Processes one update request from a phone client, whose JSON body is deserialized into a single
 * UpdatePFZ object that the getter helpers read for the SQL text, the procedure parameters and the
 * inserts. The first phase runs two guard queries that can end the call early with their own
 * messages. It then applies up to three conditional updates, works out AI010 and AA002, calls a
 * stored procedure with a large parameter dictionary and runs one more update. A second phase runs
 * only when a follow-up lookup (ACCtable) returns the expected row count. It inserts a record,
 * updates rows with a code taken from another procedure, updates rows per code in two code fields,
 * inserts one row per non-empty field and can store an image sent as base64. AI010 and AA002 are
 * computed in the first phase and reused in the second, so the order of the two phases matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机端到货登记修改包材接口
    /// </summary>
    internal partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
    {
        /// <summary>
        /// 手机端到货登记修改包材接口
        /// </summary>
        public override string UpdatePtypeFZ(string DbName, string BelratorValue)
        {
            // Message is assigned only inside the second phase or its catch blocks. When the
            // second-phase lookup does not return the expected row count, the method returns this
            // empty string.
            string Message = "";
            // Filled from the type lookup in the first phase. It is sent to the stored procedure
            // and again in the second-phase insert, so it must be set before both.
            string AI010 = "";
            // Replaced later by the two-entry parameter set for the procedure that supplies the
            // code used in a second-phase update.
            Dictionary<string, object> Htable = new Dictionary<string, object>();
            // Passed to RunProcedure, and then replaced by whatever ProcedureExecutor.Run returns.
            DataTable Ptypetable = new DataTable();
            // The deserialization sits outside every try block, so a body that Json.NET cannot
            // parse raises an exception from the method itself instead of returning the shared
            // failure string.
            Model.JsonClass.UpdatePFZ jsondata = (Model.JsonClass.UpdatePFZ)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.UpdatePFZ));
            // Reused several times: first as the stored-procedure parameter set, then replaced by
            // a new dictionary before each second-phase insert, so entries never carry over
            // between uses.
            Dictionary<String, Object> fzlisttable = new Dictionary<string, object>();
            // Starting value of AA002. It is overwritten only when at least one of the two code
            // fields equals the default string, as worked out in the branch below.
            string AA002 = StringTable.GetString(39499);
            try
            {
                // First guard. The query is assembled from fixed fragments and two request values,
                // IdFormatter's and StringConverter's, each passed through EscapeSql.
                string[] SqlP = new string[IntConstants.GetIndex(233952)];
                SqlP[IntConstants.GetIndex(233956)] = StringTable.GetString(2029717);
                SqlP[IntConstants.GetIndex(233960)] = EscapeSql(IdFormatter.GetValue(jsondata));
                SqlP[IntConstants.GetIndex(233964)] = StringTable.GetString(2028941);
                SqlP[IntConstants.GetIndex(233968)] = EscapeSql(StringConverter.GetValue(jsondata));
                SqlP[IntConstants.GetIndex(233972)] = StringTable.GetString(3626);
                string SQL = string.Concat(SqlP);
                // Query returns a DataSet. Only the table at the constant index is read, here and
                // in every later Query call.
                DataTable Enotable = DbHelperSQL.getDataBase(DbName).Query(SQL).Tables[IntConstants.GetIndex(233976)];
                // The guard cell is parsed as an int. A value above the constant rejects the
                // request with its own message before anything is written. A missing row or a
                // non-numeric cell throws, and the catch below turns that into the shared failure
                // string.
                if (int.Parse(Enotable.Rows[IntConstants.GetIndex(233980)][IntConstants.GetIndex(233984)].ToString()) > IntConstants.GetIndex(233988))
                {
                    return StringTable.GetString(2027848);
                }

                // Stays empty when the lookup below finds no row. It is passed to the stored
                // procedure either way, under the same key as the column it is read from.
                string foundCode = "";
                // This lookup is keyed only by the escaped StringConverter value and ends with the
                // same closing fragment as the first guard.
                SQL = string.Concat(StringTable.GetString(2029816), EscapeSql(StringConverter.GetValue(jsondata)), StringTable.GetString(3626));
                Enotable = DbHelperSQL.getDataBase(DbName).Query(SQL).Tables[IntConstants.GetIndex(233992)];
                // Only a returned row changes foundCode. With several rows, the row picked by the
                // constant index is used.
                if (Enotable.Rows.Count > IntConstants.GetIndex(233996))
                {
                    foundCode = Enotable.Rows[IntConstants.GetIndex(234000)][StringTable.GetString(2029887)].ToString();
                    string foundName = Enotable.Rows[IntConstants.GetIndex(234004)][StringTable.GetString(2028447)].ToString();
                }

                // Second guard. The escaped StringConverter value appears twice in this query, and
                // the query ends with fragment 4546 rather than 3626.
                string[] SqlcP = new string[IntConstants.GetIndex(234008)];
                SqlcP[IntConstants.GetIndex(234012)] = StringTable.GetString(2027863);
                SqlcP[IntConstants.GetIndex(234016)] = EscapeSql(StringConverter.GetValue(jsondata));
                SqlcP[IntConstants.GetIndex(234020)] = StringTable.GetString(2028941);
                SqlcP[IntConstants.GetIndex(234024)] = EscapeSql(StringConverter.GetValue(jsondata));
                SqlcP[IntConstants.GetIndex(234028)] = StringTable.GetString(4546);
                SQL = string.Concat(SqlcP);
                Enotable = DbHelperSQL.getDataBase(DbName).Query(SQL).Tables[IntConstants.GetIndex(234032)];
                // Same parse-and-compare rule as the first guard. Exceeding the constant returns a
                // different fixed message, and again nothing has been written yet.
                if (int.Parse(Enotable.Rows[IntConstants.GetIndex(234036)][IntConstants.GetIndex(234040)].ToString()) > IntConstants.GetIndex(234044))
                {
                    return StringTable.GetString(2029906);
                }

                // Up to three updates follow. Each runs only when its own request field converts
                // through SingletonHolder116.ToText to non-empty text. All three share the middle
                // fragment 2029978, the StringConverter key and the closing fragment 3626.
                if (SingletonHolder116.ToText(IdFormatter.GetValue(jsondata)) != "")
                {
                    string[] SqldP = new string[IntConstants.GetIndex(234048)];
                    SqldP[IntConstants.GetIndex(234052)] = StringTable.GetString(2029921);
                    SqldP[IntConstants.GetIndex(234056)] = EscapeSql(IdFormatter.GetValue(jsondata));
                    SqldP[IntConstants.GetIndex(234060)] = StringTable.GetString(2029978);
                    SqldP[IntConstants.GetIndex(234064)] = EscapeSql(StringConverter.GetValue(jsondata));
                    SqldP[IntConstants.GetIndex(234068)] = StringTable.GetString(3626);
                    SQL = string.Concat(SqldP);
                    int ret1 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SQL);
                }
                // Uses SharedHolder142's value. That value is also sent to the stored procedure
                // under key 29112, and it later supplies the first part of the image file name.
                if (SingletonHolder116.ToText(SharedHolder142.GetValue(jsondata)) != "")
                {
                    string[] SqleP = new string[IntConstants.GetIndex(234072)];
                    SqleP[IntConstants.GetIndex(234076)] = StringTable.GetString(2030015);
                    SqleP[IntConstants.GetIndex(234080)] = EscapeSql(SharedHolder142.GetValue(jsondata));
                    SqleP[IntConstants.GetIndex(234084)] = StringTable.GetString(2029978);
                    SqleP[IntConstants.GetIndex(234088)] = EscapeSql(StringConverter.GetValue(jsondata));
                    SqleP[IntConstants.GetIndex(234092)] = StringTable.GetString(3626);
                    SQL = string.Concat(SqleP);
                    int ret2 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SQL);
                }
                // Uses InstanceHolder018's value. That value is also sent to the stored procedure
                // and to the second-phase insert under key 2028174.
                if (SingletonHolder116.ToText(InstanceHolder018.GetValue(jsondata)) != "")
                {
                    string[] SqlfP = new string[IntConstants.GetIndex(234096)];
                    SqlfP[IntConstants.GetIndex(234100)] = StringTable.GetString(2030072);
                    SqlfP[IntConstants.GetIndex(234104)] = EscapeSql(InstanceHolder018.GetValue(jsondata));
                    SqlfP[IntConstants.GetIndex(234108)] = StringTable.GetString(2029978);
                    SqlfP[IntConstants.GetIndex(234112)] = EscapeSql(StringConverter.GetValue(jsondata));
                    SqlfP[IntConstants.GetIndex(234116)] = StringTable.GetString(3626);
                    SQL = string.Concat(SqlfP);
                    int ret3 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SQL);
                }

                // typeKey is chosen by which of three fixed values Verbena returns. For example, a
                // return equal to StringTable entry 14008 selects entry 2027990. Any other value
                // leaves typeKey empty, and the lookup still runs with that empty text.
                string typeKey = "";
                if (Verbena.GetValue(jsondata) == StringTable.GetString(12982))
                {
                    typeKey = StringTable.GetString(2027985);
                }
                else if (Verbena.GetValue(jsondata) == StringTable.GetString(14008))
                {
                    typeKey = StringTable.GetString(2027990);
                }
                else if (Verbena.GetValue(jsondata) == StringTable.GetString(14197))
                {
                    typeKey = StringTable.GetString(2028007);
                }
                // typeKey comes only from the string table and never from the request, and it is
                // placed between two fixed fragments without EscapeSql.
                DataTable Typetable = DbHelperSQL.getDataBase(DbName).Query(string.Concat(StringTable.GetString(2028024), typeKey, StringTable.GetString(75))).Tables[IntConstants.GetIndex(234120)];
                // AI010 takes the looked-up cell only when a row exists and that cell is not
                // empty. Both the no-row case and the empty-cell case fall back to StringTable
                // entry 12982.
                if (Typetable.Rows.Count > IntConstants.GetIndex(234124))
                {
                    if (Typetable.Rows[IntConstants.GetIndex(234128)][IntConstants.GetIndex(234132)].ToString() != "")
                    {
                        AI010 = Typetable.Rows[IntConstants.GetIndex(234136)][IntConstants.GetIndex(234140)].ToString();
                    }
                    else
                    {
                        AI010 = StringTable.GetString(12982);
                    }
                }
                else
                {
                    AI010 = StringTable.GetString(12982);
                }

                // A first code field that is blank after trimming is replaced on jsondata through
                // SingletonHolder010.SetValue with entry 12982, the same default AI010 falls back
                // to.
                if (SingletonHolder116.ToText(FirstFieldGetter.GetValue(jsondata)).Trim() == "")
                {
                    SingletonHolder010.SetValue(jsondata, StringTable.GetString(12982));
                }
                // The second code field gets the same treatment through Holder1133.SetValue.
                if (SingletonHolder116.ToText(SecondFieldGetter.GetValue(jsondata)).Trim() == "")
                {
                    Holder1133.SetValue(jsondata, StringTable.GetString(12982));
                }
                // AA002 depends on which code fields equal the default. If both do, AA002 becomes
                // entry 14197. If only the first does, it becomes 14008. If only the second does,
                // it becomes 12982. If neither does, it keeps its starting value 39499. For
                // example, a first field equal to the default and a second field holding any other
                // code gives 14008.
                if (FirstFieldGetter.GetValue(jsondata) == StringTable.GetString(12982))
                {
                    if (SecondFieldGetter.GetValue(jsondata) == StringTable.GetString(12982))
                    {
                        AA002 = StringTable.GetString(14197);
                    }
                    else
                    {
                        AA002 = StringTable.GetString(14008);
                    }
                }
                else if (SecondFieldGetter.GetValue(jsondata) == StringTable.GetString(12982))
                {
                    AA002 = StringTable.GetString(12982);
                }

                // Builds the stored-procedure parameters through Holder0542.Add. The entries mix
                // request values, fixed strings, boxed int constants and the values computed
                // above. Renaming or dropping an entry changes what the procedure receives.
                Holder0542.Add(fzlisttable, StringTable.GetString(248932), StringConverter.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(1226544), StringTable.GetString(2028123));
                Holder0542.Add(fzlisttable, StringTable.GetString(29112), SharedHolder142.GetValue(jsondata));
                // ParameterGetter's value is sent twice, here and under key 1554287 further down.
                Holder0542.Add(fzlisttable, StringTable.GetString(1226581), ParameterGetter.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(29095), IdFormatter.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(1226590), FieldGetter06.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(1226607), SentinelHolder135.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(1226616), FieldGetter08.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(1554190), FieldGetter09.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(1554201), FieldGetter10.GetValue(jsondata));
                // Several entries take the fixed default 12982 instead of a request value.
                Holder0542.Add(fzlisttable, StringTable.GetString(1226644), StringTable.GetString(12982));
                Holder0542.Add(fzlisttable, StringTable.GetString(1226663), SentinelHolder130.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(1554300), SharedHolder078.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(1554319), Holder003.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(1554338), FourthFileNameGetter.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(1554357), FifthFileNameGetter.GetValue(jsondata));
                // When Holder0222 is empty, both this entry and the next fall back to entry 39499.
                // Otherwise this one takes Holder0222's value and the next takes Holder0353's.
                // Holder0222 alone decides both.
                Holder0542.Add(fzlisttable, StringTable.GetString(2028134), (Holder0222.GetValue(jsondata) == "") ? StringTable.GetString(39499) : Holder0222.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028157), (Holder0222.GetValue(jsondata) == "") ? StringTable.GetString(39499) : Holder0353.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(1554236), StringTable.GetString(12982));
                Holder0542.Add(fzlisttable, StringTable.GetString(1554255), StringTable.GetString(12982));
                Holder0542.Add(fzlisttable, StringTable.GetString(1554270), StringTable.GetString(39499));
                Holder0542.Add(fzlisttable, StringTable.GetString(29375), Holder019.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(1554287), ParameterGetter.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028174), InstanceHolder018.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028189), Holder1042.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028212), StringTable.GetString(12982));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028237), StringTable.GetString(39499));
                // AA002 from the branch above. AI010 and foundCode follow at their own keys.
                Holder0542.Add(fzlisttable, StringTable.GetString(2028273), AA002);
                // Sent as an empty string.
                Holder0542.Add(fzlisttable, StringTable.GetString(2028297), "");
                // Numeric entries are boxed ints from IntConstants rather than strings. The
                // second-phase insert reuses several of these keys with string values.
                Holder0542.Add(fzlisttable, StringTable.GetString(2028314), IntConstants.GetIndex(234144));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028327), IntConstants.GetIndex(234148));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028344), IntConstants.GetIndex(234152));
                Holder0542.Add(fzlisttable, StringTable.GetString(2030190), AI010);
                Holder0542.Add(fzlisttable, StringTable.GetString(2028353), IntConstants.GetIndex(234156));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028364), IntConstants.GetIndex(234160));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028373), IntConstants.GetIndex(234164));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028390), IntConstants.GetIndex(234168));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028409), IntConstants.GetIndex(234172));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028428), IntConstants.GetIndex(234176));
                Holder0542.Add(fzlisttable, StringTable.GetString(2030207), IntConstants.GetIndex(234180));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028447), StringTable.GetString(2028464));
                // The two code fields as they stand after the blank-to-default step above.
                Holder0542.Add(fzlisttable, StringTable.GetString(2028485), FirstFieldGetter.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028508), SecondFieldGetter.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028529), IntConstants.GetIndex(234184));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028538), IntConstants.GetIndex(234188));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028547), IntConstants.GetIndex(234192));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028556), IntConstants.GetIndex(234196));
                // Empty when the lookup for foundCode found no row.
                Holder0542.Add(fzlisttable, StringTable.GetString(2029887), foundCode);
                // Five keys that are always sent empty.
                Holder0542.Add(fzlisttable, StringTable.GetString(1554685), "");
                Holder0542.Add(fzlisttable, StringTable.GetString(1554700), "");
                Holder0542.Add(fzlisttable, StringTable.GetString(1554715), "");
                Holder0542.Add(fzlisttable, StringTable.GetString(1554730), "");
                Holder0542.Add(fzlisttable, StringTable.GetString(1554745), "");
                // SentinelHolder035's value. The final first-phase update uses the same value.
                Holder0542.Add(fzlisttable, StringTable.GetString(96339), SentinelHolder035.GetValue(jsondata));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028584), IntConstants.GetIndex(234200));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028605), IntConstants.GetIndex(234204));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028626), IntConstants.GetIndex(234208));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028641), IntConstants.GetIndex(234212));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028658), IntConstants.GetIndex(234216));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028671), IntConstants.GetIndex(234220));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028690), IntConstants.GetIndex(234224));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028715), IntConstants.GetIndex(234228));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028740), IntConstants.GetIndex(234232));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028765), IntConstants.GetIndex(234236));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028790), IntConstants.GetIndex(234240));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028815), IntConstants.GetIndex(234244));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028840), IntConstants.GetIndex(234248));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028865), IntConstants.GetIndex(234252));
                // The last of the numeric entries. Their keys run through 2416423.
                Holder0542.Add(fzlisttable, StringTable.GetString(2030230), IntConstants.GetIndex(234256));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028890), IntConstants.GetIndex(234260));
                Holder0542.Add(fzlisttable, StringTable.GetString(2028905), IntConstants.GetIndex(234264));
                Holder0542.Add(fzlisttable, StringTable.GetString(2030255), IntConstants.GetIndex(234268));
                Holder0542.Add(fzlisttable, StringTable.GetString(2416423), IntConstants.GetIndex(234272));
                // Runs the stored procedure named by entry 2030262 with fzlisttable. The table
                // returned by ProcedureExecutor.Run replaces Ptypetable. An exception here skips
                // the update below and returns the shared failure string.
                Ptypetable = ProcedureExecutor.Run(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2030262), Ptypetable, fzlisttable));

                // Last first-phase write. It combines the escaped SentinelHolder035 value with the
                // StringConverter key and closes with fragment 75.
                string[] SqlPs = new string[IntConstants.GetIndex(234276)];
                SqlPs[IntConstants.GetIndex(234280)] = StringTable.GetString(2030281);
                SqlPs[IntConstants.GetIndex(234284)] = EscapeSql(SentinelHolder035.GetValue(jsondata));
                SqlPs[IntConstants.GetIndex(234288)] = StringTable.GetString(2030336);
                SqlPs[IntConstants.GetIndex(234292)] = EscapeSql(StringConverter.GetValue(jsondata));
                SqlPs[IntConstants.GetIndex(234296)] = StringTable.GetString(75);
                string strsql = string.Concat(SqlPs);
                int ret = DbHelperSQL.getDataBase(DbName).ExecuteSql(strsql);
            }
            catch
            {
                // Any exception from the guards through the final update ends the call here with
                // the shared failure string, the same string later failure paths use.
                return StringTable.GetString(1179193);
            }

            try
            {
                // Second-phase lookup keyed by the escaped StringConverter value. A cell of its
                // result (ACCtable) supplies the code used by the insert, by one file row and by
                // the image storage.
                string accSql = string.Concat(StringTable.GetString(2416448), EscapeSql(StringConverter.GetValue(jsondata)), StringTable.GetString(4546));
                DataTable ACCtable = DbHelperSQL.getDataBase(DbName).Query(accSql).Tables[IntConstants.GetIndex(234300)];
                // The second phase runs only when the row count equals this constant exactly.
                // Otherwise no catch fires, and the method returns the still-empty Message.
                if (ACCtable.Rows.Count == IntConstants.GetIndex(234304))
                {
                    try
                    {
                        // A new dictionary is used so that no procedure parameters end up in this
                        // insert.
                        fzlisttable = new Dictionary<string, object>();
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028256), AI010);
                        // The code taken from ACCtable rather than a request value.
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028972), ACCtable.Rows[IntConstants.GetIndex(234308)][IntConstants.GetIndex(234312)].ToString());
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028273), AA002);
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028174), InstanceHolder018.GetValue(jsondata));
                        // The two code fields again fall back to the default when empty. The first
                        // test converts through SingletonHolder116.ToText, while the second
                        // compares the raw getter value.
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028485), (SingletonHolder116.ToText(FirstFieldGetter.GetValue(jsondata)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FirstFieldGetter.GetValue(jsondata)));
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028508), (SecondFieldGetter.GetValue(jsondata) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(SecondFieldGetter.GetValue(jsondata)));
                        // Eight keys that went to the procedure as int constants are sent here as
                        // the string 39499.
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028690), StringTable.GetString(39499));
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028715), StringTable.GetString(39499));
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028740), StringTable.GetString(39499));
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028765), StringTable.GetString(39499));
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028790), StringTable.GetString(39499));
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028815), StringTable.GetString(39499));
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028840), StringTable.GetString(39499));
                        Holder0542.Add(fzlisttable, StringTable.GetString(2028865), StringTable.GetString(39499));
                        // Four more keys that are sent empty.
                        Holder0542.Add(fzlisttable, StringTable.GetString(1554116), "");
                        Holder0542.Add(fzlisttable, StringTable.GetString(7168), "");
                        Holder0542.Add(fzlisttable, StringTable.GetString(1226590), "");
                        Holder0542.Add(fzlisttable, StringTable.GetString(3607), "");
                        // Inserts into the table named by entry 2028987. An exception from this
                        // insert returns the shared failure string at once, and the steps below do
                        // not run.
                        bool isSaved = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2028987), fzlisttable);
                    }
                    catch
                    {
                        return StringTable.GetString(1179193);
                    }
                    try
                    {
                        Htable = new Dictionary<string, object>();
                        // Two parameters for the procedure named by entry 1174364. Its result
                        // table supplies the code written by the next update.
                        Holder0542.Add(Htable, StringTable.GetString(1174317), StringTable.GetString(1226557));
                        Holder0542.Add(Htable, StringTable.GetString(1174345), "");
                        DataTable codeTable = new DataTable();
                        codeTable = ProcedureExecutor.Run(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1174364), codeTable, Htable));
                        string[] SqlTq = new string[IntConstants.GetIndex(234316)];
                        SqlTq[IntConstants.GetIndex(234320)] = StringTable.GetString(2030127);
                        // A cell of the procedure's result goes straight into the update text. A
                        // result without that row throws, and the outer catch then sets the
                        // failure message.
                        SqlTq[IntConstants.GetIndex(234324)] = codeTable.Rows[IntConstants.GetIndex(234328)][IntConstants.GetIndex(234332)].ToString();
                        SqlTq[IntConstants.GetIndex(234336)] = StringTable.GetString(1174458);
                        SqlTq[IntConstants.GetIndex(234340)] = EscapeSql(StringConverter.GetValue(jsondata));
                        SqlTq[IntConstants.GetIndex(234344)] = StringTable.GetString(1173964);
                        string sqlText = string.Concat(SqlTq);
                        int updated = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlText);
                        // Updates for the first code field. Any exception in this block is
                        // ignored, so the second code field and the inserts after it still run.
                        try
                        {
                            // Runs only when the trimmed value is longer than the constant.
                            if (FirstFieldGetter.GetValue(jsondata).Trim().Length > IntConstants.GetIndex(234348))
                            {
                                // A value containing the separator string is split on a single
                                // char built from a constant. If that char does not occur in the
                                // value, Split returns the whole value as one piece.
                                if (FirstFieldGetter.GetValue(jsondata).Contains(StringTable.GetString(64)))
                                {
                                    string codes = FirstFieldGetter.GetValue(jsondata);
                                    char[] delimiter = new char[IntConstants.GetIndex(234352)];
                                    delimiter[IntConstants.GetIndex(234356)] = (char)IntConstants.GetIndex(234360);
                                    string[] str1 = codes.Split(delimiter);
                                    // The loop starts at one constant and steps by another,
                                    // running one update per visited piece. Each piece is
                                    // converted by ToText and escaped, and it appears twice along
                                    // with the StringConverter key.
                                    int i = IntConstants.GetIndex(234364);
                                    while (i < str1.Length)
                                    {
                                        // A helper is obtained from DbHelperSQL.getDataBase on
                                        // every pass, and each update runs through it separately.
                                        DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                                        string[] SqlU = new string[IntConstants.GetIndex(234368)];
                                        SqlU[IntConstants.GetIndex(234372)] = StringTable.GetString(2030369);
                                        SqlU[IntConstants.GetIndex(234376)] = EscapeSql(StringConverter.GetValue(jsondata));
                                        SqlU[IntConstants.GetIndex(234380)] = StringTable.GetString(2030446);
                                        SqlU[IntConstants.GetIndex(234384)] = EscapeSql(SingletonHolder116.ToText(str1[i]));
                                        SqlU[IntConstants.GetIndex(234388)] = StringTable.GetString(2030477);
                                        SqlU[IntConstants.GetIndex(234392)] = EscapeSql(StringConverter.GetValue(jsondata));
                                        SqlU[IntConstants.GetIndex(234396)] = StringTable.GetString(13738);
                                        SqlU[IntConstants.GetIndex(234400)] = EscapeSql(SingletonHolder116.ToText(str1[i]));
                                        SqlU[IntConstants.GetIndex(234404)] = StringTable.GetString(21909);
                                        int ye = helper.ExecuteNonQuery(string.Concat(SqlU));
                                        i += IntConstants.GetIndex(234408);
                                    }
                                }
                                else
                                {
                                    // The single-value branch uses the whole first field. Its
                                    // third fragment is 2416527, where the loop uses 2030477.
                                    DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                                    string[] SqlW = new string[IntConstants.GetIndex(234412)];
                                    SqlW[IntConstants.GetIndex(234416)] = StringTable.GetString(2030369);
                                    SqlW[IntConstants.GetIndex(234420)] = EscapeSql(StringConverter.GetValue(jsondata));
                                    SqlW[IntConstants.GetIndex(234424)] = StringTable.GetString(2030446);
                                    SqlW[IntConstants.GetIndex(234428)] = EscapeSql(FirstFieldGetter.GetValue(jsondata));
                                    SqlW[IntConstants.GetIndex(234432)] = StringTable.GetString(2416527);
                                    SqlW[IntConstants.GetIndex(234436)] = EscapeSql(StringConverter.GetValue(jsondata));
                                    SqlW[IntConstants.GetIndex(234440)] = StringTable.GetString(13738);
                                    SqlW[IntConstants.GetIndex(234444)] = EscapeSql(FirstFieldGetter.GetValue(jsondata));
                                    SqlW[IntConstants.GetIndex(234448)] = StringTable.GetString(21909);
                                    int ye = helper.ExecuteNonQuery(string.Concat(SqlW));
                                }
                            }
                        }
                        catch
                        {
                        }
                        // Any exception while updating the first code field has already been
                        // ignored, so this block always gets its turn.
                        try
                        {
                            // Same length check, separator test and split as the first code field,
                            // but with its own leading and middle fragments (2084304, 2030760,
                            // 2084379).
                            if (SecondFieldGetter.GetValue(jsondata).Trim().Length > IntConstants.GetIndex(234452))
                            {
                                if (SecondFieldGetter.GetValue(jsondata).Contains(StringTable.GetString(64)))
                                {
                                    string codes = SecondFieldGetter.GetValue(jsondata);
                                    char[] delimiter = new char[IntConstants.GetIndex(234456)];
                                    delimiter[IntConstants.GetIndex(234460)] = (char)IntConstants.GetIndex(234464);
                                    string[] str1 = codes.Split(delimiter);
                                    // The loop start and step come from their own constants,
                                    // separate from the first field's loop.
                                    int i = IntConstants.GetIndex(234468);
                                    while (i < str1.Length)
                                    {
                                        DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                                        string[] SqlX = new string[IntConstants.GetIndex(234472)];
                                        SqlX[IntConstants.GetIndex(234476)] = StringTable.GetString(2084304);
                                        SqlX[IntConstants.GetIndex(234480)] = EscapeSql(StringConverter.GetValue(jsondata));
                                        SqlX[IntConstants.GetIndex(234484)] = StringTable.GetString(2030760);
                                        SqlX[IntConstants.GetIndex(234488)] = EscapeSql(SingletonHolder116.ToText(str1[i]));
                                        SqlX[IntConstants.GetIndex(234492)] = StringTable.GetString(2084379);
                                        SqlX[IntConstants.GetIndex(234496)] = EscapeSql(StringConverter.GetValue(jsondata));
                                        SqlX[IntConstants.GetIndex(234500)] = StringTable.GetString(13738);
                                        SqlX[IntConstants.GetIndex(234504)] = EscapeSql(SingletonHolder116.ToText(str1[i]));
                                        SqlX[IntConstants.GetIndex(234508)] = StringTable.GetString(21909);
                                        int ye = helper.ExecuteNonQuery(string.Concat(SqlX));
                                        i += IntConstants.GetIndex(234512);
                                    }
                                }
                                else
                                {
                                    // The single-value branch ends with fragment 97044, whereas
                                    // the loop closes with 21909.
                                    DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                                    string[] SqlY = new string[IntConstants.GetIndex(234516)];
                                    SqlY[IntConstants.GetIndex(234520)] = StringTable.GetString(2084304);
                                    SqlY[IntConstants.GetIndex(234524)] = EscapeSql(StringConverter.GetValue(jsondata));
                                    SqlY[IntConstants.GetIndex(234528)] = StringTable.GetString(2030760);
                                    SqlY[IntConstants.GetIndex(234532)] = EscapeSql(SecondFieldGetter.GetValue(jsondata));
                                    SqlY[IntConstants.GetIndex(234536)] = StringTable.GetString(2084379);
                                    SqlY[IntConstants.GetIndex(234540)] = EscapeSql(StringConverter.GetValue(jsondata));
                                    SqlY[IntConstants.GetIndex(234544)] = StringTable.GetString(13738);
                                    SqlY[IntConstants.GetIndex(234548)] = EscapeSql(SecondFieldGetter.GetValue(jsondata));
                                    SqlY[IntConstants.GetIndex(234552)] = StringTable.GetString(97044);
                                    int ye = helper.ExecuteNonQuery(string.Concat(SqlY));
                                }
                            }
                        }
                        catch
                        {
                        }
                        // Each of the following blocks inserts one row into the table named by
                        // entry 2029391, and only when its field is non-empty. Each row holds a
                        // distinct fixed type string, a key value and the field's value. Empty
                        // fields produce no row.
                        if (Holder0222.GetValue(jsondata) != "")
                        {
                            fzlisttable = new Dictionary<string, object>();
                            Holder0542.Add(fzlisttable, StringTable.GetString(2029368), StringTable.GetString(1173423));
                            Holder0542.Add(fzlisttable, StringTable.GetString(277953), StringConverter.GetValue(jsondata));
                            Holder0542.Add(fzlisttable, StringTable.GetString(3666), Holder0222.GetValue(jsondata));
                            bool isRun = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fzlisttable);
                        }
                        // SharedHolder078's value, which was also sent to the procedure under key
                        // 1554300.
                        if (SharedHolder078.GetValue(jsondata) != "")
                        {
                            fzlisttable = new Dictionary<string, object>();
                            Holder0542.Add(fzlisttable, StringTable.GetString(2029368), StringTable.GetString(2029424));
                            Holder0542.Add(fzlisttable, StringTable.GetString(277953), StringConverter.GetValue(jsondata));
                            Holder0542.Add(fzlisttable, StringTable.GetString(3666), SharedHolder078.GetValue(jsondata));
                            bool isRun = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fzlisttable);
                        }
                        if (Holder003.GetValue(jsondata) != "")
                        {
                            fzlisttable = new Dictionary<string, object>();
                            Holder0542.Add(fzlisttable, StringTable.GetString(2029368), StringTable.GetString(2029435));
                            Holder0542.Add(fzlisttable, StringTable.GetString(277953), StringConverter.GetValue(jsondata));
                            Holder0542.Add(fzlisttable, StringTable.GetString(3666), Holder003.GetValue(jsondata));
                            bool isRun = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fzlisttable);
                        }
                        // FourthFileNameGetter and FifthFileNameGetter were also sent to the
                        // procedure, under keys 1554338 and 1554357.
                        if (FourthFileNameGetter.GetValue(jsondata) != "")
                        {
                            fzlisttable = new Dictionary<string, object>();
                            Holder0542.Add(fzlisttable, StringTable.GetString(2029368), StringTable.GetString(2029446));
                            Holder0542.Add(fzlisttable, StringTable.GetString(277953), StringConverter.GetValue(jsondata));
                            Holder0542.Add(fzlisttable, StringTable.GetString(3666), FourthFileNameGetter.GetValue(jsondata));
                            bool isRun = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fzlisttable);
                        }
                        if (FifthFileNameGetter.GetValue(jsondata) != "")
                        {
                            fzlisttable = new Dictionary<string, object>();
                            Holder0542.Add(fzlisttable, StringTable.GetString(2029368), StringTable.GetString(2029457));
                            Holder0542.Add(fzlisttable, StringTable.GetString(277953), StringConverter.GetValue(jsondata));
                            Holder0542.Add(fzlisttable, StringTable.GetString(3666), FifthFileNameGetter.GetValue(jsondata));
                            bool isRun = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fzlisttable);
                        }
                        // Unlike the other rows, this one takes its key value from the ACCtable
                        // cell instead of the request's StringConverter value.
                        if (EighthFileNameGetter.GetValue(jsondata) != "")
                        {
                            fzlisttable = new Dictionary<string, object>();
                            Holder0542.Add(fzlisttable, StringTable.GetString(2029368), StringTable.GetString(2030910));
                            Holder0542.Add(fzlisttable, StringTable.GetString(277953), ACCtable.Rows[IntConstants.GetIndex(234556)][IntConstants.GetIndex(234560)].ToString());
                            Holder0542.Add(fzlisttable, StringTable.GetString(3666), EighthFileNameGetter.GetValue(jsondata));
                            bool isRun = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fzlisttable);
                        }
                        // InstanceHolder01 and Holder1273 each add their own row with type strings
                        // 2029468 and 2029479.
                        if (InstanceHolder01.GetValue(jsondata) != "")
                        {
                            fzlisttable = new Dictionary<string, object>();
                            Holder0542.Add(fzlisttable, StringTable.GetString(2029368), StringTable.GetString(2029468));
                            Holder0542.Add(fzlisttable, StringTable.GetString(277953), StringConverter.GetValue(jsondata));
                            Holder0542.Add(fzlisttable, StringTable.GetString(3666), InstanceHolder01.GetValue(jsondata));
                            bool isRun = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fzlisttable);
                        }
                        if (Holder1273.GetValue(jsondata) != "")
                        {
                            fzlisttable = new Dictionary<string, object>();
                            Holder0542.Add(fzlisttable, StringTable.GetString(2029368), StringTable.GetString(2029479));
                            Holder0542.Add(fzlisttable, StringTable.GetString(277953), StringConverter.GetValue(jsondata));
                            Holder0542.Add(fzlisttable, StringTable.GetString(3666), Holder1273.GetValue(jsondata));
                            bool isRun = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fzlisttable);
                        }
                        // A non-empty Holder1023 value is decoded from base64 and stored twice:
                        // first through an image file written to disk and read back, then as the
                        // raw decoded bytes.
                        if (Holder1023.GetValue(jsondata) != "")
                        {
                            try
                            {
                                // Convert.FromBase64String throws on invalid input, and this try
                                // then ignores the whole file step. The second block decodes the
                                // same text again, and the same error there returns the shared
                                // failure string.
                                Bitmap picture = (Bitmap)ScopedHolder045.Create(new MemoryStream(Convert.FromBase64String(Holder1023.GetValue(jsondata))));
                                // The folder under the application base directory is created when
                                // it is missing, before anything is saved.
                                string folder = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
                                if (!Directory.Exists(folder))
                                {
                                    DirectoryInfo dir = Directory.CreateDirectory(folder);
                                }
                                // Both path strings are built from FileNamePart applied to
                                // SharedHolder142's value and IdFormatter's value. They share the
                                // trailing fragment 1224127 but have different leading fragments.
                                string namePartA = FileNamePart(SharedHolder142.GetValue(jsondata));
                                string namePartB = FileNamePart(IdFormatter.GetValue(jsondata));
                                string[] pathParts = new string[IntConstants.GetIndex(234564)];
                                pathParts[IntConstants.GetIndex(234568)] = AppDomain.CurrentDomain.BaseDirectory;
                                pathParts[IntConstants.GetIndex(234572)] = StringTable.GetString(1224075);
                                pathParts[IntConstants.GetIndex(234576)] = namePartA;
                                pathParts[IntConstants.GetIndex(234580)] = namePartB;
                                pathParts[IntConstants.GetIndex(234584)] = StringTable.GetString(1224127);
                                string fullPath = string.Concat(pathParts);
                                string fileName = string.Concat(StringTable.GetString(1224136), namePartA, namePartB, StringTable.GetString(1224127));
                                // picture.Save writes to fileName under the base directory, and
                                // the bitmap is disposed before the read that follows.
                                picture.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
                                picture.Dispose();
                                byte[] bytes;
                                // Opens fullPath with a FileMode given by a constant and reads its
                                // whole length. The length passes through Convert.ToInt32, which
                                // throws for lengths above int.MaxValue.
                                using (FileStream stream = new FileStream(fullPath, (FileMode)IntConstants.GetIndex(234588)))
                                {
                                    bytes = new byte[Sage.LengthOf(stream)];
                                    bytes = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.LengthOf(stream)));
                                }
                                try
                                {
                                    // Checks for an existing row for the ACCtable code and a
                                    // numeric constant. The result decides whether picSql is an
                                    // update or an insert.
                                    object[] SelectParts = new object[IntConstants.GetIndex(234592)];
                                    SelectParts[IntConstants.GetIndex(234596)] = StringTable.GetString(1224167);
                                    SelectParts[IntConstants.GetIndex(234600)] = ACCtable.Rows[IntConstants.GetIndex(234604)][IntConstants.GetIndex(234608)].ToString();
                                    SelectParts[IntConstants.GetIndex(234612)] = StringTable.GetString(1224268);
                                    SelectParts[IntConstants.GetIndex(234616)] = IntConstants.GetIndex(234620);
                                    SelectParts[IntConstants.GetIndex(234624)] = StringTable.GetString(4546);
                                    string picSql = string.Concat(SelectParts);
                                    // More rows than the constant selects the update text.
                                    if (DbHelperSQL.getDataBase(DbName).Query(picSql).Tables[IntConstants.GetIndex(234628)].Rows.Count > IntConstants.GetIndex(234632))
                                    {
                                        object[] UpdateParts = new object[IntConstants.GetIndex(234636)];
                                        UpdateParts[IntConstants.GetIndex(234640)] = StringTable.GetString(1224303);
                                        UpdateParts[IntConstants.GetIndex(234644)] = ACCtable.Rows[IntConstants.GetIndex(234648)][IntConstants.GetIndex(234652)].ToString();
                                        UpdateParts[IntConstants.GetIndex(234656)] = StringTable.GetString(1224430);
                                        UpdateParts[IntConstants.GetIndex(234660)] = IntConstants.GetIndex(234664);
                                        UpdateParts[IntConstants.GetIndex(234668)] = StringTable.GetString(4546);
                                        picSql = string.Concat(UpdateParts);
                                    }
                                    else
                                    {
                                        // Otherwise the insert text is built by SqlFormatter from
                                        // its head fragment, the code, a boxed int and the current
                                        // local time as formatted by DateFormatter.
                                        string insertHead = StringTable.GetString(1224465);
                                        string insertCode = ACCtable.Rows[IntConstants.GetIndex(234672)][IntConstants.GetIndex(234676)].ToString();
                                        object insertKind = IntConstants.GetIndex(234680);
                                        DateTime now = DateTime.Now;
                                        picSql = SqlFormatter.Format(insertHead, insertCode, insertKind, DateFormatter.Format(ref now));
                                    }
                                    // The bytes read back from disk are passed along with picSql.
                                    // Any exception from this step is ignored.
                                    int saved = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(picSql, bytes);
                                }
                                catch
                                {
                                }
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                // The raw decoded bytes, not the bytes of the file saved above,
                                // are bound through ParameterFactory.Create under the name from
                                // entry 3258.
                                byte[] bDataAcc = Convert.FromBase64String(Holder1023.GetValue(jsondata));
                                SqlParameter[] ParAcc = new SqlParameter[IntConstants.GetIndex(234684)];
                                ParAcc[IntConstants.GetIndex(234688)] = ParameterFactory.Create(StringTable.GetString(3258), bDataAcc);
                                // A statement keyed by the ACCtable code runs first, and the
                                // parameterized statement follows.
                                sqlText = string.Concat(StringTable.GetString(2029492), ACCtable.Rows[IntConstants.GetIndex(234692)][IntConstants.GetIndex(234696)].ToString(), StringTable.GetString(97044));
                                int ret = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlText);
                                string[] SqlAcc = new string[IntConstants.GetIndex(234700)];
                                SqlAcc[IntConstants.GetIndex(234704)] = StringTable.GetString(2029579);
                                SqlAcc[IntConstants.GetIndex(234708)] = ACCtable.Rows[IntConstants.GetIndex(234712)][IntConstants.GetIndex(234716)].ToString();
                                SqlAcc[IntConstants.GetIndex(234720)] = StringTable.GetString(2029652);
                                SqlAcc[IntConstants.GetIndex(234724)] = ACCtable.Rows[IntConstants.GetIndex(234728)][IntConstants.GetIndex(234732)].ToString();
                                SqlAcc[IntConstants.GetIndex(234736)] = StringTable.GetString(75);
                                sqlText = string.Concat(SqlAcc);
                                // Only this statement receives ParAcc, and its text passes through
                                // SingletonHolder116.ToText before it runs.
                                int inserted = DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(sqlText), ParAcc);
                            }
                            catch
                            {
                                // Unlike the ignored file step, a failure here returns the shared
                                // failure string at once, so the success message is never set.
                                return StringTable.GetString(1179193);
                            }
                        }
                        // Reached only if no step above hit a catch that returns or sets the
                        // failure message.
                        Message = StringTable.GetString(1179186);
                    }
                    catch
                    {
                        // Covers the code procedure, its update, the inserts and the image step.
                        // The failure string is returned through Message rather than directly.
                        Message = StringTable.GetString(1179193);
                    }
                }
            }
            catch
            {
                // Covers the second-phase lookup itself, such as a failing query or a missing
                // result table.
                Message = StringTable.GetString(1179193);
            }
            // The method's final return. It carries success, the shared failure string, or an
            // empty string when the row-count check did not match.
            return Message;
        }
    }
}
