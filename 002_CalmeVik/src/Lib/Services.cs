// The outside services of the server manager: the SOAP client (ONION.SeviceHelper, Wlgj.DBUtility.LineWay), the
// licence decryption (ClassLibraryMD.RSAHelper), the list of installed versions (IIS_List), folder removal
// (FileHelp.FileDirectoryUtility), the IIS virtual directories (WltIISManger) and the desktop shortcut's COM types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace ONION
{
    public static class SeviceHelper
    {
        const string Ns = "http://tempuri.org/";

        /// <summary>Calls a SOAP 1.1 method and gives back the method's response element as the document root.</summary>
        public static XmlDocument QuerySoapWebService(string url, string method, Dictionary<string, object> args)
        {
            StringBuilder body = new StringBuilder();
            foreach (KeyValuePair<string, object> arg in args)
                body.Append("<" + arg.Key + ">" + SecurityElement.Escape(Convert.ToString(arg.Value)) + "</" + arg.Key + ">");
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><"
                + method + " xmlns=\"" + Ns + "\">" + body + "</" + method + "></soap:Body></soap:Envelope>";
            return Post(url, "text/xml; charset=utf-8", Ns + method, envelope);
        }

        internal static XmlDocument Post(string url, string contentType, string soapAction, string content)
        {
            Uri uri = new Uri(url);
            // Only loopback hosts are accepted. Any other host throws before a request is made.
            if (!uri.IsLoopback)
                throw new WebException("This build reaches only servers on 127.0.0.1: " + uri.Host);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = "POST";
            request.ContentType = contentType;
            // Form posts pass null and send no SOAPAction header.
            if (soapAction != null) request.Headers.Add("SOAPAction", "\"" + soapAction + "\"");
            byte[] data = Encoding.UTF8.GetBytes(content);
            using (Stream s = request.GetRequestStream()) s.Write(data, 0, data.Length);
            XmlDocument reply = new XmlDocument();
            // GetResponse throws WebException on an error status, so a reply is parsed only after
            // a success status.
            using (WebResponse response = request.GetResponse())
                reply.Load(response.GetResponseStream());
            XmlNamespaceManager ns = new XmlNamespaceManager(reply.NameTable);
            ns.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
            // The first child of Body becomes the new document root. A SOAP fault therefore comes
            // back as a soap:Fault root, and callers must check for it. A reply with no SOAP body,
            // such as a plain form reply, is returned whole.
            XmlNode result = reply.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
            if (result == null) return reply;
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.ImportNode(result, true));
            return doc;
        }
    }
}

namespace Wlgj.DBUtility
{
    public static class LineWay
    {
        /// <summary>Posts the parameters as a form to the URL and gives back the XML reply.</summary>
        public static XmlDocument QuerySoapWebService(string url, string method, Hashtable args)
        {
            StringBuilder form = new StringBuilder();
            // Keys and values are URL-escaped and joined with &. Hashtable order is not defined,
            // so parameter order can vary between calls.
            foreach (DictionaryEntry arg in args)
                form.Append((form.Length > 0 ? "&" : "") + Uri.EscapeDataString(arg.Key.ToString()) + "=" + Uri.EscapeDataString(Convert.ToString(arg.Value)));
            return ONION.SeviceHelper.Post(url, "application/x-www-form-urlencoded", null, form.ToString());
        }
    }
}

namespace ClassLibraryMD
{
    public static class RSAHelper
    {
        /// <summary>Decrypts a base64 RSA block with the private key of the setting RSAHelper.PrivateKey (RSA key XML).</summary>
        public static string DecryptString(string s)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                // A missing setting makes FromXmlString fail. The key must hold private
                // parameters, or Decrypt throws.
                rsa.FromXmlString(System.Configuration.ConfigurationManager.AppSettings["RSAHelper.PrivateKey"]);
                // The false flag selects PKCS#1 v1.5 padding, not OAEP. The input must be one
                // base64 block no longer than the key, and the result is read as UTF-8.
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(s), false));
            }
        }
    }
}

namespace CalmeVik.PubClass
{
    /// <summary>The installed versions (sites), kept in the SQLite file PubClass.sqlitedb.</summary>
    public class IIS_List
    {
        /// <summary>
        /// Run issues this before every statement, so a new, empty database file works at the cost
        /// of one extra statement per call.
        /// </summary>
        const string Create = "create table if not exists IIS_List(ID text,VERSION text,NAME text,PATH text,WEBROOT text)";

        static DataTable Run(string sql, params object[] args)
        {
            Db.Lite(PubClass.sqlitedb, Create);
            return Db.Lite(PubClass.sqlitedb, sql, args);
        }

        public DataSet GetList(string where)
        {
            DataSet ds = new DataSet();
            // Pass "" for all rows. Any other text is spliced into the SQL as is, so it must be a
            // complete condition.
            ds.Tables.Add(Run("select ID,VERSION,NAME,PATH,WEBROOT from IIS_List" + (where == "" ? "" : " where " + where)));
            return ds;
        }

        public bool Add(string version, string name, string path, string webroot)
        {
            // Nothing stops the same name or path from being added twice, since the table has no
            // unique key. Add always returns true, and failures surface as exceptions.
            Run("insert into IIS_List(ID,VERSION,NAME,PATH,WEBROOT) values(@p0,@p1,@p2,@p3,@p4)", InstallData.GenerateId(), version, name, path, webroot);
            return true;
        }

        public bool Delete(string id)
        {
            // Returns true even when no row had that ID.
            Run("delete from IIS_List where ID=@p0", id);
            return true;
        }
    }
}

namespace CalmeVik.PubClass.FileHelp
{
    public static class FileDirectoryUtility
    {
        /// <summary>Deletes the folder's files, and with recursive its subfolders and the folder itself.</summary>
        public static void DeleteFiles(string path, bool recursive)
        {
            // A missing folder is a no-op. Without recursive, subfolders and the folder itself are
            // left in place.
            if (!Directory.Exists(path)) return;
            if (recursive) { Directory.Delete(path, true); return; }
            foreach (string file in Directory.GetFiles(path)) File.Delete(file);
        }
    }
}

namespace WltIISManger
{
    public enum returnValue { DELIISSUCCESS, APPPOOLNOTEXITS, APPPOOLBUSY }

    public static class IISManger
    {
        /// <summary>Removes the virtual directory of the default web site (IIS metabase).</summary>
        public static returnValue deleteVirtualDirectory(string name)
        {
            // Site 1 is fixed, so only virtual directories of that site are found.
            System.DirectoryServices.DirectoryEntry root = new System.DirectoryServices.DirectoryEntry("IIS://localhost/W3SVC/1/Root");
            System.DirectoryServices.DirectoryEntry dir;
            try
            {
                // Find throws COMException when the name is absent, and that case is reported as
                // APPPOOLNOTEXITS.
                dir = root.Children.Find(name, "IIsWebVirtualDir");
            }
            catch (COMException)
            {
                return returnValue.APPPOOLNOTEXITS;
            }
            try
            {
                root.Children.Remove(dir);
                root.CommitChanges();
                return returnValue.DELIISSUCCESS;
            }
            catch (COMException)
            {
                // Any COM failure during removal or commit is reported as APPPOOLBUSY, so the
                // directory may still exist.
                return returnValue.APPPOOLBUSY;
            }
        }
    }
}

namespace IWshRuntimeLibrary
{
    // The COM types of the Windows Script Host object model that the code uses (late bound through IDispatch).
    [ComImport, Guid("41904400-BE18-11D3-A28B-00104BD35090"), CoClass(typeof(WshShellClass))]
    public interface WshShell : IWshShell3 { }

    [ComImport, Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")]
    public class WshShellClass { }

    /// <summary>
    /// Calls go through IDispatch by these DispId numbers. The member names can differ from the
    /// Windows Script Host ones, but the numbers must match.
    /// </summary>
    [ComImport, Guid("41904400-BE18-11D3-A28B-00104BD35090"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWshShell3
    {
        /// <summary>
        /// The result is an untyped dispatch object that callers cast to IWshShortcut.
        /// </summary>
        [DispId(1002)] object CreateShortcut(string PathLink);
    }

    [ComImport, Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWshShortcut
    {
        [DispId(1001)] string Description { get; set; }
        [DispId(1005)] string TargetPath { get; set; }
        [DispId(1006)] int WindowStyle { get; set; }
        [DispId(1007)] string WorkingDirectory { get; set; }
        [DispId(2001)] void Save();
    }
}
