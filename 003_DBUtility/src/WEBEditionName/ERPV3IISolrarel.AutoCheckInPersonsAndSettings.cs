/*
 * Handles one database edition's data access for automatic check-in persons, time settings,
 * front-desk and alert configuration, seal images and price lookups. Each method builds SQL text
 * from resource strings and caller values, then passes it to PubConstant. Queries that return rows
 * go through GetConnectionDbTableApi, using a connection from GetConnectionApi and a message tip.
 * Statements go through GetConnectionDbInt32Api, and the boolean methods count success only when
 * that integer is above zero. No state is kept between calls, and DBName picks the database for
 * each call.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Text;

    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        public override DataTable GetTimeset(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(Resources.SqlValue.SQLIn9);
            return PubConstant.GetConnectionDbTableApi(DBName, PubConstant.GetConnectionApi(DBName), strSql.ToString(), Resources.MessageTip.M_TIP_TIME_DATA);
        }

        public override int UpdateTimeset(string tine, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // tine fills the template's first placeholder and the success tip fills the second;
            // the integer from PubConstant is returned unchanged.
            strSql.Append(string.Format(Resources.SqlValue.SQLInster10, tine, Resources.MessageTip.M_TIP_TIME_SUCCESS));
            return PubConstant.GetConnectionDbInt32Api(DBName, strSql.ToString());
        }

        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // LoginID and Num are spliced between resource fragments, so those fragments must form
            // a complete statement around the two values.
            strSql.Append(string.Concat(new object[] { Resources.SqlValue.SQLDelInster11, LoginID, Resources.SqlValue.SQLDel10wite, Num, Resources.SqlValue.SQLDel13add }));
            return PubConstant.GetConnectionDbInt32Api(DBName, strSql.ToString());
        }

        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only a blank or whitespace-only Operation produces statements; any other value
            // leaves the builder empty, so an empty string is sent.
            if ("".Equals(Operation.Trim()))
            {
                for (int i = 0; i < LoginID.Length; i++)
                {
                    // One fragment is appended per index. LoginName needs at least as many entries
                    // as LoginID, or indexing throws IndexOutOfRangeException. An empty LoginID
                    // array sends empty text.
                    strSql.Append(string.Concat(new object[] { Resources.SqlValue.SQLDelInster12, LoginID[i], Resources.SqlValue.SQLInster13, LoginName[i], Resources.SqlValue.SQLInster14 }));
                }
            }
            if (!"".Equals(Operation.Trim()))
            {
                strSql.Append("");
            }
            return PubConstant.GetConnectionDbInt32Api(DBName, strSql.ToString());
        }

        public override int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The values are placed in the order begindate, enddate, weeks, between four resource
            // fragments.
            strSql.Append(string.Concat(new object[] { Resources.SqlValue.SQLIn15, begindate, Resources.SqlValue.SQLIn16, enddate, Resources.SqlValue.SQLIn17, weeks, Resources.SqlValue.SQLIn18 }));
            return PubConstant.GetConnectionDbInt32Api(DBName, strSql.ToString());
        }

        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(Resources.SqlValue.SQLIsin19, LoginID, Resources.SqlValue.SQLIsin10));
            // Takes the first cell of the first row and parses it as an int. An empty result
            // throws, and a non-numeric cell throws FormatException.
            return int.Parse(PubConstant.GetConnectionDbTableApi(DBName, PubConstant.GetConnectionApi(DBName), strSql.ToString(), Resources.MessageTip.M_TIP_SAVE_DATA).Rows[0][0].ToString());
        }

        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            string query50 = string.Concat(new object[] { Resources.SqlValue.SQLStr20, where });
            // The count query is the resource text with where appended. The column named aa in its
            // first row is parsed into count before the page itself is read.
            count = int.Parse(PubConstant.GetConnectionDbTableApi(DBName, query50, "user").Rows[0]["aa"].ToString());
            StringBuilder strSql = new StringBuilder();
            // Placeholder {1} is page + 1 and {2} is page + pagesize, so page works as a row
            // offset. For example, page 20 with pagesize 10 asks for rows 21 to 30.
            strSql.Append(string.Format(Resources.SqlValue.SQLStr21, where, (page + 1), page + pagesize));
            return PubConstant.GetConnectionDbTableApi(DBName, PubConstant.GetConnectionApi(DBName), strSql.ToString(), Resources.MessageTip.M_TIP_USER_DATA);
        }

        public override DataTable GetUserList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(Resources.SqlValue.SQLOut22);
            return PubConstant.GetConnectionDbTableApi(DBName, PubConstant.GetConnectionApi(DBName), strSql.ToString(), Resources.MessageTip.M_TIME_PERSON);
        }

        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            StringBuilder strSql = new StringBuilder(Resources.SqlValue.SQLIn5Ex);
            return PubConstant.GetConnectionDbTableApi(DBName, PubConstant.GetConnectionApi(DBName), strSql.ToString(), Resources.MessageTip.M_TIP_COM_FRONT_USER);
        }

        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            StringBuilder strSql = new StringBuilder(Resources.SqlValue.SQLIn023);
            return PubConstant.GetConnectionDbTableApi(DBName, PubConstant.GetConnectionApi(DBName), strSql.ToString(), Resources.MessageTip.M_TIP_COM_FRONT_GLOBAL);
        }

        public override bool SaveSetting(string DBName, string[] setData)
        {
            if (setData != null)
            {
                foreach (string name in setData)
                {
                    // Each entry splits at its first '=', so "a=b=c" gives name "a" and value
                    // "b=c". An entry with no '=' makes IndexOf return -1, and Substring then
                    // throws ArgumentOutOfRangeException.
                    string TypeName = name.Substring(0, name.IndexOf("="));
                    string TypeValues = name.Substring(name.IndexOf("=") + 1);
                    if (TypeName.Equals(Resources.SqlValue.SQLIn3LineCar))
                    {
                        // Swaps 1 and 3 by using '$' as a placeholder, so "13" becomes "31". Any
                        // '$' already in the value also ends up as 3.
                        TypeValues = TypeValues.Replace("1", "$").Replace("3", "1").Replace("$", "3");
                    }
                    else if (TypeName.Equals(Resources.SqlValue.SQLInThreeCs) || TypeName.Equals(Resources.SqlValue.SQLInThreeDj))
                    {
                        // Uses 3 as the placeholder to swap 0 and 1, so "01" becomes "10". A 3
                        // already in the input ends up as 1.
                        TypeValues = TypeValues.Replace("0", "3").Replace("1", "0").Replace("3", "1");
                    }
                    else if (TypeName.Equals(Resources.SqlValue.SQLInThreeGy))
                    {
                        // Only exactly "1" maps to "true"; every other value, including "true",
                        // becomes "false".
                        TypeValues = TypeValues.Equals("1") ? "true" : "false";
                    }
                    StringBuilder strSql = new StringBuilder(string.Format(Resources.SqlValue.SQLInupdate24, TypeValues, TypeName));
                    // Entries are written one at a time, and the first update returning zero or
                    // less stops the loop. Entries already written stay written.
                    if (PubConstant.GetConnectionDbInt32Api(DBName, strSql.ToString()) <= 0)
                    {
                        return false;
                    }
                }
                // An empty array reaches this line and returns true, while a null array returns
                // false.
                return true;
            }
            return false;
        }

        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            // Uses the same template as the array overload, but the values are written as given,
            // with no remapping.
            StringBuilder strSql = new StringBuilder(string.Format(Resources.SqlValue.SQLInupdate24, TypeValues, TypeName));
            if (PubConstant.GetConnectionDbInt32Api(DBName, strSql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

        public override DataTable GetDefPriceID(string DbName)
        {
            string strSql = Resources.SqlValue.SQLIn27;
            return PubConstant.GetConnectionDbTableApi(DbName, PubConstant.GetConnectionApi(DbName), strSql, Resources.MessageTip.M_TIP_SALES_PRICE);
        }

        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // The bytes go to the first statement as a separate parameter. imgsrc is written only
            // by the second statement, which runs after the first reports more than zero.
            string strSql = string.Format(Resources.SqlValue.SQLinto28, Resources.SqlValue.SQLinto29);
            if (PubConstant.GetConnectionDbInt32ApiparameterBlock(DBName, strSql, imgimageBytes) > 0)
            {
                strSql = string.Format(Resources.SqlValue.SQLupdate30, imgsrc);
                if (PubConstant.GetConnectionDbInt32Api(DBName, strSql) > 0)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // Runs only the second statement of UploadImageSeals, using the same template filled
            // with imgsrc.
            string strSql = string.Format(Resources.SqlValue.SQLupdate30, imgsrc);
            if (PubConstant.GetConnectionDbInt32Api(DBName, strSql) > 0)
            {
                return true;
            }
            return false;
        }

        public override bool DelImageSeals(string DBName)
        {
            string strSql = string.Format(Resources.SqlValue.SQLSelect31, Resources.SqlValue.SQLSelect32);
            // The second statement runs only when the first reports more than zero. A zero result
            // from the first skips the second and returns false.
            if (PubConstant.GetConnectionDbInt32Api(DBName, strSql) > 0)
            {
                strSql = string.Format(Resources.SqlValue.SQLupdate33, Resources.SqlValue.SQLupdate34);
                if (PubConstant.GetConnectionDbInt32Api(DBName, strSql) > 0)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public override bool DelImageSealsGy(string DBName)
        {
            // A single statement, which counts as success only if it reports more than zero.
            string strSql = string.Format(Resources.SqlValue.SQLupdate35, Resources.SqlValue.SQLupdate36);
            if (PubConstant.GetConnectionDbInt32Api(DBName, strSql) > 0)
            {
                return true;
            }
            return false;
        }

        public override DataTable GetPricePriority(string DBName)
        {
            string strSql = Resources.SqlValue.SQLIn37;
            // The resource query text is passed on as it is, with no values added.
            return PubConstant.GetConnectionDbTableApi(DBName, PubConstant.GetConnectionApi(DBName), strSql, Resources.MessageTip.M_TIP_PRICE_PRIORITY);
        }
    }
}
