/*
 * Reads rows chosen by a type id and by either the hire-date or leave-date column, turns each into
 * a generated statement sent in one batch, then runs a fixed read-back query and builds a list of
 * Belrator_UpimageModel, each with its detail rows. All SQL text is assembled from StringTable
 * entries. Every step goes to the database named by DbName, one after another in the order
 * written. The StringTable 12982 value is used twice: it gates the first run of statement 345905
 * and it decides which read-back rows become models.
 */
using Model;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 专家品质ERP系统：ERPV3
    /// </summary>
    public partial class ERPV3IISolrarel :BaseWEBEditionName
    {
        #region 获取员工入职离职信息

        /// <summary>
        /// 获取员工入职离职信息
        /// </summary>
        /// <param name="dateType">日期类型,0:入职日期,1:离职日期</param>
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType,string pagetype,string DbName)
        {
            // Any dateType other than "0", including "1", an empty string or null, selects
            // DimissionDate; only "0" selects DutyDate.
            string field = "";
            if (dateType == "0")
            {
                field = "DutyDate";
            }
            else
            {
                field = "DimissionDate";
            }

            // The query joins five pieces: a fixed prefix, the chosen column name, a fixed middle,
            // the escaped eTypeid and a fixed suffix. The column name goes in as is because it can
            // only be one of the two literals above.
            string[] type_Array = new string[5];
            type_Array[0] = StringTable.GetString(347210);
            type_Array[1] = field;
            type_Array[2] = StringTable.GetString(347366);
            type_Array[3] = EscapeSql(eTypeid);
            type_Array[4] = StringTable.GetString(347946);
            string sql = string.Concat(type_Array);

            // Only the first result table is used; its rows drive the statement batch built below.
            DataTable Data = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[0];


            StringBuilder strsql = new StringBuilder();
            StringBuilder strWhere = new StringBuilder();

            string sql_DaShang = StringTable.GetString(345800);

            // Convert.ToString turns a null scalar into an empty string instead of throwing, so
            // the comparison always has a string to test.
            if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(sql_DaShang, IntConstants.GetIndex(55924))) == StringTable.GetString(12982))
            {
                strWhere = new StringBuilder();
                strWhere.Append(StringTable.GetString(345905));
                // This is the same statement keyed 345905 that runs again, unconditionally, just
                // before the method returns.
                int isExist = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strWhere.ToString());
            }

            // Twelve StringTable pieces form one command, which runs every time, before any row
            // statements are sent.
            strWhere = new StringBuilder();
            strWhere.Append(StringTable.GetString(345946));
            strWhere.Append(StringTable.GetString(178732));
            strWhere.Append(StringTable.GetString(345993));
            strWhere.Append(StringTable.GetString(346044));
            strWhere.Append(StringTable.GetString(129224));
            strWhere.Append(StringTable.GetString(346093));
            strWhere.Append(StringTable.GetString(346148));
            strWhere.Append(StringTable.GetString(223977));
            strWhere.Append(StringTable.GetString(346205));
            strWhere.Append(StringTable.GetString(129560));
            strWhere.Append(StringTable.GetString(346256));
            strWhere.Append(StringTable.GetString(346311));
            int qr = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strWhere.ToString());

            // The reused builder now collects one statement per source row, so all rows go to the
            // database in a single ExecuteSql call.
            strWhere = new StringBuilder();
            // With no source rows nothing is appended, and no empty command is sent.
            if (Data.Rows.Count > 0)
            {
                for (int i = 0; i < Data.Rows.Count; i++)
                {
                    DataRow row = Data.Rows[i];
                    strWhere.Append(StringTable.GetString(346364));
                    // Each statement lists ten values separated by the 13738 piece: nine row
                    // columns, each passed through EscapeSql, then eTypeid, closed by the 97044
                    // piece. Two source rows give two such statements appended back to back.
                    strWhere.Append(StringTable.GetString(346560)
                        + EscapeSql(row[StringTable.GetString(346583)].ToString()) + StringTable.GetString(13738)
                        + EscapeSql(row[StringTable.GetString(346594)].ToString()) + StringTable.GetString(13738)
                        + EscapeSql(row[StringTable.GetString(149157)].ToString()) + StringTable.GetString(13738)
                        + EscapeSql(row[StringTable.GetString(281703)].ToString()) + StringTable.GetString(13738)
                        + EscapeSql(row[StringTable.GetString(346603)].ToString()) + StringTable.GetString(13738)
                        + EscapeSql(row[StringTable.GetString(346620)].ToString()) + StringTable.GetString(13738)
                        + EscapeSql(row[StringTable.GetString(178510)].ToString()) + StringTable.GetString(13738)
                        + EscapeSql(row[StringTable.GetString(346639)].ToString()) + StringTable.GetString(13738)
                        + EscapeSql(row[StringTable.GetString(346620)].ToString()) + StringTable.GetString(13738)
                        + EscapeSql(eTypeid) + StringTable.GetString(97044));
                }
                int isInsert = DbHelperSQL.getDataBase(DbName).ExecuteSql(strWhere.ToString());
            }

            // One more fixed command runs after the batch and before the read-back query.
            strWhere = new StringBuilder();
            strWhere.Append(StringTable.GetString(348069));
            int isExist1 = DbHelperSQL.getDataBase(DbName).ExecuteSql(strWhere.ToString());

            // The read-back query is fixed StringTable text, with no part built from the method's
            // inputs.
            strWhere = new StringBuilder();
            strWhere.Append(StringTable.GetString(346999));
            DataTable dt = DbHelperSQL.getDataBase(DbName).Query(strWhere.ToString()).Tables[0];

            //读取记录  转换数据模型
            List<Belrator_UpimageModel> copyList = new List<Belrator_UpimageModel>();
            // When nothing comes back, these checks leave copyList empty rather than null.
            if (dt != null)
            {
                if (dt.Rows.Count != 0)
                {
                    Belrator_UpimageModel model = null;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Only rows whose 281703 column equals the 12982 value become models, so
                        // the result can have fewer entries than dt.
                        if (dt.Rows[i][StringTable.GetString(281703)].ToString() == StringTable.GetString(12982))
                        {
                            model = new Belrator_UpimageModel();
                            model.HandorOn = dt.Rows[i][StringTable.GetString(347072)].ToString();
                            // ImgName joins the 346654 and 149157 columns with the 347083 piece
                            // between them.
                            model.ImgName = dt.Rows[i][StringTable.GetString(346654)].ToString() + StringTable.GetString(347083) + dt.Rows[i][StringTable.GetString(149157)].ToString();
                            // One extra query runs for each kept row, keyed by its 149157 column,
                            // so N kept rows cost N more round trips.
                            string sql_image = StringTable.GetString(347102) + dt.Rows[i][StringTable.GetString(149157)].ToString() + StringTable.GetString(347179);
                            DataTable listtb = DbHelperSQL.getDataBase(DbName).Query(sql_image).Tables[0];
                            var List = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel upImage_Model = null;
                            if (listtb != null)
                            {
                                if (listtb.Rows.Count != 0)
                                {
                                    for (int j = 0; j < listtb.Rows.Count; j++)
                                    {
                                        upImage_Model = new Belrator_UpimageDetaModel();
                                        upImage_Model.BigOrderID = listtb.Rows[j][StringTable.GetString(346583)].ToString();
                                        upImage_Model.AnnexWidthInDpi = listtb.Rows[j][StringTable.GetString(346603)].ToString();
                                        upImage_Model.AnnexHeightInDpi = listtb.Rows[j][StringTable.GetString(346620)].ToString();
                                        upImage_Model.Annex = listtb.Rows[j][StringTable.GetString(178510)].ToString();
                                        upImage_Model.AnnexSizeInByte = listtb.Rows[j][StringTable.GetString(346639)].ToString();
                                        // Guid is only set inside this loop, so a model with no
                                        // detail rows keeps the default value of its Guid
                                        // property.
                                        model.Guid = dt.Rows[i][StringTable.GetString(149157)].ToString();
                                        // Every detail gets the caller's eTypeid and pagetype
                                        // rather than values read from the detail row.
                                        upImage_Model.Typeid = eTypeid;
                                        upImage_Model.HandorOn = pagetype;
                                        List.Add(upImage_Model);
                                    }
                                }
                            }
                            // A model with no detail rows still gets an empty list, not null.
                            model.DetaModelList = List;
                            copyList.Add(model);
                        }
                    }
                }
            }

            strWhere = new StringBuilder();
            strWhere.Append(StringTable.GetString(345905));
            // This second run of statement 345905 happens before returning, whether or not the
            // scalar check ran it earlier.
            int isUpdate = DbHelperSQL.getDataBase(DbName).ExecuteSql(strWhere.ToString());
            return copyList;
        }
        #endregion
    }
}
