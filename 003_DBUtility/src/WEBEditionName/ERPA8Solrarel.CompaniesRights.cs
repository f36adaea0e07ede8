/*
 * Builds and runs the queries behind the company rights listing and an update through a stored
 * procedure for this edition's database. GetWTCompaniesRights assembles SQL text from StringTable
 * fragments and escaped caller values. It picks one of four layouts by the user id and, for other
 * users, by a scalar lookup against the same database, then returns one table from the result.
 * UpdateWLTCompaniesRights passes its arguments as parameters to a stored procedure and maps the
 * reported count to one of two integer codes. Both methods resolve the database by DBName on each
 * call and keep no state between calls.
 */
using DBUtility.WEBEditionName;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Model;
using Newtonsoft.Json;
using Support;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// A8旗舰版授权信息
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// The SQL is built as plain text: ParId and UserId reach it only through EscapeSqlValue,
        /// and every other fragment comes from StringTable.
        /// </summary>
        public override DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string sqlappend = "";
            string T_CPWZT = "";
            string T_GBJS = "";
            string T_ZDRQ = "";
            string A8QYMC = "";
            string T_EXTRA = "";
            // A null ParId is not equal to the empty string, so it also takes this branch and is
            // passed to EscapeSqlValue.
            if (ParId != "")
            {
                T_CPWZT = string.Concat(StringTable.GetString(40111), EscapeSqlValue(ParId), StringTable.GetString(75));
            }
            // An empty ParId uses a fixed fragment instead of a filter built around a caller
            // value.
            if (ParId == "")
            {
                T_CPWZT = StringTable.GetString(40140);
            }
            // These fragments are shared by every layout below, and T_GBJS is placed more than
            // once in most of them.
            T_GBJS = StringTable.GetString(40177);
            T_ZDRQ = StringTable.GetString(40198);
            A8QYMC = StringTable.GetString(38768);
            T_EXTRA = StringTable.GetString(38787);
            // The comparison is ordinal and case-sensitive, and a match skips the employee lookup
            // entirely.
            if (UserId == StringTable.GetString(38804))
            {
                // The array size and slot positions come from IntConstants. string.Concat joins
                // the slots in index order and treats an unfilled slot as empty text, so each
                // piece must land in its intended slot.
                string[] arr = new string[IntConstants.GetIndex(8256)];
                arr[IntConstants.GetIndex(8260)] = StringTable.GetString(40217);
                arr[IntConstants.GetIndex(8264)] = T_GBJS;
                arr[IntConstants.GetIndex(8268)] = StringTable.GetString(40266);
                arr[IntConstants.GetIndex(8272)] = T_ZDRQ;
                arr[IntConstants.GetIndex(8276)] = StringTable.GetString(38866);
                arr[IntConstants.GetIndex(8280)] = T_EXTRA;
                arr[IntConstants.GetIndex(8284)] = StringTable.GetString(38885);
                arr[IntConstants.GetIndex(8288)] = T_GBJS;
                arr[IntConstants.GetIndex(8292)] = StringTable.GetString(38908);
                arr[IntConstants.GetIndex(8296)] = A8QYMC;
                arr[IntConstants.GetIndex(8300)] = StringTable.GetString(40285);
                arr[IntConstants.GetIndex(8304)] = T_GBJS;
                arr[IntConstants.GetIndex(8308)] = StringTable.GetString(40433);
                arr[IntConstants.GetIndex(8312)] = EscapeSqlValue(UserId);
                arr[IntConstants.GetIndex(8316)] = StringTable.GetString(40470);
                arr[IntConstants.GetIndex(8320)] = T_CPWZT;
                arr[IntConstants.GetIndex(8324)] = StringTable.GetString(39176);
                arr[IntConstants.GetIndex(8328)] = T_EXTRA;
                // string.Format receives an argument array whose elements are all null, so any
                // placeholder formats as empty text. A stray brace, or a placeholder index past
                // the array's length, would throw FormatException.
                sqlappend = string.Format(string.Concat(arr), new object[IntConstants.GetIndex(8332)]);
            }
            else
            {
                // The lookup embeds the escaped UserId. Convert.ToString turns a null or DBNull
                // result into an empty string, so a missing row still yields a string to compare
                // rather than an exception.
                string btSql = string.Concat(StringTable.GetString(40517), EscapeSqlValue(UserId), StringTable.GetString(39298));
                string EmpCheckSql = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(btSql, IntConstants.GetIndex(8336)));
                // The two recognised lookup results select layouts that differ only in the
                // fragment placed before T_CPWZT. Neither layout embeds UserId again.
                if (EmpCheckSql == StringTable.GetString(14008))
                {
                    string[] arr = new string[IntConstants.GetIndex(8340)];
                    arr[IntConstants.GetIndex(8344)] = StringTable.GetString(40618);
                    arr[IntConstants.GetIndex(8348)] = T_GBJS;
                    arr[IntConstants.GetIndex(8352)] = StringTable.GetString(40266);
                    arr[IntConstants.GetIndex(8356)] = T_ZDRQ;
                    arr[IntConstants.GetIndex(8360)] = StringTable.GetString(38866);
                    arr[IntConstants.GetIndex(8364)] = T_EXTRA;
                    arr[IntConstants.GetIndex(8368)] = StringTable.GetString(38885);
                    arr[IntConstants.GetIndex(8372)] = T_GBJS;
                    arr[IntConstants.GetIndex(8376)] = StringTable.GetString(38908);
                    arr[IntConstants.GetIndex(8380)] = A8QYMC;
                    arr[IntConstants.GetIndex(8384)] = StringTable.GetString(40669);
                    arr[IntConstants.GetIndex(8388)] = T_CPWZT;
                    arr[IntConstants.GetIndex(8392)] = StringTable.GetString(39176);
                    arr[IntConstants.GetIndex(8396)] = T_EXTRA;
                    sqlappend = string.Format(string.Concat(arr), new object[IntConstants.GetIndex(8400)]);
                }
                else if (EmpCheckSql == StringTable.GetString(39499))
                {
                    string[] arr = new string[IntConstants.GetIndex(8404)];
                    arr[IntConstants.GetIndex(8408)] = StringTable.GetString(40618);
                    arr[IntConstants.GetIndex(8412)] = T_GBJS;
                    arr[IntConstants.GetIndex(8416)] = StringTable.GetString(40266);
                    arr[IntConstants.GetIndex(8420)] = T_ZDRQ;
                    arr[IntConstants.GetIndex(8424)] = StringTable.GetString(38866);
                    arr[IntConstants.GetIndex(8428)] = T_EXTRA;
                    arr[IntConstants.GetIndex(8432)] = StringTable.GetString(38885);
                    arr[IntConstants.GetIndex(8436)] = T_GBJS;
                    arr[IntConstants.GetIndex(8440)] = StringTable.GetString(38908);
                    arr[IntConstants.GetIndex(8444)] = A8QYMC;
                    arr[IntConstants.GetIndex(8448)] = StringTable.GetString(40776);
                    arr[IntConstants.GetIndex(8452)] = T_CPWZT;
                    arr[IntConstants.GetIndex(8456)] = StringTable.GetString(39176);
                    arr[IntConstants.GetIndex(8460)] = T_EXTRA;
                    sqlappend = string.Format(string.Concat(arr), new object[IntConstants.GetIndex(8464)]);
                }
                else
                {
                    // Any other lookup result uses a layout that, like the first branch, embeds
                    // the escaped UserId a second time next to T_GBJS.
                    string[] arr = new string[IntConstants.GetIndex(8468)];
                    arr[IntConstants.GetIndex(8472)] = StringTable.GetString(40881);
                    arr[IntConstants.GetIndex(8476)] = T_GBJS;
                    arr[IntConstants.GetIndex(8480)] = StringTable.GetString(40266);
                    arr[IntConstants.GetIndex(8484)] = T_ZDRQ;
                    arr[IntConstants.GetIndex(8488)] = StringTable.GetString(38866);
                    arr[IntConstants.GetIndex(8492)] = T_EXTRA;
                    arr[IntConstants.GetIndex(8496)] = StringTable.GetString(38885);
                    arr[IntConstants.GetIndex(8500)] = T_GBJS;
                    arr[IntConstants.GetIndex(8504)] = StringTable.GetString(38908);
                    arr[IntConstants.GetIndex(8508)] = A8QYMC;
                    arr[IntConstants.GetIndex(8512)] = StringTable.GetString(40932);
                    arr[IntConstants.GetIndex(8516)] = T_GBJS;
                    arr[IntConstants.GetIndex(8520)] = StringTable.GetString(39094);
                    arr[IntConstants.GetIndex(8524)] = EscapeSqlValue(UserId);
                    arr[IntConstants.GetIndex(8528)] = StringTable.GetString(40470);
                    arr[IntConstants.GetIndex(8532)] = T_CPWZT;
                    arr[IntConstants.GetIndex(8536)] = StringTable.GetString(39176);
                    arr[IntConstants.GetIndex(8540)] = T_EXTRA;
                    sqlappend = string.Format(string.Concat(arr), new object[IntConstants.GetIndex(8544)]);
                }
            }
            // The text runs against the DBName database. The DataSet is indexed at a fixed table
            // position, so a query that yields fewer tables would throw.
            return DbHelperSQL.getDataBase(DBName).Query(sqlappend).Tables[IntConstants.GetIndex(8548)];
        }

        /// <summary>
        /// Sends the edition name, BCode, BZT and user to a stored procedure and reports the
        /// outcome as one of two integer codes.
        /// </summary>
        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            // This StringTable text is bound as a parameter value rather than executed here.
            string Sql_SelectWLTNumber = StringTable.GetString(41090);

            // Five parameters are filled below. Their names come from StringTable and must match
            // the parameters the procedure declares.
            IDataParameter[] parameters_SelectWLTNumber = new IDataParameter[IntConstants.GetIndex(8552)];
            parameters_SelectWLTNumber[IntConstants.GetIndex(8556)] = ParameterFactory.Create(StringTable.GetString(39971), Sql_SelectWLTNumber);
            parameters_SelectWLTNumber[IntConstants.GetIndex(8560)] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            parameters_SelectWLTNumber[IntConstants.GetIndex(8564)] = ParameterFactory.Create(StringTable.GetString(40009), BCode);
            parameters_SelectWLTNumber[IntConstants.GetIndex(8568)] = ParameterFactory.Create(StringTable.GetString(40028), BZT);
            parameters_SelectWLTNumber[IntConstants.GetIndex(8572)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            // The call uses the connection string of the DBName database. A nonzero count from
            // NonQuery returns the first code and zero returns the second.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), parameters_SelectWLTNumber) != 0)
            {
                return IntConstants.GetIndex(8576);
            }
            else
            {
                return IntConstants.GetIndex(8580);
            }
        }
    }
}
