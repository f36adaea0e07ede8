/*
 * Builds T-SQL text for dealer users, customers and menu rights, and runs it through the shared
 * data layer, quoting every caller value with EscapeSqlValue. Inserts and updates are assembled in
 * a StringBuilder and sent as one batch to ExecuteBySql. GetRightsTableLists instead returns the
 * first table of a DataHelper query. Each method encrypts the database name with AESEncrypt before
 * passing it to the data layer, and no state is kept between calls.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
	public partial class ERPV3IISolrarel : BaseWEBEditionName
	{	
		/// <summary>
		/// For each row it handles, appends two INSERT statements, one into BASE_ContactsEmployee
		/// and one into BASE_Users, so that an employee record and its login are created together
		/// in one batch.
		/// </summary>
		public override int InsertDealerUsers(DataTable dt, string DBName)
		{
            StringBuilder strSql = new StringBuilder();
			if(dt.Rows.Count >99)
            {
				for (int i = 100; i < dt.Rows.Count; i++)
				{
					// Column mapping from the row: 0 to Number, 2 to FullName, 3 to Position and 1
					// to Mark. CreateDate is taken from the application clock, formatted as text,
					// while the BASE_Users insert below uses the server's GETDATE().
					strSql.Append(String.Format(@"INSERT INTO dbo.BASE_ContactsEmployee(ContactsEmployeeID, Number, FullName, DepartmentsID, Position, Status, IsSales, IsPurchase, Mark, Auditing, CreateUserID, CreateDate, CreateUserName, ModifyUserID, ModifyDate, ModifyUserName, SplitRate, UsedStatus, CompanyCode, CompanyName) VALUES(NEWID(),'{0}','{1}','44','{3}', 0, 1, 1, '{4}', 1, 251, '{2}', 'galvevio', NULL, NULL, NULL, NULL, NULL, '55975', '四川良禾信息技术有限公司')
", EscapeSqlValue(dt.Rows[i][0]), EscapeSqlValue(dt.Rows[i][2]), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSqlValue(dt.Rows[i][3]), EscapeSqlValue(dt.Rows[i][1])));
                    // Row column 0 fills both ContactsEmployeeCode and LoginName, so the employee
                    // number is also the login name.
                    strSql.Append(string.Format(@"INSERT INTO dbo.BASE_Users(Users_ID, ContactsEmployeeCode, ContactsEmployeeName, LoginName, Password, WarehouseId, WarehouseName, UserTypeId, EmployeesId, EmployeesName, ReferrerId, Mark, Status, CreateUserID, CreateDate, CreateUserName, ModifyUserID, ModifyDate, ModifyUserName, CompanyCode, CompanyName) VALUES(NEWID(),'{0}',NULL,'{0}', '06cdf241e107b7b4de62a88c18fa36d7', NULL, NULL, '26178', NULL, NULL, NULL, NULL, 0, 251, GETDATE(), 'galvevio', NULL, NULL, NULL, '30989', '四川良禾顺购科技有限公司')
", EscapeSqlValue(dt.Rows[i][0])));
				}


			}
			// The whole batch goes to the database in a single call, and the call's integer result
			// is returned to the caller unchanged.
			return DataFactory.SqlDataBase().ExecuteBySql(AESEncrypt.Encrypt(DBName), strSql.ToString());
		}

        /// <summary>
        /// Writes a customer row and a Base_UnitClass row in one batch. The id ends up in Number
        /// and TypeName, and the name ends up in FullName and Remark.
        /// </summary>
        public override int SetNextDealerUsers(string id, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(
              String.Format(@"INSERT INTO dbo.BASE_CompaniesCustomer(CompaniesCustomerID, BaseTypeID, Number, BaseChildTypeID, Code, FullName, ShortMethod, TaxCode, TaxRate, FrequencyType, Mark, Status, IsEnd, DepartmentID, EmployeeID, CustomerMoney, BeginCustomerMoney, DepositReceipt, DepositPay, CreateUserID, CreateDate, CreateUserName, ModifyUserID, ModifyDate, ModifyUserName, CompanyCode, CompanyName) VALUES(NEWID(),10,'{0}',45,'1','{1}',NULL,NULL,6,NULL,NULL,0,0,44,33370,0,0,-9999999999,0,'251','2020-02-26','norlenia',NULL,NULL,NULL,NULL,'86933','四川良禾顺购科技有限公司')
INSERT INTO dbo.Base_UnitClass(Base_UnitClassID, BaseTypeID, TypeName, UnitFlag, Remark, Create_Man, Create_Date, Account, BaseTypeName) VALUES (NEWID(),10,'{0}',0,'{1}','galvevio','2020-03-03','251','客户')
                        "
                        , EscapeSqlValue(id)
                        , EscapeSqlValue(name)
                        )
                );
            return DataFactory.SqlDataBase().ExecuteBySql(AESEncrypt.Encrypt(DBName), strSql.ToString());
        }

        /// <summary>
        /// Same customer insert as SetNextDealerUsers, except that Code is NULL and no
        /// Base_UnitClass row is written.
        /// </summary>
        public override int SetDealerProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(
              String.Format(@"INSERT INTO dbo.BASE_CompaniesCustomer(CompaniesCustomerID, BaseTypeID, Number, BaseChildTypeID, Code, FullName, ShortMethod, TaxCode, TaxRate, FrequencyType, Mark, Status, IsEnd, DepartmentID, EmployeeID, CustomerMoney, BeginCustomerMoney, DepositReceipt, DepositPay, CreateUserID, CreateDate, CreateUserName, ModifyUserID, ModifyDate, ModifyUserName, CompanyCode, CompanyName) VALUES(NEWID(),10,'{0}',45,NULL,'{1}',NULL,NULL,6,NULL,NULL,0,0,44,33370,0,0,-9999999999,0,'251','2020-02-26','galvevio',NULL,NULL,NULL,NULL,'86933','四川良禾顺购科技有限公司')
                        "
                        , EscapeSqlValue(btypeid)
                        , EscapeSqlValue(fullname)
                        )
                );
            return DataFactory.SqlDataBase().ExecuteBySql(AESEncrypt.Encrypt(DBName), strSql.ToString());
        }

        public override int UpdateDealerUserRights(string LoginName, string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Placeholders map as follows: clientname to ModifyUserName, clientid to UserTypeId,
            // empid to both ContactsEmployeeCode and LoginName, salid to EmployeesId, and comment
            // to WarehouseId. The row is found by the old LoginName argument, so this update can
            // rename the login.
            strSql.Append(
 String.Format(@"UPDATE dbo.BASE_Users  set ModifyUserName='{0}',    ModifyDate=getdate() ,WarehouseId='{7}' ,ContactsEmployeeCode='{3}',ContactsEmployeeName='{2}',LoginName='{3}',Password='{6}' ,EmployeesId='{5}',EmployeesName='{4}',UserTypeId='{1}' where LoginName='{8}' "
                        , EscapeSqlValue(clientname)
                        , EscapeSqlValue(clientid)
                        , EscapeSqlValue(empname)
                        , EscapeSqlValue(empid)
                        , EscapeSqlValue(salname)
                        , EscapeSqlValue(salid)
                        , EscapeSqlValue(password)
                        , EscapeSqlValue(comment)
                        , EscapeSqlValue(LoginName)
                        )
                );
            return DataFactory.SqlDataBase().ExecuteBySql(AESEncrypt.Encrypt(DBName), strSql.ToString());
        }

        /// <summary>
        /// Returns leaf menu entries (Is_FinalNode=1). The children column is non-null where the
        /// entry appears in the rights set built from CommonServer.QXBD plus optional unions.
        /// </summary>
        public override DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
		{
			StringBuilder strSql = new StringBuilder();
			StringBuilder sb = new StringBuilder();
			StringBuilder sb2 = new StringBuilder();
			sb2.Append(CommonServer.QXBD + "	");
			// Trim is called before the emptiness check, so both parid and SetUserTypeID must be
			// non-null.
			if (!string.IsNullOrWhiteSpace(parid.Trim()))
			{
				sb.Append(@" union 
 select BASE_MenuListID  from [BASE_RightsManage]  where isdeleted=0 and BASE_MenuListID='" + EscapeSqlValue(parid) + "'");
			}
			if (!string.IsNullOrWhiteSpace(SetUserTypeID.Trim()))
			{
				sb.Append(@" union 
 select BASE_MenuListID  from [BASE_RightsManage]  where isdeleted=0 and BASE_UserTypeId='" + EscapeSqlValue(SetUserTypeID) + "'");
				// With a user type, the rows are restricted by IN over QXBD followed by the union
				// clauses. For example, with both ids given, the list is QXBD union parid's rows
				// union the type's rows.
				strSql.Append(string.Concat(@"select distinct 
REPLACE(REPLACE(replace(replace(a.FunctionName,'产品编码规则','会员编码规则'),'运输方式','客户分组'),'仓库管理','收款账户'),'仓库资料','收款账户') as FunctionName
,a.FunctionCode ,a.Parent_ID ,a.Is_FinalNode ,b.BASE_MenuListID as children
from [BASE_MenuList] a  left join (" + CommonServer.QXBD + @") b on a.BASE_MenuListID=b.BASE_MenuListID where Is_FinalNode=1 and
(a.BASE_MenuListID in(", sb2, sb, "))"));
			}
			else
			{
				// Without a user type there is no IN filter: every leaf is returned, and the union
				// of QXBD and any parid clause only fills the children column.
				strSql.Append(string.Concat(@"	 
select distinct 
REPLACE(REPLACE(replace(replace(a.FunctionName,'产品编码规则','会员编码规则'),'运输方式','客户分组'),'仓库管理','收款账户'),'仓库资料','收款账户') as FunctionName
,a.FunctionCode ,a.Parent_ID ,a.Is_FinalNode ,b.BASE_MenuListID as children
from [BASE_MenuList] a left join (", sb2, sb, ") b on a.BASE_MenuListID=b.BASE_MenuListID where Is_FinalNode=1 "));
			}
			return DataHelper.Query(AESEncrypt.Encrypt(DBName), strSql.ToString()).Tables[0];
		}

        /// <summary>
        /// Doubles single quotes so that values stay inside their SQL literals, and turns null into
        /// an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return value.ToString().Replace("'", "''");
        }

	}
}
