/*
 * DES-encrypts text to uppercase hex and decrypts it back, and reads or writes the text of one
 * node in an XML settings file under the application folder. All three cipher methods use the key
 * string's ASCII bytes as both key and IV, pass plaintext through Encoding.Default, and carry
 * ciphertext as two hex digits per byte, so MD5Encrypt output is what MD5Decrypt and Decrypt read
 * with the same key. The XML methods pick a file from XmlType, load it fresh on every call and
 * find the node in the same way.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Security.Cryptography;
using System.IO;
using System.Timers;
using System.Media;
using System.Windows.Forms;
using System.Xml;


namespace CalmeVik.Code
{
    public class DES
    {
        /// <summary>
        /// Decodes the 8 random key bytes of a fresh DES provider as ASCII, where any byte above
        /// 0x7F becomes '?'.
        /// </summary>
        public string GenerateKey()
        {
            DESCryptoServiceProvider desCrypto = (DESCryptoServiceProvider)DESCryptoServiceProvider.Create();
            return ASCIIEncoding.ASCII.GetString(desCrypto.Key);
        }

        /// <summary>
        /// Uses the provider's default CBC mode and PKCS7 padding, so output grows to the next
        /// multiple of 8 bytes, plus a whole block when already a multiple: 5 input bytes give 8
        /// cipher bytes (16 hex characters), and 8 give 16 bytes (32 characters).
        /// </summary>
        public static string MD5Encrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider desCrypto = new DESCryptoServiceProvider();

            //将加密字符串转为字符
            byte[] inputByteArray = Encoding.Default.GetBytes(CDKEY);
            //设置密钥及密钥向量
            desCrypto.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            // sKey must be exactly 8 ASCII characters because DES takes an 8-byte key and IV; any
            // other length makes the Key assignment above throw before encrypting.
            desCrypto.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, desCrypto.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // X2 writes two uppercase hex digits per byte, for example 0x0A as "0A", which the
                // decrypt methods parse back in pairs.
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        /// <summary>  
        /// DES解密  
        /// </summary>  
        /// <param name="CDKEY">密文</param>  
        /// <param name="sKey">密钥,要求为8位</param>  
        /// <returns>明文</returns>  
        public static string MD5Decrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider desCrypto = new DESCryptoServiceProvider();
            //字符串转换
            byte[] inputByteArray = new byte[CDKEY.Length / 2];
            // Reads the hex two characters at a time: "0AFF" gives bytes 0x0A and 0xFF; a trailing
            // odd character is dropped by the integer division, and a non-hex pair makes
            // Convert.ToInt32 throw FormatException.
            for (int x = 0; x < CDKEY.Length / 2; x++)
            {
                int i = (Convert.ToInt32(CDKEY.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }
            //设置密钥及密钥向量
            desCrypto.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            desCrypto.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, desCrypto.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // A wrong key or damaged input usually fails the padding check here and throws
            // CryptographicException, which this method lets propagate.
            cs.FlushFinalBlock();

            // Decoding with the same Encoding.Default as MD5Encrypt means text round-trips only
            // under the same default code page.
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }



        /// <summary>
        /// 数据解密
        /// </summary>
        /// <param name="pToDecrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string Decrypt(string pToDecrypt, string sKey)
        {
            // Same conversion as MD5Decrypt, but the provider and streams are disposed by using
            // blocks and a failed decryption returns a fixed message string instead of throwing.
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                //Put the input string into the byte array
                byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
                for (int x = 0; x < pToDecrypt.Length / 2; x++)
                {
                    int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                    inputByteArray[x] = (byte)i;
                }

                //建立加密对象的密钥和偏移量
                //原文使用ASCIIEncoding.ASCII方法的GetBytes方法  
                //使得输入密码必须输入英文文本  
                des.Key = Encoding.ASCII.GetBytes(sKey);
                // Key and IV are set outside the try below, so a key that is not 8 ASCII
                // characters still throws, as do bad hex pairs in the loop above.
                des.IV = Encoding.ASCII.GetBytes(sKey);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {

                        // Only CryptographicException from Write or FlushFinalBlock is caught.
                        try
                        {
                            cs.Write(inputByteArray, 0, inputByteArray.Length);
                            cs.FlushFinalBlock();

                            return Encoding.Default.GetString(ms.ToArray());
                        }
                        catch (System.Security.Cryptography.CryptographicException) // 解密固定的系统锁的时候有密钥不对的情况不处理
                        {
                            return ("数据解密失败");
                        }


                    }
                }
            }
        }

    }

    public class XmlSettingsFile
    {
        public static string GetXml(string xName,string XmlType)
        {
            // Any XmlType matching neither Sql.Filter nor Sql.configurePath keeps Sql.xmlPath;
            // only Sql.configurePath switches to Sql.configurePath1.
            string strPath = Sql.xmlPath;
            if (XmlType == Sql.Filter)
            {
                strPath = Sql.xmlPath;
            }
            else if (XmlType == Sql.configurePath)
            {
                strPath = Sql.configurePath1;
            }

            XmlDocument xml = new XmlDocument();
            string strValue = "";
            // The path is appended to BaseDirectory without adding a separator; a missing or
            // malformed file throws out of this method.
            xml.Load(AppDomain.CurrentDomain.BaseDirectory + strPath);     //读取xml文件
            // xName is tried first as an XPath from the document root, then as the name of a
            // direct child of the root element; an invalid XPath throws before the fallback is
            // reached.
            XmlNode node = xml.SelectSingleNode(xName) ?? xml.DocumentElement[xName];
            if (node != null)
            {
                strValue = node.InnerText;
            }
            return strValue;
        }

        /// <summary>
        /// Returns false on any exception, including a missing file or a failed save, and true
        /// otherwise.
        /// </summary>
        public static bool UpdateXml(string xName, string Xvalues,string XmlType)
        {
            string strPath = Sql.xmlPath;
            if (XmlType == Sql.Filter)
            {
                strPath = Sql.xmlPath;
            }
            else if (XmlType == Sql.configurePath)
            {
                strPath = Sql.configurePath1;
            }
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(AppDomain.CurrentDomain.BaseDirectory + strPath);     //读取xml文件
                XmlNode node = xml.SelectSingleNode(xName) ?? xml.DocumentElement[xName];
                // When no node matches, the file is still saved unchanged and true is returned, so
                // true does not prove a value was written.
                if (node != null)
                {
                    node.InnerText = Xvalues;
                }
                xml.Save(AppDomain.CurrentDomain.BaseDirectory + strPath);
            }
            catch
            {
                return false;
            }
            return true;

        }
    }
}
