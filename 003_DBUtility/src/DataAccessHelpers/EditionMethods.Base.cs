using System.Data;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{
    // Calls of a method of BaseWEBEditionName on the edition passed first.

    public static class PageDataLoader
    {
        public static DataTable Load(BaseWEBEditionName edition, DataTable table, string rowField, string columnField, string valueField) { return edition.GetCrossTable(table, rowField, columnField, valueField); }
    }
}
