/*
 * Builds a list of pending approval items for one bill type: GetData picks an edition-specific
 * data source, resolves the bill type id, reads matching rows and maps them to GetDataList
 * entries. The paging uses a fixed page index of 1 and a page size of 1, so at most the first row
 * is returned.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BLL.WebServiceHelper;
using Newtonsoft.Json;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public partial class GetApproved
    {
        public GetApproved() { }

        /// <summary>
        /// 获取待办(billtypeid 指定单据类型)
        /// </summary>
        public List<GetDataList> GetData(string DbName, string STypeID_, string editionname, string billtypeid, string Etypeid, string Billid)
        {
            // The edition name selects which BasePhoneInterface implementation supplies the rows.
            BasePhoneInterface bll = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            List<GetDataList> list = new List<GetDataList>();
            DataTable dt = new DataTable();
            dt = new DataTable();
            string Billtype1 = DBUtility.Billtype.GetBillTypeid(billtypeid, editionname);
            // If the lookup yields an empty string, the caller's billtypeid is passed through
            // unchanged.
            if (Billtype1.AsString() == "")
            {
                Billtype1 = billtypeid;
            }
            dt = bll.GetBillDateorPerson(DbName, STypeID_, Billtype1, Etypeid, Billid);

            int length = dt.Rows.Count.AsInt();
            // The page index is fixed at 1, so the first branch always runs and gives the row
            // range 0 to 1.
            int pageIndex = "1".AsInt();
            int Min;
            int Max;
            if (pageIndex == 1)
            {
                Min = 0;
                Max = 1;
            }
            else
            {
                Min = ((pageIndex - 1) * 1) + 1;
                Max = (pageIndex * 1);
            }
            //如果最小行数大于总行数，返回空值
            if (Min > length)
            {
                return list;
            }
            else 
            {
                //如果最大行数大于总行数，则最大行数等于总行数
                if (Max > length)
                {
                    Max = length;
                }
                for (int i = Min; i < Max; i++)
                {
                    string IsNew = "";
                    // A row with empty approval advice gets IsNew "0"; any advice text gives "1".
                    if (dt.Rows[i]["ApprovedAdvise"].AsString() == "")
                    {
                        IsNew = "0";
                    }
                    else
                    {
                        IsNew = "1";
                    }
                    GetDataList GR = new GetDataList();
                    GR.NumberCode = dt.Rows[i]["NumberCode"].AsString();
                    GR.IsNew = IsNew;
                    GR.BillTypeName = dt.Rows[i]["BillTypeName"].AsString();
                    GR.BBTitleName = dt.Rows[i]["Title"].AsString();
                    GR.BBTitleContext = dt.Rows[i]["BBTitleContext"].AsString();
                    list.Add(GR);
                }
            }
            return list;
        }
    }
}
