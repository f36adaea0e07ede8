/*
 * Implements registration-record operations for one partial class by building SQL text from
 * StringTable fragments and caller values and running it through DbHelperSQL against the database
 * named by DbName. Each method first turns its name argument into a filter fragment, using one
 * fragment pair around the value when it is non-empty and a fixed fallback fragment when it is
 * null or empty. Read methods call Query and return a table picked by constant index, or a number
 * parsed from one of its cells. Write methods call ExecuteSql and map the returned count to a bool
 * through IntConstants comparisons. No state is kept between calls.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Checks for an existing record first and inserts only when the count read back does not
        /// exceed a constant. If the query returns too few rows, no insert is tried and the initial
        /// flag is returned unchanged.
        /// </summary>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor,string banben, string virualname ,string DbName)
        {
            string CusercodeT = "";
            // An empty string is treated like null, so both "" and null take the fallback fragment
            // rather than wrapping an empty value.
            if (!string.IsNullOrEmpty(virualname))
            {
                CusercodeT = string.Concat(StringTable.GetString(193157), virualname, StringTable.GetString(75));
            }
            else
            {
                CusercodeT = StringTable.GetString(193188);
            }
            StringBuilder sbCountRezord = new StringBuilder();
            // Holds the result for the case where the existence query finds no qualifying row,
            // since neither branch below then runs.
            bool rnflage = IntConstants.GetIndex(49404) != 0;
            string c = string.Concat(StringTable.GetString(193265), uniqueid, StringTable.GetString(193407), CusercodeT);
            // The lookup combines uniqueid with the filter built above, so the same uniqueid can
            // give different counts for different names.
            DataTable dsCountRez = DbHelperSQL.getDataBase(DbName).Query(c).Tables[IntConstants.GetIndex(49408)];
            if (dsCountRez.Rows.Count > IntConstants.GetIndex(49412))
            {
                // int.Parse throws if the cell is DBNull, since its ToString is empty, or if the
                // cell is not numeric, so this method depends on the query returning a numeric
                // count.
                if (int.Parse(dsCountRez.Rows[IntConstants.GetIndex(49416)][IntConstants.GetIndex(49420)].ToString()) > IntConstants.GetIndex(49424))
                {
                    rnflage = IntConstants.GetIndex(49428) != 0;
                }
                else
                {
                    // Caller values sit at the array slots between the separator fragment 13738,
                    // and are concatenated in array-index order. Changing any index constant
                    // reorders the generated SQL text.
                    string[] arrycom = new string[IntConstants.GetIndex(49432)];
                    arrycom[IntConstants.GetIndex(49436)] = StringTable.GetString(193442);
                    arrycom[IntConstants.GetIndex(49440)] = type;
                    arrycom[IntConstants.GetIndex(49444)] = StringTable.GetString(13738);
                    arrycom[IntConstants.GetIndex(49448)] = uniqueid;
                    arrycom[IntConstants.GetIndex(49452)] = StringTable.GetString(13738);
                    arrycom[IntConstants.GetIndex(49456)] = pcid;
                    arrycom[IntConstants.GetIndex(49460)] = StringTable.GetString(13738);
                    arrycom[IntConstants.GetIndex(49464)] = Cusercode;
                    arrycom[IntConstants.GetIndex(49468)] = StringTable.GetString(13738);
                    arrycom[IntConstants.GetIndex(49472)] = Company;
                    arrycom[IntConstants.GetIndex(49476)] = StringTable.GetString(13738);
                    arrycom[IntConstants.GetIndex(49480)] = Sheng;
                    arrycom[IntConstants.GetIndex(49484)] = StringTable.GetString(13738);
                    arrycom[IntConstants.GetIndex(49488)] = Shi;
                    arrycom[IntConstants.GetIndex(49492)] = StringTable.GetString(13738);
                    arrycom[IntConstants.GetIndex(49496)] = Person;
                    arrycom[IntConstants.GetIndex(49500)] = StringTable.GetString(13738);
                    arrycom[IntConstants.GetIndex(49504)] = Tel;
                    arrycom[IntConstants.GetIndex(49508)] = StringTable.GetString(13738);
                    arrycom[IntConstants.GetIndex(49512)] = Usercount;
                    arrycom[IntConstants.GetIndex(49516)] = StringTable.GetString(13738);
                    arrycom[IntConstants.GetIndex(49520)] = PayFor;
                    arrycom[IntConstants.GetIndex(49524)] = StringTable.GetString(13738);
                    arrycom[IntConstants.GetIndex(49528)] = banben;
                    arrycom[IntConstants.GetIndex(49532)] = StringTable.GetString(193772);
                    arrycom[IntConstants.GetIndex(49536)] = virualname;
                    arrycom[IntConstants.GetIndex(49540)] = StringTable.GetString(22323);
                    // virualname is inserted raw here, not the filter form built at the top, and
                    // it goes after a different fragment from the other fields.
                    sbCountRezord.Append(string.Concat(arrycom));
                    // The returned count is compared with a constant and one of two constants is
                    // chosen. The bool comes from that constant being non-zero.
                    rnflage = (DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(sbCountRezord)) >= IntConstants.GetIndex(49544) ? IntConstants.GetIndex(49552) : IntConstants.GetIndex(49548)) != 0;
                }
            }
            return rnflage;
        }
        /// <summary>
        /// Wraps VirualName in the same fragment pair that GetDataBy uses, but falls back to a
        /// different fixed fragment when it is empty.
        /// </summary>
        public override DataTable GetUserLife(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Concat(StringTable.GetString(191056), VirualName, StringTable.GetString(3626));
            }
            else
            {
                VirualName = StringTable.GetString(191077);
            }
            // The filter is simply appended after the leading fragment, with no trailing fragment,
            // unlike GetDataBy.
            string c = StringConcatenator3.Concat(StringTable.GetString(193787), VirualName);
            return DbHelperSQL.getDataBase(DbName).Query(c).Tables[IntConstants.GetIndex(49556)];
        }
        /// <summary>
        /// Builds a filter that is placed between a leading and a trailing fragment before the
        /// query runs.
        /// </summary>
        public override DataTable GetDataBy(string virualname, string DbName)
        {
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = string.Concat(StringTable.GetString(191056), virualname, StringTable.GetString(3626));
            }
            else
            {
                // This fallback differs from GetUserLife's, so the two methods are not
                // interchangeable for an empty name.
                virualname = StringTable.GetString(193900);
            }
            string c = string.Concat(StringTable.GetString(193967), virualname, StringTable.GetString(194078));

            return DbHelperSQL.getDataBase(DbName).Query(c).Tables[IntConstants.GetIndex(49560)];
        }

        /// <summary>
        /// Builds one update statement from six model fields, then appends a condition on
        /// LPC_REG_ID and the name filter. The result depends on ExecuteSql reporting more affected
        /// rows than a constant.
        /// </summary>
        public override bool UpdateWltdata(Model.Belrator_Register model, string virualname, string DbName)
        {
            string virualnameT = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                virualnameT = string.Concat(StringTable.GetString(192448), virualname, StringTable.GetString(3626));
            }
            else
            {
                virualnameT = StringTable.GetString(194107);
            }
            StringBuilder sbSqlEx = new StringBuilder();
            sbSqlEx.Append(StringTable.GetString(194182));
            // Each field is tested against null, not emptiness. For example, a licensekey of "" is
            // still wrapped and written as an empty value, while null appends the alternate
            // fragment instead.
            if (model.licensekey != null)
            {
                sbSqlEx.Append(string.Concat(StringTable.GetString(194233), model.licensekey, StringTable.GetString(5400)));
            }
            else
            {
                sbSqlEx.Append(StringTable.GetString(194262));
            }
            if (model.username != null)
            {
                sbSqlEx.Append(string.Concat(StringTable.GetString(194303), model.username, StringTable.GetString(5400)));
            }
            else
            {
                sbSqlEx.Append(StringTable.GetString(194338));
            }

            if (model.sys_usercode != null)
            {
                sbSqlEx.Append(string.Concat(StringTable.GetString(194385), model.sys_usercode, StringTable.GetString(5400)));
            }
            else
            {
                sbSqlEx.Append(StringTable.GetString(194424));
            }

            // string.Concat formats addtime, enc_date and nodenum with their ToString, so the text
            // written follows the current culture's formatting for those values.
            if (model.addtime != null)
            {
                sbSqlEx.Append(string.Concat(StringTable.GetString(194475), model.addtime, StringTable.GetString(5400)));
            }
            else
            {
                sbSqlEx.Append(StringTable.GetString(194520));
            }
          
            if (model.enc_date != null)
            {
                sbSqlEx.Append(string.Concat(StringTable.GetString(194577), model.enc_date, StringTable.GetString(5400)));
            }
            else
            {
                sbSqlEx.Append(StringTable.GetString(194590));
            }
            

            if (model.nodenum != null)
            {
                sbSqlEx.Append(string.Concat(StringTable.GetString(194615), model.nodenum, StringTable.GetString(5400)));
            }
            else
            {
                sbSqlEx.Append(StringTable.GetString(194632));

            }
            // Finds the first occurrence of fragment 64 in the assembled field list and removes a
            // constant number of characters there. If the fragment is absent, IndexOf returns -1
            // and Remove throws ArgumentOutOfRangeException. This must run before the condition is
            // appended, or the search could match inside it.
            int b = SingletonHolder116.ToText(sbSqlEx).IndexOf(StringTable.GetString(64));
            sbSqlEx.Remove(b, IntConstants.GetIndex(49564));
            // The condition fragments are appended only after the removal, so LPC_REG_ID and the
            // filter are never altered by it.
            sbSqlEx.Append(string.Concat(StringTable.GetString(194661), model.LPC_REG_ID, StringTable.GetString(4546), virualnameT));
            // Returns through constant comparisons: one value when the affected count exceeds the
            // constant, another otherwise.
            if (DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(sbSqlEx)) > IntConstants.GetIndex(49568))
            {
                return IntConstants.GetIndex(49572) != 0;
            }
            else
            {
                return IntConstants.GetIndex(49576) != 0;
            }

        }
        /// <summary>
        /// Uses the same filter fragment pair as UpdateRegisterData and DelImieInfo, then parses
        /// one cell of the first result as an int.
        /// </summary>
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Concat(StringTable.GetString(193157), VirualName, StringTable.GetString(75));
            }
            else
            {
                VirualName = StringTable.GetString(194708);
            }
            string c = string.Concat(StringTable.GetString(194781), VirualName, StringTable.GetString(194949));
            // Throws if the chosen table has no row at the constant row index, or if the cell is
            // empty or non-numeric. No default count is returned.
            return int.Parse(DbHelperSQL.getDataBase(DbName).Query(c).Tables[IntConstants.GetIndex(49580)].Rows[IntConstants.GetIndex(49584)][IntConstants.GetIndex(49588)].ToString());
        }
        /// <summary>
        /// Deletes by uniqueid plus the name filter. It shares its empty-name fallback fragment
        /// with GetUserRegisterCount.
        /// </summary>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName,string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Concat(StringTable.GetString(193157), VirualName, StringTable.GetString(75));
            }
            else
            {
                VirualName = StringTable.GetString(194708);
            }

            // The array size and slot indices come from constants. The slots must cover every
            // assigned index, or the assignments throw IndexOutOfRangeException.
            string[] a = new string[IntConstants.GetIndex(49592)];
            a[IntConstants.GetIndex(49596)] = StringTable.GetString(194954);
            a[IntConstants.GetIndex(49600)] = uniqueid;
            a[IntConstants.GetIndex(49604)] = StringTable.GetString(3626);
            a[IntConstants.GetIndex(49608)] = VirualName;
            a[IntConstants.GetIndex(49612)] = StringTable.GetString(195092);
            string sbSqlExOther = string.Concat(a);
            // The test is inverted compared with UpdateWltdata: a count at or below the constant
            // selects the first constant, and any higher count selects the second.
            if (DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(sbSqlExOther)) <= IntConstants.GetIndex(49616))
            {
                return IntConstants.GetIndex(49620) != 0;
            }
            else
            {
                return IntConstants.GetIndex(49624) != 0;
            }
        }
        /// <summary>
        /// Runs one statement filtered only by the name fragment, with its own prefix and fallback
        /// fragments, and maps the affected count the same way as DelImieInfo.
        /// </summary>
        public override bool DelAllRegisterUser(string VirualName,string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Concat(StringTable.GetString(195097), VirualName, StringTable.GetString(3626));
            }
            else
            {
                VirualName = StringTable.GetString(195128);
            }

            string sbSqlExOther = string.Concat(StringTable.GetString(195197), VirualName, StringTable.GetString(195278));
            // ExecuteSql's count alone decides the result. A statement that matches no rows falls
            // into the at-or-below branch whenever the constant is zero or higher.
            if (DbHelperSQL.getDataBase(DbName).ExecuteSql(sbSqlExOther) <= IntConstants.GetIndex(49628))
            {
                return IntConstants.GetIndex(49632) != 0;
            }
            else
            {
                return IntConstants.GetIndex(49636) != 0;
            }
        }

    }
}
