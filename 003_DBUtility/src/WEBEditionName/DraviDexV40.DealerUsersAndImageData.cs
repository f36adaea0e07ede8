/*
 * Reads, edits and deletes rows of the dealer registration table QP_TopImieRegister, and runs
 * free-form lookups on the sk_customer, sk_employee and AE tables. Each method builds a SQL
 * string, creates a new DbHelperSQL for the given DbName, and runs the string once, so no state is
 * shared between calls. Most registration methods take an optional VirualName that, when
 * non-empty, adds a VirualName filter to the statement. Write methods return true only when at
 * least one row is affected. Rows with state=0 are the ones the count, list and UpID methods act
 * on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// The SET list holds only the non-null fields, each written as "Col='value',"; a null
        /// field adds two spaces instead. For example, with only Imie="A" and City="B" set, the
        /// text becomes "UPDATE QP_TopImieRegister SET  Imie='A',  ... City='B',  ..." before the
        /// trailing comma is removed.
        /// </summary>
        public override bool UpdateDealersData(Model.Belrator_Register model, string virualname, string DbName)
        {
            string strVirualSql = "";
            if(!string.IsNullOrEmpty(virualname))
            {
                strVirualSql = string.Format("AND VirualName='{0}'", EscapeSql(virualname));
            }
            else
            {
                strVirualSql = "";
            }
            StringBuilder upsql = new StringBuilder("UPDATE QP_TopImieRegister SET ");

            if (model.Imie != null)
            {
                upsql.Append(string.Format(" Imie='{0}',", EscapeSql(model.Imie)));
            }
            else
            {
                upsql.Append("  ");
            }
            if (model.PCID != null)
            {
                upsql.Append(string.Format(" PCID='{0}',", EscapeSql(model.PCID)));
            }
            else
            {
                upsql.Append("  ");
            }
            if (model.Countries != null)
            {
                upsql.Append(string.Format(" Countries='{0}',", EscapeSql(model.Countries)));
            }
            else
            {
                upsql.Append("  ");
            }
            if (model.Province != null)
            {
                upsql.Append(string.Format(" Province='{0}',", EscapeSql(model.Province)));
            }
            else
            {
                upsql.Append("  ");
            }
            if (model.City != null)
            {
                upsql.Append(string.Format(" City='{0}',", EscapeSql(model.City)));
            }
            else
            {
                upsql.Append("  ");
            }
            if (model.TelPhone != null)
            {
                upsql.Append(string.Format(" TelPhone='{0}',", EscapeSql(model.TelPhone)));
            }
            else
            {
                upsql.Append("  ");
            }
            if (model.TianYiID != null)
            {
                upsql.Append(string.Format(" TianYiID='{0}',", EscapeSql(model.TianYiID)));
            }
            else
            {
                upsql.Append("  ");
            }
            if (model.Type != null)
            {
                upsql.Append(string.Format(" [TYPE]='{0}',", EscapeSql(model.Type)));
            }
            else
            {
                upsql.Append("  ");
            }
            // Removes the last comma so the SET list is valid. At least one field must be
            // non-null: with none set, LastIndexOf returns -1 and Remove throws
            // ArgumentOutOfRangeException.
            int count = upsql.ToString().LastIndexOf(",");
            upsql.Remove(count, 1);

            // The row is found by model.Imie, the same value written into the SET list, and
            // narrowed by the virtual-name clause when one was given.
            upsql.Append(string.Format(" WHERE Imie='{0}' {1}", EscapeSql(model.Imie), strVirualSql));

            // ExecuteSql's affected-row count decides the result: true when it is above zero,
            // false otherwise.
            if (new DbHelperSQL(DbName).ExecuteSql(upsql.ToString()) > 0)
            {
                return "1" == "1";
            }
            else
            {
                return "1" == "4";
            }
        }

        /// <summary>
        /// Counts only rows with state=0, optionally limited to one virtual name.
        /// </summary>
        public override int GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("AND VirualName='{0}'", EscapeSql(VirualName));
            }
            else
            {
                VirualName = "";
            }

            // Only placeholder {1} appears in the format string, so DbName is passed but not
            // written into the SQL; it selects the connection instead.
            string strSql = string.Format("SELECT Count(ID) FROM QP_TopImieRegister WHERE state=0 {1}", DbName, VirualName);
            // The single scalar result is read from the first cell of the first row and converted
            // to int.
            return Convert.ToInt32(new DbHelperSQL(DbName).Query(strSql).Tables[0].Rows[0][0].ToString());
        }

        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("AND VirualName='{0}'", EscapeSql(VirualName));
            }
            else
            {
                VirualName = "";
            }
            string[] strSql = new string[4];
            // Rows are matched on the PCID column, using the uniqueid argument as the value.
            strSql[0] = "DELETE FROM QP_TopImieRegister WHERE PCID='";
            strSql[1] = EscapeSql(uniqueid);
            strSql[2] = "' ";
            strSql[3] = VirualName;
            string UPSql = string.Concat(strSql);
            if (new DbHelperSQL(DbName).ExecuteSql(UPSql) <= 0)
            {
                return "1" != "1";
            }
            return "1" == "1";
        }

        /// <summary>
        /// With an empty VirualName no WHERE clause is added, so every row in the table is deleted.
        /// The result is false when no rows were removed, including when the table was already
        /// empty.
        /// </summary>
        public override bool DelDealersRegisterUser(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format(" WHERE VirualName='{0}'", EscapeSql(VirualName));
            }
            else
            {
                VirualName = "";
            }
            string UPSql = string.Format("DELETE FROM QP_TopImieRegister {1}", DbName, VirualName);

            if (new DbHelperSQL(DbName).ExecuteSql(UPSql) > 0)
            {
                return "1" == "1";
            }
            else
            {
                return "1" != "1";
            }
        }

        /// <summary>
        /// Builds an AND filter from each non-empty argument, trimming the value first. For
        /// example, type=" A " and tel="1" give " AND [TYPE]='A'  And TelPhone='1' ".
        /// </summary>
        public override DataTable GetUserRegisterInfo(string imie, string name, string type,string tel, string order, string virualname, string DbName)
        {
            string strwhere = "";
            if (!string.IsNullOrEmpty(name))
            {
                strwhere = string.Concat(strwhere, " AND Name='", name.Trim(), "' ");
            }
            if (!string.IsNullOrEmpty(type))
            {
                strwhere = string.Concat(strwhere, " AND [TYPE]='", type.Trim(), "' ");
            }
            if (!string.IsNullOrEmpty(tel))
            {
                strwhere = string.Concat(strwhere, " And TelPhone='", tel.Trim(), "' ");
            }
            if (!string.IsNullOrEmpty(imie))
            {
                strwhere = string.Concat(strwhere, " And Imie='", imie.Trim(), "' ");
            }

            if(!string.IsNullOrEmpty(virualname))
            {
                virualname = string.Format("AND VirualName='{0}'", EscapeSql(virualname));
            }
            else
            {
                virualname = "";
            }
            // "WHERE state=0" comes first so that every optional clause, each starting with AND,
            // can follow it. Results are ordered newest first by ID.
            string strSql = string.Concat("SELECT * FROM QP_TopImieRegister WHERE state=0 ", virualname, strwhere, " ORDER BY ID DESC");
            return new DbHelperSQL(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Sets UpID on the row whose ID equals the Guid argument, but only while that row has
        /// state=0.
        /// </summary>
        public override bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            if(!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("AND VirualName='{0}'", EscapeSql(VirualName));
            }
            else
            {
                VirualName = "";
            }
            string[] strSql = new string[6];
            strSql[0] = "UPDATE QP_TopImieRegister SET UpID='";
            strSql[1] = EscapeSql(upid);
            strSql[2] = "' WHERE ID='";
            strSql[3] = EscapeSql(Guid);
            strSql[4] = "' AND state=0";
            strSql[5] = VirualName;
            string UPSql = string.Concat(strSql);
            if (new DbHelperSQL(DbName).ExecuteNonQuery(UPSql) > 0)
            {
                return "1" == "1";
            }
            return "1" != "1";
        }

        /// <summary>
        /// Replaces the given Imie with the literal "0" in matching rows. For example, imie "123"
        /// produces "UPDATE QP_TopImieRegister SET Imie='0' WHERE Imie='123'".
        /// </summary>
        public override bool UpdateDealersOne(string imie, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("AND VirualName='{0}'", EscapeSql(VirualName));
            }
            else
            {
                VirualName = "";
            }
            string UPSql = string.Format("UPDATE QP_TopImieRegister SET Imie='{1}' WHERE Imie='{0}' {2}", EscapeSql(imie), "0", VirualName);
            if (new DbHelperSQL(DbName).ExecuteNonQuery(UPSql) > 0)
            {
                return "1" == "1";
            }
            else
            {
                return "1" != "1";
            }
        }


        /// <summary>
        /// Writes the deleted argument into the state column of the row with this ID. Any value
        /// other than 0 removes the row from the count, list and UpID methods, and "0" brings it
        /// back.
        /// </summary>
        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format("AND VirualName='{0}'", EscapeSql(VirualName));
            }
            else
            {
                VirualName = "";
            }
            string[] strSql = new string[6];
            strSql[0] = "UPDATE QP_TopImieRegister SET state='";
            strSql[1] = EscapeSql(deleted);
            strSql[2] = "' WHERE ID='";
            strSql[3] = EscapeSql(Guid);
            strSql[4] = "' ";
            strSql[5] = VirualName;
            string UPSql = string.Concat(strSql);
            if (new DbHelperSQL(DbName).ExecuteNonQuery(UPSql) <= 0)
            {
                return "1" != "1";
            }
            return "1" == "1";
        }

        /// <summary>
        /// The condition text is appended directly after WHERE, so the caller must pass a complete
        /// predicate.
        /// </summary>
        public override DataTable GetDataByCus(string contion, string DbName)
        {
            string strSql = "SELECT * FROM sk_customer WHERE " + contion;
            return new DbHelperSQL(DbName).Query(strSql).Tables[0];
        }

        public override DataTable GetDataByEmp(string contion, string DbName)
        {
            // The line break and spaces inside the literal are whitespace to SQL and do not change
            // the query.
            string strSql = "SELECT * \r\n                                                    FROM [sk_employee] WHERE " + contion;
            return new DbHelperSQL(DbName).Query(strSql).Tables[0];
        }

        public override DataTable GetDataByImgType(string contion, string DbName)
        {
            // Returns only the AE_KIND and AE_ADDR columns of matching AE rows.
            string strSql = "SELECT AE_KIND, AE_ADDR \r\n                                                FROM AE WHERE " + contion;
            return new DbHelperSQL(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted SQL literal, e.g. it's
        /// becomes it''s. A null input returns null, which string.Format writes as an empty string.
        /// </summary>
        private static string EscapeSql(object value)
        {
            if (value == null)
            {
                return null;
            }
            return value.ToString().Replace("'", "''");
        }
    }
}
