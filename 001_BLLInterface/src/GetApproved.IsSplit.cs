/*
 * Turns the rows that a name-selected phone interface version returns from GetSplit into Split
 * items, each carrying a date and an id. The bill index type is first resolved through Billtype
 * for that name, and the raw value is used when the lookup gives a blank result. A fixed page
 * setting takes every row, and the name then picks which columns fill each item; names outside the
 * listed groups produce an empty list.
 */
using DBUtility;
using Singletons;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace BLL.Interface
{
    public partial class GetApproved
    {
        /// <summary>
        /// 获取能申批的项目
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="name"></param>
        /// <param name="OperatorId"></param>
        /// <param name="BillNumberId"></param>
        /// <param name="BillIndexType"></param>
        /// <param name="jj"></param>
        /// <returns></returns>
        public List<Split> IsSplit(string DbName,string STypeID_, string name, string OperatorId, string BillNumberId, string BillIndexType,string jj)
        {
            //获取数据权限
            DBUtility.PhoneInterface.BasePhoneInterface vhone = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(name);
            List<Split> spllist = new List<Split>();
            DataTable dttable = new DataTable();
            dttable = new DataTable();
            // Blank here means empty after trailing whitespace is trimmed; in that case the
            // caller's BillIndexType is passed to GetSplit unchanged.
            string indexType = Billtype.GetBillTypeid(BillIndexType, name);
            if (indexType.TrimEnd() == "")
            {
                indexType = BillIndexType;
            }
            // This result replaces the empty table made above, so the rows always come from
            // GetSplit.
            dttable = vhone.GetSplit(DbName, STypeID_, OperatorId, BillNumberId, indexType, jj);

            int Rowcount = dttable.Rows.Count;
            // 999 means no paging: rows 1 through int.MaxValue, clamped below. Any other value
            // picks a 15-row page, e.g. page 2 gives startCount 16 and endCount 30.
            int page = 999;
            int startCount;
            int endCount;
            if (page == 999)
            {
                startCount = 1;
                endCount = int.MaxValue;
            }
            else
            {
                startCount = (page - 1) * 15 + 1;
                endCount = page * 15;
            }
            // An empty table gives Rowcount 0, so startCount 1 exceeds it and the empty list comes
            // back.
            if (startCount > Rowcount)
            {
                return spllist;
            }
            // Clamping keeps the loop inside the table; with page 999, endCount becomes Rowcount.
            if (endCount > Rowcount)
            {
                endCount = Rowcount;
            }

            // startCount is 1-based, so the loop starts at index startCount - 1; e.g. 5 rows give
            // indexes 0 to 4.
            for (int i = startCount - 1; i < endCount; i++)
            {
                // The name decides which columns feed each Split; it is the same for every row.
                switch (name)
                {
                    case "user01":
                    case "user02":
                    case "user03":
                    case "user04":
                    case "user05":
                    case "user06":
                    case "user07":
                    case "user08":
                    case "user09":
                    case "user10":
                    case "user11":
                    case "user12":
                    case "user13":
                    case "user14":
                    case "user15":
                    case "user16":
                        {
                            Split split = new Split();
                            split.fahuodate_ = Convert.ToString(dttable.Rows[i]["date"]).TrimEnd();
                            split.id_ = Convert.ToString(dttable.Rows[i]["id"]).TrimEnd();
                            spllist.Add(split);
                        }
                        break;
                    // This group takes the id from the num column rather than the id column.
                    case "user17":
                    case "user18":
                    case "user19":
                    case "user20":
                    case "user21":
                    case "user22":
                    case "user23":
                    case "user24":
                    case "user25":
                    case "user26":
                    case "user27":
                    case "user28":
                        {
                            Split split = new Split();
                            split.fahuodate_ = Convert.ToString(dttable.Rows[i]["date"]).TrimEnd();
                            split.id_ = Convert.ToString(dttable.Rows[i]["num"]).TrimEnd();
                            spllist.Add(split);
                        }
                        break;
                    case "user29":
                    case "user30":
                    case "user31":
                    case "user32":
                    case "user33":
                    case "user34":
                    case "user35":
                    case "user36":
                    case "user37":
                    case "user38":
                        {
                            // The row's date column is not read; each item gets the local time
                            // when it is built, in the current culture's default format.
                            string date = DateTime.Now.ToString();
                            Split split = new Split();
                            split.fahuodate_ = date;
                            split.id_ = Convert.ToString(dttable.Rows[i]["id"]).TrimEnd();
                            spllist.Add(split);
                        }
                        break;

                    // Any other name adds nothing, so the method returns an empty list.
                    default:
                        break;
                }
            }
            return spllist;
        }
    }
}
