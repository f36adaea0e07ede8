using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace BLL.Interface
{
    /// <summary>
    /// 办公轻 考勤 (the phone's attendance), handed on to 003's DBUtility.PhoneInterface.Belrator_UserKaoQin:
    /// CompanyId is the account set's database, Userid the login.
    /// </summary>
    public class Belrator_UserKaoQin
    {
        private readonly DBUtility.PhoneInterface.Belrator_UserKaoQin dal = new DBUtility.PhoneInterface.Belrator_UserKaoQin();
        public Belrator_UserKaoQin()
        { }

        /// <summary>
        /// 签到/签退提交: the remark Dsay is stored as SAY, the phone's IMEI as PHONENUM. The app sends no edition and
        /// no distance; DepartmentId and PhoneModel have no place in 003's record.
        /// </summary>
        public List<Model.JsonClass.ReturnList> SubmitUserKaoQin(string CompanyId, string DepartmentId, string Userid, string DasseinType, string Dlongitude, string Dlatitude, string Daddress, string Dsay, string Image1, string Image2, string Image3, string PhoneModel, string PhoneImei)
        {
            return dal.SubmitUserKaoQin(CompanyId, null, Userid, DasseinType, Dlongitude, Dlatitude, Daddress, null, Image1, Image2, Image3, Dsay, PhoneImei);
        }

        /// <summary>当天考勤状态</summary>
        public DataTable GetUserKaoQinState(string CompanyId, string Userid)
        {
            return dal.GetUserKaoQinState(CompanyId, Userid);
        }

        /// <summary>考勤说明: the remark Dsay of the record DasseinId, given by Userid on Ddate.</summary>
        public List<Model.JsonClass.ReturnList> SubmitKaoQinSay(string CompanyId, string Userid, string WorkType, string DasseinId, string Dsay, string Ddate)
        {
            return dal.SubmitKaoQinSay(CompanyId, Userid, WorkType, DasseinId, Dsay, Ddate);
        }

        /// <summary>
        /// The user's own records of the month Year-Month (of the day Day, when one is given), page PageIndex (from 1)
        /// of PageSize rows; no valid page: all of them.
        /// </summary>
        public DataTable GetUserKaoQinList(string CompanyId, string Userid, string Year, string Month, string Day, string PageIndex, string PageSize)
        {
            int day, index, size;
            DateTime begin = new DateTime(Convert.ToInt32(Year), Convert.ToInt32(Month), 1);
            DateTime end = begin.AddMonths(1).AddDays(-1);
            if (int.TryParse(Day, out day) && day > 0)
            {
                begin = end = begin.AddDays(day - 1);
            }
            DataTable dt = dal.GetUserKaoQinList(CompanyId, Userid, begin.ToString("yyyy-MM-dd"), end.ToString("yyyy-MM-dd"), "1", "", "0");
            if (!int.TryParse(PageSize, out size) || size <= 0 || !int.TryParse(PageIndex, out index) || index < 1) return dt;
            DataTable page = dt.Clone();
            foreach (DataRow row in dt.Rows.Cast<DataRow>().Skip((index - 1) * size).Take(size)) page.ImportRow(row);
            return page;
        }
    }
}
