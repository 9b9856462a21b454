/*
 * Encrypts and decrypts strings with DES, writing the ciphertext as hex, and the one-argument
 * overloads use a fixed default key. Both directions derive key and IV identically from the MD5 of
 * the key string. Both encode text with Encoding.Default, so a value round-trips only between
 * machines with the same default code page. Unlike AppContext's DES helpers, these produce
 * uppercase hex instead of Base64 and let exceptions reach the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Web;
using System.IO;

namespace PosServer.BLL
{
    /// <summary>
    /// 提供加密解密功能。
    /// </summary>
    public class DESEncrypt
    {
        public DESEncrypt()
        {

        }
        /// <summary>
        /// 提供2.0版本的DES加密功能。
        /// 提供1.2版本的兼容加密功能
        /// </summary>
        public static string Encrypt(string Text)
        {
            return Encrypt(Text, "__SIGN_KEY__");
        }

        public static string Encrypt(string Text, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray;
            // Encoding.Default is the system's ANSI code page, so characters outside it are lost
            // before encryption.
            inputByteArray = Encoding.Default.GetBytes(Text);
            //建立加密对象的密钥和偏移量
            //原文使用ASCIIEncoding.ASCII方法的GetBytes方法        
            des.Key = ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            //使得输入密码必须输入英文文本
            des.IV = ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            // Key and IV above are the same eight ASCII hex digits, taken from the start of sKey's
            // uppercase MD5 hex. This always gives DES its required 8 bytes.
            MemoryStream ms = new MemoryStream();

            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // Each cipher byte becomes two uppercase hex digits, e.g. 0x0A becomes "0A". The
                // output is twice the ciphertext length, a multiple of 16 characters.
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        public static string Decrypt(string Text)
        {
            return Decrypt(Text, "__SIGN_KEY__");
        }

        public static string Decrypt(string Text, string sKey)
        {
            // Empty or whitespace-only input returns ""; a null Text throws at Trim.
            if (Text.Trim().Length == 0) return "";
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            int len;
            // Two hex characters make one byte, and an odd trailing character is ignored: "0AF"
            // yields the single byte 0x0A.
            len = Text.Length / 2;
            byte[] inputByteArray = new byte[len];
            int x, i;
            for (x = 0; x < len; x++)
            {
                // A non-hex pair throws FormatException, and with no catch here the error reaches
                // the caller.
                i = Convert.ToInt32(Text.Substring(x * 2, 2), 16);
                inputByteArray[x] = (byte)i;
            }

            //建立加密对象的密钥和偏移量，此值重要，不能修改
            des.Key = ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // A wrong key or damaged ciphertext typically fails the padding check here with a
            // CryptographicException.
            cs.FlushFinalBlock();
            return Encoding.Default.GetString(ms.ToArray());
        }

    }
}
