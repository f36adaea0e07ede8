/*
 * Reads and updates company rights records for a named database. GetWTCompaniesRights builds its
 * SELECT text from resource-string fragments and picks one of four query shapes. It chooses by
 * comparing UserId with a resource value, and otherwise by a permission flag that it reads from
 * the database first. UpdateWLTCompaniesRights runs a stored procedure with five parameters and
 * maps the result to one of two IntConstants values. Each call creates its own DbHelperSQL from
 * DBName, so no connection state is shared between the two methods.
 */
using Model;
using System.Data;
using System.IO;
using Support2 = global::Support;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
		public override DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string sql = "";

            string ObjClassw = "";
            string  tName = "";
            string InWT = "";
            string InWLT = "";

			string  tParId=  "";

           // ObjClassw is the parent filter fragment that every query shape uses. A non-empty
           // ParId is formatted into it. A null ParId also passes this test, because null is not
           // equal to "".
           if(ParId != "")
            {
                ObjClassw = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(40111), ParId, DataAccessHelpers.ResourceStrings.GetString(75));
            }


            // An empty ParId replaces the filter with a fixed fragment instead.
            if(string.Equals(ParId, ""))
            {
                ObjClassw =DataAccessHelpers.ResourceStrings.GetString(660442);
            }

            // The table name and the other three fragments are shared by all four query shapes, so
            // they are resolved once here.
            tName = DataAccessHelpers.ResourceStrings.GetString(40177);
            InWT = DataAccessHelpers.ResourceStrings.GetString(40198);
            InWLT = DataAccessHelpers.ResourceStrings.GetString(38768);
			tParId = DataAccessHelpers.ResourceStrings.GetString(38787);


            // The first shape applies when UserId equals a specific resource value. It places
            // UserId and ObjClassw into the query without looking up any flag.
            if(string.Equals(UserId, DataAccessHelpers.ResourceStrings.GetString(28256)))
            {
                string[] strW1;
            strW1 =new string[] {DataAccessHelpers.ResourceStrings.GetString(40217),tName,DataAccessHelpers.ResourceStrings.GetString(40266),InWT,DataAccessHelpers.ResourceStrings.GetString(38866),tParId,DataAccessHelpers.ResourceStrings.GetString(38885),tName,DataAccessHelpers.ResourceStrings.GetString(38908),InWLT,DataAccessHelpers.ResourceStrings.GetString(40285),tName,DataAccessHelpers.ResourceStrings.GetString(40433),UserId,DataAccessHelpers.ResourceStrings.GetString(40470),ObjClassw,DataAccessHelpers.ResourceStrings.GetString(39176),tParId};
            // The fragments are joined, then passed through string.Format with a new array of null
            // elements whose length comes from IntConstants.
            sql = string.Format(string.Concat(strW1), new object[DataAccessHelpers.IntConstants.GetIndex(74144)]);
        }
            else
            {
                // Other users need one scalar lookup keyed by the escaped UserId. Convert.ToString
                // turns a null result into an empty string, and the flag is then compared with two
                // resource values.
                sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(40517), EscapeSqlLiteral(UserId), DataAccessHelpers.ResourceStrings.GetString(39298));
                string PermissionFlag = System.Convert.ToString(new DbHelperSQL(DBName).GetSingle(sql, DataAccessHelpers.IntConstants.GetIndex(74148)));
                if(string.Equals(PermissionFlag, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    string[] strW2;
                // The second and third shapes share every fragment except one, and neither of them
                // includes UserId.
                strW2 =new string[] {DataAccessHelpers.ResourceStrings.GetString(40618),tName,DataAccessHelpers.ResourceStrings.GetString(40266),InWT,DataAccessHelpers.ResourceStrings.GetString(38866),tParId,DataAccessHelpers.ResourceStrings.GetString(38885),tName,DataAccessHelpers.ResourceStrings.GetString(38908),InWLT,DataAccessHelpers.ResourceStrings.GetString(40669),ObjClassw,DataAccessHelpers.ResourceStrings.GetString(39176),tParId};
                sql = string.Format(string.Concat(strW2), new object[DataAccessHelpers.IntConstants.GetIndex(74212)]);
            }
                else if(string.Equals(PermissionFlag, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    string[] strW3;
                strW3 =new string[] {DataAccessHelpers.ResourceStrings.GetString(40618),tName,DataAccessHelpers.ResourceStrings.GetString(40266),InWT,DataAccessHelpers.ResourceStrings.GetString(38866),tParId,DataAccessHelpers.ResourceStrings.GetString(38885),tName,DataAccessHelpers.ResourceStrings.GetString(38908),InWLT,DataAccessHelpers.ResourceStrings.GetString(40776),ObjClassw,DataAccessHelpers.ResourceStrings.GetString(39176),tParId};
                sql = string.Format(string.Concat(strW3), new object[DataAccessHelpers.IntConstants.GetIndex(74276)]);
            }
                else
                {
                    string[] strW4;
                // The fourth shape is used for any flag that matches neither value. It filters on
                // the escaped UserId as well as the parent filter.
                strW4 =new string[] {DataAccessHelpers.ResourceStrings.GetString(40881),tName,DataAccessHelpers.ResourceStrings.GetString(40266),InWT,DataAccessHelpers.ResourceStrings.GetString(38866),tParId,DataAccessHelpers.ResourceStrings.GetString(38885),tName,DataAccessHelpers.ResourceStrings.GetString(38908),InWLT,DataAccessHelpers.ResourceStrings.GetString(40932),tName,DataAccessHelpers.ResourceStrings.GetString(39094),EscapeSqlLiteral(UserId),DataAccessHelpers.ResourceStrings.GetString(40470),ObjClassw,DataAccessHelpers.ResourceStrings.GetString(39176),tParId};
                sql = string.Format(string.Concat(strW4), new object[DataAccessHelpers.IntConstants.GetIndex(74356)]);
				}
			}
            // The query runs on a fresh helper, and the table returned is chosen from the result
            // set by an IntConstants index.
            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(74360)];
        }

        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
             // This value is passed as the first stored-procedure parameter, not run as a command
             // itself.
             string strsql = DataAccessHelpers.ResourceStrings.GetString(41090);
            // The parameter names come from resources, and their order matches the values: the
            // value above, then UserId, BCode, BZT and EditionName.
            IDataParameter[] parameters = { 
                Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971),strsql),
                Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), UserId),
                Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009),BCode),
                Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028),BZT),
                Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043),EditionName),
			};

            // Any nonzero count returned by NonQuery maps to one IntConstants value, and zero maps
            // to the other.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(40068), parameters) != 0)
            {
                return DataAccessHelpers.IntConstants.GetIndex(74388);
            }
            return DataAccessHelpers.IntConstants.GetIndex(74392);
        }
    }
}
