/*
 * Turns mobile-client requests about customer records into calls on a version-specific phone
 * interface. Each method first asks PhoneInterfaceManger.getPhoneInterfaceVersion for a
 * BasePhoneInterface from a string argument, then passes its remaining arguments on and returns
 * that object's result. GetData is the one method that reshapes data: it converts the returned
 * table into a list of image entries. Trim is a standalone string helper that none of the other
 * methods call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility;
using DBUtility.PhoneInterface;
namespace BLL.Interface
{
    public class AddBtypeBLL
    {
        /// <summary>
        /// Holds three strings filled by GetData. Each is two trimmed table columns joined
        /// together, with no separator added between them.
        /// </summary>
        public class LookBtypee
        {
            public string Image1 { get; set; }
            public string Image2 { get; set; }
            public string Image3 { get; set; }
        }
        /// <summary>
        /// DbName does two jobs here: it picks the interface version and it is passed on as the
        /// account set name.
        /// </summary>
        public List<LookBtypee> GetData(string DbName, string BTypeid)
        {
            BasePhoneInterface BasePhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(DbName);
            List<LookBtypee> LookBtypeeordes = new List<LookBtypee>();
            DataTable GetBasePhoneInterfaceData = BasePhoneInterface.GetData(DbName, BTypeid);
            // Every row is read: with 12 rows, the result holds twelve entries. The
            // row needs at least six columns.
            for (int i = 0; i < GetBasePhoneInterfaceData.Rows.Count; i++)
            {
                // Columns are joined in pairs: 0+1, 2+3 and 4+5. For example, " img/ " and "
                // a.jpg" become "img/a.jpg". A null cell gives an empty string, because
                // DBNull.ToString() returns "".
                LookBtypeeordes.Add(new LookBtypee {              
                    Image1 = GetBasePhoneInterfaceData.Rows[i][0].ToString().Trim() + GetBasePhoneInterfaceData.Rows[i][1].ToString().Trim(),
                    Image2 = GetBasePhoneInterfaceData.Rows[i][2].ToString().Trim() + GetBasePhoneInterfaceData.Rows[i][3].ToString().Trim(),
                    Image3 = GetBasePhoneInterfaceData.Rows[i][4].ToString().Trim() + GetBasePhoneInterfaceData.Rows[i][5].ToString().Trim()
            });
            }
            // Only the table's rows are emptied. The list already holds its own string values, so
            // the returned entries are not affected.
            GetBasePhoneInterfaceData.Clear();
            return LookBtypeeordes;        
        }

        /// <summary>
        /// 采集客户资料上传
        /// </summary>
        /// <param name="DbName">账套名</param>
        /// <param name="editionname">账套性质</param>
        /// <param name="BTypeID_">客户ID</param>
        /// <param name="ETypeID_">职员ID</param>
        /// <param name="OldAddress_">老地址</param>
        /// <param name="NewAddress_">新地址</param>
        /// <param name="UpdateReason_">修改原因</param>
        /// <param name="Person_">联系人</param>
        /// <param name="Mobile_">联系人电话</param>
        /// <param name="Image1_">图片1</param>
        /// <param name="Image2_">图片2</param>
        /// <param name="Image3_">图片3</param>
        /// <param name="Longitude_">经度</param>
        /// <param name="Latitude_">纬度</param>
        /// <param name="Distance_">距离</param>
        /// <param name="LineID_">路线ID</param>
        /// <param name="btypename">客户名称</param>
        /// <param name="phone">客户电话</param>
        /// <param name="priceType">职员价格类型</param>
        /// <param name="oldPriceType">客户价格类型</param>
        /// <returns></returns>
        public bool UploadData(string DbName, string editionname, string BTypeID, string ETypeID, string OldAddress, string NewAddress
            , string UpdateReason, string Person, string Mobile, string Image1, string Image2, string Image3
            , string Longitude, string Latitude, string Distance, string LineID, string btypename, string phone, string priceType, string oldPriceType)
        {
            // Only editionname selects the implementation and is not passed on. DbName and the
            // remaining nineteen arguments go through in their declared order, and the bool that
            // comes back is returned unchanged.
            BasePhoneInterface BasePhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            return BasePhoneInterface.UploadData(DbName, BTypeID, ETypeID, OldAddress, NewAddress
                                                                , UpdateReason, Person, Mobile, Image1, Image2, Image3
                                                                , Longitude, Latitude, Distance, LineID, btypename, phone, priceType, oldPriceType);
        }

        /// <summary>
        /// 非终端采集客户资料上传
        /// </summary>
        /// <param name="DbName">账套名</param>
        /// <param name="EditionName">账套性质</param>
        /// <param name="BTypeID_">客户ID</param>
        /// <param name="LoginID">登录者ID</param>
        /// <param name="Address">地址</param>
        /// <param name="Person">联系人</param>
        /// <param name="Mobile">联系人电话</param>
        /// <param name="BTypeName">客户名称</param>
        /// <param name="Phone">客户座机电话</param>
        /// <param name="Comment">备注</param>
        /// <param name="PriceTypeid">客户价格类型</param>
        /// <returns></returns>
        public string fzUploadData(string DbName, string EditionName, string BTypeID_, string LoginID, string Address, string Person, string Mobile,string BTypeName, string Phone, string Comment, string PriceTypeid,string UserCode)
         {
             // Unlike UploadData, the edition name is also forwarded as the second argument. The
             // implementation's string result is returned as is.
             BasePhoneInterface BasePhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
             return BasePhoneInterface.fzUploadData(DbName, EditionName, BTypeID_, LoginID, Address, Person, Mobile, BTypeName, Phone, Comment, PriceTypeid, UserCode);
         }

        /// <summary>
        /// Creates a customer record by passing all twenty-two arguments, editionname included, to
        /// the selected implementation in the same order. The string it returns is passed back to
        /// the caller.
        /// </summary>
        public string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID,string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID,string LoginId,string GatherBTypeID)
        {
            BasePhoneInterface BasePhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            return BasePhoneInterface.AddBtype(DbName, editionname, Parid, UserCode, FullName, TelAndAddress, LinkMan1, LinkMobile1, LinkTel1, LinkComment1, pricetype, ETypeID, UpdateReason, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, LoginId, GatherBTypeID);

        }

        /// <summary>
        /// The net effect is that every newline, carriage return and tab is removed wherever it
        /// occurs, and the replaced space characters go too. For example, " a\r\n\tb " becomes
        /// "ab". Once the single-character replacements have run, the longer patterns have nothing
        /// left to match. A null zifu throws NullReferenceException.
        /// </summary>
        public string Trim(string zifu)
        {
            return zifu
                .Replace("\n", "")
                .Replace("\n\r", "")
                .Replace("\r", "")
                .Replace("\r\n\r", "")
                .Replace(" ", "")
                .Replace("\r\n\r\n\r", "")
                .Replace("\r\n\r\n\r\n\r", "")
                .Replace("\r\n\r\n\r\n\r\n\r", "")
                .Replace("\r\n\r\n\r\n\r\n\r\n\r", "")
                .Replace("\r\n\t\t\t\r\n\t\t\r\n\t", "")
                .Replace("\t", "")
                .Replace("\r", "")
                .Replace("\r\n\r", "")
                .Replace("\r\n\t\t\r\n\t\r\n", "")
                .Replace(" ", "")
                .Replace("\r\n\t\t\t\r\n\t\t\t\r\n\t\t\r\n", "")
                .Replace("\r\n\t\t\t\r\n\t\t\t\r\n\t\t\r\n\t\r\n", "");
        }
    }

    

}
