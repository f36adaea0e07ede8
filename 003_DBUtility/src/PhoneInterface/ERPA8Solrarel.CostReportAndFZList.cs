/*
 * Builds a cost report by assembling one SQL query from fixed text fragments and the caller's
 * filters, then running it through MySqlHelper on the named database. GetCostReport first loads
 * the user's permission codes into instance fields. It uses the login and ANum to pick a row limit
 * or a supplier join, normalises the filters, reads one type id from the database and concatenates
 * everything into the query. One helper makes a hex id from a GUID and the clock, another copies a
 * list of objects into a DataTable by reflection, and GetListFZ is not supported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections;
using Support;


namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        /// 生成列表ID
        /// </summary>
        /// <returns></returns>
        public string GenerateId()
        {
            // Starts at 1 and multiplies by each of the 16 GUID bytes plus one, so a zero byte
            // never zeroes the product; large bytes push the product past the range of a long.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= b + 1;
            }
            // The current tick count is subtracted from the product; when the difference is
            // negative, the x format prints its 16-digit two's complement hex, so the id never has
            // a minus sign.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        #region 将ILIist和其子项转换成DataTable


        public static System.Data.DataTable ToDataTable(System.Collections.IList list)
        {
            System.Data.DataTable result = new System.Data.DataTable();
            if (list.Count > 0)
            {
                // Columns come only from the first item's public properties. Every later item is
                // read with these same PropertyInfo objects, so all items must be of that type. An
                // empty list gives a table with no columns and no rows.
                System.Reflection.PropertyInfo[] propertys = list[0].GetType().GetProperties();
                System.Reflection.PropertyInfo[] array = propertys;
                for (int i = 0; i < array.Length; i++)
                {
                    System.Reflection.PropertyInfo pi = array[i];
                    System.Data.DataColumn tempColumn = new System.Data.DataColumn(pi.Name, pi.PropertyType);
                    result.Columns.Add(tempColumn);
                }
                for (int j = 0; j < list.Count; j++)
                {
                    System.Collections.ArrayList tempList = new System.Collections.ArrayList();
                    array = propertys;
                    for (int i = 0; i < array.Length; i++)
                    {
                        System.Reflection.PropertyInfo pi = array[i];
                        object obj = pi.GetValue(list[j], null);
                        tempList.Add(obj);
                    }
                    object[] array2 = tempList.ToArray();
                    // Passing true accepts changes, so each loaded row ends in the Unchanged
                    // state.
                    result.LoadDataRow(array2, true);
                }
            }
            return result;
        }

 


        #endregion
        /// <summary>
        /// 通过SQLServer查询接口获得统计数据
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="STypeid">商品类别ID</param>
        /// <param name="StartTime">查询开始日期</param>
        /// <param name="EndTime">查询结束日期</param>
        /// <param name="Etypeid_">部门ID</param>
        /// <param name="ATypeID_">往来单位类别ID</param>
        /// <param name="loginid">登陆ID</param>
        /// <returns></returns>
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid)
        {
            // Fills the six permission fields for this login; ANum is read by the branch below, so
            // this call must come first.
            getUserPower(DbName, loginid, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);

            StringBuilder st = new StringBuilder();
            string Etypeid = "";
            System.Data.DataTable dtUserNames;
            string sqlUseName = "";
            string TypeID = "";

            string stypeByPriceSql = "";
            string stypeByPriceJoinSql = "";

            // A matching login gets top 24 and a matching ANum gets top 10. Everyone else gets a
            // fixed prefix plus an inner join on fn_FSupply, which keeps only rows whose u4.fid is
            // one of that login's suppliers.
            if (loginid == StringTable.GetString(38804))
            {
                stypeByPriceSql = "top 24";
                stypeByPriceJoinSql = "";
            }
            else if (ANum == StringTable.GetString(12982))
            {
                stypeByPriceSql = "top 10";
                stypeByPriceJoinSql = "";

            }
            else
            {
                stypeByPriceSql = StringTable.GetString(1228498);

                // Single quotes in the login are doubled so the name stays one SQL string literal.
                stypeByPriceJoinSql = "inner join (select FSupplyGid from dbo.fn_FSupply(0,'" + loginid.Replace("'", "''") + "',1)) as tbSupply"
                         + " ON u4.fid = tbSupply.FSupplyGid";
            }


            // An empty client-type filter falls back to the two values 1 and 3.
            if (ATypeID_ == "")
            {
                ATypeID_ = "1,3";
            }
            ATypeID_ = EscapeSql(ATypeID_);
            StartTime = EscapeSql(StartTime);
            EndTime = EscapeSql(EndTime);

            STypeid = STypeid.Replace("'", "''");

            /*得到类别编号*/
            string STypeIDs = "";
            if (STypeid.ToString().Trim() == "" && !STypeid.ToString().Trim().StartsWith(","))
            {
                STypeIDs = "'" + STypeid + "'";
            }
            else
            {
                // With several comma-separated ids, the first id gets its own opening fragment,
                // the last id gets its own closing fragment, and ids in between share the middle
                // fragments. For example, "a,b,c" yields three pieces appended in order. A single
                // id is simply quoted.
                string[] arr = STypeid.Split(',');
                if (arr.Length == 1)
                {
                    STypeIDs = "'" + STypeid + "'";
                }
                else
                {
                    for (int i = 0; i < arr.Length; i++)
                    {
                        if (i == 0)
                        {
                            STypeIDs += StringTable.GetString(1228701) + arr[i] + StringTable.GetString(472134);
                        }
                        else if (i == arr.Length - 1)
                        {
                            STypeIDs += StringTable.GetString(1228746) + arr[i] + StringTable.GetString(1228787);
                        }
                        else
                        {
                            STypeIDs += StringTable.GetString(1228746) + arr[i] + StringTable.GetString(472134);
                        }

                    }

                }

            }


            #region 接收参数

            dtUserNames = new System.Data.DataTable();
            sqlUseName = StringTable.GetString(1228798);
            // The first cell of the first row becomes TypeID; with no rows TypeID stays empty in
            // the query.
            dtUserNames = MySqlHelper.Query(MySqlHelper.GetConnStringWithDbName(DbName), sqlUseName).Tables[0];
            if (dtUserNames.Rows.Count > 0)
            {
                TypeID = dtUserNames.Rows[0][0].ToString();
            }

            if (Etypeid_ == "")
            {
                Etypeid = StringTable.GetString(1228917);
            }
            else
            {
                // The escaped department filter goes whole inside one quoted literal of an IN
                // clause on emp.FTypeID.
                Etypeid = " AND emp.FTypeID IN('" + EscapeSql(Etypeid_) + "')";
            }
            #endregion

            // Fragments are appended in a fixed order; the client-type filter appears in several
            // places and the date range twice, so every filter must be final before this point.
            st.Append(StringTable.GetString(1229275));
            st.Append(StringTable.GetString(1229699));
            st.Append(StringTable.GetString(1229991));
            st.Append(StringTable.GetString(1230082) + ATypeID_ + StringTable.GetString(1230113) + ATypeID_ + StringTable.GetString(1230156));
            st.Append(StringTable.GetString(1230229));
            st.Append(StringTable.GetString(1230254) + ATypeID_ + StringTable.GetString(1230327));
            st.Append(StringTable.GetString(1230366));
            st.Append(StringTable.GetString(1230379) + TypeID + StringTable.GetString(1230430));
            st.Append(StringTable.GetString(1230509) + StartTime + StringTable.GetString(1230618) + EndTime + StringTable.GetString(1230707));
            st.Append(StringTable.GetString(1230738));
            st.Append(StringTable.GetString(1230837));
            st.Append(StringTable.GetString(1230874) + stypeByPriceSql);
            st.Append(StringTable.GetString(1230971) + Etypeid + StringTable.GetString(1230998));
            st.Append(StringTable.GetString(1231081));
            st.Append(StringTable.GetString(1231219) + ATypeID_ + StringTable.GetString(1231282));
            st.Append(StringTable.GetString(1231373));
            st.Append(StringTable.GetString(1231525) + STypeIDs + StringTable.GetString(1231550));
            st.Append(StringTable.GetString(1231611) + stypeByPriceJoinSql + StringTable.GetString(1231650) + StartTime + StringTable.GetString(1231741) + EndTime + StringTable.GetString(1231828) + ATypeID_ + StringTable.GetString(1231907));
            st.Append(StringTable.GetString(1231922));

            // Only the first result table is returned.
            return MySqlHelper.Query(MySqlHelper.GetConnStringWithDbName(DbName), st.ToString()).Tables[0];

        }

        public override DataTable GetListFZ(string DbName, string editionname, string stypeid, string StartTime, string EndTime, string type, string LoginID, ref DataTable atypeDt, ref DataTable dts)
        {
            // Every call throws NotSupportedException.
            throw new NotSupportedException();
        }


    }
}
