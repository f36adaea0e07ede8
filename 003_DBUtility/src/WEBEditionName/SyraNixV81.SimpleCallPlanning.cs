/*
 * Data-access methods for call plans: each builds T-SQL text, runs it through DbHelperSQL on the
 * connection string chosen by DBName, and returns the first result table or an affected-row count.
 * Values from callers pass through SqlText before being quoted into the SQL. GetEmBaiCusPlanById
 * and DelNewSimpleCallPlanning run several statements in order, and the later ones depend on
 * earlier results. GenerateId touches no database.
 */
using System;
using System.Data;
using System.Text;
using Model;
using System.Web;
namespace DBUtility.WEBEditionName
{
		public partial class SyraNixV81:BaseWEBEditionName
		{
			public override DataTable GetEmBaiCusPlanById(string billid,ref int sort,string DBName)
			{
				StringBuilder strSql=new StringBuilder();
				// Rows from this header query are only counted. The returned table comes from the
				// second query.
				strSql.Append("select * from T_EmBaiCusPlan where id='"+SqlText(billid)+"' and deleted=0 ");
				DataTable dtt = DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), strSql.ToString()).Tables[0];
				// sort is set before the detail query runs, so a caller can see a missing header
				// (0) even when detail rows come back.
				sort=dtt.Rows.Count;
				StringBuilder strSql2=new StringBuilder();
				strSql2.Append("select * from T_EmBaiCusPlanLode where id='"+SqlText(billid)+"' and deleted=0 ");
				DataTable dt=DbHelperSQL.Query(PubConstant.GetConnectionString(DBName),strSql2.ToString()).Tables[0];
				return dt;
			}
			
			
			public override DataTable GetCustomersdByloginid(string lode,string billid,string DBName)
			{
				StringBuilder strSql=new StringBuilder();
				// The inner select ties plan to employee through operucode = LOGIN_ID. The outer
				// join yields one row per live T_EmBaiCusPlanCusegory match, so an employee can
				// repeat.
				strSql.Append(@"select emp.* from (select * from T_EmBaiCusPlan v inner join t_employe emp on v.operucode=emp.LOGIN_ID where emp.LOGIN_ID='"+SqlText(lode)+"' and v.id='"+ SqlText(billid)+@"') emp
 inner join T_EmBaiCusPlanCusegory cat on emp.id=cat.operuid where emp.deleted=0 and cat.deleted=0");
				return  DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), strSql.ToString()).Tables[0];
			}
			
			
			public override string GenerateId()
			{
			    // The product starts at 1. Adding 2 to each byte keeps a zero byte from zeroing
			    // it.
			    long i = 1;
            	byte[] bytes = Guid.NewGuid().ToByteArray();
                // Samples bytes 0, 3, 6, 9, 12 and 15, which is six of the 16.
                for (int num = 0; num < bytes.Length; num += 3)
                {
                    byte ch = bytes[num];
                    // Each factor lies between 2 and 257, so the product stays below 257^6 ≈
                    // 2.9e14 and fits in a long. For example, six zero bytes give 2^6 = 64.
                    i *= ch + 2;
                }
                // DateTime.Now.Ticks is around 6e17, far above the product, so the resulting text
                // is a negative decimal number.
                return ($"{i - DateTime.Now.Ticks}");
			}
			
			public override DataTable GetLodeCusList(string lode,string DBName)
			{
				// No wildcard is added, so lode matches levelcode literally unless the caller
				// includes % or _.
				string where="select * from t_employe a where a.levelcode like '"+SqlText(lode)+"'";
				
				return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), where).Tables[0];
			}
			
			
			
			public override DataTable GetSimpleCallPlanningList(string begindate, string enddate,string etypeid,string customerid,string DBName)
			{
				string where=string.Empty;
				// Each filter is appended only when its value is present. With all four empty, no
				// extra condition is added.
				if(!PubConstant.IsNull(customerid))
				{
					where=" and m.id='"+SqlText(customerid)+"'";
				}
				if(!PubConstant.IsNull(etypeid))
				{
					where=where+" and t.etypeid='"+SqlText(etypeid)+"'";
				}
				// Both date bounds are inclusive and compare createdate against the quoted text.
				if(!PubConstant.IsNull(begindate))
				{
					where=where+" and c.createdate>='"+SqlText(begindate)+"'";
				}
				if(!PubConstant.IsNull(enddate))
				{
					where=where+" and c.createdate<='"+SqlText(enddate)+"'";
				}
				
				// tt joins every live plan detail for the customer, not just plan c. Together with
				// the join to d, one plan can come back as several rows.
				string strSql=@"SELECT c.id,m.id customerid,m.ecode,m.ename,c.createdate,c.endtime,util.taskname,tt.taskinfo,u.ename as lordname,u.id as lordid,c.situation
  FROM T_EmPlanChl c
inner join T_EmPlanChlDetail d on c.id=d.id and d.deleted=0
inner join t_employe m on c.empid=m.id and m.deleted=0
inner join T_EmployeSalesType t on m.id=t.empid
inner join t_employe u on c.operuid=u.id and u.deleted=0
left join (select a.id,b.id as customerid,a.CONTENT as taskinfo,a.etypeid as etypeid,a.createdate as begindate,a.enddate as enddate,b.deleted as customerdelete from T_EmPlanChl a
inner join T_EmPlanChlDetail b on a.id=b.id and b.deleted=0 and a.deleted=0) tt on m.id=tt.customerid
left join t_dictionary util on tt.etypeid=util.taskcode and util.profession='DALeiXing' and util.deleted=0
where c.deleted=0 and t.deleted=0 and u.deleted=0"+where;
				return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), strSql).Tables[0];
			}
			
			
			public override DataTable GetSimpleCallPlannings(string DBName)
			{
				StringBuilder strSql=new StringBuilder();
				// Grouping by em.id lists each employee with IsAgency = 1 once, however many
				// T_EmPlanChl rows name them as operuid.
				strSql.Append(@"select em.* from T_EmPlanChl plan inner join t_employe em on plan.operuid=em.id and  em.IsAgency=1 group by em.id");
				return   DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), strSql.ToString()).Tables[0];
			}
			
			
			public override int DelSimpleCallPlanning(string billid,string DBName)
			{
				StringBuilder strSql=new StringBuilder();
				// Both statements run in one batch and physically remove the header and its
				// details. DelNewSimpleCallPlanning only flags rows as deleted instead.
				strSql.Append("delete from T_EmPlanChl where id='"+SqlText(billid)+"' delete from T_EmPlanChlDetail where id='"+SqlText(billid)+"'");
				return  DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(DBName), strSql.ToString());
			}
			
			public override DataTable GetSimpleCallPlanningDetailList(string billid,string DBName)
			{
				StringBuilder strSql=new StringBuilder();
				// billid is compared with createdate formatted as style 23, so it must be a
				// yyyy-mm-dd string.
				strSql.Append("select * from T_EmPlanChl where convert(varchar,createdate,23)='"+SqlText(billid)+"' and deleted=0");
				return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), strSql.ToString()).Tables[0];
			}
			
			public override DataTable GetNewSimpleCallPlanningList(string billid,string DBName)
			{
				StringBuilder strSql=new StringBuilder();
				// Execution rows are optional and limited to mark = 1. The inner join to t_employe
				// drops detail lines whose customer row is missing.
				strSql.Append(@"select * from (select * from T_EmPlanChlDetail where id='"+SqlText(billid)+@"' and isnull(deleted,0)=0 
) plan inner join T_EmPlanChl c on plan.id=c.id left
         join T_EmPlanChlExecute e on plan.id=e.id and plan.customerid=e.customerid and plan.deleted=e.deleted and e.mark=1 inner join t_employe em
        on plan.customerid=em.id and plan.deleted=em.deleted where plan.deleted=0");
				
				return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), strSql.ToString()).Tables[0];
			}
			
			public override int DelNewSimpleCallPlanning(string billid,string customerid,string num,string DBName)
			{
				StringBuilder strSql=new StringBuilder();
				// Soft-deletes the single line picked by bill, customer and orderid.
				strSql.Append("update T_EmPlanChlDetail set deleted=1 where id='"+SqlText(billid)+"' and customerid='"+SqlText(customerid)+"' and orderid='"+SqlText(num)+"' and deleted=0");
				int i=DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(DBName), strSql.ToString());
				if(i>0)
				{
					StringBuilder strSql2=new StringBuilder();
					strSql2.Append("update T_EmPlanChlDetail set orderid=orderid-1 where id='"+SqlText(billid)+"' and orderid>'"+SqlText(num)+"' and deleted=0");
					// The update returns no result set, so Tables[0] holds this select of the
					// remaining live lines.
					strSql2.Append(" select * from T_EmPlanChlDetail where deleted=0 and id='"+SqlText(billid)+"'");
					// When no live line is left, the header is flagged as deleted as well.
					if(DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), strSql2.ToString()).Tables[0].Rows.Count<=0)
					{
						StringBuilder strSql3=new StringBuilder();
						strSql3.Append("update T_EmPlanChl set deleted=1 where id='"+SqlText(billid)+"'");
						int j=DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(DBName), strSql3.ToString());
					}
				}
				// Returns the count from the first update. A value of 0 means none of the later
				// steps ran.
				return i;
			}
			
			public override DataTable GetLodeCusListByLodeid(string where,string billid,string DBName)
			{
				StringBuilder strSql=new StringBuilder();
				// The where parameter holds a lodeid value. Filters sit in the ON clause, so only
				// customers present in both tables for that lode and billid come back.
				strSql.Append("select d.customerid from T_EmBaiCusPlanLode d inner join T_EMBAICUSPLANCUSTOMER plan on d.lodeid='"+SqlText(where)+"' and plan.EMBAICUSPLANLODE='"+SqlText(billid)+"' and d.customerid=plan.customerid");
				return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), strSql.ToString()).Tables[0];
			}
		}
}
