// A stand-in for the licence server of the server manager (002_CalmeVik), which cannot be had here. It listens on
// 127.0.0.1 only and answers every request with a SOAP fault that refuses it: no licence, no order, no date.
using System.Net;
using System.Security;
using System.Text;

int port = 14331;
for (int i = 0; i + 1 < args.Length; i += 2)
    if (args[i] == "--port") port = int.Parse(args[i + 1]);

var listener = new HttpListener();
listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
listener.Start();
Console.WriteLine("listening on 127.0.0.1:" + port);
while (true)
{
    HttpListenerContext context = listener.GetContext();
    string action = context.Request.Headers["SOAPAction"] ?? "";
    Console.WriteLine(context.Request.HttpMethod + " " + context.Request.RawUrl + " " + action + ": refused");
    string reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
        + "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>Refused: this is a stand-in licence server; it grants nothing. "
        + SecurityElement.Escape(action) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
    byte[] body = Encoding.UTF8.GetBytes(reply);
    context.Response.StatusCode = 500;
    context.Response.ContentType = "text/xml; charset=utf-8";
    context.Response.OutputStream.Write(body, 0, body.Length);
    context.Response.Close();
}
