/*
 * Copies data for one type into several tables. PLTJData reads the rows that match typeid. For
 * each row it builds SQL by joining resource text with escaped cell values, then runs a rights
 * statement and a detail statement, and finally an update or an insert chosen by a lookup.
 * GetLoginUserList runs one fixed query. The private helpers turn numeric keys into strings and
 * integers, read escaped cell text, and create a new DbHelperSQL for each query or statement.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DBUtility.WEBEditionName.DataAccessHelpers;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// Flag starts from a constant and is overwritten by each row's rights statement outcome.
        /// If any step throws, it is replaced by another constant. The detail, update and insert
        /// results never affect it.
        /// </summary>
        public override bool PLTJData(string typeid, string DBName)
        {
            var htzd = new Dictionary<string, object>();
            bool Flag = Number(76896) != 0;
            try
            {
                // typeid is escaped before it is embedded. If the resulting table's row count does
                // not exceed Number(76904), no statement runs and the initial Flag is returned.
                string typeSql = string.Concat(Text(95294), EscapeSql(typeid), Text(3626));
                DataTable rytypetable = Query(DBName, typeSql, 76900);
                if (RowCount(rytypetable) > Number(76904))
                {
                    int j = Number(76908);
                    while (j < RowCount(rytypetable))
                    {
                        string[] rightsParts = new string[Number(76912)];
                        rightsParts[Number(76916)] = Text(96064);
                        rightsParts[Number(76920)] = RowText(rytypetable, j, 96117);
                        rightsParts[Number(76924)] = Text(96130);
                        rightsParts[Number(76928)] = RowText(rytypetable, j, 96147);
                        rightsParts[Number(76932)] = Text(872411);
                        rightsParts[Number(76936)] = RowText(rytypetable, j, 96197);
                        rightsParts[Number(76940)] = Text(96218);
                        rightsParts[Number(76944)] = RowText(rytypetable, j, 96245);
                        rightsParts[Number(76948)] = Text(96256);
                        rightsParts[Number(76952)] = RowText(rytypetable, j, 96283);
                        rightsParts[Number(76956)] = Text(96302);
                        rightsParts[Number(76960)] = RowText(rytypetable, j, 96339);
                        rightsParts[Number(76964)] = Text(3626);
                        string rightsSql = string.Concat(rightsParts);

                        string[] scopeParts = new string[Number(76968)];
                        scopeParts[Number(76972)] = rightsSql;
                        scopeParts[Number(76976)] = Text(96354);
                        // The current time is copied into a local because Format takes it by ref.
                        // It is formatted with a resource pattern and followed by the row's key
                        // 96339 value, which every statement below also uses.
                        DateTime now = DateTime.Now;
                        scopeParts[Number(76980)] = Support.ScopedHolder101.Format(ref now, Text(94773));
                        scopeParts[Number(76984)] = Text(22434);
                        scopeParts[Number(76988)] = RowText(rytypetable, j, 96339);
                        scopeParts[Number(76992)] = Text(3626);
                        // The scope parts begin with the rights text, so the executed statement is
                        // the rights text followed by the formatted time and the row value.
                        rightsSql = string.Concat(scopeParts);
                        // Only the last row's outcome survives in Flag. For example, if this
                        // statement reports 2 affected rows and 2 exceeds Number(76996), Flag
                        // comes from Number(77004); otherwise it comes from Number(77000).
                        Flag = (Execute(DBName, rightsSql) > Number(76996) ? Number(77004) : Number(77000)) != 0;

                        string[] detailParts = new string[Number(77008)];
                        detailParts[Number(77012)] = Text(96465);
                        detailParts[Number(77016)] = RowText(rytypetable, j, 96548);
                        detailParts[Number(77020)] = Text(96567);
                        detailParts[Number(77024)] = RowText(rytypetable, j, 96592);
                        detailParts[Number(77028)] = Text(22434);
                        detailParts[Number(77032)] = RowText(rytypetable, j, 96339);
                        detailParts[Number(77036)] = Text(3626);
                        string detailSql = string.Concat(detailParts);
                        // The detail statement's result is discarded, so a statement that changes
                        // no rows goes unnoticed.
                        Execute(DBName, detailSql);

                        string[] lookupParts = new string[Number(77040)];
                        lookupParts[Number(77044)] = Text(96609);
                        lookupParts[Number(77048)] = RowText(rytypetable, j, 96339);
                        lookupParts[Number(77052)] = Text(96724);
                        lookupParts[Number(77056)] = RowText(rytypetable, j, 96755);
                        lookupParts[Number(77060)] = Text(3626);
                        string lookupSql = string.Concat(lookupParts);
                        // The lookup matches on two row values, keys 96339 and 96755. Any returned
                        // row selects the update branch instead of an insert.
                        DataTable existing = Query(DBName, lookupSql, 77064);
                        if (RowCount(existing) > Number(77068))
                        {
                            string[] updateParts = new string[Number(77072)];
                            updateParts[Number(77076)] = Text(96770);
                            updateParts[Number(77080)] = RowText(rytypetable, j, 96855);
                            updateParts[Number(77084)] = Text(96868);
                            updateParts[Number(77088)] = RowText(rytypetable, j, 96891);
                            updateParts[Number(77092)] = Text(22434);
                            updateParts[Number(77096)] = RowText(rytypetable, j, 96339);
                            updateParts[Number(77100)] = Text(96724);
                            updateParts[Number(77104)] = RowText(rytypetable, j, 96755);
                            updateParts[Number(77108)] = Text(3626);
                            string updateSql = string.Concat(updateParts);
                            Execute(DBName, updateSql);
                        }
                        else if (RowText(rytypetable, j, 96855) != "")
                        {
                            // This is reached only when the lookup found nothing and the row's key
                            // 96855 value is not empty. A DBNull cell also reads as empty through
                            // RowText, so such a row gets neither an update nor an insert.
                            string[] insertParts = new string[Number(77112)];
                            insertParts[Number(77116)] = Text(96906);
                            insertParts[Number(77120)] = RowText(rytypetable, j, 96339);
                            insertParts[Number(77124)] = Text(13738);
                            insertParts[Number(77128)] = RowText(rytypetable, j, 96855);
                            insertParts[Number(77132)] = Text(13738);
                            insertParts[Number(77136)] = RowText(rytypetable, j, 96755);
                            insertParts[Number(77140)] = Text(97044);
                            string insertSql = string.Concat(insertParts);
                            Execute(DBName, insertSql);
                        }
                        j += Number(77144);
                    }
                }
            }
            catch
            {
                // An exception from any row ends the loop. Statements already run for earlier rows
                // are not undone by this method.
                Flag = Number(77148) != 0;
            }
            return Flag;
        }


        // ╔══════════════════════════════════════════════════════════════╗
        // ║  获取所有用户信息                                            ║
        // ╚══════════════════════════════════════════════════════════════╝
        public override DataTable GetLoginUserList(string DbName)
        {
            // The SQL text is fixed. DbName goes only to the helper, and the table at index
            // Number(77152) of the result is returned.
            string sql = Text(570490);
            DataTable dt = Query(DbName, sql, 77152);
            return dt;
        }

        private static string Text(int key)
        {
            return ResourceStrings.GetString(key);
        }

        private static int Number(int key)
        {
            return IntConstants.GetIndex(key);
        }

        private static int RowCount(DataTable table)
        {
            return table.Rows.Count;
        }

        private static string RowText(DataTable table, int row, int columnKey)
        {
            // The column name is itself a resource string. The cell is converted with ToString,
            // which gives an empty string for DBNull, and is then escaped before callers embed it
            // in SQL.
            return EscapeSql(table.Rows[row][Text(columnKey)].ToString());
        }

        private static DataTable Query(string dbName, string sql, int tableKey)
        {
            // Each call creates its own DbHelperSQL and picks one table from the result by a
            // resolved index.
            return new DbHelperSQL(dbName).Query(sql).Tables[Number(tableKey)];
        }

        private static int Execute(string dbName, string sql)
        {
            // PLTJData compares this returned count against a threshold to decide Flag.
            return new DbHelperSQL(dbName).ExecuteSql(sql);
        }
    }
}
