/*
 * Implements the call-plan, route and customer-selection members of BaseWEBEditionName against SQL
 * Server by building SQL text and running it through SqlHelper on the connection for DBName. Only
 * some members reach the database. The rest either throw NotSupportedException or return fixed
 * values (1, true or an empty DataTable) without touching storage. Deletes are soft: rows get
 * DataStatus '02', and the list queries here leave out rows with that status. Text values spliced
 * into SQL pass through EscapeSqlText, with QuoteSqlList handling comma-separated Num lists.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// strWhere goes in verbatim after "where", so the caller must pass a non-empty condition
        /// written against the aliases c (customer) and t (class). The right outer join keeps every
        /// active '040' customer even when no class row matches. Distinct removes the duplicates
        /// that several matching class rows would produce.
        /// </summary>
        public override DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            StringBuilder str = new StringBuilder();
            str.Append("select distinct c.* from tb_Class as t right outer join (select d.* from ts_Customer AS d WHERE  d.maketableid ='040' and d.DataStatus <> '02')  AS c on c.cusClass=t.ClassID AND t.maketableid='04' AND c.maketableid ='040' and c.DataStatus <> '02' where " + strWhere);
            return SqlHelper.ExecuteDataTable(SqlHelper.ConnectDataBase(DBName), str.ToString());
        }

        public override DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Swaps the selected customers with the neighbour at the next position. With operation "1"
        /// and sort "3", the rows at 3 whose Num is in the list move to 4, then the other row at 4
        /// moves to 3. Any other operation value moves them down to 2 instead. The statements must
        /// run in this order: the second one excludes the listed Nums, so rows the first one just
        /// moved are not put back.
        /// </summary>
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
            StringBuilder str = new StringBuilder();
            string numList = QuoteSqlList(num);
            if (operation == "1")
            {
                // 1+'3' relies on SQL Server converting the quoted text to an integer, giving 4;
                // the sort='3' comparison converts the same way.
                str.Append("update tb_LodeCustomers set sort=sort+1 where sort='" + EscapeSqlText(sort) + "' and LodeID='" + EscapeSqlText(lodeid) + "' and Num in(select Num from tb_LodeCustomers where LodeID='" + EscapeSqlText(lodeid) + "' and Num in(" + numList + "));update tb_LodeCustomers set sort='" + EscapeSqlText(sort) + "' where sort=1+'" + EscapeSqlText(sort) + "' and Num not in(" + numList + ") and LodeID='" + EscapeSqlText(lodeid) + "';");
            }
            else
            {
                str.Append("update tb_LodeCustomers set sort=sort-1 where sort='" + EscapeSqlText(sort) + "' and LodeID='" + EscapeSqlText(lodeid) + "' and Num in(select Num from tb_LodeCustomers where LodeID='" + EscapeSqlText(lodeid) + "' and Num in(" + numList + "));update tb_LodeCustomers set sort='" + EscapeSqlText(sort) + "' where sort=-1+'" + EscapeSqlText(sort) + "' and Num not in(" + numList + ") and LodeID='" + EscapeSqlText(lodeid) + "';");
            }
            return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectDataBase(DBName), str.ToString());
        }

        /// <summary>
        /// Returns 1 without querying anything; the two methods below do the same.
        /// </summary>
        public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            return 1;
        }

        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            return 1;
        }

        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            return 1;
        }

        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// Writes nothing, but callers that test for a positive result will read the 1 as success.
        /// </summary>
        public override int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName)
        {
            return 1;
        }

        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetNotInRights(string loginid, string DBName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            throw new NotSupportedException();
        }

        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            return 1;
        }

        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            return 1;
        }

        public override DataTable GetCallPlanningList(int page, int pgesize, ref int count, string loginid, string date,string endDate, string DBName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert style 21 produces "yyyy-mm-dd hh:mi:ss.mmm", and varchar(10) keeps only the date
        /// part. ORDER BY resolves the VisitBeginDate alias to this string, and that text format
        /// sorts in the same order as the dates.
        /// </summary>
        public override DataTable GetAllCallPlanningList(string DBName)
        {
            StringBuilder str = new StringBuilder();
            str.Append("select  BillID,Convert(varchar(10),VisitBeginDate,21) as VisitBeginDate,Convert(varchar(10),VisitEndDate,21) as VisitEndDate,EmployeeName,EmployeeID from tb_KHBFPlan where maketableid='106' and DataStatus<>'02' Order By VisitBeginDate desc");
            return SqlHelper.ExecuteDataTable(SqlHelper.ConnectDataBase(DBName), str.ToString());
        }

        /// <summary>
        /// Both updates go to the server as one batch, marking the plan header and its detail rows
        /// as deleted ('02') rather than removing them.
        /// </summary>
        public override int DelCallPlanning(string billid, string DBName)
        {
            StringBuilder str = new StringBuilder();
            str.Append(" Update tb_KHBFPlan set DataStatus='02' where billid='" + EscapeSqlText(billid) + "'");
            str.Append(" Update tb_KHBFPlanDetail set DataStatus='02' where billid='" + EscapeSqlText(billid) + "'");
            return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectDataBase(DBName), str.ToString());
        }

        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            return new DataTable();
        }

        public override DataTable GetNewCallPlanningList(string Billid, ref string etypeid,ref string date, string DBName)
        {
            throw new NotSupportedException();
        }

        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            return 1;
        }

        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            return 1;
        }

        public override DataTable GetCusByLode(string strWhere, string DBName)
        {
            throw new NotSupportedException();
        }

        public override int SaveCustomerLine(string sql, string DBName)
        {
            return 1;
        }

        public override DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetCustomersdByloginid(string lode, string billid, string DBName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Multiplies (byte + 1) over the eight even-indexed bytes of a new GUID. For example, if
        /// all eight bytes were 1, the product would be 2^8 = 256. In the default unchecked context
        /// the long product wraps on overflow instead of throwing. The current tick count is
        /// subtracted and the result is formatted as lowercase hex. A negative difference prints as
        /// its sixteen-digit two's-complement form.
        /// </summary>
        public override string GenerateId()
        {
            long i = 1;
            byte[] buffer = Guid.NewGuid().ToByteArray();
            for (int j = 0; j < buffer.Length; j += 2)
            {
                byte value = buffer[j];
                i *= (value + 1);
            }
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        public override DataTable GetLodeCusList(string lode, string DBName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid, string customerid, string DBName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetSimpleCallPlannings(string DBName)
        {
            throw new NotSupportedException();
        }

        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            return 1;
        }

        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            throw new NotSupportedException();
        }

        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            return 1;
        }

        public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Either value of issave issues the same statement: a soft delete of tb_KHBFPlan rows
        /// whose count column equals the given value.
        /// </summary>
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            StringBuilder str = new StringBuilder();
            if (issave=="1")
            {
                str.Append("Update tb_KHBFPlan set DataStatus='02' where count='"+EscapeSqlText(count)+"';");
            }
            else
            {
                str.Append("Update tb_KHBFPlan set DataStatus='02' where count='"+EscapeSqlText(count)+"';");
            }
            return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectDataBase(DBName), str.ToString());
        }

        /// <summary>
        /// customerid is a '.'-separated list whose items may be "null-ID". For "null-ID" items the
        /// part after the dash is used; otherwise the part before it is used. Each value is quoted
        /// into an IN list. Only active '101' customers that appear in no tb_KHBFPlanDetail row are
        /// returned, ordered by line and position.
        /// </summary>
        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {
            string[] arry = new string[customerid.Length];
            string str = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                string s = customerid;
                char[] c = new char[1];
                c[0] = '.';
                arry = s.Split(c);
            }
            else
            {
                str = "'',";
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < arry.Length; i++)
            {
                string str2 = arry[i];
                char[] separator = new char[1];
                separator[0] = '-';
                string[] arrys = str2.Split(separator);
                // Example: "A.null-B" splits into "A" and "null-B", giving "'A','B'," before the
                // last comma is cut.
                if (arrys[0] == "null")
                {
                    str = str + "'" + EscapeSqlText(arrys[1]) + "',";
                }
                else if (arrys[0] == "'")
                {
                    str = str + "','";
                }
                else
                {
                    str = str + "'" + EscapeSqlText(arrys[0]) + "',";
                }
            }
            // Removes the trailing comma left after the last appended item.
            str = str.Substring(0,str.Length-1);
            sb.Append("SELECT tb_Customer.* FROM tb_Customer WHERE tb_Customer.MakeTableID='101' and tb_Customer.DataStatus<>'02' AND CustomerID NOT IN (SELECT CustomerID from tb_KHBFPlanDetail) AND CustomerID IN(" + str + ") ORDER BY LineID,SortNumber");
            return SqlHelper.ExecuteDataTable(SqlHelper.ConnectDataBase(DBName), sb.ToString());
        }


        public override DataTable GetDealersSysdata(string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// Stores nothing; the expression always evaluates to true.
        /// </summary>
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset, string UserPower, string StockStandards, string IsDefaultPrice, string DBName)
        {
            return 1 != 0;
        }

        /// <summary>
        /// For a lambda such as x =&gt; obj.Name, the body is a member access and the result is
        /// "Name". A body of any other kind fails the cast with InvalidCastException.
        /// </summary>
        public override string GetVarName(System.Linq.Expressions.Expression<Func<string, string>> exp)
        {
            return ((MemberExpression)exp.Body).Member.Name;
        }

        public override bool UpdateMainImage(string DBName, string path)
        {
            // The statement has no filter, so it sets ItemMainMap on every row of mItemsMain. The
            // method returns true when at least one row was updated.
            String strSQL = "Update  mItemsMain  set ItemMainMap = '" + EscapeSqlText(path) + "'";

            return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectDataBase(DBName), strSQL) > 0;
        }

        /// <summary>
        /// Normalises a comma-separated list for an IN clause. Each item is trimmed. If it is
        /// already wrapped in single quotes, the quotes are stripped and doubled quotes inside are
        /// turned back into single ones. The item is then passed through EscapeSqlText and wrapped
        /// in quotes again, so "'a', b" becomes "'a','b'". A null input returns null.
        /// </summary>
        private static string QuoteSqlList(string values)
        {
            if (values == null)
            {
                return null;
            }
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                items[i] = "'" + EscapeSqlText(item) + "'";
            }
            return string.Join(",", items);
        }
    }
}
