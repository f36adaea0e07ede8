/*
 * Customer and industry-type records are read and written by building SQL text and running it
 * against the database named by the caller. Each method assembles its statement from
 * resource-string fragments and caller values, then runs it on a new DbHelperSQL opened for that
 * database name. It returns a table, a count or a bool. No state is shared between the methods.
 * GetCustomer and GetCustomerCount build the same condition, as do GetCustomerBack and
 * GetCustomerCountBack, so each paged list and its total stay consistent.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// Builds one statement from seven slots: fixed fragments interleaved with the escaped
        /// deleted value, the escaped Guid and a name clause. It runs the statement and maps the
        /// returned count to a bool through table constants.
        /// </summary>
        public override bool LeavingorRestong(string Guid,string deleted, string VirualName, string DbName)
        {
            // The VirualName parameter is reused to hold a clause. A non-empty name is escaped and
            // wrapped between two fragments, while a null or empty name is replaced by a fixed
            // fragment, so the statement never carries an empty name value.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(195287), EscapeSql(VirualName), DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            else
            {
                VirualName = DataAccessHelpers.ResourceStrings.GetString(195128);
                
            }
            // The array length and every slot position come from the constant table, so the slot
            // order decides the order of the statement text. string.Concat treats any unfilled
            // (null) slot as an empty string.
            string[] SQL = new string[DataAccessHelpers.IntConstants.GetIndex(33332)];
            SQL[DataAccessHelpers.IntConstants.GetIndex(33336)] = DataAccessHelpers.ResourceStrings.GetString(195310);
            SQL[DataAccessHelpers.IntConstants.GetIndex(33340)] = EscapeSql(deleted);
            SQL[DataAccessHelpers.IntConstants.GetIndex(33344)] = DataAccessHelpers.ResourceStrings.GetString(195397);
            SQL[DataAccessHelpers.IntConstants.GetIndex(33348)] = EscapeSql(Guid);
            SQL[DataAccessHelpers.IntConstants.GetIndex(33352)] = DataAccessHelpers.ResourceStrings.GetString(192942);
            SQL[DataAccessHelpers.IntConstants.GetIndex(33356)] = VirualName;
            SQL[DataAccessHelpers.IntConstants.GetIndex(33360)] = DataAccessHelpers.ResourceStrings.GetString(192957);
            string strSQL = string.Concat(SQL);

            // The count from ExecuteNonQuery is compared against a table constant, and each branch
            // converts another constant to bool with != 0. The returned value therefore depends on
            // those constants, not on literal true or false.
            if (new DbHelperSQL(DbName).ExecuteNonQuery(strSQL) > DataAccessHelpers.IntConstants.GetIndex(33364))
            {
                return DataAccessHelpers.IntConstants.GetIndex(33368) != 0;
            }
            else
            {
                return DataAccessHelpers.IntConstants.GetIndex(33372) != 0;
            }
        }
        public override bool Updatep(string type,string uniqueid,string pcid,string Cusercode,string Company, string Sheng, string Shi, string Person, string Tel,string Usercount,string PayFor,string banben, string virualname, string DbName)
        {
            // Despite its name, this local holds a filter clause built from virualname, not an
            // identifier value.
            string Guid = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                Guid = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(193157), EscapeSql(virualname), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            else
            {
                Guid = DataAccessHelpers.ResourceStrings.GetString(193188);

            }
            StringBuilder guidsql = new StringBuilder();
            // This default is what the method returns when the lookup query yields no rows.
            bool b = DataAccessHelpers.IntConstants.GetIndex(33376) != 0;

            string sql = DataAccessHelpers.SqlClauseBuilder.Append(DataAccessHelpers.ResourceStrings.GetString(193265), uniqueid, DataAccessHelpers.ResourceStrings.GetString(193407), Guid);
            // The lookup combines fixed fragments with uniqueid and the clause above. Only the
            // table at the constant index is read.
            DataTable dt = new DbHelperSQL(DbName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(33380)];
            if (dt.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(33384))
            {
                // The first cell is parsed as an integer. A DBNull cell becomes an empty string
                // and int.Parse then throws FormatException, as does any non-numeric text. When
                // the value exceeds the threshold, b is set from a constant and no second
                // statement runs.
                if (int.Parse(dt.Rows[DataAccessHelpers.IntConstants.GetIndex(33388)][DataAccessHelpers.IntConstants.GetIndex(33392)].ToString()) > DataAccessHelpers.IntConstants.GetIndex(33396))
                {
                    b = DataAccessHelpers.IntConstants.GetIndex(33400) != 0;
                }
                else
                {
                    // The slots hold, in order, type, uniqueid, pcid, Cusercode, Company, Sheng,
                    // Shi, Person, Tel, Usercount, PayFor and banben, each separated by the same
                    // fragment. The escaped virualname between two closing fragments comes last.
                    // Reordering these assignments changes the order of values in the statement.
                    string[] values = new string[DataAccessHelpers.IntConstants.GetIndex(33404)];
                    values[DataAccessHelpers.IntConstants.GetIndex(33408)] = DataAccessHelpers.ResourceStrings.GetString(193442);
                    values[DataAccessHelpers.IntConstants.GetIndex(33412)] = type;
                    values[DataAccessHelpers.IntConstants.GetIndex(33416)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(33420)] = uniqueid;
                    values[DataAccessHelpers.IntConstants.GetIndex(33424)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(33428)] = pcid;
                    values[DataAccessHelpers.IntConstants.GetIndex(33432)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(33436)] = Cusercode;
                    values[DataAccessHelpers.IntConstants.GetIndex(33440)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(33444)] = Company;
                    values[DataAccessHelpers.IntConstants.GetIndex(33448)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(33452)] = Sheng;
                    values[DataAccessHelpers.IntConstants.GetIndex(33456)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(33460)] = Shi;
                    values[DataAccessHelpers.IntConstants.GetIndex(33464)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(33468)] = Person;
                    values[DataAccessHelpers.IntConstants.GetIndex(33472)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(33476)] = Tel;
                    values[DataAccessHelpers.IntConstants.GetIndex(33480)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(33484)] = Usercount;
                    values[DataAccessHelpers.IntConstants.GetIndex(33488)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(33492)] = PayFor;
                    values[DataAccessHelpers.IntConstants.GetIndex(33496)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(33500)] = banben;
                    values[DataAccessHelpers.IntConstants.GetIndex(33504)] = DataAccessHelpers.ResourceStrings.GetString(193772);
                    values[DataAccessHelpers.IntConstants.GetIndex(33508)] = EscapeSql(virualname);
                    values[DataAccessHelpers.IntConstants.GetIndex(33512)] = DataAccessHelpers.ResourceStrings.GetString(22323);
                    // guidsql starts empty, so its text after this append is exactly the
                    // concatenated slots.
                    DataAccessHelpers.StringBuilderAppender.Append(guidsql, string.Concat(values));
                    // The count from ExecuteNonQuery selects one of two constants, and that
                    // constant becomes the returned bool through != 0.
                    b = (new DbHelperSQL(DbName).ExecuteNonQuery(SingletonHolder116.ToText(guidsql)) > DataAccessHelpers.IntConstants.GetIndex(33516) ? DataAccessHelpers.IntConstants.GetIndex(33524) : DataAccessHelpers.IntConstants.GetIndex(33520)) != 0;
                }
            }
            return b;
        }
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            string cond = "";
            // With no parid, the same condition template is filled with a fixed fallback value
            // instead.
            if (!string.IsNullOrEmpty(parid))
            {
                cond = SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(195426), parid);
            }
            else
            {
                cond = SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(195426), DataAccessHelpers.ResourceStrings.GetString(39499));

            }
            // A non-empty name replaces cond rather than extending it, so the parent condition is
            // dropped whenever a name is given.
            if (!(string.IsNullOrEmpty(name)))
            {
                cond = SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(195480), name);
            }
            // page works as a row offset, not a page number. The lower bound is page plus a table
            // constant, and the upper bound is page + pagesize. For example, page 20 with pagesize
            // 10 gives an upper bound of 30.
            string sqlstr = SqlFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(195545), cond, (object)(page + DataAccessHelpers.IntConstants.GetIndex(33528)), (object)(page + pagesize));
            return new DbHelperSQL(DBName).Query(sqlstr).Tables[DataAccessHelpers.IntConstants.GetIndex(33532)];
        }
        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            string cond = "";
            // An empty parid leaves cond as an empty string, so the outer query is filled with no
            // condition.
            if (!(string.IsNullOrEmpty(parid)))
            {
                if (string.Equals(parid, DataAccessHelpers.ResourceStrings.GetString(28256)))
                {
                    // The argument array is created with a constant length and all its elements
                    // are null. string.Format renders null arguments as empty text, and it throws
                    // FormatException if the template references more arguments than the array
                    // holds.
                    cond = StringConcatenator3.Concat(cond, string.Format(DataAccessHelpers.ResourceStrings.GetString(45231), new object[DataAccessHelpers.IntConstants.GetIndex(33536)]));

                }
                else
                {
                    cond = StringConcatenator3.Concat(cond, SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(197117), parid));

                }
            }
            string sqlstr = SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(473409), cond);
            return new DbHelperSQL(DBName).Query(sqlstr).Tables[DataAccessHelpers.IntConstants.GetIndex(33540)];
        }     
        /// <summary>
        /// The condition is built exactly as in GetCustomer, including the name replacing the
        /// parent condition, so this count matches the rows GetCustomer pages through.
        /// </summary>
        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            string cond = "";
            if (!(string.IsNullOrEmpty(parid)))
            {
                cond = SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(195426), parid);
            }
            else { cond = SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(195426), DataAccessHelpers.ResourceStrings.GetString(39499)); }
            if (!(string.IsNullOrEmpty(name)))
            {
                cond = SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(195480), name);
            }
            string sqlstr = SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(197812), cond);

            // Convert.ToInt32 returns 0 for a null result and throws InvalidCastException for
            // DBNull.
            return Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(sqlstr));
        }
        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {

            // parid is placed into the template without an empty check. Paging bounds follow the
            // same offset arithmetic as GetCustomer.
            string sqlstr = SqlFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(198044), parid, (object)(page + DataAccessHelpers.IntConstants.GetIndex(33544)), (object)(page + pagesize));
            return new DbHelperSQL(DBName).Query(sqlstr).Tables[DataAccessHelpers.IntConstants.GetIndex(33548)];
        }

        public override int GetCustomerCountBack(string parid, string DBName)
        {
            // Counts with the same parid as GetCustomerBack, which makes it the total for that
            // paged query.
            string sqlstr = SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(199636), parid);

            return Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(sqlstr));
        }
        public override DataTable GetIndustryType(string DBName)
        {
            // This query takes no parameters, and its text comes entirely from the resource table.
            string sqlstr = DataAccessHelpers.ResourceStrings.GetString(200394);

            return new DbHelperSQL(DBName).Query(sqlstr).Tables[DataAccessHelpers.IntConstants.GetIndex(33552)];
        }
        public override bool DelTrade(int Nub, string DBName)
        {
            // Nub is formatted straight into the statement as a number.
            string sqlstr = string.Format(DataAccessHelpers.ResourceStrings.GetString(200584), (object)Nub);
            // Unlike the other methods, this test uses <=, so the first branch covers counts at or
            // below the threshold.
            if (new DbHelperSQL(DBName).ExecuteSql(sqlstr) <= DataAccessHelpers.IntConstants.GetIndex(33556))
            {
                return DataAccessHelpers.IntConstants.GetIndex(33560) != 0;
            }
            else
            {
                return DataAccessHelpers.IntConstants.GetIndex(33564) != 0;
            }
        }
        public override bool AddTrade(string tradeName, string DBName)
        {
            string sqlstr = SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(200697), tradeName);

            // Looks up an existing row by tradeName before deciding which statement to run.
            DataTable dtTemp = new DbHelperSQL(DBName).Query(sqlstr).Tables[DataAccessHelpers.IntConstants.GetIndex(33568)];

            if (dtTemp != null)
            {
                if (dtTemp.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(33572))
                {
                    // The row's status column is compared with a fixed value. On a match, a
                    // statement keyed by another column of that same first row is run. On no
                    // match, a constant is returned and nothing is executed.
                    if (string.Equals(dtTemp.Rows[DataAccessHelpers.IntConstants.GetIndex(33576)][DataAccessHelpers.ResourceStrings.GetString(200863)].ToString(), DataAccessHelpers.ResourceStrings.GetString(12982)))
                    {
                        string sqlstr1 = string.Format(DataAccessHelpers.ResourceStrings.GetString(200878), dtTemp.Rows[DataAccessHelpers.IntConstants.GetIndex(33580)][DataAccessHelpers.ResourceStrings.GetString(200995)]);

                        return (new DbHelperSQL(DBName).ExecuteSql(sqlstr1) <= DataAccessHelpers.IntConstants.GetIndex(33584) ? DataAccessHelpers.IntConstants.GetIndex(33588) : DataAccessHelpers.IntConstants.GetIndex(33592)) != 0;
                    }
                    return DataAccessHelpers.IntConstants.GetIndex(33596) != 0;
                }
            }
            // Reached when the table is null or has no rows; a statement built from tradeName is
            // then run.
            string sqlstr2 = SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(201002), tradeName);

            return (new DbHelperSQL(DBName).ExecuteSql(sqlstr2) > DataAccessHelpers.IntConstants.GetIndex(33600) ? DataAccessHelpers.IntConstants.GetIndex(33604) : DataAccessHelpers.IntConstants.GetIndex(33608)) != 0;
        }
    }
}
