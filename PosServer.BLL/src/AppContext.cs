/*
 * Holds process-wide settings for the service and offers three groups of helpers: the executable's
 * .config file, a symmetric string cipher, and zlib compression bindings. Each config helper
 * reopens the configuration at WorkPath\ExeFileName, so both statics must be assigned before any
 * of them is called. InitConfigValue seeds default appSettings, GetConfigValue reads one key with
 * a fallback, and SaveConfigValue adds or overwrites a key and saves it. DESEncrypt and DESDecrypt
 * are inverse Base64 DES transforms that derive key and IV the same way, and both turn any failure
 * into an empty string.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;

namespace PosServer.BLL
{
    public class AppContext
    {
        /// <summary>
        /// Native zlib compress: dest and source are each passed as the first element of a byte
        /// array by ref, so the native side receives the start of that array. destLen goes in as
        /// the output buffer's capacity and comes back as the compressed length. The returned int
        /// is zlib's status code.
        /// </summary>
        [DllImport("zlibwapi.dll")]
        public static extern int compress(ref byte dest, ref uint destLen, ref byte source, uint sourceLen);

        /// <summary>
        /// Inverse of compress with the same calling pattern: destLen carries the output capacity
        /// in and the decompressed length out.
        /// </summary>
        [DllImport("zlibwapi.dll")]
        public static extern int uncompress(ref byte dest, ref uint destLen, ref byte source, uint sourceLen);

        public static string BuildDate = "2015.03.25";
        public static string Name = "服务程序";
        public static bool IsDebug = false;
        public static string WorkPath = string.Empty;
        public static string ExeFileName = string.Empty;

        public static void InitConfigValue()
        {
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(WorkPath + "\\" + ExeFileName);
            string[] strKeys = cfg.AppSettings.Settings.AllKeys;
            // Defaults are written only when the file has no appSettings keys at all; a file that
            // already has some keys gets none of the missing ones added.
            if (strKeys.Length == 0)
            {
                cfg.AppSettings.Settings.Add("DbServer", "");
                cfg.AppSettings.Settings.Add("DbName", "");
                cfg.AppSettings.Settings.Add("DbUser", "");
                cfg.AppSettings.Settings.Add("DbPass", "");
                cfg.AppSettings.Settings.Add("ServerPort", "17003");
                cfg.AppSettings.Settings.Add("IsDebug", "False");
                // Modified mode writes back only the settings that changed.
                cfg.Save(ConfigurationSaveMode.Modified);
            }
        }

        /// <summary>
        /// 获取XML配置文件的值
        /// </summary>
        /// <param name="keyName">XML配置文件的键</param>
        /// <param name="defaultValue">默认值</param>
        public static string GetConfigValue(string keyName, string defaultValue)
        {
            string tValue = defaultValue;
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(WorkPath + "\\" + ExeFileName);
            string[] strKeys = cfg.AppSettings.Settings.AllKeys;
            foreach (string strKey in strKeys)
            {
                // Stored keys are trimmed and compared case-insensitively, so a stored "
                // ServerPort" matches "serverport"; keyName itself is not trimmed. The first match
                // wins.
                if (strKey.Trim().Equals(keyName, StringComparison.InvariantCultureIgnoreCase))
                {
                    tValue = cfg.AppSettings.Settings[strKey].Value;
                    return tValue;
                } 
            }
            // When no key matches, the caller's defaultValue is returned unchanged and nothing is
            // written to the file.
            return tValue;
        }

        public static void SaveConfigValue(string keyName, string value)
        {
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(WorkPath + "\\" + ExeFileName);
            string[] strKeys = cfg.AppSettings.Settings.AllKeys;
            bool keyExists = false;
            foreach (string strKey in strKeys)
            {
                if (strKey.Trim().Equals(keyName, StringComparison.InvariantCultureIgnoreCase))
                {
                    keyExists = true;
                    break;
                }
            }
            // An existing entry is overwritten, otherwise a new one is appended; either way the
            // file is saved at once.
            if (keyExists)
                cfg.AppSettings.Settings[keyName].Value = value;
            else
                cfg.AppSettings.Settings.Add(keyName, value);
            cfg.Save(ConfigurationSaveMode.Modified);
        }

        #region encrypt and decrypt
        /// <summary>
        /// 加密
        /// </summary>
        public static string DESEncrypt(string originalValue)
        {
            // Null or empty input returns an empty string without running DES.
            if (string.IsNullOrEmpty(originalValue)) return "";
            return DESEncrypt(originalValue, "__DES_KEY__");
        }
        public static string DESEncrypt(string originalValue, string key)
        {
            try
            {
                // Padding with eight digits guarantees Substring(0, 8) has enough characters.
                // Because iv is built from the already padded key, both take the same first eight
                // characters: key "abc" gives "abc12345" for both key and IV.
                key = key + "12345678";
                string iv = key + "12345678";
                key = key.Substring(0, 8);
                iv = iv.Substring(0, 8);
                SymmetricAlgorithm sa = new DESCryptoServiceProvider();
                // DES needs exactly 8 key bytes. A key with multi-byte UTF-8 characters yields
                // more, so the assignment throws and the catch returns "".
                sa.Key = System.Text.Encoding.UTF8.GetBytes(key);
                sa.IV = System.Text.Encoding.UTF8.GetBytes(iv);
                ICryptoTransform encryptor = sa.CreateEncryptor();
                byte[] bytesIn = System.Text.Encoding.UTF8.GetBytes(originalValue);
                MemoryStream msIn = new MemoryStream();
                CryptoStream csIn = new CryptoStream(msIn, encryptor, CryptoStreamMode.Write);
                csIn.Write(bytesIn, 0, bytesIn.Length);
                // FlushFinalBlock writes the PKCS7-padded last block; the ciphertext in msIn is
                // complete only after this call.
                csIn.FlushFinalBlock();
                csIn.Close();
                string encryptedValue = Convert.ToBase64String(msIn.ToArray());
                return encryptedValue;
            }
            catch
            {
                // Any failure gives "", the same result as encrypting empty input.
                return "";
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        public static string DESDecrypt(string encryptedValue)
        {
            if (string.IsNullOrEmpty(encryptedValue)) return "";
            return DESDecrypt(encryptedValue, "__DES_KEY__");
        }
        public static string DESDecrypt(string encryptedValue, string key)
        {
            try
            {
                // This key and IV derivation must match DESEncrypt exactly, or decryption fails.
                key = key + "12345678";
                string iv = key + "12345678";
                key = key.Substring(0, 8);
                iv = iv.Substring(0, 8);
                SymmetricAlgorithm sa = new DESCryptoServiceProvider();
                sa.Key = System.Text.Encoding.UTF8.GetBytes(key);
                sa.IV = System.Text.Encoding.UTF8.GetBytes(iv);
                ICryptoTransform decryptor = sa.CreateDecryptor();

                // Non-Base64 input throws FormatException here, and a wrong key usually fails the
                // padding check at FlushFinalBlock; both cases end in the catch that returns "".
                byte[] bytesIn = Convert.FromBase64String(encryptedValue);
                MemoryStream msIn = new MemoryStream();
                CryptoStream csIn = new CryptoStream(msIn, decryptor, CryptoStreamMode.Write);
                csIn.Write(bytesIn, 0, bytesIn.Length);
                csIn.FlushFinalBlock();
                csIn.Close();
                string originalValue = System.Text.Encoding.UTF8.GetString(msIn.ToArray());
                return originalValue;
            }
            catch
            {
                return "";
            }
        }
        #endregion
    }
}
