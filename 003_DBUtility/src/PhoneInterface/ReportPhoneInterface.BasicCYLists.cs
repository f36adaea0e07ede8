/*
 * Runs the report-side list queries of the phone interface. Each query override reads SQL
 * fragments from StringTable by numeric key and builds them into one statement, in most cases with
 * the caller's strWhere added. It runs that statement against the database named by DbName and
 * returns the DataTable that QueryDataTable yields. Six overrides run no query and instead throw
 * the exception from Ash.Create(). The methods share no state, since each call builds its own SQL
 * and table, so they can be called in any order.
 */
namespace DBUtility.PhoneInterface
{
    using System.Data;
    using System.Text;
    using Support;

    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Any call throws, so callers cannot get a size group list from this class.
        /// </summary>
        public override DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            throw Ash.Create();
        }

        public override DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {
            throw Ash.Create();
        }

        /// <summary>
        /// strWhere is accepted but never read, so the whole query comes from one StringTable entry
        /// and the caller cannot narrow the rows.
        /// </summary>
        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            string strSQL = "";
            strSQL = StringTable.GetString(1569124);
            DataTable CY_Dts = new DataTable();
            // getDataBase picks the database by DbName, and QueryDataTable gets the SQL as text
            // through SingletonHolder116.ToText together with a new empty DataTable.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), CY_Dts);
        }

        /// <summary>
        /// Like the dealer list, this ignores strWhere, and the StringBuilder holds a single
        /// fragment.
        /// </summary>
        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append(StringTable.GetString(1570772));
            DataTable CY_Dts = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), CY_Dts);
        }

        public override DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere)
        {
            throw Ash.Create();
        }

        public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            throw Ash.Create();
        }

        /// <summary>
        /// strWhere is ignored here too, so every call runs the same fixed statement.
        /// </summary>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            string strSQL = "";
            strSQL = StringTable.GetString(1570974);
            DataTable CY_Dts = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), CY_Dts);
        }

        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            throw Ash.Create();
        }

        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            StringBuilder strSQL = new StringBuilder();
            // The first two fragments are appended as they are, with no condition between them.
            strSQL.Append(StringTable.GetString(1571460));
            strSQL.Append(StringTable.GetString(1571658));
            // The third fragment is joined with strWhere before it is appended, so strWhere closes
            // the statement.
            strSQL.Append(StringConcatenator3.Concat(StringTable.GetString(1571886), strWhere));
            DataTable CY_Dts = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), CY_Dts);
        }

        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            StringBuilder strSQL = new StringBuilder();
            // Here strWhere sits between two fragments, so the text from key 12543 follows the
            // caller's condition, and strWhere must fit inside the statement rather than only end
            // it.
            strSQL.Append(string.Concat(StringTable.GetString(1572108), strWhere, StringTable.GetString(12543)));
            DataTable CY_Dts = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), CY_Dts);
        }

        public override DataTable GetSTypeCYList(string DbName, string strWhere)
        {
            throw Ash.Create();
        }

        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            StringBuilder strSQL = new StringBuilder();
            // Uses one fragment with strWhere joined to its end, the pattern the latitude, stock
            // and employee lists share.
            strSQL.Append(StringConcatenator3.Concat(StringTable.GetString(1572572), strWhere));
            DataTable CY_Dts = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), CY_Dts);
        }

        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            StringBuilder strSQL = new StringBuilder();
            // Follows the barcode list's three-fragment shape: two fixed parts, then the third
            // joined with strWhere.
            strSQL.Append(StringTable.GetString(1572964));
            strSQL.Append(StringTable.GetString(1573178));
            strSQL.Append(StringConcatenator3.Concat(StringTable.GetString(1573442), strWhere));
            DataTable CY_Dts = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), CY_Dts);
        }

        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            StringBuilder strSQL = new StringBuilder();
            // Built the same way as the product list, with two fixed fragments and then the
            // condition on the last one.
            strSQL.Append(StringTable.GetString(1573806));
            strSQL.Append(StringTable.GetString(1574146));
            strSQL.Append(StringConcatenator3.Concat(StringTable.GetString(1574378), strWhere));
            DataTable CY_Dts = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), CY_Dts);
        }

        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            StringBuilder strSQL = new StringBuilder();
            // One fragment plus strWhere, like the department list.
            strSQL.Append(StringConcatenator3.Concat(StringTable.GetString(1255262), strWhere));
            DataTable CY_Dts = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), CY_Dts);
        }

        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            StringBuilder strSQL = new StringBuilder();
            // strWhere is added straight after the single fragment, so whatever text it holds ends
            // the statement.
            strSQL.Append(StringConcatenator3.Concat(StringTable.GetString(1574896), strWhere));
            DataTable CY_Dts = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), CY_Dts);
        }

        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            StringBuilder strSQL = new StringBuilder();
            // Same single-fragment pattern, with the employee rows limited only by what strWhere
            // adds.
            strSQL.Append(StringConcatenator3.Concat(StringTable.GetString(1575276), strWhere));
            DataTable CY_Dts = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), CY_Dts);
        }
    }
}
