/*
 * Builds a list of station image models for a date from several database tables, clearing and
 * refilling staging tables along the way. The flow has four stages. A query picked by dateType is
 * run and its rows are written into the yesterday staging table. Then every row of the station
 * table whose gzzt is "1" becomes one model holding detail items from a second station query. The
 * today staging table is emptied before and after the work, so it is left empty even though it is
 * only read in between.
 */
using DBUtility.WEBEditionName.DataAccessHelpers;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
	public partial class WebEditionDataAccess2 : BaseWEBEditionName
	{
		public override List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
		{
			string a = "";
			// Equals here is ordinal and case-sensitive, so only exactly "day" selects "Day";
			// "Day", "DAY" or any other text falls through to "Total". A null dateType throws
			// here.
			if (dateType.Equals("day"))
			{
				a = "Day";
			}
			else
			{
				a = "Total";
			}
			string[] para = new string[]
			{
				"ctl00$ContentPlaceHolder1$ywlb",
				a,
				"ctl00$ContentPlaceHolder1$Date",
				Date,
				"ctl00$ContentPlaceHolder1$NB1"
			};
			// The query text is the three control names interleaved with the chosen mode and Date.
			// For dateType "day" it becomes the ywlb name, then "Day", then the Date name, then
			// Date, then the NB1 name.
			string content = string.Concat(para);
			DataTable ds = CommonFucHelper.Query(DBConnectStringHelper.GetSQLConnectString(DbName), content).Tables[0];
			StringBuilder sbsql = new StringBuilder();
			StringBuilder tsql = new StringBuilder();
			string tableName = "wool_cordata_today_fangzhen";
			// The today table is cleared only when the existence check returns the string "1"; any
			// other result skips the delete.
			if (CommonFucHelper.IsTableExit(DBConnectStringHelper.GetSQLConnectString(DbName), tableName, IntConstants.GetIndex(82536)).Equals("1"))
			{
				tsql = new StringBuilder();
				tsql.Append("delete from wool_cordata_today_fangzhen");
				CommonFucHelper.ExecuteSql(DBConnectStringHelper.GetSQLConnectString(DbName), tsql.ToString());
			}
			// The yesterday table is emptied in the same batch as the appended resource-string
			// statements, before any rows are inserted below.
			tsql = new StringBuilder();
			tsql.Append("delete from wool_cordata_yesterday_fangzhen");
			tsql.Append(ResourceStrings.GetString(178732));
			tsql.Append(ResourceStrings.GetString(345993));
			tsql.Append(ResourceStrings.GetString(346044));
			tsql.Append(ResourceStrings.GetString(129224));
			tsql.Append(ResourceStrings.GetString(346093));
			tsql.Append(ResourceStrings.GetString(346148));
			tsql.Append(ResourceStrings.GetString(223977));
			tsql.Append(ResourceStrings.GetString(346205));
			tsql.Append(ResourceStrings.GetString(129560));
			tsql.Append(ResourceStrings.GetString(346256));
			tsql.Append(ResourceStrings.GetString(346311));
			int tableName2 = CommonFucHelper.ExecuteSql(DBConnectStringHelper.GetSQLConnectString(DbName), tsql.ToString());
			tsql = new StringBuilder();
			List<Belrator_UpimageModel> ret = new List<Belrator_UpimageModel>();
			if (ds != null)
			{
				if (ds.Rows.Count > 0)
				{
					// Each row adds a resource-string prefix and one INSERT to a single batch. The
					// values come from ycid, ysmc, Date passed through SqlText, kcz1, gzzt, lon,
					// lat, jd, then kcz1 twice more, joined by the same separator string.
					for (int i = 0; i < ds.Rows.Count; i++)
					{
						tsql.Append(ResourceStrings.GetString(346364));
						string[] para2 = new string[]
						{
							"Insert into wool_cordata_yesterday_fangzhen(time,BE_ID,BE_NM_CHN,BE_NM,BE_IP,SQ,PS,TEM,AT,AH,WIN_D_S_2mi_avg,WIN_D_INST_Max,RAIN,SNOW)values('",
							ds.Rows[i]["ycid"].ToString(),
							ResourceStrings.GetString(13738),
							ds.Rows[i]["ysmc"].ToString(),
							ResourceStrings.GetString(13738),
							SqlText(Date),
							ResourceStrings.GetString(13738),
							ds.Rows[i]["kcz1"].ToString(),
							ResourceStrings.GetString(13738),
							ds.Rows[i]["gzzt"].ToString(),
							ResourceStrings.GetString(13738),
							ds.Rows[i]["lon"].ToString(),
							ResourceStrings.GetString(13738),
							ds.Rows[i]["lat"].ToString(),
							ResourceStrings.GetString(13738),
							ds.Rows[i]["jd"].ToString(),
							ResourceStrings.GetString(13738),
							ds.Rows[i]["kcz1"].ToString(),
							ResourceStrings.GetString(13738),
							ds.Rows[i]["kcz1"].ToString(),
							ResourceStrings.GetString(97044)
						};
						tsql.Append(string.Concat(para2));
					}
					// The batch runs once, after the loop, and only when the first query returned
					// at least one row.
					int exeRow = CommonFucHelper.ExecuteSql(DBConnectStringHelper.GetSQLConnectString(DbName), tsql.ToString());
				}
			}
			tsql = new StringBuilder();
			tsql.Append("delete from wool_cordata_query_fangzhen");
			int tableName3 = CommonFucHelper.ExecuteSql(DBConnectStringHelper.GetSQLConnectString(DbName), tsql.ToString());
			tsql = new StringBuilder();
			tsql.Append("select * from wool_station_fangzhen");
			DataTable dt2 = CommonFucHelper.Query(DBConnectStringHelper.GetSQLConnectString(DbName), tsql.ToString()).Tables[0];
			List<Belrator_UpimageDetaModel> images = new List<Belrator_UpimageDetaModel>();
			if (dt2 != null)
			{
				if (dt2.Rows.Count > 0)
				{
					Belrator_UpimageModel upimagemodel = null;
					for (int k = 0; k < dt2.Rows.Count; k++)
					{
						// Only stations whose gzzt text is exactly "1" produce a model; all other
						// rows are skipped.
						if (dt2.Rows[k]["gzzt"].ToString().Equals("1"))
						{
							upimagemodel = new Belrator_UpimageModel();
							SetM.SetProValue(upimagemodel, dt2.Rows[k]["ycid"].ToString());
							SetM.SetProValue(upimagemodel, string.Concat(dt2.Rows[k]["lon"].ToString(), ResourceStrings.GetString(347083), dt2.Rows[k]["kcz1"].ToString()));
							// Each kept station runs its own query filtered on its kcz1 value, so
							// a station table of n kept rows costs n extra queries.
							string stationSql = string.Concat("select * from wool_station_fangzhen where kcz1=", dt2.Rows[k]["kcz1"].ToString(), ResourceStrings.GetString(347179));
							DataTable tagDt = CommonFucHelper.Query(DBConnectStringHelper.GetSQLConnectString(DbName), stationSql).Tables[0];
							// A fresh list is made per station, so each model gets its own detail
							// items and never shares another station's list.
							images = new List<Belrator_UpimageDetaModel>();
							Belrator_UpimageDetaModel upimagedetamodel = null;
							if (tagDt != null)
							{
								if (tagDt.Rows.Count > 0)
								{
									for (int l = 0; l < tagDt.Rows.Count; l++)
									{
										// Each detail item takes ycid, lon, lat, jd and wd from
										// the per-station row, plus the caller's Date and
										// pagetype.
										upimagedetamodel = new Belrator_UpimageDetaModel();
										SetM.SetProValue(upimagedetamodel, tagDt.Rows[l]["ycid"].ToString());
										SetM.SetProValue(upimagedetamodel, tagDt.Rows[l]["lon"].ToString());
										SetM.SetProValue(upimagedetamodel, tagDt.Rows[l]["lat"].ToString());
										SetM.SetProValue(upimagedetamodel, tagDt.Rows[l]["jd"].ToString());
										SetM.SetProValue(upimagedetamodel, tagDt.Rows[l]["wd"].ToString());
										SetM.SetProValue(upimagemodel, dt2.Rows[k]["kcz1"].ToString());
										SetM.SetProValue(upimagedetamodel, Date);
										SetM.SetProValue(upimagedetamodel, pagetype);
										images.Add(upimagedetamodel);
									}
								}
							}
							// A station whose query finds no rows is still added, with an empty
							// detail list.
							SetM.SetProValue(upimagemodel, images);
							ret.Add(upimagemodel);
						}
					}
				}
			}
			// The today table is emptied again before returning, whatever the earlier existence
			// check found.
			tsql = new StringBuilder();
			tsql.Append("delete from wool_cordata_today_fangzhen");
			int tableName5 = CommonFucHelper.ExecuteSql(DBConnectStringHelper.GetSQLConnectString(DbName), tsql.ToString());
			return ret;
		}
	}
}
