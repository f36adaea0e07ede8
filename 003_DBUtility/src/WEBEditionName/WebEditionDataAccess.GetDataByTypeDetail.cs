/*
 * Gathers image-upload rows for one image type and a day or week period, copies them into
 * wk_CompletionVal, and then returns one model per titled wk_WoolInfoCollection row, each carrying
 * its matching detail rows. Every step runs against the database chosen by DbName through a fresh
 * GetDbHelperSQLP(DbName) helper, and the steps share data only through those tables. The order
 * matters: the inserts must happen before the detail lookups that read them. The testfore/testbef
 * cleanup at the end must come after those lookups.
 */
namespace DBUtility.WEBEditionName
{
    using Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string str = "";
            // The match is exact and case-sensitive, so "day", null or any other value selects
            // "week".
            if (dateType == "Day")
            {
                str = "day";
            }
            else
            {
                str = "week";
            }
            // Only imgType is escaped, because str can only be one of the two literals set above;
            // newest rows come first.
            string[] cmdParms = new string[] { "select * from belrator_upimage where dateType='", str, "' and imgType='", EscapeSql(imgType), "' order by addtime desc" };
            string cmdText = string.Concat(cmdParms);
            DataTable dataTable = GetDbHelperSQLP(DbName).GetDataTable(cmdText);
            StringBuilder builder2 = StrBuilder();
            string text4 = "select count(*) as num from [wk_CompletionVal]";
            // Convert.ToString turns a null scalar into an empty string, so this cleanup runs only
            // when GetSingle yields null or an empty value.
            if (Convert.ToString(GetDbHelperSQLP(DbName).GetSingle(text4, 0)) == "")
            {
                builder2 = StrBuilder();
                builder2.Append("delete from [wk_CompletionVal] where (pageType='testfore' or pageType='testbef')");
                int num7 = GetDbHelperSQLP(DbName).ExecuteSql(builder2.ToString());
            }
            builder2 = StrBuilder();
            // The six selects are joined by leading spaces into one command text and sent as a
            // single batch.
            builder2.Append("select * from [wk_WoolInfoCollection] where");
            builder2.Append(" Stand='basics' and succeed<1 order by seqnum desc");
            builder2.Append(" select * from [wk_WoolInfoCollection] where");
            builder2.Append(" Stand='minerals' order by seqnum desc");
            builder2.Append(" select * from [wk_WoolInfoCollection] where");
            builder2.Append(" Stand='fert' order by seqnum desc");
            builder2.Append(" select * from [wk_WoolInfoCollection] where");
            builder2.Append(" Stand='wool' order by seqnum desc");
            builder2.Append(" select * from [wk_WoolInfoCollection] where");
            builder2.Append(" Stand='nutrition' order by seqnum desc");
            builder2.Append(" select * from [wk_WoolInfoCollection] where");
            builder2.Append(" Stand='body' order by seqnum desc");
            int num9 = GetDbHelperSQLP(DbName).ExecuteSql(builder2.ToString());
            builder2 = StrBuilder();
            // Every insert is appended to the same builder and executed as one batch, so an empty
            // result issues no command at all.
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    builder2.Append(" insert into [wk_CompletionVal] values(");
                    // The ten values are positional, with no column list, so their order must
                    // match the column order of wk_CompletionVal: titleimg, Id, addtime, titleimg,
                    // typeRemark, rows, addtime, seqnum, typeRemark, imgType.
                    string[] textArray2 = new string[]
                    {
                        "'",
                        EscapeSql(Convert.ToString(dataTable.Rows[i]["titleimg"])),
                        "','",
                        EscapeSql(Convert.ToString(dataTable.Rows[i]["Id"])),
                        "','",
                        EscapeSql(Convert.ToString(dataTable.Rows[i]["addtime"])),
                        "','",
                        EscapeSql(Convert.ToString(dataTable.Rows[i]["titleimg"])),
                        "','",
                        EscapeSql(Convert.ToString(dataTable.Rows[i]["typeRemark"])),
                        "','",
                        EscapeSql(Convert.ToString(dataTable.Rows[i]["rows"])),
                        "','",
                        EscapeSql(Convert.ToString(dataTable.Rows[i]["addtime"])),
                        "','",
                        EscapeSql(Convert.ToString(dataTable.Rows[i]["seqnum"])),
                        "','",
                        EscapeSql(Convert.ToString(dataTable.Rows[i]["typeRemark"])),
                        "','",
                        EscapeSql(imgType),
                        "')"
                    };
                    builder2.Append(string.Concat(textArray2));
                }
                int num = GetDbHelperSQLP(DbName).ExecuteSql(builder2.ToString());
            }
            builder2 = StrBuilder();
            // Drops collection rows that have an empty titleimg and zero in all five numeric
            // columns before the table is read back.
            builder2.Append("delete from wk_WoolInfoCollection where titleimg='' and basics=0 and minerals=0 and fert=0 and wool=0 and nutrition=0");
            int num13 = GetDbHelperSQLP(DbName).ExecuteSql(builder2.ToString());
            builder2 = StrBuilder();
            // The result is built from the whole collection table and is not filtered by imgType
            // or dateType.
            builder2.Append("select * from wk_WoolInfoCollection order by seqnum desc");
            DataTable table5 = GetDbHelperSQLP(DbName).GetDataTable(builder2.ToString());
            List<Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();
            if (table5 != null)
            {
                if (table5.Rows.Count != 0)
                {
                    Belrator_UpimageModel model4 = new Belrator_UpimageModel();
                    for (int k = 0; k < table5.Rows.Count; k++)
                    {
                        // Convert.ToString maps DBNull to an empty string, so rows with a null or
                        // empty titleimg produce no model.
                        if (!string.IsNullOrEmpty(Convert.ToString(table5.Rows[k]["titleimg"])))
                        {
                            model4 = new Belrator_UpimageModel();
                            // Id is filled from titleimg, not from an id column.
                            model4.Id = Convert.ToString(table5.Rows[k]["titleimg"]);
                            model4.titleimg = Convert.ToString(table5.Rows[k]["titleimg"]) + "(" + Convert.ToString(table5.Rows[k]["addtime"]);
                            // Detail rows are matched where the id column of wk_CompletionVal
                            // equals this collection row's addtime text.
                            DataTable table6 = GetDbHelperSQLP(DbName).GetDataTable("select * from [wk_CompletionVal] where id='" + EscapeSql(Convert.ToString(table5.Rows[k]["addtime"])) + "'");
                            List<Belrator_UpimageDetaModel> list5 = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel model5 = new Belrator_UpimageDetaModel();
                            if ((table6 != null) && (table6.Rows.Count != 0))
                            {
                                for (int m = 0; m < table6.Rows.Count; m++)
                                {
                                    model5 = new Belrator_UpimageDetaModel();
                                    model5.titleimg = Convert.ToString(table6.Rows[m]["titleimg"]);
                                    model5.typeRemark = Convert.ToString(table6.Rows[m]["typeRemark"]);
                                    model5.rows = Convert.ToString(table6.Rows[m]["rows"]);
                                    model5.addtime = Convert.ToString(table6.Rows[m]["addtime"]);
                                    model5.seqnum = Convert.ToString(table6.Rows[m]["seqnum"]);
                                    // The outer addtime is set only inside this loop, so it stays
                                    // unset when no detail row matches.
                                    model4.addtime = Convert.ToString(table5.Rows[k]["addtime"]);
                                    model5.imgType = imgType;
                                    model5.pagetype = pagetype;
                                    list5.Add(model5);
                                }
                            }
                            // deList is assigned even when nothing matched, giving an empty list
                            // rather than null.
                            model4.deList = list5;
                            modelList.Add(model4);
                        }
                    }
                }
            }
            builder2 = StrBuilder();
            // This delete runs after every detail lookup, so the returned lists still include any
            // testfore/testbef rows that were read before it.
            builder2.Append("delete from [wk_CompletionVal] where (pageType='testfore' or pageType='testbef')");
            int num16 = GetDbHelperSQLP(DbName).ExecuteSql(builder2.ToString());
            return modelList;
        }
    }
}
