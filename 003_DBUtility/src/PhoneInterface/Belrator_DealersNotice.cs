/*
 * Runs a query text built from a login ID and two date strings against the database chosen by
 * name. Each row of the first returned table becomes a DealersNotice whose fields are all trimmed
 * strings. Every call gets a new list, which is empty when no rows come back, and no state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
namespace DBUtility.PhoneInterface
{        public class Belrator_DealersNotice
        {

            public Belrator_DealersNotice() {}

            #region 业务处理
            /// <summary>
            /// 读取公告信息
            /// </summary>
            /// <param name="LoginID_"></param>
            /// <param name="BeginDate"></param>
            /// <param name="EndDate"></param>
            /// <param name="DbName"></param>
            /// <returns></returns>
            public List<DealersNotice> GetDealersNotice(string LoginID_, string BeginDate, string EndDate, string DbName)
            {
                List<DealersNotice> Json = new List<DealersNotice>();
                // Each of the three caller values has a null turned into empty and every single
                // quote doubled, so O'Neil enters the text as O''Neil. The seven pieces are joined
                // in array order with no separators.
                string[] strArr = new string[7];
                strArr[0] = "{";
                strArr[1] = (LoginID_ ?? string.Empty).Replace("'", "''");
                strArr[2] = "\"LoginID\"";
                strArr[3] = (BeginDate ?? string.Empty).Replace("'", "''");
                strArr[4] = ":";
                strArr[5] = (EndDate ?? string.Empty).Replace("'", "''");
                strArr[6] = "')";
                string strcontent = string.Concat(strArr);
                // DbName selects which database helper runs the text. Only the first table of the
                // returned set is read, so any further result sets are ignored.
                DataTable dt = DbHelperSQL.getDataBase(DbName).Query(strcontent).Tables[0];
                int TempCount = dt.Rows.Count;


                // TempCount is read once before the loop, and zero rows leaves the list empty.
                for (int i = 0; i < TempCount; i++)
                {
                    // Every listed column must exist in the result, because the DataRow indexer
                    // throws for an unknown name. A DBNull value becomes an empty string through
                    // ToString, and surrounding spaces are trimmed.
                    Json.Add(new DealersNotice
                    {
                        NoticeID = dt.Rows[i]["NoticeID"].ToString().Trim(),
                        LoginID = dt.Rows[i]["LoginID"].ToString().Trim(), LoginName = dt.Rows[i]["LoginName"].ToString().Trim(), CreateTime = dt.Rows[i]["CreateTime"].ToString().Trim(), BeginDate = dt.Rows[i]["BeginDate"].ToString().Trim(), EndDate = dt.Rows[i]["EndDate"].ToString().Trim(), NoticeTitle = dt.Rows[i]["NoticeTitle"].ToString().Trim(), NoticeContent = dt.Rows[i]["NoticeContent"].ToString().Trim(), Priority = dt.Rows[i]["Priority"].ToString().Trim(), Image = dt.Rows[i]["Image"].ToString().Trim(), Comment = dt.Rows[i]["Comment"].ToString().Trim()
                    });

                }
                return Json;

            }
        #endregion;

            /// <summary>
            /// Holds one notice row with every column kept as text, dates and Priority included,
            /// exactly as converted in GetDealersNotice.
            /// </summary>
            public class DealersNotice
            {
                public DealersNotice() { }

                public string NoticeID { get; set; }
                public string LoginID { get; set; }
                public string LoginName { get; set; }
                public string CreateTime { get; set; }
                public string BeginDate { get; set; }
                public string EndDate { get; set; }
                public string NoticeTitle { get; set; }
                public string NoticeContent { get; set; }
                public string Priority { get; set; }
                public string Image { get; set; }
                public string Comment { get; set; }
            }
        }
    }
