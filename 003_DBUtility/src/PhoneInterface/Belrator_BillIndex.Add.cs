/*
 * Builds and runs a parameterized INSERT into Belrator_BillIndex from a Model.Belrator_BillIndex,
 * then returns the new row's identity. Add checks the model's fields in a fixed order, and for
 * each non-null one it appends the column name, a matching placeholder and a SqlParameter, so the
 * three lists stay in step. EditionName "PZFH" leaves out four columns and adds two others. Four
 * key fields are also skipped when their value is zero. The statement runs through
 * ConnectionHelper against the connection string resolved from DbName, and the returned value is
 * converted to an int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;

namespace DBUtility.PhoneInterface {
    /// <summary>
    /// 数据访问类:Belrator_BillIndex
    /// </summary>
    public partial class Belrator_BillIndex {
        #region  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.Belrator_BillIndex model, string EditionName) {
            // Receives the finished statement: the table, the column list, the values list and a
            // trailing identity query.
            StringBuilder strSql = new StringBuilder();
            // Column list built as "Name," pieces, which leaves a trailing comma that is cut off
            // at the end.
            StringBuilder strSql1 = new StringBuilder();
            // Values list built in the same order as strSql1, so the Nth column lines up with the
            // Nth placeholder.
            StringBuilder strSql2 = new StringBuilder();
            // Only placeholders that start with "@" get a parameter here, so UploadDate's
            // getdate() has no entry in this list.
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Index is wrapped in brackets because INDEX is a reserved word in T-SQL and would
            // break the column list otherwise.
            if (model.Index != null) {
                strSql1.Append("[Index],");
                strSql2.Append("@Index,");
                parameters.Add(new SqlParameter("@Index", model.Index));
            }
            if (model.CreateName != null) {
                strSql1.Append("CreateName,");
                strSql2.Append("@CreateName,");
                parameters.Add(new SqlParameter("@CreateName", model.CreateName));
            }
            if (model.EditDate != null) {
                // In the PZFH edition, EditDate, Editor, Iframe and Flag are never written, even
                // when the model sets them. Any other EditionName, including null, writes them.
                if (!(EditionName == "PZFH")) {
                    strSql1.Append("EditDate,");
                    strSql2.Append("@EditDate,");
                    parameters.Add(new SqlParameter("@EditDate", model.EditDate));
                }
            }
            if (model.Editor != null) {
                if (!(EditionName == "PZFH")) {
                    strSql1.Append("Editor,");
                    strSql2.Append("@Editor,");
                    parameters.Add(new SqlParameter("@Editor", model.Editor));
                }
            }
            if (model.Iframe != null) {
                if (!(EditionName == "PZFH")) {
                    strSql1.Append("Iframe,");
                    strSql2.Append("@Iframe,");
                    parameters.Add(new SqlParameter("@Iframe", model.Iframe));
                }
            }
            if (model.Flag != null) {
                if (!(EditionName == "PZFH")) {
                    strSql1.Append("Flag,");
                    strSql2.Append("@Flag,");
                    parameters.Add(new SqlParameter("@Flag", model.Flag));
                }
            }
            if (model.ClientID != null) {
                strSql1.Append("ClientID,");
                strSql2.Append("@ClientID,");
                parameters.Add(new SqlParameter("@ClientID", model.ClientID));
            }
            if (model.BillNo != null) {
                strSql1.Append("BillNo,");
                strSql2.Append("@BillNo,");
                parameters.Add(new SqlParameter("@BillNo", model.BillNo));
            }
            if (model.CustomBillId != null) {
                strSql1.Append("CustomBillId,");
                strSql2.Append("@CustomBillId,");
                parameters.Add(new SqlParameter("@CustomBillId", model.CustomBillId));
            }
            if (model.CustomBillTitle != null) {
                strSql1.Append("CustomBillTitle,");
                strSql2.Append("@CustomBillTitle,");
                parameters.Add(new SqlParameter("@CustomBillTitle", model.CustomBillTitle));
            }
            if (model.AddressAu != null) {
                strSql1.Append("AddressAu,");
                strSql2.Append("@AddressAu,");
                parameters.Add(new SqlParameter("@AddressAu", model.AddressAu));
            }
            if (model.TaxNo != null) {
                strSql1.Append("TaxNo,");
                strSql2.Append("@TaxNo,");
                parameters.Add(new SqlParameter("@TaxNo", model.TaxNo));
            }
            if (model.AddressTel != null) {
                strSql1.Append("AddressTel,");
                strSql2.Append("@AddressTel,");
                parameters.Add(new SqlParameter("@AddressTel", model.AddressTel));
            }
            if (model.AddressBc != null) {
                strSql1.Append("AddressBc,");
                strSql2.Append("@AddressBc,");
                parameters.Add(new SqlParameter("@AddressBc", model.AddressBc));
            }
            if (model.BillManual != null) {
                strSql1.Append("BillManual,");
                strSql2.Append("@BillManual,");
                parameters.Add(new SqlParameter("@BillManual", model.BillManual));
            }
            if (model.BillType != null) {
                strSql1.Append("BillType,");
                strSql2.Append("@BillType,");
                parameters.Add(new SqlParameter("@BillType", model.BillType));
            }
            if (model.BillChangeReasonId != null) {
                strSql1.Append("BillChangeReasonId,");
                strSql2.Append("@BillChangeReasonId,");
                parameters.Add(new SqlParameter("@BillChangeReasonId", model.BillChangeReasonId));
            }
            if (model.BillProperty != null) {
                strSql1.Append("BillProperty,");
                strSql2.Append("@BillProperty,");
                parameters.Add(new SqlParameter("@BillProperty", model.BillProperty));
            }
            if (model.BillSourceID != null) {
                strSql1.Append("BillSourceID,");
                strSql2.Append("@BillSourceID,");
                parameters.Add(new SqlParameter("@BillSourceID", model.BillSourceID));
            }
            if (model.UploadUserId != null) {
                strSql1.Append("UploadUserId,");
                strSql2.Append("@UploadUserId,");
                parameters.Add(new SqlParameter("@UploadUserId", model.UploadUserId));
            }
            if (model.PZCode != null) {
                strSql1.Append("PZCode,");
                strSql2.Append("@PZCode,");
                parameters.Add(new SqlParameter("@PZCode", model.PZCode));
            }
            if (model.BillOrigin != null) {
                strSql1.Append("BillOrigin,");
                strSql2.Append("@BillOrigin,");
                parameters.Add(new SqlParameter("@BillOrigin", model.BillOrigin));
            }
            if (model.WriteoffType != null) {
                strSql1.Append("WriteoffType,");
                strSql2.Append("@WriteoffType,");
                parameters.Add(new SqlParameter("@WriteoffType", model.WriteoffType));
            }
            if (model.CustomsKey != null) {
                // The value is turned into text, trimmed and parsed, so 0 leaves CustomsKey out of
                // the insert while 12 includes it. Text that is not an integer makes
                // Convert.ToInt32 throw a FormatException, and the insert does not run.
                if (Convert.ToInt32(model.CustomsKey.ToString().Trim()) != 0) {
                    strSql1.Append("CustomsKey,");
                    strSql2.Append("@CustomsKey,");
                    parameters.Add(new SqlParameter("@CustomsKey", model.CustomsKey));
                }
            }
            if (model.AreaId != null) {
                // AreaId uses the same rule as CustomsKey: a value that parses to zero is treated
                // like an unset field, and the column is left out.
                if (Convert.ToInt32(model.AreaId.ToString().Trim()) != 0) {
                    strSql1.Append("AreaId,");
                    strSql2.Append("@AreaId,");
                    parameters.Add(new SqlParameter("@AreaId", model.AreaId));
                }
            }
            if (model.Pid1 != null) {
                // Pid1 is skipped when its value parses to zero, the same way as CustomsKey and
                // AreaId.
                if (Convert.ToInt32(model.Pid1.ToString().Trim()) != 0) {
                    strSql1.Append("Pid1,");
                    strSql2.Append("@Pid1,");
                    parameters.Add(new SqlParameter("@Pid1", model.Pid1));
                }
            }
            if (model.Pid2 != null) {
                // Pid2 follows the same zero-means-absent rule as Pid1.
                if (Convert.ToInt32(model.Pid2.ToString().Trim()) != 0) {
                    strSql1.Append("Pid2,");
                    strSql2.Append("@Pid2,");
                    parameters.Add(new SqlParameter("@Pid2", model.Pid2));
                }
            }
            if (model.IsSent != null) {
                strSql1.Append("IsSent,");
                strSql2.Append("@IsSent,");
                parameters.Add(new SqlParameter("@IsSent", model.IsSent));
            }
            if (model.CreateDate != null) {
                strSql1.Append("CreateDate,");
                strSql2.Append("@CreateDate,");
                parameters.Add(new SqlParameter("@CreateDate", model.CreateDate));
            }
            // Only whether UploadDate is set matters here, not its value. The column gets the
            // database server's getdate(), so a model date of any day still stores the server's
            // current time.
            if (model.UploadDate != null) {
                strSql1.Append("UploadDate,");
                // No SqlParameter is added, because getdate() is written straight into the SQL
                // text rather than bound as a value.
                strSql2.Append("getdate(),");
            }
            if (model.BillGUID != null) {
                strSql1.Append("BillGUID,");
                strSql2.Append("@BillGUID,");
                parameters.Add(new SqlParameter("@BillGUID", model.BillGUID));
            }
            if (model.CustomBillGUID != null) {
                strSql1.Append("CustomBillGUID,");
                strSql2.Append("@CustomBillGUID,");
                parameters.Add(new SqlParameter("@CustomBillGUID", model.CustomBillGUID));
            }
            if (model.BS_GlideNo != null) {
                strSql1.Append("BS_GlideNo,");
                strSql2.Append("@BS_GlideNo,");
                parameters.Add(new SqlParameter("@BS_GlideNo", model.BS_GlideNo));
            }
            if (model.CloudBill != null) {
                strSql1.Append("CloudBill,");
                strSql2.Append("@CloudBill,");
                parameters.Add(new SqlParameter("@CloudBill", model.CloudBill));
            }
            // TaxType and IsZG are written only in the PZFH edition. There they take the place of
            // EditDate, Editor, Iframe and Flag, which that edition leaves out above.
            if (EditionName == "PZFH") {
                if (model.TaxType != null) {
                    strSql1.Append("TaxType,");
                    strSql2.Append("@TaxType,");
                    parameters.Add(new SqlParameter("@TaxType", model.TaxType));
                }
                if (model.IsZG != null) {
                    strSql1.Append("IsZG,");
                    strSql2.Append("@IsZG,");
                    parameters.Add(new SqlParameter("@IsZG", model.IsZG));
                }
            }
            strSql.Append("insert into Belrator_BillIndex(");
            // Substring drops the last character, which is the trailing comma, so
            // "ClientID,BillNo," becomes "ClientID,BillNo". If no field was added, Length - 1 is
            // -1 and Substring throws ArgumentOutOfRangeException before any SQL is sent.
            strSql.Append(strSql1.ToString().Substring(0, strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            // The values list is trimmed the same way. Because every column step also added one
            // placeholder, both lists hold the same number of items.
            strSql.Append(strSql2.ToString().Substring(0, strSql2.Length - 1));
            strSql.Append(")");
            // Appends a second statement to the same batch, so the identity made by the insert is
            // read back without another round trip. @@IDENTITY gives the last identity value
            // created in the current session.
            strSql.Append(";select @@IDENTITY");
            // The finished SQL text and the collected parameters are run together against the
            // connection string that ConnectionHelper resolves from DbName. The returned value is
            // taken as the new row's id.
            object obj = ConnectionHelper.GetSingle(ConnectionHelper.GetConnectionString(DbName), CommandType.Text, strSql.ToString(), parameters.ToArray());
            // A null result is reported as 0 rather than thrown, so callers should treat 0 as "no
            // id returned".
            if (obj == null) {
                return 0;
            } else {
                // The identity comes back as a numeric object. Convert.ToInt32 turns it into an
                // int and throws OverflowException if the value is above Int32.MaxValue.
                return Convert.ToInt32(obj);
            }
        }
        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
