/*
 * Builds a list of Belrator_UpimageModel records for one image type by running a fixed sequence of
 * SQL statements against the database chosen by DbName. A first query selects a set of user rows.
 * Their column values are written back through one batched statement, after a preparatory
 * statement is run and a second statement is executed. A final query is read, and each qualifying
 * row gets a nested detail query for its picture URLs. The statement text comes from StringTable
 * lookups and the array sizes and indexes from IntConstants, so the order of these steps is what
 * ties them together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Model;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one model per qualifying row of the final query, each carrying its own list of
        /// detail models; imgType and pagetype are copied onto every detail, and dateType only
        /// chooses a query fragment.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string UserLsID = "";
            // Any dateType other than the one compared string falls to the else branch, so null or
            // unexpected values still yield a fragment rather than an empty one.
            if (dateType == StringTable.GetString(344673))
            {
                UserLsID = StringTable.GetString(344684);
            }
            else
            {
                UserLsID = StringTable.GetString(344759);
            }


            // The query is assembled by slot index so that the chosen fragment and the escaped
            // imgType land between the fixed pieces; the result only runs if each slot index is
            // below the array length.
            string[] pline = new string[IntConstants.GetIndex(113744)];
            pline[IntConstants.GetIndex(113748)] = StringTable.GetString(347210);
            pline[IntConstants.GetIndex(113752)] = UserLsID;
            pline[IntConstants.GetIndex(113756)] = StringTable.GetString(348401);
            pline[IntConstants.GetIndex(113760)] = EscapeSql(imgType);
            pline[IntConstants.GetIndex(113764)] = StringTable.GetString(348991);
            string whereString = string.Concat(pline);

            // Only the first table of the result set is used; its rows feed the batched statement
            // built below.
            DataTable UserLstDt = DbHelperSQL.getDataBase(DbName).Query(whereString).Tables[IntConstants.GetIndex(113768)];

            StringBuilder strSqlpaging = new StringBuilder();

            string StrTableName = StringTable.GetString(345800);

            // The scalar result is converted to a string before comparing, so a null result
            // becomes an empty string and does not match; the statement then runs only when the
            // check matches.
            if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(StrTableName, IntConstants.GetIndex(113772))) == StringTable.GetString(12982))
            {
                strSqlpaging = new StringBuilder();
                strSqlpaging.Append(StringTable.GetString(345905));

                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSqlpaging.ToString());
            }

            // The builder is replaced rather than cleared, so nothing from the conditional
            // statement above leaks into this one.
            strSqlpaging = new StringBuilder();
            strSqlpaging.Append(StringTable.GetString(345946));
            strSqlpaging.Append(StringTable.GetString(178732));
            strSqlpaging.Append(StringTable.GetString(345993));
            strSqlpaging.Append(StringTable.GetString(346044));
            strSqlpaging.Append(StringTable.GetString(129224));
            strSqlpaging.Append(StringTable.GetString(346093));
            strSqlpaging.Append(StringTable.GetString(346148));
            strSqlpaging.Append(StringTable.GetString(223977));
            strSqlpaging.Append(StringTable.GetString(346205));
            strSqlpaging.Append(StringTable.GetString(129560));
            strSqlpaging.Append(StringTable.GetString(346256));
            strSqlpaging.Append(StringTable.GetString(346311));
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSqlpaging.ToString());

            strSqlpaging = new StringBuilder();
            // With no qualifying rows the builder stays empty and no batched statement is sent.
            if (UserLstDt.Rows.Count > IntConstants.GetIndex(113780))
            {
                for (int v = IntConstants.GetIndex(113784); v < UserLstDt.Rows.Count; v += IntConstants.GetIndex(113876))
                {
                    DataRow row = UserLstDt.Rows[v];
                    // Every row appends a fixed prefix followed by its own escaped column values
                    // joined by the same separator string, so the whole batch goes out in a single
                    // call at the end of the loop.
                    strSqlpaging.Append(StringTable.GetString(346364));
                    string[] values = new string[IntConstants.GetIndex(113788)];
                    values[IntConstants.GetIndex(113792)] = StringTable.GetString(346560);
                    values[IntConstants.GetIndex(113796)] = EscapeSql(row[StringTable.GetString(346583)].ToString());
                    values[IntConstants.GetIndex(113800)] = StringTable.GetString(13738);
                    values[IntConstants.GetIndex(113804)] = EscapeSql(row[StringTable.GetString(346594)].ToString());
                    values[IntConstants.GetIndex(113808)] = StringTable.GetString(13738);
                    values[IntConstants.GetIndex(113812)] = EscapeSql(row[StringTable.GetString(149157)].ToString());
                    values[IntConstants.GetIndex(113816)] = StringTable.GetString(13738);
                    values[IntConstants.GetIndex(113820)] = EscapeSql(row[StringTable.GetString(281703)].ToString());
                    values[IntConstants.GetIndex(113824)] = StringTable.GetString(13738);
                    values[IntConstants.GetIndex(113828)] = EscapeSql(row[StringTable.GetString(346603)].ToString());
                    values[IntConstants.GetIndex(113832)] = StringTable.GetString(13738);
                    values[IntConstants.GetIndex(113836)] = EscapeSql(row[StringTable.GetString(346620)].ToString());
                    values[IntConstants.GetIndex(113840)] = StringTable.GetString(13738);
                    values[IntConstants.GetIndex(113844)] = EscapeSql(row[StringTable.GetString(178510)].ToString());
                    values[IntConstants.GetIndex(113848)] = StringTable.GetString(13738);
                    values[IntConstants.GetIndex(113852)] = EscapeSql(row[StringTable.GetString(346639)].ToString());
                    values[IntConstants.GetIndex(113856)] = StringTable.GetString(13738);
                    values[IntConstants.GetIndex(113860)] = EscapeSql(row[StringTable.GetString(346603)].ToString());
                    values[IntConstants.GetIndex(113864)] = StringTable.GetString(13738);
                    // imgType is passed through EscapeSql again here, since it is placed into
                    // every row's fragment as well as the earlier query.
                    values[IntConstants.GetIndex(113868)] = EscapeSql(imgType);
                    values[IntConstants.GetIndex(113872)] = StringTable.GetString(97044);
                    strSqlpaging.Append(string.Concat(values));
                }
                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSqlpaging.ToString());
            }

            strSqlpaging = new StringBuilder();
            // This step uses ExecuteSql, whereas the earlier statements use ExecuteNonQuery.
            strSqlpaging.Append(StringTable.GetString(349315));
            DbHelperSQL.getDataBase(DbName).ExecuteSql(strSqlpaging.ToString());

            strSqlpaging = new StringBuilder();
            strSqlpaging.Append(StringTable.GetString(346999));
            // The result is read as a DataTable; a null table or one with no rows leaves the
            // returned list empty.
            DataTable dtUpdate = DbHelperSQL.getDataBase(DbName).Query(strSqlpaging.ToString()).Tables[IntConstants.GetIndex(113888)];
            List<Belrator_UpimageModel> lstmodel = new List<Belrator_UpimageModel>();

            if (dtUpdate != null)
            {
                if (dtUpdate.Rows.Count != 0)
                {
                    Belrator_UpimageModel tempbelrator_Upimage = null;
                    for (int j = IntConstants.GetIndex(113892); j < dtUpdate.Rows.Count; j += IntConstants.GetIndex(113908))
                    {
                        // Only rows whose column equals the same string used in the earlier scalar
                        // check become models; all others are skipped.
                        if (dtUpdate.Rows[j][StringTable.GetString(281703)].ToString() == StringTable.GetString(12982))
                        {
                            tempbelrator_Upimage = new Belrator_UpimageModel();
                            tempbelrator_Upimage.ViedeoPlayUrl = dtUpdate.Rows[j][StringTable.GetString(347072)].ToString();
                            // Content joins two column values with a separator, so values "A" and
                            // "B" give "A" followed by the separator and then "B".
                            tempbelrator_Upimage.Content = string.Concat(dtUpdate.Rows[j][StringTable.GetString(346654)].ToString(), StringTable.GetString(347083), dtUpdate.Rows[j][StringTable.GetString(149157)].ToString());
                            // Each qualifying row costs one extra round trip, keyed by the escaped
                            // value of the same column that feeds Content.
                            string strSql = string.Concat(StringTable.GetString(347102), EscapeSql(dtUpdate.Rows[j][StringTable.GetString(149157)].ToString()), StringTable.GetString(347179));
                            DataTable table = DbHelperSQL.getDataBase(DbName).Query(strSql).Tables[IntConstants.GetIndex(113896)];
                            List<Belrator_UpimageDetaModel> imglsttemp = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel imgmodel = null;
                            if (table != null)
                            {
                                if (table.Rows.Count != 0)
                                {
                                    for (int z = IntConstants.GetIndex(113900); z < table.Rows.Count; z += IntConstants.GetIndex(113904))
                                    {
                                        imgmodel = new Belrator_UpimageDetaModel();
                                        imgmodel.MasterPicUrl = table.Rows[z][StringTable.GetString(346583)].ToString();
                                        imgmodel.PatrollingPictureUrl = table.Rows[z][StringTable.GetString(346603)].ToString();
                                        imgmodel.Num1PicUrl = table.Rows[z][StringTable.GetString(346620)].ToString();
                                        imgmodel.Num2PicUrl = table.Rows[z][StringTable.GetString(178510)].ToString();
                                        imgmodel.Num3PicUrl = table.Rows[z][StringTable.GetString(346639)].ToString();
                                        // PatrollingPictureUrl is assigned inside the inner loop,
                                        // so it stays unset when the detail query returns no rows.
                                        tempbelrator_Upimage.PatrollingPictureUrl = dtUpdate.Rows[j][StringTable.GetString(149157)].ToString();
                                        imgmodel.Type = imgType;
                                        imgmodel.Pagetype = pagetype;
                                        imglsttemp.Add(imgmodel);
                                    }
                                }
                            }
                            // The detail list is attached even when empty, so lst is never null on
                            // a returned model.
                            tempbelrator_Upimage.lst = imglsttemp;
                            lstmodel.Add(tempbelrator_Upimage);
                        }
                    }
                }
            }

            // This is the same statement text that ran conditionally at the start, now run
            // unconditionally. There is no try/finally, so it is skipped if any earlier call
            // throws.
            strSqlpaging = new StringBuilder();
            strSqlpaging.Append(StringTable.GetString(345905));
            DbHelperSQL.getDataBase(DbName).ExecuteSql(strSqlpaging.ToString());

            // The list may be empty but is never null.
            return lstmodel;
        }
    }
}
