/*
 * Builds and returns a list of Belrator_UpimageModel objects for one eTypeid, working through a
 * chain of SQL statements run against the database named by DbName. It reads source rows into et,
 * runs a stored statement that may depend on a scalar check, and copies each et row into the
 * database through concatenated statements. It then reads the rows to report back into flowDT and
 * runs a per-row detail query to fill each model's detail list. Every database call opens a new
 * DbHelperSQL for DbName. The same stored statement that may run near the start also always runs
 * just before the result is returned.
 */
using DBUtility.WEBEditionName.DataAccessHelpers;
using Model;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 :BaseWEBEditionName
    {
        public override List<Model.Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            string strtitle = "";
            // Only two outcomes exist: the resource text at 344684 is used when dateType matches
            // exactly, and any other value, including null, falls through to 344759.
            if (dateType == ResourceStrings.GetString(344673))
            {
                strtitle = ResourceStrings.GetString(344684);
            }
            else
            {
                strtitle = ResourceStrings.GetString(344759);
            }
            // The chosen title text and the eTypeid value, passed through SqlText, are spliced
            // between fixed fragments to form the source query.
            string sqlWhere = ResourceStrings.GetString(347210) + strtitle + ResourceStrings.GetString(347366) + SqlText(eTypeid) + ResourceStrings.GetString(347946);
            DataTable et = new DbHelperSQL(DbName).Query(sqlWhere).Tables[DataAccessHelpers.IntConstants.GetIndex(130320)];
            StringBuilder fsbsql = new StringBuilder();
            string sql = ResourceStrings.GetString(345800);
            // The GetSingle result goes through Convert.ToString before the comparison, so a null
            // scalar becomes an empty string and takes the non-matching path.
            if (Convert.ToString(new DbHelperSQL(DbName).GetSingle(sql, DataAccessHelpers.IntConstants.GetIndex(130324))) == ResourceStrings.GetString(12982))
            {
                fsbsql = new StringBuilder();
                fsbsql.Append(ResourceStrings.GetString(345905));
                // The count returned here is stored in m and never read.
                int m = new DbHelperSQL(DbName).ExecuteNonQuery(fsbsql.ToString());
            }
            // The twelve fragments below are joined with no separators added, so any spacing
            // between them has to come from the stored texts themselves.
            fsbsql = new StringBuilder();
            fsbsql.Append(ResourceStrings.GetString(345946));
            fsbsql.Append(ResourceStrings.GetString(178732));
            fsbsql.Append(ResourceStrings.GetString(345993));
            fsbsql.Append(ResourceStrings.GetString(346044));
            fsbsql.Append(ResourceStrings.GetString(129224));
            fsbsql.Append(ResourceStrings.GetString(346093));
            fsbsql.Append(ResourceStrings.GetString(346148));
            fsbsql.Append(ResourceStrings.GetString(223977));
            fsbsql.Append(ResourceStrings.GetString(346205));
            fsbsql.Append(ResourceStrings.GetString(129560));
            fsbsql.Append(ResourceStrings.GetString(346256));
            fsbsql.Append(ResourceStrings.GetString(346311));

            int k = new DbHelperSQL(DbName).ExecuteNonQuery(fsbsql.ToString());
            int i = 0;
            fsbsql = new StringBuilder();
            // When et has no rows, nothing is built or executed here and i stays 0.
            if (et.Rows.Count > 0)
            {
                for (int j = 0; j < et.Rows.Count; j++)
                {
                    // One pair of fragments is appended for each et row, and the whole batch is
                    // sent in a single ExecuteSql call after the loop.
                    fsbsql.Append(ResourceStrings.GetString(346364));
                    // Nine column values of the current row plus eTypeid pass through SqlText and
                    // are joined with the fragment at 13738. The column at 346620 appears twice in
                    // this list.
                    fsbsql.Append(ResourceStrings.GetString(346560)
                        + SqlText(et.Rows[j][ResourceStrings.GetString(346583)].ToString()) + ResourceStrings.GetString(13738)
                        + SqlText(et.Rows[j][ResourceStrings.GetString(346594)].ToString()) + ResourceStrings.GetString(13738)
                        + SqlText(et.Rows[j][ResourceStrings.GetString(149157)].ToString()) + ResourceStrings.GetString(13738)
                        + SqlText(et.Rows[j][ResourceStrings.GetString(281703)].ToString()) + ResourceStrings.GetString(13738)
                        + SqlText(et.Rows[j][ResourceStrings.GetString(346603)].ToString()) + ResourceStrings.GetString(13738)
                        + SqlText(et.Rows[j][ResourceStrings.GetString(346620)].ToString()) + ResourceStrings.GetString(13738)
                        + SqlText(et.Rows[j][ResourceStrings.GetString(178510)].ToString()) + ResourceStrings.GetString(13738)
                        + SqlText(et.Rows[j][ResourceStrings.GetString(346639)].ToString()) + ResourceStrings.GetString(13738)
                        + SqlText(et.Rows[j][ResourceStrings.GetString(346620)].ToString()) + ResourceStrings.GetString(13738)
                        + SqlText(eTypeid) + ResourceStrings.GetString(97044));
                }
                i = new DbHelperSQL(DbName).ExecuteSql(fsbsql.ToString());
            }
            fsbsql = new StringBuilder();
            fsbsql.Append(ResourceStrings.GetString(348069));
            i = new DbHelperSQL(DbName).ExecuteSql(fsbsql.ToString());
            fsbsql = new StringBuilder();
            fsbsql.Append(ResourceStrings.GetString(346999));
            // The rows read here decide which models are returned, so they are read after the copy
            // and the statement at 348069 have run.
            DataTable flowDT = new DbHelperSQL(DbName).Query(fsbsql.ToString()).Tables[DataAccessHelpers.IntConstants.GetIndex(130440)];
            List<Belrator_UpimageModel> model = new List<Belrator_UpimageModel>();
            if (flowDT != null)
            {
                if (flowDT.Rows.Count > 0)
                {
                    Belrator_UpimageModel temodle;
                    for (int j = 0; j < flowDT.Rows.Count; j++)
                    {
                        if (flowDT.Rows[j][ResourceStrings.GetString(281703)].ToString() != ResourceStrings.GetString(12982))
                        {
                            temodle = new Belrator_UpimageModel();
                            ModelPropertySetter2.Set(temodle, flowDT.Rows[j][ResourceStrings.GetString(347072)].ToString());
                            // This value joins two columns of the flow row with the fragment at
                            // 347083 placed between them.
                            ModelPropertySetter.Set(temodle, flowDT.Rows[j][ResourceStrings.GetString(346654)].ToString() + ResourceStrings.GetString(347083) + flowDT.Rows[j][ResourceStrings.GetString(149157)].ToString());
                            // The detail query is keyed on the same column at 149157, so it runs
                            // once for each model that is kept.
                            string detailSql = ResourceStrings.GetString(347102) + SqlText(flowDT.Rows[j][ResourceStrings.GetString(149157)].ToString()) + ResourceStrings.GetString(347179);
                            DataTable fdt = new DbHelperSQL(DbName).Query(detailSql).Tables[DataAccessHelpers.IntConstants.GetIndex(130448)];
                            List<Belrator_UpimageDetaModel> dataModel = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel itemModel;
                            if (fdt != null)
                            {
                                if (fdt.Rows.Count > 0)
                                {
                                    for (int f = 0; f < fdt.Rows.Count; f++)
                                    {
                                        itemModel = new Belrator_UpimageDetaModel();
                                        SharedHolder026.Set(itemModel, fdt.Rows[f][ResourceStrings.GetString(346583)].ToString());
                                        SentinelHolder136.Set(itemModel, fdt.Rows[f][ResourceStrings.GetString(346603)].ToString());
                                        InstanceHolder118.Set(itemModel, fdt.Rows[f][ResourceStrings.GetString(346620)].ToString());
                                        SentinelHolder011.Set(itemModel, fdt.Rows[f][ResourceStrings.GetString(178510)].ToString());
                                        Holder0702.Set(itemModel, fdt.Rows[f][ResourceStrings.GetString(346639)].ToString());
                                        // This sets a value on the parent model from the flow row,
                                        // not on itemModel, and it runs again for each detail row.
                                        Holder0543.Set(temodle, flowDT.Rows[j][ResourceStrings.GetString(149157)].ToString());
                                        SharedHolder050.Set(itemModel, eTypeid);
                                        SharedSlot137.Set(itemModel, pagetype);
                                        dataModel.Add(itemModel);
                                    }
                                }
                            }
                            // The detail list is assigned even when fdt is null or empty, so each
                            // kept model gets a list, possibly empty.
                            ModelDetailsAssigner.Set(temodle, dataModel);
                            model.Add(temodle);
                        }
                    }
                }
            }
            // The statement at 345905 runs here on every path that reaches the return, even when
            // flowDT had no rows.
            fsbsql = new StringBuilder();
            fsbsql.Append(ResourceStrings.GetString(345905));
            i = new DbHelperSQL(DbName).ExecuteSql(fsbsql.ToString());
            return model;
        }
    }
}
