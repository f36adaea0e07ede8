/*
 * Runs a fixed series of SQL batches against the database chosen by DbName, then, for one typeid
 * value, copies a set of query results through DbTable.ISunTable. Every statement text and numeric
 * bound comes from StringTable and IntConstants lookups, so the SQL itself is not visible in this
 * code. The steps run strictly in order. A negative ExecuteNonQuery result, or a false from
 * ExistsObjectId or ISunTable, ends the method with false, so later steps never run. EditionName
 * decides which statement variants are appended or selected along the way.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Text;
using System.Security.Cryptography;
using System.Data.SQLite;
using Support;
namespace DBUtility.PhoneInterface
{
public partial class ERPV3IISolrarel : BasePhoneInterface
{
/// <summary>
/// DbName is resolved through DbHelperSQL.getDataBase again for every call. connectstr and
/// EditionName are passed through unchanged to each ISunTable call, and typeid only gates the copy
/// phase at the end.
/// </summary>
public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
{
// r starts false, so every early return before the existence check reports failure.
Boolean r = false;

StringBuilder strSql = new StringBuilder();
strSql.Length = 0;
strSql.Append(StringTable.GetString(1935351));
int resultInt = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString());
if (resultInt < 0)
{
return r;
}
string strtable = "";
int k;
// k runs from one IntConstants bound up to another by a fixed step. Because strSql is cleared at
// the top of each pass, every k yields its own statement, executed on its own.
for (k = IntConstants.GetIndex(195380); k < IntConstants.GetIndex(195432); k += IntConstants.GetIndex(195428))
{
strSql.Length = 0;
// Values of k below a threshold take one name format and the rest take another. Either way k is
// placed into the name.
if (k < IntConstants.GetIndex(195388))
{
strtable = ScopedHolder092.Format(StringTable.GetString(189105), k);
}
else
{
strtable = ScopedHolder092.Format(StringTable.GetString(1259912), k);
}
strSql.Append(StringTable.GetString(1935412));
// The seven parts alternate fixed text with values: first the formatted name, then k twice.
object[] insertParts = new object[7];
insertParts[0] = StringTable.GetString(1260063);
insertParts[1] = strtable;
insertParts[2] = StringTable.GetString(1260082);
insertParts[3] = k;
insertParts[4] = StringTable.GetString(1260113);
insertParts[5] = k;
insertParts[6] = StringTable.GetString(1935586);
strSql.Append(string.Concat(insertParts));
resultInt = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString());
// A failure for any k stops the loop and the method. Statements already run for smaller k stay
// applied.
if (resultInt < 0)
{
return r;
}
}
// The builder is cleared once, outside the loop, so each pass appends its statement to the same
// text. All passes then run as one batch after the loop.
strSql.Length = 0;
int n;
for (n = IntConstants.GetIndex(195440); n < IntConstants.GetIndex(195480); n += IntConstants.GetIndex(195476))
{
strSql.Append(StringTable.GetString(1260142));
// n is spliced into three positions of each appended statement.
object[] logParts = new object[7];
logParts[0] = StringTable.GetString(1260288);
logParts[1] = n;
logParts[2] = StringTable.GetString(1260315);
logParts[3] = n;
logParts[4] = StringTable.GetString(1260344);
logParts[5] = n;
logParts[6] = StringTable.GetString(16124);
strSql.Append(string.Concat(logParts));
}
resultInt = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString());
if (resultInt < 0)
{
return r;
}
strSql.Length = 0;
strSql.Append(StringTable.GetString(1259919));
strSql.Append(StringTable.GetString(1260371));
// A second statement joins this batch only for these three edition values.
if (EditionName == StringTable.GetString(1477) || EditionName == StringTable.GetString(1554) || EditionName == StringTable.GetString(1502))
{
strSql.Append(StringTable.GetString(1259919));
strSql.Append(StringTable.GetString(1260458));
}
resultInt = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString());
if (resultInt < 0)
{
return r;
}
strSql.Length = 0;
// Three statements, each preceded by the same fragment, run as a single batch.
strSql.Append(StringTable.GetString(1259919));
strSql.Append(StringTable.GetString(1260541));
strSql.Append(StringTable.GetString(1259919));
strSql.Append(StringTable.GetString(1260632));
strSql.Append(StringTable.GetString(1259919));
strSql.Append(StringTable.GetString(1260719));
resultInt = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString());
if (resultInt < 0)
{
return r;
}
strSql.Length = 0;
strSql.Append(StringTable.GetString(1260810));
resultInt = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString());
if (resultInt < 0)
{
return r;
}
// This extra statement runs only for these six edition values. Any other edition skips it without
// affecting r.
if (EditionName == StringTable.GetString(1427) || EditionName == StringTable.GetString(1502) || EditionName == StringTable.GetString(1527) || EditionName == StringTable.GetString(1452) || EditionName == StringTable.GetString(1554) || EditionName == StringTable.GetString(1477))
{
strSql.Length = 0;
strSql.Append(StringTable.GetString(1260917));
resultInt = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString());
if (resultInt < 0)
{
return r;
}
}
// A fresh builder replaces the old one, so nothing from earlier batches carries over.
strSql = new StringBuilder();
strSql.Append(StringTable.GetString(1586121));
strSql.Append(StringTable.GetString(1261288));
strSql.Append(StringTable.GetString(1261426));
resultInt = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString());
strSql = new StringBuilder();
strSql.Append(StringTable.GetString(1261606));
string logFormat = StringTable.GetString(1935605);
// The local time at the moment of the call is formatted and embedded into the statement text. Each
// run therefore writes a different value.
DateTime now = DateTime.Now;
strSql.Append(string.Concat(logFormat, now.ToString(StringTable.GetString(21734)), StringTable.GetString(3626)));
strSql.Append(StringTable.GetString(1261906));
strSql.Append(StringTable.GetString(1262003));
strSql.Append(StringTable.GetString(1262231));
strSql.Append(StringTable.GetString(1262328));
resultInt = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString());
if (resultInt < 0)
{
return r;
}
// r now reflects whether an object of the named key with type code U exists. If it doesn't, the
// method returns false before any copying.
r = DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U");
if (!r)
{
return r;
}
// The copy phase runs only for this typeid. Any other value skips straight to returning true once
// the setup batches have passed.
if (typeid == StringTable.GetString(14008))
{
string sqlText = "";
// This one edition uses different SQL texts for the same three target keys that the else branch
// fills.
if (EditionName == StringTable.GetString(1049))
{
sqlText = StringTable.GetString(1262693);
// Each ISunTable call gets the database, the SQL text, a second key string, connectstr and
// EditionName. A false result ends the method immediately.
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1263465), connectstr, EditionName);
if (!r)
{
return false;
}
sqlText = StringTable.GetString(1935771);
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1264526), connectstr, EditionName);
if (!r)
{
return false;
}
sqlText = StringTable.GetString(1936819);
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1265535), connectstr, EditionName);
if (!r)
{
return false;
}
}
else
{
sqlText = StringTable.GetString(1265548);
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1263465), connectstr, EditionName);
if (!r)
{
return false;
}
sqlText = StringTable.GetString(1937825);
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1264526), connectstr, EditionName);
if (!r)
{
return false;
}
sqlText = StringTable.GetString(1938891);
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1265535), connectstr, EditionName);
if (!r)
{
return false;
}
}
// This five-edition set recurs in the next four branches. Each branch picks between two SQL texts
// while keeping the same target key.
if (EditionName == StringTable.GetString(1452) || EditionName == StringTable.GetString(1554) || EditionName == StringTable.GetString(1477) || EditionName == StringTable.GetString(1502) || EditionName == StringTable.GetString(1527))
{
sqlText = StringTable.GetString(1939915);
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1270053), connectstr, EditionName);
if (!r)
{
return false;
}
}
else
{
sqlText = StringTable.GetString(1942253);
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1270053), connectstr, EditionName);
if (!r)
{
return false;
}
}
sqlText = StringTable.GetString(1589330);
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1271557), connectstr, EditionName);
if (!r)
{
return false;
}
sqlText = StringTable.GetString(1943437);
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1274282), connectstr, EditionName);
if (!r)
{
return false;
}
if (EditionName == StringTable.GetString(1452) || EditionName == StringTable.GetString(1554) || EditionName == StringTable.GetString(1477) || EditionName == StringTable.GetString(1502) || EditionName == StringTable.GetString(1527))
{
sqlText = StringTable.GetString(1945375);
}
else
{
sqlText = StringTable.GetString(1947521);
}
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1279363), connectstr, EditionName);
if (!r)
{
return false;
}
if (EditionName == StringTable.GetString(1452) || EditionName == StringTable.GetString(1554) || EditionName == StringTable.GetString(1477) || EditionName == StringTable.GetString(1502) || EditionName == StringTable.GetString(1527))
{
sqlText = StringTable.GetString(1949647);
}
else
{
sqlText = StringTable.GetString(1950223);
}
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1280682), connectstr, EditionName);
if (!r)
{
return false;
}
if (EditionName == StringTable.GetString(1452) || EditionName == StringTable.GetString(1554) || EditionName == StringTable.GetString(1477) || EditionName == StringTable.GetString(1502) || EditionName == StringTable.GetString(1527))
{
sqlText = StringTable.GetString(1950795);
}
else
{
sqlText = StringTable.GetString(1951183);
}
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1281475), connectstr, EditionName);
if (!r)
{
return false;
}
if (EditionName == StringTable.GetString(1452) || EditionName == StringTable.GetString(1554) || EditionName == StringTable.GetString(1477) || EditionName == StringTable.GetString(1502) || EditionName == StringTable.GetString(1527))
{
sqlText = StringTable.GetString(1951567);
}
else
{
sqlText = StringTable.GetString(1951967);
}
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1282286), connectstr, EditionName);
if (!r)
{
return false;
}
// filesql1 is built from fixed fragments. Exactly one fragment in the middle is optional.
StringBuilder filesql1 = new StringBuilder();
filesql1.Append(StringTable.GetString(1282307));
filesql1.Append(StringTable.GetString(1282511));
filesql1.Append(StringTable.GetString(1282765));
filesql1.Append(StringTable.GetString(1952365));
filesql1.Append(StringTable.GetString(1283251));
filesql1.Append(StringTable.GetString(1952601));
// The optional fragment is added only when a scalar lookup differs from a fixed string.
// Convert.ToString maps a null scalar to an empty string before the comparison.
if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(StringTable.GetString(1237843), IntConstants.GetIndex(195580))) != StringTable.GetString(39499))
{
filesql1.Append(StringTable.GetString(1952769));
}
filesql1.Append(StringTable.GetString(1283632));
filesql1.Append(StringTable.GetString(1283695));
filesql1.Append(StringTable.GetString(1952987));
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), filesql1.ToString(), StringTable.GetString(1283966), connectstr, EditionName);
if (!r)
{
return false;
}
// The remaining three copies run for every edition within this typeid branch, in this order.
sqlText = StringTable.GetString(1245502);
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1283989), connectstr, EditionName);
if (!r)
{
return false;
}
sqlText = StringTable.GetString(1246688);
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1284030), connectstr, EditionName);
if (!r)
{
return false;
}
sqlText = StringTable.GetString(1953104);
r = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlText, StringTable.GetString(1284395), connectstr, EditionName);
if (!r)
{
return false;
}
}
// Reached only after every step that returns false on failure has passed.
return true;
}
}
}
