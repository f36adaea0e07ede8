/*
 * Runs a fixed sequence of SQLite statements against the database named by DbName, then reads rows
 * back into a list of Belrator_UpimageModel objects, each holding its own list of
 * Belrator_UpimageDetaModel entries. SQL text is built by concatenating inline literals,
 * StringTable entries and values passed through EscapeSql. Each statement goes through
 * GetSqlSelectNoParam or GetSqlNormalNoParam before SQLiteHelper executes it. One StringBuilder
 * variable is reused, and a fresh instance replaces it before each statement so earlier text never
 * leaks into the next one. Only the read of dtSaleDepartment and the per-row UpimageField reads
 * shape the returned list.
 */
using Model;
using Support;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class LanriRix:BaseWEBEditionName
    {
        /// <summary>
        /// The returned list is created before any result rows are read and is returned as is, so
        /// it is never null, though it may be empty. imgType feeds the SQL text and the detail
        /// models, dateType only picks a date literal, and pagetype is only copied onto detail
        /// models.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string dateTime = "";
            // String equality here is ordinal, so a null dateType or any value other than this
            // StringTable entry takes the else branch and the second date literal.
            if (dateType == StringTable.GetString(344673))
            {
                dateTime = "'2013-01-01'";
            }
            else { 
                dateTime = "'2013-06-01'";
            }
            // The five pieces are joined with no separator, so the query text is exactly their
            // concatenation. For example, if the first branch was taken, the text begins with
            // '创新1.0''2013-01-01''2016-07-31'. imgType is the only piece that comes from the
            // caller, which is why it alone goes through EscapeSql.
            string[] list = new string[5];
            list[0] = "'创新1.0'";
            list[1] = dateTime;
            list[2] = "'2016-07-31'";
            list[3] = EscapeSql(imgType);
            list[4] = "'force'";
            string listString = string.Concat(list);
            // typeTable supplies the rows that the loop further down turns into one batched
            // statement.
            DataTable typeTable = SQLiteHelper.GetTable(GetSqlSelectNoParam(DbName, listString), 0);
          
            StringBuilder sbsql3 = new StringBuilder();
            StringBuilder updateSqlImgWeb = new StringBuilder();
            string selImgWebIfnromtion = "select width,height from UpimageGraphicsSites where 1=1 and type=@type and pagetype=@pagetype and UpImageRelationId = ";
            // The insert below runs only when GetSingle returns exactly the empty string for this
            // lookup; any other result skips it.
            if (SQLiteHelper.GetSingle(GetSqlSelectNoParam(DbName, selImgWebIfnromtion), 0) == "")
            {
                updateSqlImgWeb = new StringBuilder();
                updateSqlImgWeb.Append(@"INSERT INTO UpimageGraphicsSites(UpImageRelationId,type,pagetype,width,height,ratio) VALUES ");
                int rowCount = SQLiteHelper.ExecuteNonQuery(GetSqlNormalNoParam(DbName, updateSqlImgWeb.ToString()));
            }

            updateSqlImgWeb = new StringBuilder();
            // This statement is assembled entirely from twelve StringTable entries appended in
            // order, with no caller or row data mixed in.
            updateSqlImgWeb.Append(StringTable.GetString(345946));
            updateSqlImgWeb.Append(StringTable.GetString(178732));
            updateSqlImgWeb.Append(StringTable.GetString(345993));
            updateSqlImgWeb.Append(StringTable.GetString(346044));
            updateSqlImgWeb.Append(StringTable.GetString(129224));
            updateSqlImgWeb.Append(StringTable.GetString(346093));
            updateSqlImgWeb.Append(StringTable.GetString(346148));
            updateSqlImgWeb.Append(StringTable.GetString(223977));
            updateSqlImgWeb.Append(StringTable.GetString(346205));
            updateSqlImgWeb.Append(StringTable.GetString(129560));
            updateSqlImgWeb.Append(StringTable.GetString(346256));
            updateSqlImgWeb.Append(StringTable.GetString(346311));
            int rowCount01 = SQLiteHelper.ExecuteNonQuery(GetSqlNormalNoParam(DbName, updateSqlImgWeb.ToString()));

            updateSqlImgWeb = new StringBuilder();
            // Every row of typeTable is appended to one StringBuilder and sent in a single
            // ExecuteNonQuery call, so when typeTable has zero rows no statement is executed.
            if (typeTable.Rows.Count > 0)
            {
                for (int v = 0; v < typeTable.Rows.Count; v++)
                {
                    updateSqlImgWeb.Append(StringTable.GetString(346364));
                    // Even indices hold fixed text: a StringTable prefix at 0, the separator entry
                    // 13738 between fields, and the closing entry 97044 at 20. Odd indices hold
                    // escaped values. SelectX is read at both 9 and 17, and index 19 takes imgType
                    // rather than a row column.
                    string[] values = new string[21];
                    values[0] = StringTable.GetString(346560);
                    values[1] = EscapeSql(typeTable.Rows[v]["FaildId"].ToString());
                    values[2] = StringTable.GetString(13738);
                    values[3] = EscapeSql(typeTable.Rows[v][StringTable.GetString(346594)].ToString());
                    values[4] = StringTable.GetString(13738);
                    values[5] = EscapeSql(typeTable.Rows[v][StringTable.GetString(149157)].ToString());
                    values[6] = StringTable.GetString(13738);
                    values[7] = EscapeSql(typeTable.Rows[v]["img"].ToString());
                    values[8] = StringTable.GetString(13738);
                    values[9] = EscapeSql(typeTable.Rows[v]["SelectX"].ToString());
                    values[10] = StringTable.GetString(13738);
                    values[11] = EscapeSql(typeTable.Rows[v]["SelectY"].ToString());
                    values[12] = StringTable.GetString(13738);
                    values[13] = EscapeSql(typeTable.Rows[v]["SelectX1"].ToString());
                    values[14] = StringTable.GetString(13738);
                    values[15] = EscapeSql(typeTable.Rows[v]["SelectY1"].ToString());
                    values[16] = StringTable.GetString(13738);
                    values[17] = EscapeSql(typeTable.Rows[v]["SelectX"].ToString());
                    values[18] = StringTable.GetString(13738);
                    values[19] = EscapeSql(imgType);
                    values[20] = StringTable.GetString(97044);
                    updateSqlImgWeb.Append(string.Concat(values));
                }
                int insertRows = SQLiteHelper.ExecuteNonQuery(GetSqlNormalNoParam(DbName, updateSqlImgWeb.ToString()));
            }

            updateSqlImgWeb = new StringBuilder();
            updateSqlImgWeb.Append("SELECT max(id) FROM UpimageInfomation WHERE 1=1 order by MaxTime desc LIMIT 0,1");
            // The scalar result of this query is taken as an int.
            int maxid = SQLiteHelper.ExecuteScalar(GetSqlSelectNoParam(DbName, updateSqlImgWeb.ToString()));

            updateSqlImgWeb = new StringBuilder();
            updateSqlImgWeb.Append(StringTable.GetString(346999));
            DataTable dtSaleDepartment = SQLiteHelper.GetTable(GetSqlSelectNoParam(DbName, updateSqlImgWeb.ToString()), 0);
            // Because the list exists before the null and row-count checks, a null or empty
            // dtSaleDepartment yields an empty list rather than null.
            List<Belrator_UpimageModel> uploadTypeList = new List<Belrator_UpimageModel>();
            if (dtSaleDepartment != null)
            {
                if (dtSaleDepartment.Rows.Count != 0)
                {
                    Belrator_UpimageModel DiaModel = new Belrator_UpimageModel();
                    for (int i = 0; i < dtSaleDepartment.Rows.Count; i++)
                    {
                        // DBNull converts to an empty string through ToString, so rows whose img
                        // is DBNull or empty produce no model at all.
                        if (!string.IsNullOrEmpty((dtSaleDepartment.Rows[i]["img"].ToString())))
                        {
                            DiaModel = new Belrator_UpimageModel();
                            DiaModel.RelationId = dtSaleDepartment.Rows[i][StringTable.GetString(347072)].ToString();
                            DiaModel.SinceWhen = string.Concat(dtSaleDepartment.Rows[i][StringTable.GetString(346654)].ToString(), StringTable.GetString(347083), dtSaleDepartment.Rows[i][StringTable.GetString(149157)].ToString());
                            // The nested select picks the UpImageRelation id where invalid =
                            // 'true' and matcheUpTableID equals this row's value of the
                            // StringTable 149157 column. It then returns the UpimageField rows
                            // that carry that id.
                            string selImgDetail = string.Concat("select * from UpimageField where 1=1 and UpImageRelationId = (select id from UpImageRelation where 1=1 and invalid = 'true' and matcheUpTableID = ", dtSaleDepartment.Rows[i][StringTable.GetString(149157)].ToString(), ")");
                            DataTable dtMedDep = SQLiteHelper.GetTable(GetSqlSelectNoParam(DbName, selImgDetail), 0);
                            List<Belrator_UpimageDetaModel> upimagedetailList = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel upimagedetailmodel = new Belrator_UpimageDetaModel();
                            if (dtMedDep != null)
                            {
                                if (dtMedDep.Rows.Count != 0)
                                {
                                    for (int j = 0; j < dtMedDep.Rows.Count; j++)
                                    {
                                        // A new detail model is created for each field row so that
                                        // list entries do not share one instance. SlideNumber is
                                        // written on every iteration with the same value, so it
                                        // stays unset when there are no field rows.
                                        upimagedetailmodel = new Belrator_UpimageDetaModel();
                                        upimagedetailmodel.FaildId = dtMedDep.Rows[j]["FaildId"].ToString();
                                        upimagedetailmodel.SelectX = dtMedDep.Rows[j]["SelectX"].ToString();
                                        upimagedetailmodel.SelectY = dtMedDep.Rows[j]["SelectY"].ToString();
                                        upimagedetailmodel.SelectX1 = dtMedDep.Rows[j]["SelectX1"].ToString();
                                        upimagedetailmodel.SelectY1 = dtMedDep.Rows[j]["SelectY1"].ToString();
                                        DiaModel.SlideNumber = dtSaleDepartment.Rows[i][StringTable.GetString(149157)].ToString();
                                        upimagedetailmodel.imgType = imgType;
                                        upimagedetailmodel.pagetype = pagetype;
                                        upimagedetailList.Add(upimagedetailmodel);
                                    }
                                }
                            }
                            // The detail list is attached even when it is empty, so every returned
                            // model has a non-null Upimagedetail.
                            DiaModel.Upimagedetail = upimagedetailList;
                            uploadTypeList.Add(DiaModel);
                        }
                    }
                }
            }

            updateSqlImgWeb = new StringBuilder();
            updateSqlImgWeb.Append(@"INSERT INTO UpimageGraphicsSites(UpImageRelationId,type,pagetype,width,height,ratio) VALUES ");
            // This last statement runs through ExecuteScalar, and the list returned below does not
            // depend on its result.
            int rowCount02 = SQLiteHelper.ExecuteScalar(GetSqlSelectNoParam(DbName, updateSqlImgWeb.ToString()));
            return uploadTypeList;
        }
    }
}
