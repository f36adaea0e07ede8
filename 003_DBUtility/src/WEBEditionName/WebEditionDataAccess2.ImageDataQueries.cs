/*
 * Runs one SQL statement on the bill title table Mx_BillTitle_WLNet64 for a row guid, optionally
 * limited to one vptcode, and reports whether it changed any rows. The image lookup overrides
 * below all return empty results without querying.
 */
using System;
using System.Data;
using Model;
using System.Collections.Generic;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {

        //整体离职还原
        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName)
        {
            // The match is against the trimmed value and is case-sensitive: "ALL" or " ALL " skips
            // the filter, but "all" becomes a vptcode filter.
            if (!VirualName.Trim().Equals("ALL"))
            {
                VirualName = "and (Mx_BillTitle_WLNet64.vptcode='" + EscapeSqlText(VirualName) + "')";
            }
            else
            {
                // An empty filter means the statement matches on rowguid alone.
                VirualName = "";
            }
            // StringHeCheng.getStrhecheng receives these pieces in this order, with the optional
            // filter last after the guid.
            string[] sp = { "Mx_BillTitle_WLNet64", EscapeSqlText(deleted), "where Mx_BillTitle_WLNet64.rowguid=", EscapeSqlText(Guid), "')", VirualName };
            string SqlStr = StringHeCheng.getStrhecheng(sp);
            // Returns true only when at least one row is affected, so an unknown guid or a vptcode
            // mismatch gives false.
            if (SqlHelper.ExecuteNonQuery(WriteSqlConn(DbName), SqlStr) > 0)//删除单据主表
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //根据客户查找部分图片主表数据
        public override DataTable GetDataByCus(string contion, string DbName)
        {
            // Returns a table with no columns or rows, whatever the condition.
            return new DataTable();
        }

        /// <summary>
        /// 根据业务员查找部分图片主表数据
        /// </summary>
        public override DataTable GetDataByEmp(string contion, string DbName)
        {
            return new DataTable();
        }
        /// <summary>
        /// 根据图片类型查找部分主表图片
        /// </summary>
        public override DataTable GetDataByImgType(string contion, string DbName)
        {
            return new DataTable();
        }
        /// <summary>
        /// 根据时间查找部分图片
        /// </summary>
        public override DataTable GetDataByDate(string contion, string DbName)
        {
            return new DataTable();
        }
        /// <summary>
        /// 获取图片类型
        /// </summary>
        public override DataTable GetImgType(string DbName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 离职客户清除相应的图片
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            // Returns a new empty list rather than null.
            return new List<Belrator_UpimageModel>();
        }
    }
}
