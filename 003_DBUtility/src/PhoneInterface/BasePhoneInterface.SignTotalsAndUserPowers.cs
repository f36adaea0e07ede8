/*
 * Builds and runs read-only SQL queries for the app interface, each against the database named by
 * its first argument through a new DbHelperSQL per call. Results come back as DataTables, a bool
 * or ref strings. Some methods take values through SqlParameter; most splice them into the SQL
 * text after EscapeSqlText. The one shared step is the filter in GetSignTotalDatadal, which
 * restricts order rows to the Number values the login may see before the query runs.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Web.Configuration;
using System.Net.Security;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// app接口方法类
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        public DataTable GetPtypeCollection(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended raw right after the IsCustom comparison in the join condition,
            // so it must start with " and ..." to extend that condition, or with " where ...".
            strSql.Append("select p.ID AS PTypeID,p.PName,p.PType  FROM t_PriceClass as pc WITH (NOLOCK) INNER JOIN t_PType p ON p.PriceClassID=pc.ID INNER JOIN t_TypeGroup tg ON tg.ReferID=p.ID AND tg.IsCustom=" + TypeGroupBase.isCustomTrue + strWhere);
            return new DbHelperSQL(DbName).Query(strSql.ToString()).Tables[0];
        }
        public DataTable GetSignTotalDatadal(string DbName, string BeginDate, string EndDate, string LoginID, string UserID)
        {
            DataTable dt = new DataTable();

            // Holds the extra " and Number in (...)" filter; it stays empty when LoginID is empty,
            // so every matching order row is returned.
            string SVIPNum = "";
            // Opens an "in ('UserID' " list whose closing bracket comes from the next segment, so
            // it narrows only the last subquery it is placed in; it stays empty when UserID is
            // empty.
            string pwhere = "";
            if (LoginID != "")
            {
                if (UserID != "")
                {
                    if (UserID == LoginID)
                    {
                        pwhere = string.Concat(" and Number in ('", EscapeSqlText(UserID), "' ");
                        // Same user: numbers from the login's own group row are unioned with those
                        // it is charged with, and only the t_CustomPower branch is narrowed to
                        // UserID.
                        string[] signsqlarr = new string[7] { " and Number in (select SVIPNum from t_user as a inner join t_groups as b on a.GroupsID=b.ID and a.ID='", EscapeSqlText(LoginID), "' union select SVIPNum from t_CustomPower where ChargeID='", EscapeSqlText(LoginID), "' ", pwhere, ")) " };
                        SVIPNum = string.Concat(signsqlarr);
                    }
                    else
                    {
                        pwhere = string.Concat(" and Number in ('", EscapeSqlText(UserID), "' ");
                        // Different user: only numbers the login is charged with in t_CustomPower,
                        // narrowed to UserID.
                        string[] signsqlarr = new string[5] { " and Number in (select SVIPNum from t_CustomPower where ChargeID='", EscapeSqlText(LoginID), "' ", pwhere, "))" };
                        SVIPNum = string.Concat(signsqlarr);
                    }
                }
                else
                {
                    // No UserID: numbers whose t_CustomPower row belongs to the login's user or is
                    // charged to it.
                    string[] signsqlarr = new string[7] { " and Number in (select SVIPNum from t_CustomPower as cp inner join t_user as u on cp.UserID=u.ID where (u.ID='", EscapeSqlText(LoginID), "' or cp.ChargeID='", EscapeSqlText(LoginID), "' ", pwhere, ")) " };
                    SVIPNum = string.Concat(signsqlarr);
                }

            }
            StringBuilder strSql = new StringBuilder();
            // Maps each Number code to a BillTypeA letter; a code not listed yields NULL.
            strSql.Append(@"select Number,case Number
 when '1' then 'A' 
 when '2' then 'B' 
 when '3' then 'C' 
 when '4' then 'D' 
 when '5' then 'E' 
 when 'B' then 'F' 
 when 'D' then 'G' 
 when 'E' then 'H' 
 when '-7' then 'I' 
 when '-5' then 'J' 
 when '-E' then 'K' ");
            strSql.Append(@" when '-D' then 'L' 
 when '-B' then 'M' 
 when '-1' then 'N' 
 when '-2' then 'O' 
 when '-3' then 'P' 
 when '-4' then 'Q' 
 when '-5' then 'R' 
 when '7' then 'S' 
 when '5' then 'T' 
 when '0' then 'U' 
 when '8' then 'V' 
 when 'A' then 'W' 
 end as BillTypeA,NetQty");
            strSql.Append(" from t_Order as o inner join t_bill as b on o.BillNumberID=b.ID");
            // Style 111 turns BillDate into yyyy/mm/dd text, so BeginDate and EndDate must use
            // that format; the text comparison keeps both ends inclusive.
            strSql.Append(string.Concat(new string[6] { " where   convert(varchar,BillDate,111)>='", EscapeSqlText(BeginDate), "' and convert(varchar,BillDate,111)<='", EscapeSqlText(EndDate), "' and IsFirst=0 and TypeID=77", SVIPNum }));
            return new DbHelperSQL(DbName).Query(strSql.ToString()).Tables[0];
        }



        /// <summary>
        /// 得到盘点锁
        /// </summary>
        public bool StockPDState(string DbName, string KTypeID_, string Time)
        {
            // Counts open stocktake rows (EndTime still null) for the stock type that began at
            // exactly Time; any such row means the lock is held.
            string sql = @"select count(*) from StockPDT where StockPDT.KTypeID=@KTypeID and StockPDT.BeginTime=@Time and StockPDT.EndTime is null";
            SqlParameter[] param = new SqlParameter[]
            {
                new SqlParameter("@KTypeID", KTypeID_),
                new SqlParameter("@Time", Time),
				
            };
            DbHelperSQL helper = new DbHelperSQL(DbName);
            int rows = Convert.ToInt32(helper.GetSingle(sql.ToString(), param));

            if (rows > 0)
                return true;
            else
                return false;
        }

        public void getUserPower(string DbName, string loginID, ref string PNum, ref string BNum, ref string KNum, ref string ANum, ref string SNum, ref string ENum)
        {
            // Returns with the ref values untouched when loginID matches any UserNumber; only
            // otherwise is loginID looked up as a t_user ID.
            if (Convert.ToString(new DbHelperSQL(DbName).GetSingle("select count(ID) from t_user where UserNumber=@loginID", new SqlParameter[] { new SqlParameter("@loginID", loginID) })) != "0") return;
            StringBuilder sql = new StringBuilder();
            sql.Append(string.Concat("select PNum from t_user where ID='", EscapeSqlText(loginID), "'; "));
            sql.Append(string.Concat("select BNum from t_user where ID='", EscapeSqlText(loginID), "'; "));
            sql.Append(string.Concat("select KNum from t_user where ID='", EscapeSqlText(loginID), "'; "));
            sql.Append(string.Concat("select ANum from t_user where ID='", EscapeSqlText(loginID), "'; "));
            sql.Append(string.Concat("select SNum from t_user where ID='", EscapeSqlText(loginID), "'; "));
            sql.Append(string.Concat("select ENum from t_user where ID='", EscapeSqlText(loginID), "'; "));
            // Six statements give six result sets, read in order into PNum to ENum; if no row has
            // that ID, Rows[0] throws IndexOutOfRangeException.
            DataSet ds = new DbHelperSQL(DbName).Query(sql.ToString());
            PNum = ds.Tables[0].Rows[0][0].ToString();
            BNum = ds.Tables[1].Rows[0][0].ToString();
            KNum = ds.Tables[2].Rows[0][0].ToString();
            ANum = ds.Tables[3].Rows[0][0].ToString();
            SNum = ds.Tables[4].Rows[0][0].ToString();
            ENum = ds.Tables[5].Rows[0][0].ToString();
            ds = null;
        }

        public DataTable GetBillTypeList(string DBName, string loginid, string billtype, string type, String typename)
        {
            string whereclause = "select * from t_Type where ";

            // Filters are tried in order billtype, type, typename, and only the first non-blank
            // one applies. A type other than "C" or "D" adds nothing and still blocks the typename
            // filter.
            if (!String.IsNullOrWhiteSpace(billtype))
            {
                whereclause += " FullName='" + EscapeSqlText(billtype) + "' ";
            }
            else if (!String.IsNullOrWhiteSpace(type))
            {
                if (type == "C")
                {
                    whereclause += " TypePrefix like 'A%' ";
                }
                else if (type == "D")
                {
                    whereclause += " TypePrefix like 'B%' ";
                }
            }
            else if (!String.IsNullOrWhiteSpace(typename))
            {
                whereclause += " TypeName like '" + EscapeSqlText(typename) + "%' ";
            }
            // With no filter added the text ends in "where ", so "1=1" keeps the SQL valid and
            // returns every row.
            if (whereclause.EndsWith("where ")) whereclause += " 1=1 ";

            // Wraps the filtered select as a subquery so the result has this fixed column list and
            // order.
            string sql = string.Concat(@"select ID, CodeOrder, TypeName, TypeCount, ViewIndex, Checked, TypeProperty, ShowTypes, Defaults, IsSale, CostOrSalePriceCounted, StockPDT, WHName, KFSysLeiID, BillTypeA, CashCheck, UpdateTime, UpdateUser, UpdateUserID, AddTime, AddUser, AddUserID, ParentID, HasChild, Layer, FatherNode, OrderNumber, BillDateCounted, TypeListViewOrderBy, ComparedProperty, SFMX, ISCPFYJS, TypePrefix from
                        (", whereclause, ") as t_Type");
            return new DbHelperSQL(DBName).Query(sql.ToString()).Tables[0];
        }

        // 微信获取当前用户的信息
        public DataTable GetUserList(String DBName, string weichatid)
        {
            // Returns every t_User row whose WeiChatID equals the given id, so it can be empty or
            // hold more than one row.
            string whereclause = "select * from t_User where ";
            whereclause += " WeiChatID='" + EscapeSqlText(weichatid) + "' ";
            return new DbHelperSQL(DBName).Query(whereclause).Tables[0];
        }
    }
}
