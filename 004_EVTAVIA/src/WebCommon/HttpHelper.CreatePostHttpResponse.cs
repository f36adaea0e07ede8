using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace EVTAVIA.WebCommon
{
    public static partial class HttpHelper
    {
        /// <summary>Posts the parameters form-encoded (UTF-8) to the address and gives the answer.</summary>
        public static HttpWebResponse CreatePostHttpResponse(string url, string userAgent, Dictionary<string, object> parameters)
        {
            // Keys and values are encoded one by one, so '&' and '=' inside them cannot split a
            // pair. A null value is sent as an empty string, because Convert.ToString(null) gives
            // "".
            byte[] body = Encoding.UTF8.GetBytes(string.Join("&", parameters.Select(p => HttpUtility.UrlEncode(p.Key) + "=" + HttpUtility.UrlEncode(Convert.ToString(p.Value)))));
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.UserAgent = userAgent;
            request.ContentLength = body.Length;
            using (var stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            // GetResponse throws WebException on an error status. The caller must dispose the
            // response.
            return (HttpWebResponse)request.GetResponse();
        }
    }
}
