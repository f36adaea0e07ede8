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
        [WebMethod(Description = "读取账套")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]//加上这个注解，返回的值为Json 格式
        public string GetZTData(string CodeWord)
        {
            TestZT testZt = TestZTFactory.Invoke();
            if (SharedHolder132.AreDifferent(CodeWord, StringTable.Get(1869)))
            {
                return SharedHolder5.Invoke(StringTable.Get(2122));
            }
            string key = InstanceHolder1078.Call(Holder034.Call(Holder049.Invoke()), StringTable.Get(3347));
            char[] chars = CharArrayFactory.Create(IntConstants.Code(748));
            chars[IntConstants.Code(752)] = (char)IntConstants.Code(756);
            string trimmedKey = InstanceHolder1158.Call(key, chars);
            string zt = InstanceHolder1078.Call(Holder034.Call(Holder049.Invoke()), StringTable.Get(2068));
            char[] chars1 = CharArrayFactory.Create(IntConstants.Code(760));
            chars1[IntConstants.Code(764)] = (char)IntConstants.Code(768);
            string trimmedZt = InstanceHolder1158.Call(zt, chars1);

            int ports = SelfHolder060.Call(trimmedKey, StringTable.Get(3352));
            int ztsj = SelfHolder060.Call(trimmedZt, StringTable.Get(3352));

            string htp = InstanceHolder1009.Call(trimmedKey, ports + IntConstants.Code(772));
            string ztPart = InstanceHolder1009.Call(trimmedZt, ztsj + IntConstants.Code(776));

            if (SuffixChecker.Call(htp, StringTable.Get(3355)))
            {
                return SharedHolder5.Invoke(NimbusProvider.Call(testZt));
            }
            if (SharedHolder132.AreDifferent(InstanceHolder1197.Call(QuillProvider.Call(htp)), InstanceHolder1197.Call(QuillProvider.Call(ztPart))))
            {
                return SharedHolder5.Invoke(Holder0692.Call(testZt, htp));
            }
            return SharedHolder5.Invoke(NimbusProvider.Call(testZt));
        }

        [WebMethod(Description = "检测账套")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]//加上这个注解，返回的值为Json 格式
        public bool TestZT(string ZTCode,string DbName)
        {
            ZTCode = SaveParamHolder.Invoke(this, ZTCode);
            DbName = SaveParamHolder.Invoke(this, DbName);
            
            TestZT testZt = TestZTFactory.Invoke();

            string Base64String = InstanceHolder1078.Call(Holder034.Call(Holder049.Invoke()), StringTable.Get(3347));
            char[] p = CharArrayFactory.Create(IntConstants.Code(780));
            p[IntConstants.Code(784)] = (char)IntConstants.Code(788);
            string Base64Stringq = InstanceHolder1158.Call(Base64String, p);


            string Base64String12 = InstanceHolder1078.Call(Holder034.Call(Holder049.Invoke()), StringTable.Get(2068));
            char[] w = CharArrayFactory.Create(IntConstants.Code(792));
            w[IntConstants.Code(796)] = (char)IntConstants.Code(800);
            string Base64Stringqw = InstanceHolder1158.Call(Base64String12, w);

            int pu = SelfHolder060.Call(Base64Stringq, StringTable.Get(3352));
            int zt = SelfHolder060.Call(Base64Stringqw, StringTable.Get(3352));

            string ues = InstanceHolder1009.Call(Base64Stringq, pu + IntConstants.Code(804));
            string ytc = InstanceHolder1009.Call(Base64Stringqw, zt + IntConstants.Code(808));

            if (SuffixChecker.Call(ues, StringTable.Get(3355)))
            {
                return InstanceHolder102.Call(testZt, ZTCode);
            }
            if (SharedHolder132.AreDifferent(InstanceHolder1197.Call(QuillProvider.Call(ues)), InstanceHolder1197.Call(QuillProvider.Call(ytc))))
            {
                return PortCheckHolder.Call(testZt, ZTCode, ues);
            }
            return InstanceHolder102.Call(testZt, ZTCode);
        }

        [WebMethod(Description = "检测手机")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]//加上这个注解，返回的值为Json 格式
        public string PhoneChecked(string BelratorValue)
        {
            string returnStr = "";
            try
            {
               
                PhoneCheckedRootObject checkValue = (PhoneCheckedRootObject)GourdProvider.Invoke(BelratorValue, SingletonHolder076.Invoke(typeof(PhoneCheckedRootObject).TypeHandle));

                if (SharedHolder132.AreDifferent(InstanceHolder1197.Call(InstanceHolder92.Call(checkValue)), StringTable.Get(1869)))
                {
                    return StringTable.Get(3368);
                }

                string Base64String = InstanceHolder1078.Call(Holder034.Call(Holder049.Invoke()), StringTable.Get(3347));
                char[] chars = CharArrayFactory.Create(IntConstants.Code(812));
                chars[IntConstants.Code(816)] = (char)IntConstants.Code(820);
                string Base64Stringq = InstanceHolder1158.Call(Base64String, chars);


                string Base64String12 = InstanceHolder1078.Call(Holder034.Call(Holder049.Invoke()), StringTable.Get(2068));
                char[] chars1 = CharArrayFactory.Create(IntConstants.Code(824));
                chars1[IntConstants.Code(828)] = (char)IntConstants.Code(832);
                string Base64Stringqw = InstanceHolder1158.Call(Base64String12, chars1);

                int p = SelfHolder060.Call(Base64Stringq, StringTable.Get(3352));
                int zt = SelfHolder060.Call(Base64Stringqw, StringTable.Get(3352));

                string tsu = InstanceHolder1009.Call(Base64Stringq, p + IntConstants.Code(836));
                string ttu = InstanceHolder1009.Call(Base64Stringqw, zt + IntConstants.Code(840));




                if (SuffixChecker.Call(tsu, StringTable.Get(3355)))
                {
                    returnStr = InstanceHolder0087.Call(InstanceHolder063.Invoke(), InstanceHolder0954.Call(checkValue), PhoneValueHolder.Call(checkValue), SelfHolder103.Call(checkValue), InstanceHolder1388.Call(checkValue), InstanceHolder0549.Call(checkValue), InstanceHolder94.Call(checkValue), VelvetNook.Call(checkValue), InstanceHolder20.Call(checkValue));
                 
                }
                else if (SharedHolder132.AreDifferent(InstanceHolder1197.Call(QuillProvider.Call(tsu)), InstanceHolder1197.Call(QuillProvider.Call(ttu))))
                {
                    returnStr = SingletonHolder142.Call(PhoneServiceHolder.Invoke(), InstanceHolder0954.Call(checkValue), PhoneValueHolder.Call(checkValue), SelfHolder103.Call(checkValue), InstanceHolder1388.Call(checkValue), InstanceHolder0549.Call(checkValue), InstanceHolder94.Call(checkValue), VelvetNook.Call(checkValue), InstanceHolder20.Call(checkValue), tsu);
                   

                }
                else
                {
                    returnStr = InstanceHolder0087.Call(InstanceHolder063.Invoke(), InstanceHolder0954.Call(checkValue), PhoneValueHolder.Call(checkValue), SelfHolder103.Call(checkValue), InstanceHolder1388.Call(checkValue), InstanceHolder0549.Call(checkValue), InstanceHolder94.Call(checkValue), VelvetNook.Call(checkValue), InstanceHolder20.Call(checkValue));
                }
            }
            catch(Exception ex)
            {
                return InstanceHolder1357.Call(ex);
            }
            return returnStr;
        }

        [WebMethod(Description = "经营历程状况报表OR业务草稿报表 第一部分--查询相关所有订单")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]//加上这个注解，返回的值为Json 格式
        public string GetDealersBusinessInReport(string BelratorValue)
        {
            GetBusinessInReportRootObject checkValue = (GetBusinessInReportRootObject)GourdProvider.Invoke(BelratorValue, SingletonHolder076.Invoke(typeof(GetBusinessInReportRootObject).TypeHandle));
            return SharedHolder5.Invoke(SelfHolder090.Call(InstanceHolder0024.Invoke(),
                InstanceHolder0782.Call(checkValue),
                InstanceHolder1068.Call(checkValue),
                InstanceHolder0547.Call(checkValue),
                SelfHolder104.Call(checkValue),
                InstanceHolder0157.Call(checkValue),
                Holder083.Call(checkValue),
                InstanceHolder1126.Call(checkValue),
                FrostNook.Call(checkValue),
                InstanceHolder1069.Call(checkValue),
                InstanceHolder0293.Call(checkValue),
                InstanceHolder0163.Call(checkValue),
                ReportValueHolder13.Call(checkValue),
                ReportValueHolder14.Call(checkValue),
                InstanceHolder06.Call(checkValue),
                InstanceHolder1016.Call(checkValue),
                SilverReef.Call(checkValue),
                InstanceHolder0065.Call(checkValue),
                SilverKiln.Call(checkValue),
                InstanceHolder1138.Call(checkValue),
                ReportValueHolder21.Call(checkValue),
                InstanceHolder1443.Call(checkValue),
                ReportValueHolder23.Call(checkValue)));
        }

      
        [WebMethod(Description = "应收应付报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]//加上这个注解，返回的值为Json 格式
        public string GetDealersBTypeAPTotalReport(string BelratorValue)
        {
            GetBTypeAPTotalReportRootObject checkValue = (GetBTypeAPTotalReportRootObject)GourdProvider.Invoke(BelratorValue, SingletonHolder076.Invoke(typeof(GetBTypeAPTotalReportRootObject).TypeHandle));

            InstanceHolder0644.Invoke().connectionString = StringFormatter.Invoke(InstanceHolder1344.Invoke(), StringTable.Get(2486), InstanceHolder1117.Call(checkValue));


            if (SharedHolder132.AreDifferent(InstanceHolder1197.Call(GlacierProvider.Call(checkValue)), StringTable.Get(1869)))
            {
                return "";
            }

            int rows = IntConstants.Code(844);

            if (SingletonHolder038.Invoke(InstanceHolder1197.Call(SilverDune.Call(checkValue)), ""))
            {
                InstanceHolder0322.Call(checkValue, StringTable.Get(1884));
            }
            else
            {
                rows = IntConstants.Code(848);
            }
            return SharedHolder5.Invoke(InstanceHolder04.Call(InstanceHolder0995.Invoke(), InstanceHolder1117.Call(checkValue), InstanceHolder0288.Call(checkValue), InstanceHolder0927.Call(checkValue), SilverDune.Call(checkValue),
                rows, InstanceHolder0086.Call(checkValue), SingletonHolder044.Call(checkValue)));
        }      
    }
}
