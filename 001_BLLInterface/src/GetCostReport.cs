using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
   public class GetCostReport
    {
        public GetCostReport()
		{}
		#region  BasicMethod

        /// <summary>
        /// 费用查询
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="editionname">版本</param>
        /// <param name="STypeid">批次编号</param>
        /// <param name="StartTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="Etypeid_">职员</param>
        /// <param name="ATypeID_">账款类型uid</param>
        /// <param name="CountNub">第几页</param>
        /// <param name="loginid">登录用户</param>
        /// <returns></returns>
        public List<GetCostReportt> GetList(string DbName, string editionname,
            string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string CountNub,string loginid)
        {

            BasePhoneInterface basePhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            List<GetCostReportt> PModelp = new List<GetCostReportt>();
             DataTable dt = new DataTable();
            // Fetches every matching row at once; the paging below only slices this table in
            // memory.
            dt = basePhoneInterface.GetCostReport(DbName, STypeid, StartTime, EndTime, Etypeid_, ATypeID_,loginid);
              int AllInt=dt.Rows.Count;
           // int.Parse throws on a null or non-numeric page number, and nothing here catches it.
           int NowPageCounts=int.Parse(CountNub);
           int Nowp_end;
           int Nowp_start;

           if (NowPageCounts == 1)
           {
               Nowp_end = 0;
               Nowp_start = 50;

           }
           else
           {

               // From page 2 on, Nowp_end holds the first row index and Nowp_start the exclusive
               // upper bound. Page n reads rows 50n-50 up to 50n-1, so page 2 gives rows 50-99
               // and page 3 gives rows 100-149.
               Nowp_end = 50 * (NowPageCounts - 1);
               Nowp_start = 50 * NowPageCounts;           
           
           }

           // A page whose first index lies past the last row returns an empty list.
           if (Nowp_end > AllInt)
           {

               return PModelp;
           }

           // Caps the bound at the row count so a short last page stops at the end. With 120 rows,
           // page 3 reads rows 100-119.
           if (Nowp_start > AllInt)
           {

               Nowp_start = AllInt;
           }

           

            for (int i = Nowp_end; i < Nowp_start; i++)
            {
                // Columns are read by position, so the query must return them in this order.
                // DBNull values become empty strings.
                PModelp.Add(new GetCostReportt
                {
                   
                    ATypeID_ = dt.Rows[i][0].ToString(),
                    UserCode = dt.Rows[i][1].ToString(),
                    ATypeName = dt.Rows[i][2].ToString(),
                    ParID_ = dt.Rows[i][3].ToString(),
                    Sonnum = dt.Rows[i][4].ToString(),
                    Total = dt.Rows[i][5].ToString(),
                });
            }
            return PModelp;
        }
        public class GetCostReportt
        {
            public GetCostReportt()
            { }
        
            /// <summary>
            /// 账款类型
            /// </summary>
            public string ATypeID_
            {
				get;set;
            }
        
            /// <summary>
            /// 账款类型编号
            /// </summary>
            public string UserCode
            {
				get;set;
            }

            /// <summary>
            /// 账款类型名称
            /// </summary>
            public string ATypeName
            {
                get;
                set;
            }

            /// <summary>
            /// 账款类型父级
            /// </summary>
            public string ParID_
            {
                get;
                set;
            }

            /// <summary>
            /// 汇总条数
            /// </summary>
            public string Sonnum
            {
                get;
                set;
            }
        
            /// <summary>
            /// 汇总金额
            /// </summary>
            public string Total
            {
                get;
                set;
            }

        }
        #endregion  BasicMethod
    }
}
