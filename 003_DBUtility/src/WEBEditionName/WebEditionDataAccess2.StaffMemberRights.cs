/*
 * Builds and runs SQL for two staff-rights operations against a database chosen by name, using
 * text fragments read from DataAccessHelpers.ResourceStrings. GetWLTStaffMemberRights concatenates
 * fragments with the caller's quote-doubled ParId and UserId into one query string, picking among
 * four query shapes, and returns one table of the result. For UserId values that do not match a
 * fixed resource value, it first runs a single-value lookup whose result decides the shape.
 * UpdateWLTStaffMemberRights instead passes its inputs as parameters to a stored procedure and
 * reduces the affected count to one of two IntConstants values.
 */
using System;
using System.Data;
using Support2 = global::Support;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取权限
        /// </summary>
        public override DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
        {
            // Holds the final SQL text; every branch below assigns it before the query runs.
            string strClassInfo = "";
            string ptField = "";
            string OrgField = "";
            string UnitField = DataAccessHelpers.ResourceStrings.GetString(45231);
            string Id = "";
            string dataStr = string.Empty;
            // Doubling each single quote keeps the values inside quoted SQL literals, so "O'Neil"
            // becomes "O''Neil"; a null input stays null, which string.Concat later treats as
            // empty.
            string safeUserId = UserId == null ? null : UserId.Replace("'", "''");
            string safeParId = ParId == null ? null : ParId.Replace("'", "''");
            // dataStr is a filter fragment: with a ParId, the quote-doubled id is formatted into a
            // template; without one, a fixed fragment is used instead.
            if (!string.IsNullOrEmpty(ParId))
            {
                dataStr = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(51129), safeParId, DataAccessHelpers.ResourceStrings.GetString(75));
            }
            else
            {
                dataStr = DataAccessHelpers.ResourceStrings.GetString(51156);
            }
            // This repeats the else condition above, so a null or empty ParId ends up with two
            // fixed fragments joined in order.
            if (string.IsNullOrEmpty(ParId)) { dataStr = Support2.StringConcatenator3.Concat(dataStr, DataAccessHelpers.ResourceStrings.GetString(858899)); }
            // These four field fragments are shared by every branch, so all four queries begin
            // with the same select list.
            ptField = DataAccessHelpers.ResourceStrings.GetString(38728);
            OrgField = DataAccessHelpers.ResourceStrings.GetString(38749);
            UnitField = DataAccessHelpers.ResourceStrings.GetString(38768);
            Id = DataAccessHelpers.ResourceStrings.GetString(38787);

            // string.Equals is ordinal and case-sensitive, so a UserId differing only in case from
            // the fixed value takes the lookup path.
            if (string.Equals(UserId, DataAccessHelpers.ResourceStrings.GetString(38804)))
            {
                // Entries alternate between fixed text and computed values, and the array order is
                // the order in the SQL, so inserting or reordering entries changes the statement.
                string[] strArray = new string[] {
                    DataAccessHelpers.ResourceStrings.GetString(51238), OrgField,
                    DataAccessHelpers.ResourceStrings.GetString(38866), Id,
                    DataAccessHelpers.ResourceStrings.GetString(38885), ptField,
                    DataAccessHelpers.ResourceStrings.GetString(38908), UnitField,
                    DataAccessHelpers.ResourceStrings.GetString(51253), ptField,
                    DataAccessHelpers.ResourceStrings.GetString(39094), safeUserId,
                    DataAccessHelpers.ResourceStrings.GetString(39129), dataStr,
                    DataAccessHelpers.ResourceStrings.GetString(39176), Id };
                strClassInfo = string.Concat(strArray);
            }
            else
            {
                // For any other user, one value is read first, passing an integer from
                // IntConstants as GetSingle's second argument.
                string atypeSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(51469), safeUserId, DataAccessHelpers.ResourceStrings.GetString(39298));
                // Convert.ToString turns a null result into an empty string, so a lookup with no
                // result reaches the final else branch.
                string Atype = Convert.ToString(new DbHelperSQL(DBName).GetSingle(atypeSql, DataAccessHelpers.IntConstants.GetIndex(75120)));

                // Two specific Atype values select queries without the user fragment; any other
                // value, including empty, uses a user-filtered query like the first branch but
                // with a different fragment in position nine.
                if (string.Equals(Atype, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    string[] strArray = new string[] {
                        DataAccessHelpers.ResourceStrings.GetString(51238), OrgField,
                        DataAccessHelpers.ResourceStrings.GetString(38866), Id,
                        DataAccessHelpers.ResourceStrings.GetString(38885), ptField,
                        DataAccessHelpers.ResourceStrings.GetString(38908), UnitField,
                        DataAccessHelpers.ResourceStrings.GetString(51570), dataStr,
                        DataAccessHelpers.ResourceStrings.GetString(39176), Id };
                    strClassInfo = string.Concat(strArray);
                }
                else if (string.Equals(Atype, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    string[] strArray = new string[] {
                        DataAccessHelpers.ResourceStrings.GetString(51238), OrgField,
                        DataAccessHelpers.ResourceStrings.GetString(38866), Id,
                        DataAccessHelpers.ResourceStrings.GetString(38885), ptField,
                        DataAccessHelpers.ResourceStrings.GetString(38908), UnitField,
                        DataAccessHelpers.ResourceStrings.GetString(51744), dataStr,
                        DataAccessHelpers.ResourceStrings.GetString(39176), Id };
                    strClassInfo = string.Concat(strArray);
                }
                else
                {
                    string[] strArray = new string[] {
                        DataAccessHelpers.ResourceStrings.GetString(51238), OrgField,
                        DataAccessHelpers.ResourceStrings.GetString(38866), Id,
                        DataAccessHelpers.ResourceStrings.GetString(38885), ptField,
                        DataAccessHelpers.ResourceStrings.GetString(38908), UnitField,
                        DataAccessHelpers.ResourceStrings.GetString(51916), ptField,
                        DataAccessHelpers.ResourceStrings.GetString(39094), safeUserId,
                        DataAccessHelpers.ResourceStrings.GetString(39129), dataStr,
                        DataAccessHelpers.ResourceStrings.GetString(39176), Id };
                    strClassInfo = string.Concat(strArray);
                }
            }
            // Query returns a DataSet; the table index comes from IntConstants rather than being
            // fixed at zero.
            return new DbHelperSQL(DBName).Query(strClassInfo).Tables[DataAccessHelpers.IntConstants.GetIndex(75296)];
        }

        /// <summary>
        /// 判断用户的修改权限
        /// </summary>
        /// <param name="EditionName">EditionName</param>
        /// <param name="AtypeId">部门ID</param>
        /// <param name="PZT">PZT 确认归档状态</param>
        /// <param name="UserId">UserID</param>
        /// <param name="DBName">DBName</param>
        public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // This resource text becomes the value of the first parameter, not the command text;
            // the command run is the stored procedure named below.
            string strSql = DataAccessHelpers.ResourceStrings.GetString(8495);
            // All five slots are filled before the call, in the order the parameters are added.
            IDataParameter[] paramDic = new IDataParameter[5];
            paramDic[0] = Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), strSql);
            paramDic[1] = Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), UserId);
            paramDic[2] = Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009), AtypeId);
            paramDic[3] = Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028), PZT);
            paramDic[4] = Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043), EditionName);
            // Only zero versus nonzero matters: a nonzero count maps to one constant and zero to
            // the other.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(40068), paramDic) != 0)
            {
                return DataAccessHelpers.IntConstants.GetIndex(75324);
            }
            return DataAccessHelpers.IntConstants.GetIndex(75328);
        }
    }
}
