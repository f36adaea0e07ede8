/*
 * Records a customer change request (addresses, contact, photos, coordinates, route and price
 * type) by building a command string and running it with ExecuteNonQuery on the database that
 * DbHelperSQL.getDataBase picks for the given DbName. UploadData is the entry point for phone
 * uploads: it calls UpdateCustomerifexists for the customer, then goes either to
 * UpdateCustomerupdate or to insertdata. insertdata and UpdateCustomerinsertdatashenhe build the
 * command the same way. Each caller value passes through EscapeSqlValue and is joined behind a
 * fixed prefix, with single-quote separators and a trailing NULL; timestamps are added unescaped.
 * Success means at least one affected row.
 */
using System;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {

        #region 直接提交修改客户信息
        /// <param name="DbName">账套</param>
        /// <param name="BTypeID">客户编号</param>
        /// <param name="ETypeID">业务员编号</param>
        /// <param name="OldAddress">原地址</param>
        /// <param name="NewAddress">新地址</param>
        /// <param name="UpdateReason">修改原因</param>
        /// <param name="Person">联系人</param>
        /// <param name="Mobile">联系电话</param>
        /// <param name="Image1">图片1</param>
        /// <param name="Image2">图片2</param>
        /// <param name="Image3">图片3</param>
        /// <param name="Longitude">经纬度</param>
        /// <param name="Latitude">经纬度</param>
        /// <param name="Distance">距离门店距离</param>
        /// <param name="LineID">路线</param>
        /// <param name="btypename">客户名称</param>
        public bool insertdata(string DbName, string BTypeID, string ETypeID, string OldAddress, string NewAddress, string UpdateReason, string Person, string Mobile, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string btypename, string phone, string priceType, string oldPriceType)
        {
            // The result starts as false and becomes true only when an attempt reports more than
            // zero affected rows.
            bool result = false;
            // The format comes from StringTable. date2 is computed once, so both attempts below
            // share the same creation time, while the second timestamp is taken again as each
            // array is built.
            string date2 = DateTime.Now.ToString(StringTable.GetString(94773));
            string formID = "";
            try
            {
                // Element order fixes the command layout: prefix, then each value followed by a
                // quote separator, ending with NULL. Moving or dropping an element shifts every
                // later value. string.Concat treats a null element, such as a null argument passed
                // through EscapeSqlValue, as an empty string.
                string[] strArry = new string[]
                        {
                            "K3",
                            EscapeSqlValue(phone), //电话
                            "'",
                            EscapeSqlValue(btypename), //客户名称
                            "'",
                            EscapeSqlValue(BTypeID), //客户编号
                            "'",
                            EscapeSqlValue(ETypeID), //业务员编号
                            "'",
                            EscapeSqlValue(OldAddress), //原地址
                            "'",
                            EscapeSqlValue(NewAddress),//新地址
                            "'",
                            EscapeSqlValue(UpdateReason),//修改原因
                            "'",
                            date2, //新增时间
                            "'",
                            EscapeSqlValue(Person),//联系人
                            "'",
                            EscapeSqlValue(Mobile), //联系电话
                            "'",
                            EscapeSqlValue(Image1), //图片1
                            "'",
                            EscapeSqlValue(Image2),//图片2
                            "'",
                            EscapeSqlValue(Image3),//图片3
                            "'",
                            EscapeSqlValue(Longitude), //经度
                            "'",
                            EscapeSqlValue(Latitude), //纬度
                            "'",
                            EscapeSqlValue(Distance), //距离门店距离
                            "'",
                            EscapeSqlValue(LineID), //路线
                            "'",
                            DateTime.Now.ToString(StringTable.GetString(94773)), //当前时间
                            "'",
                            EscapeSqlValue(oldPriceType), //原价格类型
                            "'",
                            EscapeSqlValue(priceType), //现价格类型
                             "'",
                            "NULL"

                        };
                // formID holds the complete command text, not an identifier.
                formID = string.Concat(strArry);
                // ExecuteNonQuery returns the affected row count. Zero or less gives false without
                // entering the catch block.
                if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(formID) > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                // Any exception from the first attempt leads here. This layout leaves out phone
                // and btypename and otherwise keeps the same order. An exception thrown in this
                // block is not caught in this method and reaches the caller.
                string[] strArry = new string[]
                        {    
                            "K3",
                            EscapeSqlValue(BTypeID),  //客户编号
                            "'",
                            EscapeSqlValue(ETypeID),   //业务员编号
                            "'",
                            EscapeSqlValue(OldAddress), //原地址
                            "'",
                            EscapeSqlValue(NewAddress),//新地址
                            "'",
                            EscapeSqlValue(UpdateReason),//修改原因
                            "'",
                            date2, //新增时间
                            "'",
                            EscapeSqlValue(Person),//联系人
                            "'",
                            EscapeSqlValue(Mobile), //联系电话
                            "'",
                            EscapeSqlValue(Image1), //图片1
                            "'",
                            EscapeSqlValue(Image2),//图片2
                            "'",
                            EscapeSqlValue(Image3),//图片3
                            "'",
                            EscapeSqlValue(Longitude), //经度
                            "'",
                            EscapeSqlValue(Latitude), //纬度
                            "'",
                            EscapeSqlValue(Distance), //距离门店距离
                            "'",
                            EscapeSqlValue(LineID), //路线
                            "'",
                            DateTime.Now.ToString(StringTable.GetString(94773)), //当前时间
                            "'",
                            EscapeSqlValue(oldPriceType), //原价格类型
                            "'",
                            EscapeSqlValue(priceType), //现价格类型
                             "'",
                            "NULL"

                        };
                formID = string.Concat(strArry);
                // This attempt alone decides the return value, using the same more-than-zero rule.
                result = (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(formID) > 0 ? true : false);
            }
            return result;
        }
        #endregion

        #region 客户调整价格新增方程（添加loginID）
        /// <summary>
        /// Builds one command with the login identifier and a single price type, and returns true
        /// only when it affects at least one row. The order differs from insertdata: phone, then
        /// BTypeID, then btypename. There is no old price type, and LoginID and pricetype come just
        /// before the trailing NULL. Exceptions are not caught here and reach the caller.
        /// </summary>
        public bool UpdateCustomerinsertdatashenhe(string DbName, string pricetype, string BTypeID, string ETypeID, string OldAddress, string NewAddress, string UpdateReason, string Person, string Mobile, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string LoginID,string btypename,string phone)
        {
            // The format is looked up in StringTable in the same way as in insertdata. The later
            // current-time element is formatted separately, so the two values can differ if the
            // clock moves between the calls.
            string date2 = DateTime.Now.ToString(StringTable.GetString(94773));
            string[] strArry = new string[] 
                        {    
                            "K3",
                            EscapeSqlValue(phone),
                            "'",
                            EscapeSqlValue(BTypeID),  //客户编号
                            "'",
                            EscapeSqlValue(btypename),
                            "'",
                            EscapeSqlValue(ETypeID),   //业务员编号
                            "'",
                            EscapeSqlValue(OldAddress), //原地址
                            "'",
                            EscapeSqlValue(NewAddress),//新地址
                            "'",
                            EscapeSqlValue(UpdateReason),//修改原因
                            "'",
                            date2, //新增时间
                            "'",
                            EscapeSqlValue(Person),//联系人
                            "'",
                            EscapeSqlValue(Mobile), //联系电话
                            "'",
                            EscapeSqlValue(Image1), //图片1
                            "'",
                            EscapeSqlValue(Image2),//图片2
                            "'",
                            EscapeSqlValue(Image3),//图片3
                            "'",
                            EscapeSqlValue(Longitude), //经度
                            "'",
                            EscapeSqlValue(Latitude), //纬度
                            "'",
                            EscapeSqlValue(Distance), //距离门店距离
                            "'",
                            EscapeSqlValue(LineID), //路线
                            "'",
                            DateTime.Now.ToString(StringTable.GetString(94773)), //当前时间
                            "'",
                            EscapeSqlValue(LoginID),//登录人LoginID
                            "'",
                            EscapeSqlValue(pricetype),  //价格类型
                            "'",
                            "NULL"
                        };
            string formID = string.Concat(strArry);
            // A count of zero or a negative count both give false.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(formID) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 接收手机上传
        /// <summary>
        /// Exceptions from either branch, including one thrown by the fallback inside insertdata,
        /// are turned into false here. A caller therefore sees false both for a failed write and
        /// for a raised error.
        /// </summary>
        public bool UploadData(string DbName, string BTypeID, string ETypeID, string OldAddress, string NewAddress, string UpdateReason, string Person, string Mobile, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string btypename, string phone, string priceType, string oldPriceType)
        {
            // Stays false unless the chosen branch reports success.
            bool result = false;//返回错误
            try
            {
                //判断是否有代传数据
                if (this.UpdateCustomerifexists(DbName, BTypeID))
                {
                    // Taken when UpdateCustomerifexists returns true for this DbName and BTypeID.
                    // On this path oldPriceType is not passed and only priceType is forwarded.
                    if (this.UpdateCustomerupdate(DbName, BTypeID, ETypeID, OldAddress, NewAddress, UpdateReason, Person, Mobile, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, btypename, phone, priceType))
                    {
                        result = true;
                    }
                }
                else
                {
                    // Taken otherwise, with every argument including oldPriceType. insertdata can
                    // itself retry with a shorter layout before returning.
                    if (this.insertdata(DbName, BTypeID, ETypeID, OldAddress, NewAddress, UpdateReason, Person, Mobile, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, btypename, phone, priceType, oldPriceType))
                    {
                        result = true;
                    }
                }

            }
            catch
            {
                // Any exception in the check, update or insert path ends here, so nothing is
                // rethrown to the caller.
                result = false;
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value cannot close the quote separators around it, for
        /// example O'Neil becomes O''Neil. A null input returns null, which string.Concat then adds
        /// as nothing.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
