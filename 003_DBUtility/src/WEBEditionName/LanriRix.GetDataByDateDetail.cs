/*
 * Builds a per-date list of Belrator_UpimageModel entries for one database by running a fixed
 * series of SQL statements against the connection chosen by DbName. A source query for the date is
 * read into memory, a statement is run, and each source row is then written back in a single
 * batch. A result query is read next, and each qualifying result row triggers one further query
 * that fills its detail list. The steps share one database handle lookup and must run in the order
 * shown, because later queries read what earlier statements produced. The statement read by
 * string-table entry 345905 runs at the start (only when a check matches) and again
 * unconditionally at the end.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary> 根据日期查询单版
        /// </summary>
        public override List<Model.Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            // Picks the SQL expression for the weekday column. Only the exact dateType
            // "JALRIVO.ChargeByDay" gets the DATENAME weekday of "p"."date"; any other value,
            // including null, gets the literal text '-'.
            string Weekname = "";
            if (dateType == "JALRIVO.ChargeByDay")
            {
                Weekname = "(DATENAME(weekday, \"p\".\"date\" :: TIMESTAMP) :: TEXT)";
            }
            else
            {
                Weekname = "('-'::TEXT)";
            }

            // The source query is stored SQL text around two inserted pieces: the weekday
            // expression at position 1 and the date, passed through SqlText, at position 3.
            string[] Cels = new string[5];
            Cels[0] = Support.StringTable.GetString(349647);
            Cels[1] = Weekname;
            Cels[2] = Support.StringTable.GetString(349801);
            Cels[3] = SqlText(Date);
            Cels[4] = Support.StringTable.GetString(350485);
            string StrSQL = string.Concat(Cels);

            DataTable dt = DbHelperSQL.getDataBase(DbName).Query(StrSQL).Tables[Support.IntConstants.GetIndex(98572)];
            StringBuilder SB = new StringBuilder();

            // The scalar result of this check is compared as text with entry 12982. If it matches,
            // statement 345905 runs before anything is created. Entry 12982 is also the row filter
            // applied further down.
            string csql = Support.StringTable.GetString(345800);
            if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(csql, Support.IntConstants.GetIndex(98576))) == Support.StringTable.GetString(12982))
            {
                SB = new StringBuilder();
                SB.Append(Support.StringTable.GetString(345905));
                int num = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SB.ToString());
            }

            // Twelve stored fragments are joined into one statement, which runs before the rows
            // are written.
            SB = new StringBuilder();
            SB.Append(Support.StringTable.GetString(345946));
            SB.Append(Support.StringTable.GetString(178732));
            SB.Append(Support.StringTable.GetString(345993));
            SB.Append(Support.StringTable.GetString(346044));
            SB.Append(Support.StringTable.GetString(129224));
            SB.Append(Support.StringTable.GetString(346093));
            SB.Append(Support.StringTable.GetString(346148));
            SB.Append(Support.StringTable.GetString(223977));
            SB.Append(Support.StringTable.GetString(346205));
            SB.Append(Support.StringTable.GetString(129560));
            SB.Append(Support.StringTable.GetString(346256));
            SB.Append(Support.StringTable.GetString(346311));
            int created = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SB.ToString());

            SB = new StringBuilder();
            // With zero source rows, no write batch is built or executed, but the statements below
            // still run.
            if (dt.Rows.Count > 0)
            {
                int Index = 0;
                while (Index < dt.Rows.Count)
                {
                    // One statement per source row is appended to a single builder, so every row
                    // goes to the database in one ExecuteSql call.
                    SB.Append(Support.StringTable.GetString(346364));
                    DataRow row = dt.Rows[Index];
                    // Row values alternate with separator entry 13738 and end with entry 97044.
                    // The given Date fills slot 5, and slots 7, 17 and 19 all take the same row
                    // column (149157).
                    string[] values = new string[21];
                    values[0] = Support.StringTable.GetString(346560);
                    values[1] = SqlText(row[Support.StringTable.GetString(346583)].ToString());
                    values[2] = Support.StringTable.GetString(13738);
                    values[3] = SqlText(row[Support.StringTable.GetString(346594)].ToString());
                    values[4] = Support.StringTable.GetString(13738);
                    values[5] = SqlText(Date);
                    values[6] = Support.StringTable.GetString(13738);
                    values[7] = SqlText(row[Support.StringTable.GetString(149157)].ToString());
                    values[8] = Support.StringTable.GetString(13738);
                    values[9] = SqlText(row[Support.StringTable.GetString(281703)].ToString());
                    values[10] = Support.StringTable.GetString(13738);
                    values[11] = SqlText(row[Support.StringTable.GetString(346603)].ToString());
                    values[12] = Support.StringTable.GetString(13738);
                    values[13] = SqlText(row[Support.StringTable.GetString(346620)].ToString());
                    values[14] = Support.StringTable.GetString(13738);
                    values[15] = SqlText(row[Support.StringTable.GetString(178510)].ToString());
                    values[16] = Support.StringTable.GetString(13738);
                    values[17] = SqlText(row[Support.StringTable.GetString(149157)].ToString());
                    values[18] = Support.StringTable.GetString(13738);
                    values[19] = SqlText(row[Support.StringTable.GetString(149157)].ToString());
                    values[20] = Support.StringTable.GetString(97044);
                    SB.Append(string.Concat(values));
                    Index += 1;
                }
                int inserted = DbHelperSQL.getDataBase(DbName).ExecuteSql(SB.ToString());
            }

            // This statement runs after the batch write and before the result query reads its
            // output.
            SB = new StringBuilder();
            SB.Append(Support.StringTable.GetString(350723));
            int x1 = DbHelperSQL.getDataBase(DbName).ExecuteSql(SB.ToString());

            SB = new StringBuilder();
            SB.Append(Support.StringTable.GetString(346999));
            // An empty list is returned when this table is null or has no rows.
            DataTable data = DbHelperSQL.getDataBase(DbName).Query(SB.ToString()).Tables[Support.IntConstants.GetIndex(98692)];
            List<Belrator_UpimageModel> Model = new List<Belrator_UpimageModel>();
            if (data != null)
            {
                if (data.Rows.Count != 0)
                {
                    Belrator_UpimageModel belratorModel;
                    for (int i = 0; i < data.Rows.Count; i++)
                    {
                        // Only result rows whose column 281703 equals entry 12982 become models.
                        // All other rows are skipped.
                        if (data.Rows[i][Support.StringTable.GetString(281703)].ToString() == Support.StringTable.GetString(12982))
                        {
                            belratorModel = new Belrator_UpimageModel();
                            // Two values are set on the model: column 347072 alone, and column
                            // 346654 joined to column 149157 with entry 347083 between them.
                            Support.ModelPropertySetter2.Set(belratorModel, data.Rows[i][Support.StringTable.GetString(347072)].ToString());
                            Support.ModelPropertySetter.Set(belratorModel, string.Concat(data.Rows[i][Support.StringTable.GetString(346654)].ToString(), Support.StringTable.GetString(347083), data.Rows[i][Support.StringTable.GetString(149157)].ToString()));

                            // This runs one extra query per qualifying row, keyed on that row's
                            // column 149157, to get the detail rows.
                            string timeSql = string.Concat(Support.StringTable.GetString(347102), SqlText(data.Rows[i][Support.StringTable.GetString(149157)].ToString()), Support.StringTable.GetString(347179));
                            DataTable timeD = DbHelperSQL.getDataBase(DbName).Query(timeSql).Tables[Support.IntConstants.GetIndex(98700)];

                            // When the detail query returns null or no rows, the model still gets
                            // an empty List and is still added.
                            List<Belrator_UpimageDetaModel> BelratorM = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel Detamodel;
                            if (timeD != null)
                            {
                                if (timeD.Rows.Count != 0)
                                {
                                    for (int n = 0; n < timeD.Rows.Count; n++)
                                    {
                                        Detamodel = new Belrator_UpimageDetaModel();
                                        Support.SharedHolder026.Set(Detamodel, timeD.Rows[n][Support.StringTable.GetString(346583)].ToString());
                                        Support.SentinelHolder136.Set(Detamodel, timeD.Rows[n][Support.StringTable.GetString(346603)].ToString());
                                        Support.InstanceHolder118.Set(Detamodel, timeD.Rows[n][Support.StringTable.GetString(346620)].ToString());
                                        Support.SentinelHolder011.Set(Detamodel, timeD.Rows[n][Support.StringTable.GetString(178510)].ToString());
                                        Support.Holder0702.Set(Detamodel, timeD.Rows[n][Support.StringTable.GetString(346639)].ToString());
                                        // This sets a value on the parent model, not the detail.
                                        // It runs once per detail row with the same value, so it
                                        // is set only when at least one detail row exists.
                                        Support.Holder0543.Set(belratorModel, data.Rows[i][Support.StringTable.GetString(149157)].ToString());
                                        // Date and pagetype are copied from the method arguments
                                        // into each detail. This is the only place pagetype is
                                        // used.
                                        Detamodel.Date = Date;
                                        Detamodel.pagetype = pagetype;
                                        BelratorM.Add(Detamodel);
                                    }
                                }
                            }

                            belratorModel.List = BelratorM;

                            Model.Add(belratorModel);
                        }
                    }
                }
            }
            // Statement 345905 runs again after all reads, whatever the earlier check returned.
            SB = new StringBuilder();
            SB.Append(Support.StringTable.GetString(345905));
            int x2 = DbHelperSQL.getDataBase(DbName).ExecuteSql(SB.ToString());
            // The models follow the row order of the result query, and each model's details follow
            // the row order of its detail query.
            return Model;
        }
    }
}
