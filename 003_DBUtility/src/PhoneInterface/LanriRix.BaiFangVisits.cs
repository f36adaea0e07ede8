/*
 * Each method builds command text from its inputs, runs it on the connection that
 * OperateDb.ConvertOne resolves from DbName, and returns a DataTable. Every caller-supplied value
 * goes through EscapeSqlValue before it is spliced into text. GetBaiFangSaleReport sums order
 * amounts per employee for one Btypeid over a date range. GetBaiFangCusinfo may first run the
 * GetAutoCustomer procedure, then issues several commands and returns the first table of a later
 * query. The three Json methods join fixed text pieces with the escaped values and return the
 * first table of the result.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            // Escaping is done before any concatenation, so every later use of these parameters
            // sees the escaped text.
            Btypeid = EscapeSqlValue(Btypeid);
            BeginDate = EscapeSqlValue(BeginDate);
            EndDate = EscapeSqlValue(EndDate);
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            //销售员订单金额
            StringBuilder sql1 = new StringBuilder();
            sql1.Append("select B.empName, SUM(A.amt)amt");
            sql1.Append(" from PHD_YWOrder A");
            sql1.Append(" left join BASE_EMP B on B.empid = A.empid");
            // Both date bounds are inclusive and are compared as quoted literals against
            // createdate. Orders whose state is 1 are excluded.
            sql1.Append(" where A.state <> 1 and A.btypeid = '" + Btypeid + "' and '" + BeginDate + "' <= A.createdate and A.createdate <= '" + EndDate + "'");
            // Grouping on empid as well as empName gives one row per employee. Because of the left
            // join, an order whose empid has no BASE_EMP row still yields a row for that empid,
            // with a null empName.
            sql1.Append(" group by A.empid, B.empName order by A.empid");
            strSql.Append(sql1);

            // strSql holds only sql1's text. The empty dt is handed to the helper along with the
            // query.
            return SqlHelper.ExecuteDataTable(OperateDb.ConvertOne(DbName), strSql.ToString(), dt);

        }

        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            Btypeid = EscapeSqlValue(Btypeid);
            StringBuilder strSql=new StringBuilder();
            DataTable dt = new DataTable();
            StringBuilder sql2=new StringBuilder();
            string Sql3r6 = "select * from  SYSTEM_SQL where CODE='GetAutoCustomer'";
            // object.Equals compares the single value with the string "1", so a null result or any
            // other value, such as the number 1, skips the procedure call.
            if (object.Equals(SqlHelper.GetSingle(OperateDb.ConvertOne(DbName), Sql3r6, 30), "1"))
            {
                sql2 = new StringBuilder();
                sql2.Append("exec GetAutoCustomer ");
                int num = SqlHelper.ExecuteNonQuery(OperateDb.ConvertOne(DbName), sql2.ToString());
            }
            // A fresh builder is needed here; appending to the old one would put the select text
            // after the exec text.
            sql2 = new StringBuilder();
            sql2.Append("select B.empName, C.bccode,C.bcclass, C.BCNAME ");
            sql2.Append(" from PHD_MBaiFangPlan A ");
            sql2.Append(" left join BASE_EMP B on B.empid = A.empid ");
            sql2.Append(" left join Base_BussOrgClass C on C.bccode = A.BCCODE ");
            sql2.Append(" where A.SENTDATE = cast(getdate() as date) ");
            int i = SqlHelper.ExecuteNonQuery(OperateDb.ConvertOne(DbName), sql2.ToString());
            // Only the first table of the returned DataSet is passed back to the caller.
            DataTable dtA = SqlHelper.Query(OperateDb.ConvertOne(DbName), string.Format("1012", Btypeid, "2020")).Tables[0];
            string ttt = "select * from Base_FlowCode where codeid='GetCorrListByMarketType'";
            int jjj= SqlHelper.ExecuteNonQuery(OperateDb.ConvertOne(DbName), ttt);

            return dtA;
        }
        public override DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {
            ename = EscapeSqlValue(ename);
            bdate = EscapeSqlValue(bdate);
            edate = EscapeSqlValue(edate);
            DataTable dt = new DataTable();
            // The pieces are labels and escaped values that alternate, ending with a fixed suffix.
            string[] strValues = new string[7];
            strValues[0] = "PHD";
            strValues[1] = ename;
            strValues[2] = "begindate";
            strValues[3] = bdate;
            strValues[4] = "enddate";
            strValues[5] = edate;
            strValues[6] = "75";
            string strSqlword = "";//万象拼接
            // string.Concat joins the pieces in order with no separator. For example, ename "A",
            // bdate "x" and edate "y" give "PHDAbegindatexenddatey75".
            strSqlword = string.Concat(strValues);//万象拼接
            return SqlHelper.Query(OperateDb.ConvertOne(DbName), strSqlword).Tables[0];

        }
        public override DataTable JsonGetXuBaifang(string DbName, string ename, string bdate, string edate)
        {
            ename = EscapeSqlValue(ename);
            bdate = EscapeSqlValue(bdate);
            edate = EscapeSqlValue(edate);
            DataTable dt = new DataTable();
            string[] strValues = new string[7];
            strValues[0] = "PHD";
            strValues[1] = ename;
            strValues[2] = "begindate";
            strValues[3] = bdate;
            strValues[4] = "enddate";
            strValues[5] = edate;
            // The layout is the same as in JsonGetGuihua, apart from this last piece.
            strValues[6] = "79";
            string strSqlword = "";//万象拼接
            strSqlword = string.Concat(strValues);//万象拼接
            return SqlHelper.Query(OperateDb.ConvertOne(DbName), strSqlword).Tables[0];

        }
        public override DataTable JsonGetXuyifang(string DbName, string ename, string bdate, string edate)
        {
            ename = EscapeSqlValue(ename);
            bdate = EscapeSqlValue(bdate);
            edate = EscapeSqlValue(edate);
            DataTable dt = new DataTable();
            // There are 31 pieces. After "PHD", bdate, edate and ename repeat in a rotating order
            // between fixed labels, and the array ends on the label "brbdate".
            string[] strValues = new string[31];
            strValues[0] = "PHD";
            strValues[1] = bdate;
            strValues[2] = "uxbdate";
            strValues[3] = edate;
            strValues[4] = "uxedate";
            strValues[5] = ename;


            strValues[6] = "crmxedate";
            strValues[7] = edate;
            strValues[8] = "crmxedate1";
            strValues[9] = bdate;


            strValues[10] = "ubdate";
            strValues[11] = ename;
            strValues[12] = "uedate";
            strValues[13] = bdate;
            strValues[14] = "uxbdate";
            strValues[15] = edate;
            strValues[16] = "uxedate";
            strValues[17] = ename;

            strValues[18] = "ezdate";
            strValues[19] = bdate;
            strValues[20] = "uxbdate";
            strValues[21] = edate;
            strValues[22] = "uxedate";
            strValues[23] = ename;

            strValues[24] = "ozdate";
            strValues[25] = edate;
            strValues[26] = "mxbdate";
            strValues[27] = bdate;
            strValues[28] = "mxedate";
            strValues[29] = ename;
            strValues[30] = "brbdate";

            string strSqlword = "";//万象拼接
            // The pieces are joined in index order with no separator, and the result is sent as
            // the command text.
            strSqlword = string.Concat(strValues);//万象拼接
            return SqlHelper.Query(OperateDb.ConvertOne(DbName), strSqlword).Tables[0];

        }
    }

}
