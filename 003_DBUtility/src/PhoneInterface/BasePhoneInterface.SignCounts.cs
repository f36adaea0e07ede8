/*
 * Inserts and looks up employee sign-in records in a database chosen by name through
 * DbHelperSQL.getDataBase. Every statement is built as SQL text, and each value goes through
 * EscapeSqlLiteral before it is placed inside single quotes. Belrator_SignCountAdd writes one
 * sign-count row and returns its identity. BelratorSignCountExists checks for a row with the same
 * employee and sign date. AddBtypeSign records one sign-in per employee and BtypeId pair.
 */
using System;
using System.Text;
using System.Data.SQLite;
using Support;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        #region Belrator_SignCount====install
        /// <summary>
        /// Inserts a Belrator_SignCount row holding only the model's non-null properties. Returns
        /// the generated identity, or 0 when the query returns null.
        /// </summary>
        public int Belrator_SignCountAdd(string DbName, Model.Belrator_SignCount model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder FieldStr = new StringBuilder();
            StringBuilder ValueStr = new StringBuilder();
            // Each non-null property appends ",[Column]" to FieldStr and ",'value'" to ValueStr in
            // the same order, so the column and value lists stay aligned. A null property is left
            // out of the insert altogether.
            if (model.EtypeID != null)
            {
                FieldStr.AppendFormat(",{0}", "[EtypeID]");
                ValueStr.AppendFormat(",{0}", "'" + EscapeSqlLiteral(model.EtypeID) + "'");
            }
            if (model.DeptID != null)
            {
                FieldStr.AppendFormat(",{0}", "[DeptID]");
                ValueStr.AppendFormat(",{0}", "'" + EscapeSqlLiteral(model.DeptID) + "'");
            }
            if (model.Places != null)
            {
                FieldStr.AppendFormat(",{0}", "[Places]");
                ValueStr.AppendFormat(",{0}", "'" + EscapeSqlLiteral(model.Places) + "'");
            }
            if (model.Remark != null)
            {
                FieldStr.AppendFormat(",{0}", "[Remark]");
                ValueStr.AppendFormat(",{0}", "'" + EscapeSqlLiteral(model.Remark) + "'");
            }
            if (model.SiginDate != null)
            {
                FieldStr.AppendFormat(",{0}", "[SiginDate]");
                // This gives the same ",'value'" text as the other branches; only the quotes are
                // written in the format string instead of being concatenated.
                ValueStr.AppendFormat(",'{0}'", EscapeSqlLiteral(model.SiginDate));
            }
            if (model.WorkDays != null)
            {
                FieldStr.AppendFormat(",{0}", "[WorkDays]");
                ValueStr.AppendFormat(",{0}", "'" + EscapeSqlLiteral(model.WorkDays) + "'");
            }
            if (model.ClickInT1 != null)
            {
                FieldStr.AppendFormat(",{0}", "[ClickInT1]");
                ValueStr.AppendFormat(",{0}", "'" + EscapeSqlLiteral(model.ClickInT1) + "'");
            }
            if (model.ClickInT2 != null)
            {
                FieldStr.AppendFormat(",{0}", "[ClickInT2]");
                ValueStr.AppendFormat(",{0}", "'" + EscapeSqlLiteral(model.ClickInT2) + "'");
            }
            if (model.VisitClient != null)
            {
                FieldStr.AppendFormat(",{0}", "[VisitClient]");
                ValueStr.AppendFormat(",{0}", "'" + EscapeSqlLiteral(model.VisitClient) + "'");
            }
            if (model.OutOfState != null)
            {
                FieldStr.AppendFormat(",{0}", "[OutOfState]");
                ValueStr.AppendFormat(",{0}", "'" + EscapeSqlLiteral(model.OutOfState) + "'");
            }
            if (model.DoingState != null)
            {
                FieldStr.AppendFormat(",{0}", "[DoingState]");
                ValueStr.AppendFormat(",{0}", "'" + EscapeSqlLiteral(model.DoingState) + "'");
            }
            if (model.SiginType != null)
            {
                FieldStr.AppendFormat(",{0}", "[SiginType]");
                ValueStr.AppendFormat(",{0}", "'" + EscapeSqlLiteral(model.SiginType) + "'");
            }
            if (model.MinOfWork != null)
            {
                FieldStr.AppendFormat(",{0}", "[MinOfWork]");
                ValueStr.AppendFormat(",{0}", "'" + EscapeSqlLiteral(model.MinOfWork) + "'");
            }
            strSql.Append("insert into Belrator_SignCount(");
            // Substring(1) removes the leading comma. If every property is null, both builders are
            // empty and Substring(1) throws ArgumentOutOfRangeException, so at least one field
            // must be set.
            strSql.AppendFormat("{0})", FieldStr.ToString().Substring(1));

            strSql.AppendFormat("values ({0});", ValueStr.ToString().Substring(1));
            // The select follows the insert in the same command text, so the single value
            // GetSingle returns is the identity generated by that insert.
            strSql.Append("select @@IDENTITY");

            object obj = Holder0652.GetSingle(DbHelperSQL.getDataBase(DbName), strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            // Convert.ToInt32 throws when the returned value is not numeric or does not fit in an
            // Int32.
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// 检查是否存在
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool BelratorSignCountExists(string DbName, Model.Belrator_SignCount model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_SignCount ");
            // A row matches on the pair of EtypeID and SiginDate, so callers can check for an
            // existing record for that employee on that date before calling Belrator_SignCountAdd.
            // The boolean comes straight from DataSideExist.
            strSql.AppendFormat(" where EtypeID='{0}' and SiginDate='{1}'", EscapeSqlLiteral(model.EtypeID), EscapeSqlLiteral(model.SiginDate));
            return DbHelperSQL.getDataBase(DbName).DataSideExist(strSql.ToString());
        }
        #endregion Belrator_SignCount---end

        #region BtypeSign Add
        /// <summary>
        /// Returns true only when the insert affects at least one row. False covers both an
        /// employee with no matching BtypeId in Belrator_Etype and a pair that is already signed
        /// in.
        /// </summary>
        public bool AddBtypeSign(string DbName, string EtypeId, string BtypeId, string BetweenTime, string LeaveAddress)
        {
            bool result = false;
            StringBuilder strSql = new StringBuilder();
            // The insert copies from Belrator_Etype, so a row is written only when that employee
            // has a matching BtypeId. The NOT EXISTS clause stops a second sign-in for the same
            // EtypeID and BtypeId pair. InputDate uses DateTime.Now.ToString(), so its format
            // depends on the current culture.
            strSql.AppendFormat("insert into Belrator_BtypeSign (BetweenTime,LeaveAddress,InputDate,ClickIn,EtypeID,BtypeId,BtClient) select '{0}','{1}','{2}',0,EtypeID,BtypeId,1 from Belrator_Etype where EtypeID='{3}' and BtypeId='{4}' and not exists (select 1 from Belrator_BtypeSign where EtypeID='{5}' and BtypeId='{6}')", EscapeSqlLiteral(BetweenTime), EscapeSqlLiteral(LeaveAddress), DateTime.Now.ToString(), EscapeSqlLiteral(EtypeId), EscapeSqlLiteral(BtypeId), EscapeSqlLiteral(EtypeId), EscapeSqlLiteral(BtypeId));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString()) <= 0)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so the value cannot end the quoted SQL literal it is placed
        /// in; for example it's becomes it''s. Any other type is converted with ToString first. A
        /// null value stays null.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }
    }/*end BasePhoneInterface class*/

}/*end namespace*/
