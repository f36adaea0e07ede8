/*
 * Builds a list of image models with their detail rows for one type id, using database statements
 * that are all read from StringTable and sent through the DbHelperSQL instance for DbName. It
 * first reads rows for the escaped type id, then prepares the database with a statement that may
 * be pre-run and a statement assembled from twelve parts. Next it writes every row it read back as
 * one batch of value lists and runs one more statement. Then it reads a type table, attaches a
 * per-type detail query to each model, and finishes by running the same statement that may have
 * been pre-run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using Support;

namespace DBUtility.WEBEditionName
{
  public partial class  LanriRix : BaseWEBEditionName
    {
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid,string dateType,string pagetype,string DbName)
        {
            string database_index = "";
            // Which of two stored strings goes into the first query depends only on whether
            // dateType equals one stored value; any other value, null included, takes the else
            // branch.
            if (dateType == StringTable.GetString(344673))
            {
                database_index = StringTable.GetString(344684);
            }
            else
            {
                database_index = StringTable.GetString(344759);
            }
            // The caller's type id is escaped once here and reused in the first query and in every
            // batch row.
            string safeTypeid = EscapeSqlValue(eTypeid);
            // The first query is five pieces joined in slot order: fixed text, the index string
            // chosen above, fixed text, the escaped type id, then closing text.
            string[] parameterde = new string[IntConstants.GetIndex(98204)];
            parameterde[IntConstants.GetIndex(98208)] = StringTable.GetString(347210);
            parameterde[IntConstants.GetIndex(98212)] = database_index;
            parameterde[IntConstants.GetIndex(98216)] = StringTable.GetString(347366);
            parameterde[IntConstants.GetIndex(98220)] = safeTypeid;
            parameterde[IntConstants.GetIndex(98224)] = StringTable.GetString(347946);
            string getECInfoDeSql = string.Concat(parameterde);
            DataTable logoetypeIdList = QueryTable(DbName, getECInfoDeSql, IntConstants.GetIndex(98228));
            StringBuilder deWhereSql = new StringBuilder();
            string tableName = StringTable.GetString(345800);
            // The scalar from GetSingle is turned into a string and compared with a stored value;
            // a null scalar becomes an empty string rather than throwing. The statement run on a
            // match is the same one run unconditionally before returning.
            if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(tableName, IntConstants.GetIndex(98232))) == StringTable.GetString(12982))
            {
                deWhereSql = new StringBuilder();
                deWhereSql.Append(StringTable.GetString(345905));
                int iissCount = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(deWhereSql));
            }
            deWhereSql = new StringBuilder();
            // The twelve ids are joined in array order into one statement, so reordering or
            // dropping an id changes the text that is sent.
            int[] createParts = { 345946, 178732, 345993, 346044, 129224, 346093, 346148, 223977, 346205, 129560, 346256, 346311 };
            foreach (int part in createParts)
            {
                deWhereSql.Append(StringTable.GetString(part));
            }
            int pagenum = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(deWhereSql));

            deWhereSql = new StringBuilder();
            // The batch is built and sent only when the first query returned more rows than this
            // constant.
            if (CountRows(logoetypeIdList) > IntConstants.GetIndex(98240))
            {
                // All rows go into the single builder, which is executed once after the loop
                // rather than once per row.
                for (int iDetail = IntConstants.GetIndex(98244); iDetail < CountRows(logoetypeIdList); iDetail += IntConstants.GetIndex(98336))
                {
                    deWhereSql.Append(StringTable.GetString(346364));
                    string separator = StringTable.GetString(13738);
                    // Each row contributes a fixed prefix, nine escaped cell values each followed
                    // by the separator, then the type id and closing text. The ninth value reads
                    // the same column as the sixth.
                    string[] values = new string[IntConstants.GetIndex(98248)];
                    values[IntConstants.GetIndex(98252)] = StringTable.GetString(346560);
                    values[IntConstants.GetIndex(98256)] = EscapeSqlValue(ReadCell(logoetypeIdList, iDetail, StringTable.GetString(346583)));
                    values[IntConstants.GetIndex(98260)] = separator;
                    values[IntConstants.GetIndex(98264)] = EscapeSqlValue(ReadCell(logoetypeIdList, iDetail, StringTable.GetString(346594)));
                    values[IntConstants.GetIndex(98268)] = separator;
                    values[IntConstants.GetIndex(98272)] = EscapeSqlValue(ReadCell(logoetypeIdList, iDetail, StringTable.GetString(149157)));
                    values[IntConstants.GetIndex(98276)] = separator;
                    values[IntConstants.GetIndex(98280)] = EscapeSqlValue(ReadCell(logoetypeIdList, iDetail, StringTable.GetString(281703)));
                    values[IntConstants.GetIndex(98284)] = separator;
                    values[IntConstants.GetIndex(98288)] = EscapeSqlValue(ReadCell(logoetypeIdList, iDetail, StringTable.GetString(346603)));
                    values[IntConstants.GetIndex(98292)] = separator;
                    values[IntConstants.GetIndex(98296)] = EscapeSqlValue(ReadCell(logoetypeIdList, iDetail, StringTable.GetString(346620)));
                    values[IntConstants.GetIndex(98300)] = separator;
                    values[IntConstants.GetIndex(98304)] = EscapeSqlValue(ReadCell(logoetypeIdList, iDetail, StringTable.GetString(178510)));
                    values[IntConstants.GetIndex(98308)] = separator;
                    values[IntConstants.GetIndex(98312)] = EscapeSqlValue(ReadCell(logoetypeIdList, iDetail, StringTable.GetString(346639)));
                    values[IntConstants.GetIndex(98316)] = separator;
                    values[IntConstants.GetIndex(98320)] = EscapeSqlValue(ReadCell(logoetypeIdList, iDetail, StringTable.GetString(346620)));
                    values[IntConstants.GetIndex(98324)] = separator;
                    values[IntConstants.GetIndex(98328)] = safeTypeid;
                    values[IntConstants.GetIndex(98332)] = StringTable.GetString(97044);
                    deWhereSql.Append(string.Concat(values));
                }
                DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(deWhereSql));
            }

            deWhereSql = new StringBuilder();
            // This statement runs after the batch and before the type table is read, so it sees
            // the rows just written.
            deWhereSql.Append(StringTable.GetString(348069));
            DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(deWhereSql));

            deWhereSql = new StringBuilder();
            deWhereSql.Append(StringTable.GetString(346999));
            DataTable typeTable = QueryTable(DbName, SingletonHolder116.ToText(deWhereSql), IntConstants.GetIndex(98348));
            List<Belrator_UpimageModel> Imglist = new List<Belrator_UpimageModel>();

            //遍历重定义原来图片表的字段
            if (typeTable != null)
            {
                // If there are no type rows, an empty list is returned, but the closing statement
                // still runs.
                if (CountRows(typeTable) != 0)
                {
                    Belrator_UpimageModel imgModel = new Belrator_UpimageModel();
                    for (int iType = IntConstants.GetIndex(98352); iType < CountRows(typeTable); iType += IntConstants.GetIndex(98368))
                    {
                        // The double negative skips a type row whose column equals the same stored
                        // value checked earlier against the scalar; only rows that differ become
                        // models.
                        if (!(ReadCell(typeTable, iType, StringTable.GetString(281703)) != StringTable.GetString(12982)))
                        {
                            continue;
                        }
                        string typeCode = ReadCell(typeTable, iType, StringTable.GetString(149157));
                        imgModel = new Belrator_UpimageModel();
                        ModelPropertySetter2.Set(imgModel, ReadCell(typeTable, iType, StringTable.GetString(347072)));
                        // The second property is a column value, a fixed string and the type code
                        // joined in that order.
                        ModelPropertySetter.Set(imgModel, string.Concat(ReadCell(typeTable, iType, StringTable.GetString(346654)), StringTable.GetString(347083), typeCode));
                        // Each kept type row issues its own detail query, keyed by the escaped
                        // type code.
                        string detailSql = string.Concat(StringTable.GetString(347102), EscapeSqlValue(typeCode), StringTable.GetString(347179));
                        DataTable detailTable = QueryTable(DbName, detailSql, IntConstants.GetIndex(98356));

                        List<Belrator_UpimageDetaModel> detaModelList = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel detaModel = new Belrator_UpimageDetaModel();
                        if (detailTable != null)
                        {
                            if (CountRows(detailTable) != 0)
                            {
                                // Each detail row gets a fresh model, so no values are carried
                                // over between rows.
                                for (int iDetail = IntConstants.GetIndex(98360); iDetail < CountRows(detailTable); iDetail += IntConstants.GetIndex(98364))
                                {
                                    detaModel = new Belrator_UpimageDetaModel();
                                    SharedHolder026.Set(detaModel, ReadCell(detailTable, iDetail, StringTable.GetString(346583)));
                                    SentinelHolder136.Set(detaModel, ReadCell(detailTable, iDetail, StringTable.GetString(346603)));
                                    InstanceHolder118.Set(detaModel, ReadCell(detailTable, iDetail, StringTable.GetString(346620)));
                                    SentinelHolder011.Set(detaModel, ReadCell(detailTable, iDetail, StringTable.GetString(178510)));
                                    Holder0702.Set(detaModel, ReadCell(detailTable, iDetail, StringTable.GetString(346639)));
                                    // This writes to the type model, not the detail model, with
                                    // the same type-row value on every pass; when the detail query
                                    // returns no rows it is never set.
                                    Holder0543.Set(imgModel, ReadCell(typeTable, iType, StringTable.GetString(149157)));
                                    // The caller's raw type id and page type are copied into every
                                    // detail, not the escaped forms.
                                    SharedHolder050.Set(detaModel, eTypeid);
                                    SharedSlot137.Set(detaModel, pagetype);
                                    InstanceHolder093.Add(detaModelList, detaModel);
                                }
                            }
                        }
                        // The list is assigned even when it is empty, so each kept type row yields
                        // exactly one model in the result.
                        ModelDetailsAssigner.Assign(imgModel, detaModelList);
                        SingletonHolder46.Add(Imglist, imgModel);
                    }
                }
            }

            deWhereSql = new StringBuilder();
            deWhereSql.Append(StringTable.GetString(345905));
            // This runs whether or not the earlier check ran the same statement. Because there is
            // no try/finally, an exception thrown earlier stops it from running.
            DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(deWhereSql));

            return Imglist;
        }

        private static DataTable QueryTable(string DbName, string sql, int mode)
        {
            // The mode argument picks a table by position from the returned set; a position past
            // the last table throws.
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[mode];
        }

        private static int CountRows(DataTable table)
        {
            return table.Rows.Count;
        }

        private static string ReadCell(DataTable table, int rowIndex, string column)
        {
            // A DBNull cell becomes an empty string. A missing column or an out-of-range row
            // throws.
            return table.Rows[rowIndex][column].ToString();
        }
    }
}
