using System;
using System.Data;
using System.Text;
using Support;
namespace DBUtility.WEBEditionName {
    public partial class WebEditionDataAccess2 : BaseWEBEditionName {
        /// <summary>
        /// Picks one of four statement shapes and returns the first table of the query result. The
        /// shape is chosen first by comparing UserId with a fixed resource value. If that does not
        /// match, the user's level is read from the database and compared with two known values,
        /// with a catch-all shape for any other level.
        /// </summary>
        public override DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName) {
            string strSql = string.Empty;
            string parwhere = "";
            // An empty ParId leaves parwhere as an empty string, so the parent filter slot adds
            // nothing to any of the shapes below.
            if (ParId != "") {
                parwhere = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(38662), EscapeSqlText(ParId), DataAccessHelpers.ResourceStrings.GetString(75));
            }

            // These four fragments are each placed in several slots across the shapes, so they are
            // fetched once here and reused.
            string Orders = DataAccessHelpers.ResourceStrings.GetString(858938);
            string branchid = DataAccessHelpers.ResourceStrings.GetString(38749);
            string branchname = DataAccessHelpers.ResourceStrings.GetString(38768);
            string Wheres = DataAccessHelpers.ResourceStrings.GetString(38787);
            // This is an exact, ordinal string comparison. On a match, the method skips the level
            // lookup, so only one database round trip is made.
            if (string.Equals(UserId, DataAccessHelpers.ResourceStrings.GetString(38804))) {
                // string.Concat joins the array in index order, so the GetIndex slot numbers
                // decide the order of the fragments, not the order of the assignments. Any slot
                // left unassigned is null, and Concat treats null as empty.
                string[] strSqls = new string[DataAccessHelpers.IntConstants.GetIndex(75332)];
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75336)] = DataAccessHelpers.ResourceStrings.GetString(858963);
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75340)] = branchid;
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75344)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75348)] = Wheres;
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75352)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75356)] = Orders;
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75360)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75364)] = branchname;
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75368)] = DataAccessHelpers.ResourceStrings.GetString(858980);
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75372)] = Orders;
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75376)] = DataAccessHelpers.ResourceStrings.GetString(39094);
                // UserId is escaped before it goes into the text because it is spliced directly
                // into the statement.
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75380)] = EscapeSqlText(UserId);
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75384)] = DataAccessHelpers.ResourceStrings.GetString(39129);
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75388)] = parwhere;
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75392)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                strSqls[DataAccessHelpers.IntConstants.GetIndex(75396)] = Wheres;
                strSql = string.Concat(strSqls);
            }
            else {
                // Builds the scalar query that reads this user's level, with the escaped UserId
                // placed between two fragments.
                string levelSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(52290), EscapeSqlText(UserId), DataAccessHelpers.ResourceStrings.GetString(39298));
                // Convert.ToString turns a null scalar into an empty string. If no level is found,
                // that empty value is compared against the two known levels like any other value.
                string userLevel = Convert.ToString(new DbHelperSQL(DBName).GetSingle(levelSql, DataAccessHelpers.IntConstants.GetIndex(75400)));
                // The two known-level shapes are the same except for one fragment, and neither
                // puts UserId into the statement. Both keep the parent filter and end with Wheres.
                if (string.Equals(userLevel, DataAccessHelpers.ResourceStrings.GetString(14008))) {
                    string[] strSqls1 = new string[DataAccessHelpers.IntConstants.GetIndex(75404)];
                    strSqls1[DataAccessHelpers.IntConstants.GetIndex(75408)] = DataAccessHelpers.ResourceStrings.GetString(51238);
                    strSqls1[DataAccessHelpers.IntConstants.GetIndex(75412)] = branchid;
                    strSqls1[DataAccessHelpers.IntConstants.GetIndex(75416)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    strSqls1[DataAccessHelpers.IntConstants.GetIndex(75420)] = Wheres;
                    strSqls1[DataAccessHelpers.IntConstants.GetIndex(75424)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    strSqls1[DataAccessHelpers.IntConstants.GetIndex(75428)] = Orders;
                    strSqls1[DataAccessHelpers.IntConstants.GetIndex(75432)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    strSqls1[DataAccessHelpers.IntConstants.GetIndex(75436)] = branchname;
                    strSqls1[DataAccessHelpers.IntConstants.GetIndex(75440)] = DataAccessHelpers.ResourceStrings.GetString(859132);
                    strSqls1[DataAccessHelpers.IntConstants.GetIndex(75444)] = parwhere;
                    strSqls1[DataAccessHelpers.IntConstants.GetIndex(75448)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    strSqls1[DataAccessHelpers.IntConstants.GetIndex(75452)] = Wheres;
                    strSql = string.Concat(strSqls1);
                }
                else if (string.Equals(userLevel, DataAccessHelpers.ResourceStrings.GetString(39499))) {
                    string[] strSqls2 = new string[DataAccessHelpers.IntConstants.GetIndex(75456)];
                    strSqls2[DataAccessHelpers.IntConstants.GetIndex(75460)] = DataAccessHelpers.ResourceStrings.GetString(51238);
                    strSqls2[DataAccessHelpers.IntConstants.GetIndex(75464)] = branchid;
                    strSqls2[DataAccessHelpers.IntConstants.GetIndex(75468)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    strSqls2[DataAccessHelpers.IntConstants.GetIndex(75472)] = Wheres;
                    strSqls2[DataAccessHelpers.IntConstants.GetIndex(75476)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    strSqls2[DataAccessHelpers.IntConstants.GetIndex(75480)] = Orders;
                    strSqls2[DataAccessHelpers.IntConstants.GetIndex(75484)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    strSqls2[DataAccessHelpers.IntConstants.GetIndex(75488)] = branchname;
                    strSqls2[DataAccessHelpers.IntConstants.GetIndex(75492)] = DataAccessHelpers.ResourceStrings.GetString(859296);
                    strSqls2[DataAccessHelpers.IntConstants.GetIndex(75496)] = parwhere;
                    strSqls2[DataAccessHelpers.IntConstants.GetIndex(75500)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    strSqls2[DataAccessHelpers.IntConstants.GetIndex(75504)] = Wheres;
                    strSql = string.Concat(strSqls2);
                }
                else {
                    // The catch-all shape starts with Orders, adds the escaped UserId, and ends
                    // with the parent filter rather than Wheres. This gives it a different slot
                    // layout from the other three shapes.
                    string[] strSqls3 = new string[DataAccessHelpers.IntConstants.GetIndex(75508)];
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75512)] = DataAccessHelpers.ResourceStrings.GetString(859458);
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75516)] = Orders;
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75520)] = DataAccessHelpers.ResourceStrings.GetString(38923);
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75524)] = branchid;
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75528)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75532)] = Wheres;
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75536)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75540)] = Orders;
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75544)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75548)] = branchname;
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75552)] = DataAccessHelpers.ResourceStrings.GetString(859529);
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75556)] = Orders;
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75560)] = DataAccessHelpers.ResourceStrings.GetString(39094);
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75564)] = EscapeSqlText(UserId);
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75568)] = DataAccessHelpers.ResourceStrings.GetString(39129);
                    strSqls3[DataAccessHelpers.IntConstants.GetIndex(75572)] = parwhere;
                    strSql = string.Format(string.Concat(strSqls3), new object[DataAccessHelpers.IntConstants.GetIndex(75576)]);
                }
            }
            // A fresh DbHelperSQL is built for DBName. The table is chosen by a constant index
            // into the returned set.
            return new DbHelperSQL(DBName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(75580)];
        }

        /// <summary>
        /// Sends the rights change to a stored procedure with five named parameters. The values are
        /// bound as parameters rather than spliced into text, so none of them is escaped.
        /// </summary>
        public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName) {
            string sqlstr = DataAccessHelpers.ResourceStrings.GetString(52761);
            IDataParameter[] parameters = new IDataParameter[DataAccessHelpers.IntConstants.GetIndex(75584)];
            // The first parameter carries a fixed text fetched from resources, not caller input.
            // The other four carry UserId, PCode, PZT and EditionName in that order.
            parameters[DataAccessHelpers.IntConstants.GetIndex(75588)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), sqlstr);
            parameters[DataAccessHelpers.IntConstants.GetIndex(75592)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), UserId);
            parameters[DataAccessHelpers.IntConstants.GetIndex(75596)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009), PCode);
            parameters[DataAccessHelpers.IntConstants.GetIndex(75600)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028), PZT);
            parameters[DataAccessHelpers.IntConstants.GetIndex(75604)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043), EditionName);
            // The connection string is taken from a DbHelperSQL built for DBName. Any nonzero
            // result from NonQuery maps to one constant and zero maps to the other, so callers see
            // only those two values.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(40068), parameters) != 0) {
                return DataAccessHelpers.IntConstants.GetIndex(75608);
            }
            return DataAccessHelpers.IntConstants.GetIndex(75612);
        }

        /// <summary>
        /// The where argument is placed as given between two fragments, so the caller is
        /// responsible for the filter text. The first table of the result is returned.
        /// </summary>
        public override DataTable GetWLTCopyRightsList(string where, string DBName) {
            StringBuilder strSql = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(52764), where, DataAccessHelpers.ResourceStrings.GetString(53330)));
            return new DbHelperSQL(DBName).Query(SingletonHolder116.ToText(strSql)).Tables[DataAccessHelpers.IntConstants.GetIndex(75616)];
        }
        /// <summary>
        /// Builds one command text in two appends to the same builder and runs it as a single
        /// ExecuteSql call. The first append uses the login id. The second combines the login id
        /// and FromID with their separating fragments.
        /// </summary>
        public override int DeleteWLTRights(string _LoginID, string FromID, string DBName) {
            StringBuilder strSql = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(53361), EscapeSqlText(_LoginID), DataAccessHelpers.ResourceStrings.GetString(16124)));
            // weres is the same StringBuilder object as strSql, not a copy. The append below
            // therefore extends the text that is executed at the end.
            StringBuilder weres = strSql;

            // The five slots give the order fragment, login id, fragment, FromID, closing
            // fragment. Both ids are escaped because they are spliced into the text.
            string[] wheres = new string[DataAccessHelpers.IntConstants.GetIndex(75620)];
            wheres[DataAccessHelpers.IntConstants.GetIndex(75624)] = DataAccessHelpers.ResourceStrings.GetString(53456);
            wheres[DataAccessHelpers.IntConstants.GetIndex(75628)] = EscapeSqlText(_LoginID);
            wheres[DataAccessHelpers.IntConstants.GetIndex(75632)] = DataAccessHelpers.ResourceStrings.GetString(53738);
            wheres[DataAccessHelpers.IntConstants.GetIndex(75636)] = EscapeSqlText(FromID);
            wheres[DataAccessHelpers.IntConstants.GetIndex(75640)] = DataAccessHelpers.ResourceStrings.GetString(75);
            DataAccessHelpers.StringBuilderAppender.Append(weres, string.Concat(wheres));

            // The integer from ExecuteSql is returned unchanged, so its meaning depends entirely
            // on DbHelperSQL.
            return new DbHelperSQL(DBName).ExecuteSql(SingletonHolder116.ToText(strSql));
        }
    }
}
