/*
 * Supplies lookup tables by running stored SQL text against a named database. Most query methods
 * take fragments from StringTable by numeric id and add the caller's strWhere text. The fragments
 * are turned into one string through SingletonHolder116.ToText. That string goes, with a new
 * DataTable, to QueryDataTable on the connection that DbHelperSQL.getDataBase returns for DbName.
 * The methods share no state, so they can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using Model;
using Support;
namespace DBUtility.PhoneInterface
{
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            StringBuilder SqlClauseBuilder = new StringBuilder();
            // StringConcatenator3.Concat takes strWhere after the stored fragment, so the caller's
            // text must continue the statement that fragment begins.
            SqlClauseBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1255262), strWhere));
            DataTable CYDB = new DataTable();
            // Each call passes its own new, empty DataTable, so no table is shared between calls
            // or methods.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(SqlClauseBuilder), CYDB);
        }
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            StringBuilder SqlClauseBuilder = new StringBuilder();
            // The four fragments are appended in this order and strWhere is attached only to the
            // last. Reordering these calls changes the SQL text that is sent.
            SqlClauseBuilder.Append(StringTable.GetString(2101323));
            SqlClauseBuilder.Append(StringTable.GetString(2101723));
            SqlClauseBuilder.Append(StringTable.GetString(2102111));
            SqlClauseBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2102747), strWhere));
            DataTable CYDB = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(SqlClauseBuilder), CYDB);
        }
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            // Throws the exception that Ash.Create returns, so this override never reaches the
            // database.
            throw Ash.Create();
        }
        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            DataTable CYDB = new DataTable();
            string strWhereNew = "";
            // The whole statement comes from one stored entry, so the rows returned depend on that
            // entry and on DbName alone.
            strWhereNew = StringTable.GetString(1895411);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strWhereNew), CYDB);
        }
        public override DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {
            DataTable CYDB = new DataTable();
            StringBuilder SqlClauseBuilder = new StringBuilder();
            // Like the dealers list, this query is a single stored fragment with nothing added
            // after it.
            SqlClauseBuilder.Append(StringTable.GetString(2050076));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(SqlClauseBuilder), CYDB);
        }
        public override DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            DataTable CYDB = new DataTable();
            StringBuilder SqlClauseBuilder = new StringBuilder();
            SqlClauseBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2050189), strWhere));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(SqlClauseBuilder), CYDB);
        }
        public override DataTable GetColorCYList(string DbName, string strWhere)
        {
            DataTable CYDB = new DataTable();
            StringBuilder SqlClauseBuilder = new StringBuilder();
            SqlClauseBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2050371), strWhere));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(SqlClauseBuilder), CYDB);
        }
        public override DataTable GetSIZECYList(string DbName, string strWhere)
        {
            DataTable CYDB = new DataTable();
            StringBuilder SqlClauseBuilder = new StringBuilder();
            SqlClauseBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2102945), strWhere));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(SqlClauseBuilder), CYDB);
        }
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable CYDB = new DataTable();
            StringBuilder SqlClauseBuilder = new StringBuilder();
            // Five fragments form this statement in sequence, with the caller's filter attached to
            // the final one. Inserting a fragment elsewhere shifts what text comes before
            // strWhere.
            SqlClauseBuilder.Append(StringTable.GetString(2103183));
            SqlClauseBuilder.Append(StringTable.GetString(2103411));
            SqlClauseBuilder.Append(StringTable.GetString(2051299));
            SqlClauseBuilder.Append(StringTable.GetString(2051424));
            SqlClauseBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2051572), strWhere));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(SqlClauseBuilder), CYDB);
        }
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable CYDB = new DataTable();
            StringBuilder SqlClauseBuilder = new StringBuilder();
            // Here strWhere sits between two stored fragments rather than at the end, so the
            // trailing fragment follows the caller's text. The filter must leave the statement in
            // a state that the closing fragment can complete.
            SqlClauseBuilder.Append(string.Concat(StringTable.GetString(1572108), strWhere, StringTable.GetString(12543)));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(SqlClauseBuilder), CYDB);
        }
        public override DataTable GetEmployeeCYList(String DbName, String strWhere)
        {
            // Like GetATypeCYList, this override raises the exception built by Ash.Create instead
            // of querying.
            throw Ash.Create();
        }
    }
}
