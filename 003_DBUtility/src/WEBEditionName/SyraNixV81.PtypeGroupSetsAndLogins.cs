/*
 * Builds T-SQL for product group links, quick-settle product lists and login permission rows, and
 * runs each batch through a DbHelperSQL made for the given DBName. Integer inputs pass through
 * NumericLiteral, which throws unless the text parses as an integer, before being spliced into
 * SQL. Text values go through EscapeSql inside single quotes, and TypeIdLiteral chooses between
 * the two forms. Several methods send multi-statement batches, so the order of statements inside a
 * string decides what each later statement sees.
 */
using DBUtility;
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Text;
using Model;
using System.Data.Sql;
using System.Data.SqlClient;
using Newtonsoft.Json;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : DBUtility.WEBEditionName.BaseWEBEditionName
    {
        /// <summary>
        /// Replaces the set of btypeId links for one ptypeid. commodityBtypeid is a comma-separated
        /// list whose items each carry one wrapping character at each end, e.g. "'A1','B2'".
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            ptypeid = NumericLiteral(ptypeid, "ptypeid");
            string ids = commodityBtypeid;
            char[] charcacter = new char[] { ',' };
            // Every item must be at least two characters long, or Substring below throws; an empty
            // commodityBtypeid yields one empty item and fails.
            string[] individual = ids.Split(charcacter);
            string dss = "";
            string inserts = "INSERT INTO [dbo].[da_OrderSetAndCommodity](ptypeid,btypeId)VALUES";
            int limits;
            for (limits = 0; limits < individual.Length; limits++)
            {
                // Drops the first and last character of each item, e.g. "'A1'" becomes A1, which
                // is then passed through EscapeSql and re-quoted.
                string che = individual[limits].Substring(1, individual[limits].Length - 2);
                if (che== commodityBtypeid)
                {
                    dss = dss+ "(100,'"+EscapeSql(che)+ "'),";
                    inserts = inserts + '(' + ptypeid + ',' + "'" + EscapeSql(che) + "'),";
                }
                else {
                    // dss becomes an IN list, e.g. 'A1','B2', and inserts collects one value tuple
                    // per item, e.g. (5,'A1'),(5,'B2'), for ptypeid 5.
                    if(limits==0)
                    {
                        dss = dss + "'" + EscapeSql(che) + "'";
                        inserts = inserts + '(' + ptypeid + ',' + "'" + EscapeSql(che) + "'),";
                    }
                    else
                    {
                        dss = dss + ",'" + EscapeSql(che) + "'";
                        inserts = inserts + '(' + ptypeid + ',' + "'" + EscapeSql(che) + "'),";
                    }

                }
            }
            // The group's links are deleted first in the same batch, then the listed ones are inserted.
            inserts = string.Format(@"DELETE FROM [dbo].[da_OrderSetAndCommodity] WHERE  ptypeid={0} ", ptypeid) + inserts.TrimEnd(',');
            // Copies each listed typeid from da_c_TypeB that is not yet linked to this ptypeid, so
            // this statement skips existing links instead of duplicating them.
            string  sqlins = string.Format(@"INSERT INTO  [dbo].[da_OrderSetAndCommodity](ptypeid,btypeId)" +
    @"SELECT {1},a.typeid FROM dbo.da_c_TypeB " +
    @"AS a WHERE NOT EXISTS " +
    @"(SELECT * FROM dbo.da_c_TypeB AS b  INNER JOIN [dbo].[da_OrderSetAndCommodity] AS c " +
    @" ON b.typeID = c.btypeID WHERE " +
    @"(a.typeid = c.btypeID)  and ptypeid={1})"+
    @"AND a.typeid in ({0})", dss, ptypeid);
            // sqlins runs before the DELETE+INSERT batch, and its result is not used; only the
            // second batch's count decides the return value.
            new DbHelperSQL(DBName).ExecuteSql(sqlins);
            int result12 = new DbHelperSQL(DBName).ExecuteSql(inserts);
            // True when ExecuteSql reports a positive count for the delete-then-insert batch.
            return (int)result12 > 0;
        }
        
        /// <summary>
        /// 快速商品
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFastCommodities(string DBName)
        {
            // Quick-settle products only, and ptypeid 100 is left out of the list.
            string strCond = "isquicksettle = 1 and ptypeid <> 100";
            StringBuilder strb = new StringBuilder();
            StringBuilder strSql = strb.AppendFormat("select ptypeid,ptypename,typeids,unit,weighing from da_xp_ptypeset where {0}", strCond);
            DataTable rs = new DbHelperSQL(DBName).Query(strb.ToString()).Tables[0];
            return rs;
        }
        /// <summary>
        /// 删除一个
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
        {
            // The five pieces are concatenated in order; the last is empty and adds nothing.
            string[] parm = new string[5];
            parm[0] = "Delete da_OrderSetAndCommodity where ptypeid=";
            parm[1] = NumericLiteral(ptypeId, "ptypeId");
            parm[2] = " AND btypeId=";
            // typeid may be quoted text or a bare integer; TypeIdLiteral turns either into a SQL
            // literal and rejects anything else.
            parm[3] = TypeIdLiteral(typeid);
            parm[4] = "";
            string strSql = string.Concat(parm);
            int result = new DbHelperSQL(DBName).ExecuteSql(strSql);
            return (int)result > 0;
        }
        /// <summary>
        /// 点击商品套餐
        /// </summary>
        /// <returns></returns>
        public override int DelCollection(string nub,string DBName)
        {
            // nub must be an integer; the SELECT built from it is run through ExecuteSql, and that
            // call's integer result is returned.
            string strCond = string.Format("isquicksettle = 1 and ptypeid ={0}",NumericLiteral(nub, "nub"));
            StringBuilder strb = new StringBuilder();
            StringBuilder strSql = strb.AppendFormat("select ptypeid,ptypename,typeids,unit,weighing  from da_xp_ptypeset where {0} ", strCond);
            return new DbHelperSQL(DBName).ExecuteSql(strb.ToString());
        }
        
        /// <summary>
        /// 增加  操作管理！id  login
        /// </summary>
        /// <returns></returns>
        public override int DeleteUserRights(string LoginID, int Num, string DBName)
        {
            // The login is escaped once here and reused in every statement of the batch built
            // below.
            string safeLoginID = EscapeSql(LoginID);
            string[] values = new string[]
             {
                 "DELETE FROM [Operation_management] WHERE  id='",
                 safeLoginID,
                 "' AND Operation_ID=",
                 Num.ToString(),
                 " "
             };
            StringBuilder strb = new StringBuilder();
            strb = strb.Append(string.Concat(values));
            // Copies the login's module 2 and module 16 permission rows, serialized with FOR XML
            // AUTO, into new rows with Admin_ID '100'. Attributes are matched by lower-cased local
            // name, so column case doesn't matter. With identity_insert on, ids are set by hand:
            // if max(id) is 50, @i is 51 and the first row from @x gets 52.
            string sql5 = string.Format(@"declare @a int , @b int , @c int ,@ptypeID nvarchar(18), @x xml , @y xml  ,@i int
                                         set @a = 10201 set @b = 10202 set @c = 10203 set @ptypeID='100' set @x = ( select * from [Body_Operation_management] where Admin_id ='{0}' and  MODULE_ID =2 and Operation_ID in (301,401,402,403,404,405,406,407,408,303,304,305,306,307,308,309 ,108,109,501,502,600,1000) for xml auto )
                                         set @y = ( select * from [Body_Operation_management] where Admin_id ='{0}' and  Module_ID =16 and  Operation_ID in (@a , @b , @c ,'999') for xml auto ) 
                                         set @i = (select max(id)+1 from  [Body_Operation_management])set identity_insert [Body_Operation_management] on
                                         insert into  [Body_Operation_management] ( id ,MODULE_ID , Operation_ID , Admin_ID  ) SELECT  @i +ROW_NUMBER() Over(order by (select null)), xmldata.id.value('(@*[lower-case(local-name())=""module_id""])[1]','nvarchar(max)') , xmldata.id.value('(@*[lower-case(local-name())=""operation_id""])[1]','nvarchar(max)') , @ptypeID as Admin_ID  from @x.nodes('/*') xmldata ( id ) 
                                         set identity_insert [Body_Operation_management] off
                                         set identity_insert [Body_Operation_management] on
                                         insert into  [Body_Operation_management] ( id ,MODULE_ID , Operation_ID , Admin_ID  )  SELECT row_number() OVER (ORDER BY (select null)) + (select max(id) from [Body_Operation_management]) , xmldata.id.value('(@*[lower-case(local-name())=""module_id""])[1]','nvarchar(max)')  , xmldata.id.value('(@*[lower-case(local-name())=""operation_id""])[1]','nvarchar(max)') , @ptypeID as Admin_ID   from @y.nodes('/*') xmldata ( id ) set identity_insert [Body_Operation_management] off
                                         ", safeLoginID);
            strb.Append(sql5);
            // Removes every module 16 row of the login after those rows have been copied into @y
            // and re-inserted.
            strb.Append(string.Format("DELETE  [Body_Operation_management] where Admin_ID='{0}' AND Module_ID=16 ", safeLoginID));
            string[] deleteValues = new string[]
             {
                 "delete from [Operation_management] WHERE  id ='",
                 safeLoginID,
                 "' AND Operation_ID in (108,109,501,502,600,1000) delete   from [Body_Operation_management] where Admin_ID = '",
                 safeLoginID,
                 "' and  MODULE_ID =16 and Operation_ID in ('999' ,@a, @b , @c )"
             };
            // The last DELETE refers to @a, @b and @c, which exist only because sql5 declared them
            // earlier in this same batch; moving this text before sql5 would break the batch.
            strb.Append(string.Concat(deleteValues));
            int Result = new DbHelperSQL(DBName).ExecuteSql(strb.ToString());
            return Result;
        }
        /// <summary>
        /// 增加重复性禁止登录
        /// </summary>
        /// <returns></returns>
        public override int RepeatLoginID(string LoginID, string DBName)
        {
            string[] values = {
                 "update [Operation_management] SET loginset = 'true' WHERE  id='",
                 EscapeSql(LoginID),
                 "'"
             };
            StringBuilder strb = new StringBuilder();
            strb = strb.Append(string.Concat(values));
            // Returns the row count of the first table Query gives back, not a count from
            // ExecuteSql.
            int Result = new DbHelperSQL(DBName).Query(strb.ToString()).Tables[0].Rows.Count;
            return Result;
        }



        /// <summary>
        /// 启用或禁止离线
        /// </summary>
        /// <returns></returns>
        public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop,string LoginID,string OperationType, string DBName)
        {
            StringBuilder strb = new StringBuilder();
            // When OperationType is null, empty or neither "Rev" nor "Loginset", strb stays empty
            // and an empty string is still sent to ExecuteSql.
            if(!string.IsNullOrEmpty(OperationType))
            {
                if (OperationType == "Rev")
                {
                    // The stored flag is the opposite of the passed value: "false" sets isstop to
                    // Y, and any other value, e.g. "true", sets N.
                    if (loginsetOrIsStop == "false")
                    {
                        strb = strb.Append(string.Format("update [Operation_management] SET isstop='Y' WHERE  id='{0}'", EscapeSql(LoginID)));
                    }
                    else
                    {
                        strb = strb.Append(string.Format("update [Operation_management] SET isstop='N' WHERE  id='{0}'", EscapeSql(LoginID)));
                    }
                }
            }
            if (!string.IsNullOrEmpty(OperationType))
            {
                if (OperationType == "Loginset")
                {
                    // Same inversion as above: "false" stores loginset 'true', and any other value
                    // stores 'false'. The comparisons are exact and case-sensitive.
                    if (loginsetOrIsStop == "false")
                    {
                        strb = strb.Append(string.Format("update [Operation_management] SET loginset = 'true' WHERE  id='{0}'", EscapeSql(LoginID)));
                    }
                    else
                    {
                        strb = strb.Append(string.Format("update [Operation_management] SET loginset = 'false' WHERE  id='{0}'", EscapeSql(LoginID)));
                    }
                }
            }
            // Only one of the two branches can append, so the batch holds at most one UPDATE.
            int Result = new DbHelperSQL(DBName).ExecuteSql(strb.ToString());
            return Result;
        }

        /// <summary>
        /// Validates that value parses as a long under the invariant culture, so a sign and
        /// surrounding whitespace are accepted, e.g. " -12 ". Null or "1;x" throws
        /// ArgumentException naming paramName.
        /// </summary>
        private static string NumericLiteral(string value, string paramName)
        {
            long number;
            if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("Value must be an integer.", paramName);
            }
            // Returns the input text unchanged, not the parsed number, so any accepted whitespace
            // or sign ends up in the SQL.
            return value;
        }

        private static string TypeIdLiteral(string value)
        {
            // A value wrapped in single quotes is treated as text: the quotes are stripped, the
            // inside is passed through EscapeSql, and the quotes are put back. Anything else must
            // be an integer, e.g. 42.
            if (value != null && value.Length >= 2 && value[0] == '\'' && value[value.Length - 1] == '\'')
            {
                return "'" + EscapeSql(value.Substring(1, value.Length - 2)) + "'";
            }
            return NumericLiteral(value, "typeid");
        }
    }
}
