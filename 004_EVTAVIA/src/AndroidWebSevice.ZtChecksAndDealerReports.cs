/*
 * Exposes web methods that answer mobile clients either from a standard data source or from a
 * variant one chosen by comparing two application settings. GetZTData, TestZT and PhoneChecked
 * share the same steps. Each reads two AppSettings values and trims a trailing character. It cuts
 * each value after a shared marker. It then takes the standard path if the first remainder ends
 * with a fixed suffix, or if both remainders decrypt and map to equal values, and the variant path
 * otherwise. The two dealer report methods take a JSON request string, deserialize it into a
 * request object, pass its fields to a report builder and return the result serialized.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Newtonsoft.Json;
using Model.JsonClass;
using System.Security.Cryptography;
using Model;
using System.Web.Mvc;
using BLL.Interface;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using Newtonsoft.Json.Linq;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.IO;
using Holders;

namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns the account set list, serialized, once the caller's code word matches a fixed
        /// table string; any other code word gets a fixed serialized reply instead of an error.
        /// </summary>
        [WebMethod(Description = "读取账套")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]//加上这个注解，返回的值为Json 格式
        public string GetZTData(string CodeWord)
        {
            TestZT testZt = new BLL.Interface.TestZT();
            if (CodeWord != StringTable.Get(1869))
            {
                return SharedHolder5.Invoke(StringTable.Get(2122));
            }
            // The first setting drives the branch choice; the second is only its comparison
            // partner.
            string key = Holder034.Call(System.Configuration.ConfigurationManager.AppSettings)[StringTable.Get(3347)];
            // Only one slot of this trim set is assigned, so any other slots hold '\0' and TrimEnd
            // strips those trailing characters as well.
            char[] chars = new char[IntConstants.Code(748)];
            chars[IntConstants.Code(752)] = (char)IntConstants.Code(756);
            string trimmedKey = key.TrimEnd(chars);
            string zt = Holder034.Call(System.Configuration.ConfigurationManager.AppSettings)[StringTable.Get(2068)];
            char[] chars1 = new char[IntConstants.Code(760)];
            chars1[IntConstants.Code(764)] = (char)IntConstants.Code(768);
            string trimmedZt = zt.TrimEnd(chars1);

            // IndexOf gives -1 when the marker is absent, so the later Substring then starts at
            // the offset minus one rather than failing at the search.
            int ports = trimmedKey.IndexOf(StringTable.Get(3352), StringComparison.Ordinal);
            int ztsj = trimmedZt.IndexOf(StringTable.Get(3352), StringComparison.Ordinal);

            string htp = trimmedKey.Substring(ports + IntConstants.Code(772));
            string ztPart = trimmedZt.Substring(ztsj + IntConstants.Code(776));

            // The suffix check comes before any decryption, so a value ending this way never
            // reaches Decrypt.
            if (htp.EndsWith(StringTable.Get(3355), StringComparison.Ordinal))
            {
                return SharedHolder5.Invoke(testZt.GetListData());
            }
            // Both remainders are decrypted and mapped the same way; only a mismatch selects the
            // variant list, which is keyed by the undecrypted first remainder htp.
            if (InstanceHolder1197.Call(DBUtility.PhoneInterface.DESEncrypt.Decrypt(htp)) != InstanceHolder1197.Call(DBUtility.PhoneInterface.DESEncrypt.Decrypt(ztPart)))
            {
                return SharedHolder5.Invoke(testZt.GetListvirtualData(htp));
            }
            return SharedHolder5.Invoke(testZt.GetListData());
        }

        /// <summary>
        /// Reports whether the given account set code exists. It uses the same setting-based branch
        /// as GetZTData, but its variant lookup also receives the remainder ues. DbName is passed
        /// through SaveParamHolder but not used afterwards.
        /// </summary>
        [WebMethod(Description = "检测账套")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]//加上这个注解，返回的值为Json 格式
        public bool TestZT(string ZTCode,string DbName)
        {
            // Both inputs go through SaveParamHolder before any other use, so every branch sees
            // the processed values.
            ZTCode = SaveParamHolder.Invoke(this, ZTCode);
            DbName = SaveParamHolder.Invoke(this, DbName);
            
            TestZT testZt = new BLL.Interface.TestZT();

            string Base64String = Holder034.Call(System.Configuration.ConfigurationManager.AppSettings)[StringTable.Get(3347)];
            char[] p = new char[IntConstants.Code(780)];
            p[IntConstants.Code(784)] = (char)IntConstants.Code(788);
            string Base64Stringq = Base64String.TrimEnd(p);


            string Base64String12 = Holder034.Call(System.Configuration.ConfigurationManager.AppSettings)[StringTable.Get(2068)];
            char[] w = new char[IntConstants.Code(792)];
            w[IntConstants.Code(796)] = (char)IntConstants.Code(800);
            string Base64Stringqw = Base64String12.TrimEnd(w);

            int pu = Base64Stringq.IndexOf(StringTable.Get(3352), StringComparison.Ordinal);
            int zt = Base64Stringqw.IndexOf(StringTable.Get(3352), StringComparison.Ordinal);

            string ues = Base64Stringq.Substring(pu + IntConstants.Code(804));
            string ytc = Base64Stringqw.Substring(zt + IntConstants.Code(808));

            if (ues.EndsWith(StringTable.Get(3355), StringComparison.Ordinal))
            {
                return testZt.GetList(ZTCode);
            }
            if (InstanceHolder1197.Call(DBUtility.PhoneInterface.DESEncrypt.Decrypt(ues)) != InstanceHolder1197.Call(DBUtility.PhoneInterface.DESEncrypt.Decrypt(ytc)))
            {
                return testZt.GetListvirytual(ZTCode, ues);
            }
            return testZt.GetList(ZTCode);
        }

        [WebMethod(Description = "检测手机")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]//加上这个注解，返回的值为Json 格式
        public string PhoneChecked(string BelratorValue)
        {
            // Stays empty only if the selected service returns it; the early returns and the catch
            // bypass it.
            string returnStr = "";
            try
            {
               
                // Malformed or mismatched JSON throws here and is reported through the catch below
                // as the message text.
                PhoneCheckedRootObject checkValue = (PhoneCheckedRootObject)JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(PhoneCheckedRootObject).TypeHandle));

                // A request whose mapped field differs from the fixed table string gets a fixed
                // reply, and no service is called.
                if (InstanceHolder1197.Call(InstanceHolder92.Call(checkValue)) != StringTable.Get(1869))
                {
                    return StringTable.Get(3368);
                }

                string Base64String = Holder034.Call(System.Configuration.ConfigurationManager.AppSettings)[StringTable.Get(3347)];
                char[] chars = new char[IntConstants.Code(812)];
                chars[IntConstants.Code(816)] = (char)IntConstants.Code(820);
                string Base64Stringq = Base64String.TrimEnd(chars);


                string Base64String12 = Holder034.Call(System.Configuration.ConfigurationManager.AppSettings)[StringTable.Get(2068)];
                char[] chars1 = new char[IntConstants.Code(824)];
                chars1[IntConstants.Code(828)] = (char)IntConstants.Code(832);
                string Base64Stringqw = Base64String12.TrimEnd(chars1);

                int p = Base64Stringq.IndexOf(StringTable.Get(3352), StringComparison.Ordinal);
                int zt = Base64Stringqw.IndexOf(StringTable.Get(3352), StringComparison.Ordinal);

                string tsu = Base64Stringq.Substring(p + IntConstants.Code(836));
                string ttu = Base64Stringqw.Substring(zt + IntConstants.Code(840));




                // The first and last branches make the same call; only the variant branch uses a
                // different service, and it is the only one given the remainder tsu.
                if (tsu.EndsWith(StringTable.Get(3355), StringComparison.Ordinal))
                {
                    returnStr = InstanceHolder0087.Call(InstanceHolder063.Invoke(), InstanceHolder0954.Call(checkValue), checkValue.PhoneNumber, SelfHolder103.Call(checkValue), InstanceHolder1388.Call(checkValue), InstanceHolder0549.Call(checkValue), InstanceHolder94.Call(checkValue), VelvetNook.Call(checkValue), InstanceHolder20.Call(checkValue));
                 
                }
                else if (InstanceHolder1197.Call(DBUtility.PhoneInterface.DESEncrypt.Decrypt(tsu)) != InstanceHolder1197.Call(DBUtility.PhoneInterface.DESEncrypt.Decrypt(ttu)))
                {
                    returnStr = SingletonHolder142.Call(PhoneServiceHolder.Invoke(), InstanceHolder0954.Call(checkValue), checkValue.PhoneNumber, SelfHolder103.Call(checkValue), InstanceHolder1388.Call(checkValue), InstanceHolder0549.Call(checkValue), InstanceHolder94.Call(checkValue), VelvetNook.Call(checkValue), InstanceHolder20.Call(checkValue), tsu);
                   

                }
                else
                {
                    returnStr = InstanceHolder0087.Call(InstanceHolder063.Invoke(), InstanceHolder0954.Call(checkValue), checkValue.PhoneNumber, SelfHolder103.Call(checkValue), InstanceHolder1388.Call(checkValue), InstanceHolder0549.Call(checkValue), InstanceHolder94.Call(checkValue), VelvetNook.Call(checkValue), InstanceHolder20.Call(checkValue));
                }
            }
            catch(Exception ex)
            {
                // Any failure, including deserialization, comes back to the client as the
                // exception message in place of a result, so callers cannot tell errors from
                // results by type.
                return ex.Message;
            }
            return returnStr;
        }

        [WebMethod(Description = "经营历程状况报表OR业务草稿报表 第一部分--查询相关所有订单")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]//加上这个注解，返回的值为Json 格式
        public string GetDealersBusinessInReport(string BelratorValue)
        {
            // No try block here, so deserialization errors and a null request object propagate out
            // of the web method.
            GetBusinessInReportRootObject checkValue = (GetBusinessInReportRootObject)JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(GetBusinessInReportRootObject).TypeHandle));
            return SharedHolder5.Invoke(new BLL.Interface.GetBusinessInReport().DealersGetList(checkValue.DbName, checkValue.EditionName, checkValue.SortID, checkValue.STypeID_, checkValue.IsBusiness, checkValue.BTypeID_, checkValue.ETypeID_, checkValue.ETypeID2_, checkValue.KTypeID_, checkValue.DTypeID_, checkValue.BillCode, checkValue.BillType, checkValue.Comment, checkValue.BeginDate, checkValue.EndDate, checkValue.JHBeginDate, checkValue.JHEndDate, checkValue.ZT, checkValue.DJTQ, checkValue.CountNub, checkValue.UserID, checkValue.PTypeID_));
        }

      
        [WebMethod(Description = "应收应付报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]//加上这个注解，返回的值为Json 格式
        public string GetDealersBTypeAPTotalReport(string BelratorValue)
        {
            // Serves the receivables and payables report, with a row count that depends on whether
            // a BTypeID_ filter was given.
            GetBTypeAPTotalReportRootObject checkValue = (GetBTypeAPTotalReportRootObject)JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(GetBTypeAPTotalReportRootObject).TypeHandle));

            // The connection string is built from the request's DbName before the check below, so
            // it is changed even when the request is then rejected.
            InstanceHolder0644.Invoke().connectionString = StringFormatter.Invoke(InstanceHolder1344.Invoke(), StringTable.Get(2486), checkValue.DbName);


            // A mismatch returns an empty string rather than a serialized reply, unlike the other
            // gates in this class.
            if (InstanceHolder1197.Call(GlacierProvider.Call(checkValue)) != StringTable.Get(1869))
            {
                return "";
            }

            // Default row count, kept when BTypeID_ maps to an empty string.
            int rows = IntConstants.Code(844);

            // An empty BTypeID_ makes the request object pass through InstanceHolder0322 with a
            // fixed table string; a non-empty one only switches the row count.
            if (InstanceHolder1197.Call(checkValue.BTypeID_) == "")
            {
                InstanceHolder0322.Call(checkValue, StringTable.Get(1884));
            }
            else
            {
                rows = IntConstants.Code(848);
            }
            // Gets the fields from the request object after the empty-filter step above, so any
            // change it makes reaches the report.
            return SharedHolder5.Invoke(new BLL.Interface.GetBTypeAPTotalReport().DealersGetList(checkValue.DbName, checkValue.EditionName, checkValue.STypeID_, checkValue.BTypeID_, rows, checkValue.CountNub, checkValue.UserId));
        }      
    }
}
