/*
 * Runs SQL Server queries and commands through static and instance helpers. The first group of
 * static methods reads the "ConnectionString" entry from the application configuration once,
 * creates a new SqlConnection on each call, runs the given text, and disposes the connection
 * before returning. BuildQueryCommand prepares stored-procedure commands for IsRunProcedure, and
 * ToModel and ToList copy DataRow values onto writable properties whose names match the columns.
 * The later overloads, and the instance methods bound to a connection string resolved in the
 * constructor, pass each call on to DbHelperSQL. They set the command type explicitly, fix it as
 * Text, or let TypeOf choose it, which treats a single word with no blanks as a stored procedure
 * name.
 */
using System;
using System.Data;
using System.Reflection;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Configuration;
using System.Text;

namespace DBUtility
{
    /// <summary>
    /// SqlHelper 提供了各种静态方法来执行SqlServer命令。
    /// 	During this processd SQLSERVER connections, command, parameters etc.
    /// </summary>
    public partial class SqlHelper
    {
        //Database connection strings
        private static string strConn = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
        /// <summary>
        /// 返回一个DataTable
        /// 
        /// </summary>
        /// <param name="strSql">查询的sql</param>
        /// <returns>返回一个datatable</returns>

        public static DataTable GetDataTable(string strSql)
        {
            // Each call builds its own connection, and the using block disposes it on return or on
            // an exception, so no connection is shared between calls.
            SqlConnection conn = new SqlConnection(strConn);
            using (conn)
            {
                DataTable dt = new DataTable();

                //打开数据库连接
                if (conn.State == ConnectionState.Closed)
                {
                    // A newly constructed connection is in the Closed state, so this branch runs
                    // on every call. The table stays empty only when the query returns no rows.
                    conn.Open();

                    // Fill(DataTable) creates columns from the result schema and adds one row per
                    // record. When the batch returns several result sets, only the first one goes
                    // into dt.
                    new SqlDataAdapter(strSql, conn).Fill(dt);
                }

                return dt;
            }
        }

        /// <summary>
        /// 获取第1行第1列的值
        /// </summary>
        /// <param name="strSql">要执行的sql语句</param>
        /// <returns>查出数据的首行首列</returns>
        public static object GetFirstCell(string strSql)
        {
            SqlConnection conn = new SqlConnection(strConn);
            using (conn)
            {
                conn.Open();
                // ExecuteScalar gives the first column of the first row and ignores any other rows
                // and columns. It returns null when there is no row, and DBNull.Value when that
                // cell is NULL.
                return new SqlCommand(strSql, conn).ExecuteScalar();

            }

        }

        /// <summary>
        /// 返回首行首列转换成的整数值
        /// </summary>
        /// <param name="strSql">要执行的sql语句</param>
        /// <returns>首行首列的整数值</returns>
        public static int ExecuteSql(string strSql)
        {
            SqlConnection conn = new SqlConnection(strConn);
            using (conn)
            {
                SqlCommand cmd = new SqlCommand(strSql, conn);

                using (cmd)
                {
                    try
                    {
                        conn.Open();
                        // The scalar goes through a string before the integer conversion, so 42 or
                        // "42" both give 42. With no row or a NULL cell, the empty string reaches
                        // ToInt32 and a FormatException propagates. The same happens with text
                        // such as "3.5". Neither case is a SqlException, so the catch below does
                        // not handle it.
                        return Convert.ToInt32(Convert.ToString(cmd.ExecuteScalar()));
                    }
                    catch (SqlException ex)
                    {
                        // Only SqlException is caught here. The connection is closed and the
                        // exception is rethrown to the caller. Any other exception type is left to
                        // the using blocks, which dispose the command and the connection.
                        conn.Close();
                        throw ex;
                    }
                }

            }
        }

        /// <summary>
        /// 返回第一行指定列的值
        /// 
        /// </summary>
        /// <param name="sqlstring">要执行的sql语句</param>
        /// <param name="a">列的序号</param>
        /// <returns>第一行指定列的字符串值</returns>
        public static String sqltoname(string sqlstring, int a)
        {
            // name keeps "" when no row is read or when a SqlException is caught, so both cases
            // return the same value.
            string name = "";
            SqlConnection conn = new SqlConnection(strConn);
            using (conn)
            {
                SqlCommand cmd = new SqlCommand(sqlstring, conn);
                using (cmd)
                {
                    try
                    {
                        conn.Open();
                        // The command waits at most 30 seconds for the server.
                        cmd.CommandTimeout = 30;
                        // String.Format with no arguments still parses the text as a format
                        // string. Doubled braces collapse to single ones, and a lone brace or a
                        // placeholder such as {0} raises FormatException, which the SqlException
                        // handler does not catch.
                        cmd.CommandText = String.Format(sqlstring);
                        cmd.Connection = conn;
                        // The reader is not closed on its own. Disposing the connection at the end
                        // of the using block releases it.
                        SqlDataReader dr = cmd.ExecuteReader();

                        if (dr.Read())
                        {
                            // a is a zero-based column ordinal, so a = 1 reads the second column
                            // of the first row. A NULL cell becomes "", and an ordinal past the
                            // last column throws IndexOutOfRangeException, which propagates.
                            name = Convert.ToString(dr[a]);
                        }
                    }
                    catch (SqlException e)
                    {
                        conn.Close();
                        // A SqlException is turned into the empty result rather than rethrown, so
                        // callers see the same "" as for a query with no rows.
                        return name;
                    }
                    return name;
                }
            }

        }


        /// <summary>
        /// 构建 SqlCommand 对象(用来返回一个结果集，而不是一个整数值)
        /// 
        /// </summary>
        /// <param name="connection">数据库连接</param>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="parameters">存储过程参数</param>
        /// <returns>SqlCommand</returns>
        private static SqlCommand BuildQueryCommand(SqlConnection connection, string storedProcName, IDataParameter[] parameters)
        {
            // The procedure name becomes the command text, and the command type makes the server
            // run it as a stored procedure.
            SqlCommand command = new SqlCommand(storedProcName, connection);
            command.CommandType = CommandType.StoredProcedure;

            // Each IDataParameter is cast to SqlParameter, so an element of another parameter type
            // throws InvalidCastException. A null array throws before the loop starts, and null
            // elements are skipped by the check below.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter != null)
                {
                    // 检查未分配值的输出参数,将其分配以DBNull.Value.
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                        (parameter.Value == null))
                    {
                        // An Input or InputOutput parameter left with a null Value is sent as SQL
                        // NULL. Output and ReturnValue parameters are added unchanged.
                        parameter.Value = DBNull.Value;
                    }
                    // A SqlParameter can belong to only one command's collection at a time.
                    // Reusing the same objects on another command before this one releases them
                    // raises ArgumentException.
                    command.Parameters.Add(parameter);
                }
            }

            return command;
        }

        /// <summary>
        /// 执行命令并判断是否有数据
        /// <para>返回1表示有数据，2表示无数据，0表示出错</para>
        /// </summary>
        /// <param name="storedProcName">要执行的语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public static int IsRunProcedure(string storedProcName, IDataParameter[] parameters)
        {
            // res stays 0 when an exception is caught, and becomes 1 or 2 after the reader reports
            // whether rows came back.
            int res = 0;
            SqlConnection conn = new SqlConnection(strConn);
            // The connection is opened outside the try block, so a failure to connect propagates
            // to the caller instead of giving 0.
            conn.Open();
            SqlDataReader reader;
            try
            {
                SqlCommand command = BuildQueryCommand(conn, storedProcName, parameters);
                // This replaces the StoredProcedure type set by BuildQueryCommand. The
                // storedProcName text is sent as a SQL batch, with the parameters bound to the
                // @names it uses.
                command.CommandType = CommandType.Text;
                // With CloseConnection, closing the reader also closes conn, so each Close call
                // below ends the connection as well.
                reader = command.ExecuteReader(CommandBehavior.CloseConnection);

                // HasRows looks only at the first result set. A batch whose first result set is
                // empty gives 2 even if a later one has rows.
                if (reader.HasRows)
                {
                    reader.Close();
                    res += 1;
                    return res;
                }
                else
                {
                    reader.Close();
                    res += 2;
                    return res;
                }
            }
            catch (Exception e)
            {
                // On an exception the reader was never opened, so the connection opened above
                // is closed here.
                conn.Close();
                // Any exception type, including a bad parameter cast in BuildQueryCommand, ends
                // here and returns 0.
                return res;
            }



        }
        /// <summary>
        /// 返回一个dataset
        /// </summary>
        /// <param name="SQLString">要查询的sql 语句</param>
        /// <returns>dataset</returns>
        public static DataSet Query(string SQLString)
        {
            //建立数据库连接 
            SqlConnection conn = new SqlConnection(strConn);
            using (conn)
            {
                DataSet ds = new DataSet();
                try
                {
                    conn.Open();

                    // Fill names the first table "ds", and later result sets become "ds1", "ds2"
                    // and so on. The returned row count is not used.
                    int row = new SqlDataAdapter(SQLString, conn).Fill(ds, "ds");
                }
                catch (SqlException ex)
                {
                    // Only the message is kept in a plain Exception. Callers lose the SqlException
                    // type and error number and must catch Exception.
                    throw new Exception(ex.Message);
                }

                return ds;
            }
        }

        /// <summary>
        /// 图片的绑定
        /// </summary>
        /// <param name="strSql">查询的sql</param>
        /// <param name="imageBytes">图片的字节流</param>
        /// <returns></returns>
        public static int Write(string strSql, byte[] imageBytes)
        {


            SqlConnection conn = new SqlConnection(strConn);
            using (conn)
            {
                SqlCommand cmd = new SqlCommand(strSql, conn);
                using (cmd)
                {
                    try
                    {
                        conn.Open();
                        // The SQL text must refer to @img, which carries the bytes as an Image
                        // value.
                        SqlParameter img = new SqlParameter("@img", SqlDbType.Image);
                        img.Value = imageBytes;
                        cmd.Parameters.Add(img);
                        // The result is the number of rows affected, or -1 when the statement
                        // reports no row count (for example with SET NOCOUNT ON).
                        return cmd.ExecuteNonQuery();
                    }
                    catch (Exception err)
                    {

                        // throw without an operand rethrows the same exception with its original
                        // stack trace.
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// 修改图片绑定
        /// </summary>
        /// <param name="strSql">查询的sql语句</param>
        /// <param name="imageBytes">图片的字节流</param>
        /// <returns></returns>
        public static int WriteImage(string strSql, byte[] imageBytes)
        {
            SqlConnection conn = new SqlConnection(strConn);
            using (conn)
            {
                SqlCommand cmd = new SqlCommand(strSql, conn);
                using (cmd)
                {
                    try
                    {
                        conn.Open();
                        // Same steps as Write: the bytes are bound to @img as Image, and the
                        // affected-row count is returned.
                        SqlParameter img = new SqlParameter("@img", SqlDbType.Image);
                        img.Value = imageBytes;
                        cmd.Parameters.Add(img);
                        return cmd.ExecuteNonQuery();
                    }
                    catch (Exception err)
                    {

                        // Rethrows unchanged after the using blocks have released the command and
                        // the connection.
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// 返回受影响行数
        /// </summary>
        /// <param name="strSql">要操作的sql 语句</param>
        /// <returns></returns>
        public static int ExcueNoQuery(string strSql)
        {
            SqlConnection conn = new SqlConnection(strConn);
            using (conn)
            {
                int result = 0;
                //打开数据库
                if (conn.State == ConnectionState.Closed)
                {
                    // The connection is new, so this branch always runs. result stays 0 only if
                    // ExecuteNonQuery itself returns 0.
                    conn.Open();
                    //创建command对象

                    result = new SqlCommand(strSql, conn).ExecuteNonQuery();
                }

                return result;

            }
        }

        #region 查询相关的数据

        /// <summary>
        /// DataRow转对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static T ToModel<T>(DataRow dr)
        {
            // Activator.CreateInstance<T> needs a public parameterless constructor and throws
            // MissingMethodException without one.
            T t = Activator.CreateInstance<T>();
            string columnName = "";
            // GetProperties with no flags returns only the public instance properties. Only those
            // can be filled, and only when a column has the same name.
            PropertyInfo[] ps = t.GetType().GetProperties();//获取实体类的属性

            //  列出当前行(DataRow)的所有信息

            for (int i = 0; i < ps.Length; i++)
            {
                PropertyInfo p = ps[i];
                columnName = p.Name;
                if (dr.Table.Columns.Contains(columnName))
                {
                    if (p.CanWrite)//判断p实体类的属性否可以使用
                    {
                        object value = dr[columnName];//获取当前行的指定列的值
                        if (value != DBNull.Value)
                        {
                            // SetValue needs the column's runtime type to be assignable to the
                            // property. For example, an int column mapped onto a string property
                            // throws ArgumentException. NULL cells are skipped, so the property
                            // keeps its default.
                            p.SetValue(t, value, null);//将值赋给t的p属性
                        }
                    }
                }
            }
            return t;
        }
        /// <summary>
        /// 数据表DataTable转List<T> (名称对名称)
        /// </summary>
        /// <typeparam name="T">类或实体</typeparam>
        /// <param name="dt">DataTable</param>
        /// <returns>List<T></returns>
        public static IList<T> ToList<T>(DataTable dt)
        {
            IList<T> list = new List<T>();
            List<PropertyInfo> propertyList = new List<PropertyInfo>();
            // The property list is read once per call and reused for every row.
            foreach (PropertyInfo p in typeof(T).GetProperties())//获取结果集类的属性
            {
                propertyList.Add(p);
            }

            //遍历dt表的行
            foreach (DataRow dr in dt.Rows)
            {
                //每一行数据就对应一个实体类
                T t = Activator.CreateInstance<T>();
                //每一个实体类为t的键值对

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Names are compared after ToLower, so a column "USERID" fills a property
                    // UserId. If two properties differ only by case, Find returns the first one,
                    // and columns with no matching property are ignored.
                    PropertyInfo proPerty = propertyList.Find(p => p.Name.ToLower() == dt.Columns[i].ColumnName.ToLower());

                    if (proPerty != null)
                    {
                        // NULL cells are skipped, so the property keeps the value set by the
                        // constructor. A type mismatch throws from SetValue, as in ToModel.
                        if (dr[i] != DBNull.Value)
                        {
                            proPerty.SetValue(t, dr[i], null);

                        }
                    }
                }

                // One object is added per row, so a table with no rows yields an empty list.
                list.Add(t);
            }

            return list;
        }

        #endregion


        #region 按数据库名或连接串访问 (connection argument: see DbHelperSQL.GetConnectionString)

        /// <summary>
        /// Set once by the constructor and read by the instance methods at the end of the class.
        /// Static members cannot see it.
        /// </summary>
        private readonly string connectionString;

        /// <summary>An instance bound to one database (name or connection string).</summary>
        public SqlHelper(string dbNameOrConnection)
        {
            // The argument may be a database name or a connection string, and
            // DbHelperSQL.GetConnectionString resolves it once here.
            connectionString = DbHelperSQL.GetConnectionString(dbNameOrConnection);
        }

        /// <summary>
        /// This method and the aliases below each return DbHelperSQL.GetConnectionString(dbName) as
        /// a string. None of them opens a connection, whatever its name suggests.
        /// </summary>
        public static string GetConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string GetConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string ConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string ConnectionStringLocalTransaction(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string ConnectionStringLocalTransaction_DataBase(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string ConnectionStringbmp(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string Conn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string ConnectDataBase(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string CreateSearchConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string GetConn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string GetConnString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string GetDBConn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string GetSqlConnectString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string LocalSqlServer(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string OpenConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string OpenSqlConn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string RemoveNoLock(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }

        /// <summary>A bare name (no blank) runs as a stored procedure, any other text as SQL.</summary>
        private static CommandType TypeOf(string sql)
        {
            // Trimmed, non-empty text with no space, CR, LF or tab is treated as a procedure name.
            // For example, "GetOrders" gives StoredProcedure, while "select 1" or "exec GetOrders"
            // gives Text. Null or all-blank text also gives Text.
            return sql != null && sql.Trim().Length > 0 && sql.Trim().IndexOfAny(new[] { ' ', '\r', '\n', '\t' }) < 0 ? CommandType.StoredProcedure : CommandType.Text;
        }

        private static IDataParameter[] Params(object[] values)
        {
            // A null array stays null. Each element is cast to IDataParameter, so an element such
            // as a plain int throws InvalidCastException.
            return values == null ? null : Array.ConvertAll(values, v => (IDataParameter)v);
        }

        /// <summary>
        /// A null value is replaced with DBNull.Value so that it is sent as SQL NULL. The SqlDbType
        /// is inferred from the value.
        /// </summary>
        public static IDataParameter MakeInParam(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }

        public static IDataParameter MakeInParam(string name, SqlDbType type, int size, object value)
        {
            // The type and size are given explicitly here instead of being inferred from the
            // value, and null becomes DBNull.Value as above.
            return new SqlParameter(name, type, size) { Value = value ?? DBNull.Value };
        }

        public static StringBuilder CreateSqlStringBuilder() { return new StringBuilder(); }
        public static string GetCommand(StringBuilder sql) { return sql.ToString(); }

        // 数据集
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
        /// <summary>
        /// The builder is turned into text before the call, so a null builder throws
        /// NullReferenceException.
        /// </summary>
        public static DataSet Query(string conn, StringBuilder sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql.ToString(), null); }
        public static DataTable Query(string conn, string sql, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, table); }
        /// <summary>
        /// This method and the following DataSet aliases run the text as Text with no parameters,
        /// unless they take an explicit type and parameters.
        /// </summary>
        public static DataSet ExecuteDataset(string conn, string sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
        public static DataSet ExecuteDataset(string conn, CommandType type, string sql, params SqlParameter[] parameters) { return DbHelperSQL.Fill(conn, type, sql, parameters); }
        public static DataSet ExecuteDataSet(string conn, string sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
        public static DataSet GetDataSet(string conn, string sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
        public static DataSet Ds(string conn, string sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
        public static DataSet OpenTable(string conn, string sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
        public static DataSet ExecuteCommand(string conn, string sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
        public static DataSet ExecuteTable(string conn, CommandType type, string sql, params SqlParameter[] parameters) { return DbHelperSQL.Fill(conn, type, sql, parameters); }
        /// <summary>
        /// The result of FillTable is cast to T; a table of another type throws
        /// InvalidCastException.
        /// </summary>
        public static T ExecuteTable<T>(string conn, CommandType type, string sql, T table) where T : DataTable { return (T)DbHelperSQL.FillTable(conn, type, sql, null, table); }
        /// <summary>
        /// The command type comes before the connection argument here, unlike the neighbouring
        /// overloads.
        /// </summary>
        public static DataTable ExecuteTable(CommandType type, string conn, string sql) { return DbHelperSQL.FillTable(conn, type, sql, null, null); }

        /// <summary>Runs on the connection string when one is given, else on the database of that name.</summary>
        public static DataTable ExecuteTable(CommandType type, string sql, SqlParameter[] parameters, string conn, string dbName)
        {
            // A null or empty conn passes dbName in the same connection argument instead.
            return DbHelperSQL.FillTable(string.IsNullOrEmpty(conn) ? dbName : conn, type, sql, parameters, null);
        }

        // 数据表
        public static DataTable ExecuteDataTable(string conn, string sql, params SqlParameter[] parameters) { return DbHelperSQL.FillTable(conn, parameters.Length > 0 ? TypeOf(sql) : CommandType.Text, sql, parameters, null); }
        /// <summary>
        /// null is passed as the connection argument, and the text always runs as Text, even when
        /// parameters are given.
        /// </summary>
        public static DataTable ExecuteDataTable(string sql, params SqlParameter[] parameters) { return DbHelperSQL.FillTable(null, CommandType.Text, sql, parameters, null); }
        public static DataTable ExecuteDataTable(string conn, CommandType type, string sql, params SqlParameter[] parameters) { return DbHelperSQL.FillTable(conn, type, sql, parameters, null); }
        public static DataTable ExecuteDataTable(string conn, string sql, CommandType type) { return DbHelperSQL.FillTable(conn, type, sql, null, null); }
        public static DataTable ExecuteDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, table); }
        /// <summary>
        /// The dictionary is converted by DbHelperSQL.ToParameters, and TypeOf decides from the
        /// proc text whether it runs as a procedure or as SQL.
        /// </summary>
        public static DataTable ExecuteDataTable(string conn, string proc, Dictionary<string, object> parameters) { return DbHelperSQL.FillTable(conn, TypeOf(proc), proc, DbHelperSQL.ToParameters(parameters), null); }
        public static DataTable ExecuteDataTable(string conn, string proc, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.FillTable(conn, TypeOf(proc), proc, DbHelperSQL.ToParameters(parameters), table); }
        public static DataTable GetDataTable(string conn, string sql) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null); }
        public static DataTable GetDataTable(string conn, CommandType type, string sql) { return DbHelperSQL.FillTable(conn, type, sql, null, null); }
        public static DataTable GetDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, table); }
        public static DataTable GetDataTable(string conn, string sql, SqlParameter[] parameters, CommandType type) { return DbHelperSQL.FillTable(conn, type, sql, parameters, null); }
        public static DataTable GetDataTable(string conn, string proc, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.FillTable(conn, TypeOf(proc), proc, DbHelperSQL.ToParameters(parameters), table); }
        /// <summary>
        /// This alias and the next ones up to GetTable run their text as Text with no parameters.
        /// </summary>
        public static DataTable GetPhoneDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, table); }
        public static DataTable ExecuteSqlDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, table); }
        /// <summary>
        /// Like GetDataTable(conn, sql, table), but with null as the connection argument.
        /// </summary>
        public static DataTable GetListTable(string sql, DataTable table) { return DbHelperSQL.FillTable(null, CommandType.Text, sql, null, table); }
        public static DataTable ExecDataTable(string conn, string sql) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null); }
        public static DataTable GetTable(string conn, string sql) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null); }
        /// <summary>
        /// Always StoredProcedure, whereas query below lets TypeOf choose the type from the text.
        /// </summary>
        public static DataTable RunProcedure(string conn, string proc, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.StoredProcedure, proc, parameters, table); }
        public static DataTable query(string conn, string proc, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.FillTable(conn, TypeOf(proc), proc, parameters, table); }

        /// <summary>Number of rows the SQL gives.</summary>
        public static int ExecuteDataRowCount(string conn, string sql) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null).Rows.Count; }

        // 执行
        public static QueryDataSet ExecuteSql(string conn, string sql, params IDataParameter[] parameters) { return DbHelperSQL.Execute(conn, CommandType.Text, sql, parameters); }
        /// <summary>
        /// Returns the count from DbHelperSQL.NonQuery, with the caller choosing the command type.
        /// </summary>
        public static int ExecuteSql(string conn, CommandType type, string sql, params SqlParameter[] parameters) { return DbHelperSQL.NonQuery(conn, type, sql, parameters); }
        /// <summary>
        /// The byte array is handed to DbHelperSQL.ExecuteSqlStr together with the SQL text.
        /// ExecuteSqlUpdateImg below does the same.
        /// </summary>
        public static int ExecuteSql(string conn, string sql, byte[] bytes) { return DbHelperSQL.ExecuteSqlStr(conn, sql, bytes); }
        public static int ExecuteSqlUpdateImg(string conn, string sql, byte[] bytes) { return DbHelperSQL.ExecuteSqlStr(conn, sql, bytes); }
        public static int ExecuteNonQuery(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        /// <summary>
        /// TypeOf decides from the proc text whether it runs as a stored procedure or as SQL.
        /// </summary>
        public static int ExecuteNonQuery(string conn, string proc, IDataParameter[] parameters) { return DbHelperSQL.NonQuery(conn, TypeOf(proc), proc, parameters); }
        /// <summary>
        /// The object array is cast element by element through Params before the call.
        /// </summary>
        public static int ExecuteNonQuery(string conn, string proc, object[] parameters) { return DbHelperSQL.NonQuery(conn, TypeOf(proc), proc, Params(parameters)); }
        public static int ExecuteNonQuery(string conn, CommandType type, string sql, params SqlParameter[] parameters) { return DbHelperSQL.NonQuery(conn, type, sql, parameters); }
        public static int ExecuteNonquery(string conn, CommandType type, string sql, IDataParameter[] parameters) { return DbHelperSQL.NonQuery(conn, type, sql, parameters); }
        /// <summary>
        /// dbName is passed where the other overloads pass the connection argument.
        /// </summary>
        public static int ExecuteNonquery(CommandType type, string sql, SqlParameter[] parameters, string dbName) { return DbHelperSQL.NonQuery(dbName, type, sql, parameters); }
        public static int ExecuteNonquerySql(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        public static int ExecNonQuery(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        public static int NewExecuteSql(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        public static int ExecuteSqlReturn(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        /// <summary>
        /// Unlike ExecuteNonQuery(conn, sql), the type here comes from TypeOf, so a single word
        /// runs as a stored procedure.
        /// </summary>
        public static int ExecuteCommand(string conn, string sql, IDataParameter[] parameters) { return DbHelperSQL.NonQuery(conn, TypeOf(sql), sql, parameters); }
        /// <summary>
        /// The single statement is wrapped in a one-element array for DbHelperSQL.NonQueryTran. The
        /// next two methods wrap it the same way.
        /// </summary>
        public static int TranExecuteNonQuery(string conn, string sql) { return DbHelperSQL.NonQueryTran(conn, new[] { sql }); }
        public static int ExcuteNonqueryByTranSql(string conn, string sql) { return DbHelperSQL.NonQueryTran(conn, new[] { sql }); }
        public static int ExecuteNonqueryTran(string conn, string sql, params SqlParameter[] parameters) { return DbHelperSQL.NonQueryTran(conn, new[] { sql }, parameters); }

        /// <summary>Runs the procedure; true when it ran.</summary>
        public static bool ExecuteProc(string conn, string proc, IDataParameter[] parameters) { DbHelperSQL.NonQuery(conn, CommandType.StoredProcedure, proc, parameters); return true; }
        /// <summary>
        /// Returns ExecuteProc's result, which is true whenever NonQuery returns without an
        /// exception. The affected-row count is discarded.
        /// </summary>
        public static bool GetOperator(string conn, string proc, IDataParameter[] parameters) { return ExecuteProc(conn, proc, parameters); }

        /// <summary>Runs the procedure and gives the value of its return parameter.</summary>
        public static object RunProcedureReturn(string conn, string proc, IDataParameter[] parameters, string returnName = null) { return DbHelperSQL.ProcReturn(conn, proc, parameters, returnName); }

        // 首行首列
        public static object ExecuteScalar(string conn, string sql, params SqlParameter[] parameters) { return DbHelperSQL.Scalar(conn, parameters.Length > 0 ? TypeOf(sql) : CommandType.Text, sql, parameters); }
        /// <summary>
        /// The caller's type is used as given and no parameters are sent. GetScalar below does the
        /// same.
        /// </summary>
        public static object ExecuteScalar(string conn, CommandType type, string sql) { return DbHelperSQL.Scalar(conn, type, sql, null); }
        /// <summary>
        /// TypeOf decides the command type, so a single word runs as a stored procedure with these
        /// parameters.
        /// </summary>
        public static object ExecuteScalarCommand(string conn, string sql, IDataParameter[] parameters) { return DbHelperSQL.Scalar(conn, TypeOf(sql), sql, parameters); }
        /// <summary>
        /// This alias and the following ones up to Scalar run the text as Text with no parameters
        /// and return the raw first cell.
        /// </summary>
        public static object ExecuteSclar(string conn, string sql) { return DbHelperSQL.Scalar(conn, CommandType.Text, sql, null); }
        public static object GetScalar(string conn, CommandType type, string sql) { return DbHelperSQL.Scalar(conn, type, sql, null); }
        public static object GetSingle(string conn, string sql) { return DbHelperSQL.Scalar(conn, CommandType.Text, sql, null); }
        public static object GetSingleObject(string conn, string sql) { return DbHelperSQL.Scalar(conn, CommandType.Text, sql, null); }
        public static object GetRowValue(string conn, string sql) { return DbHelperSQL.Scalar(conn, CommandType.Text, sql, null); }
        public static object Scalar(string conn, string sql) { return DbHelperSQL.Scalar(conn, CommandType.Text, sql, null); }
        /// <summary>
        /// Convert.ToInt32 maps a null scalar (no row) to 0. A NULL cell arrives as DBNull.Value
        /// and throws InvalidCastException.
        /// </summary>
        public static int GetCount(string conn, string sql) { return Convert.ToInt32(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null)); }
        /// <summary>
        /// No row or a value of 0 gives false, and any other number gives true. For example, a
        /// count of 3 gives true, and a NULL cell throws InvalidCastException from ToInt32.
        /// </summary>
        public static bool Exists(string conn, string sql) { object o = DbHelperSQL.Scalar(conn, CommandType.Text, sql, null); return o != null && Convert.ToInt32(o) != 0; }

        /// <summary>First cell as text ("" when there is none), with a command timeout in seconds (0: the default).</summary>
        public static string GetSingle(string conn, string sql, int timeout) { return Convert.ToString(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null, timeout)); }
        /// <summary>
        /// This alias and the next two return GetSingle(conn, sql, timeout) unchanged.
        /// </summary>
        public static string sExecuteScalar(string conn, string sql, int timeout) { return GetSingle(conn, sql, timeout); }
        public static string QuerySingle(string conn, string sql, int timeout) { return GetSingle(conn, sql, timeout); }
        public static string ReturnSingleValue(string conn, string sql, int timeout) { return GetSingle(conn, sql, timeout); }

        // 实例: 绑定的数据库
        public int ExecuteNonQuery(string sql, params SqlParameter[] parameters) { return DbHelperSQL.NonQuery(connectionString, CommandType.Text, sql, parameters); }
        /// <summary>
        /// Instance counterpart of the static scalar call: it uses the connection string fixed in
        /// the constructor and runs the text as Text.
        /// </summary>
        public object ExecuteScalar(string sql, params SqlParameter[] parameters) { return DbHelperSQL.Scalar(connectionString, CommandType.Text, sql, parameters); }
        /// <summary>
        /// The caller supplies the command type, and no parameters are sent.
        /// </summary>
        public DataTable GetTable(string sql, CommandType type) { return DbHelperSQL.FillTable(connectionString, type, sql, null, null); }
        public DataTable GetDataTable(string sql, DataTable table) { return DbHelperSQL.FillTable(connectionString, CommandType.Text, sql, null, table); }
        public DataTable ExecuteData(string sql, DataTable table) { return DbHelperSQL.FillTable(connectionString, CommandType.Text, sql, null, table); }
        /// <summary>
        /// The dictionary becomes parameters through DbHelperSQL.ToParameters, and TypeOf picks the
        /// command type from proc.
        /// </summary>
        public DataTable ExecuteData(string proc, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.FillTable(connectionString, TypeOf(proc), proc, DbHelperSQL.ToParameters(parameters), table); }
        /// <summary>
        /// Passes the same arguments to ExecuteData, so both names give the same result.
        /// </summary>
        public DataTable ExecuteDataTable(string proc, DataTable table, Dictionary<string, object> parameters) { return ExecuteData(proc, table, parameters); }

        #endregion
    }
}
