/*
 * Reads a dongle number through native calls. The public GetDogNo asks IssServGet.dll for an info
 * string, using a product code and database login details, and passes it to the private overload.
 * That overload RSA-decrypts the string through IssServGo.dll and keeps its first tab-separated
 * field. A nonzero return code, an empty reply, a bad length or an exception each yield
 * "00000000".
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using PosServer.Model;
namespace PosServer.BLL
{
    public class DogHelper
    {
        /// <summary>
        /// GetDogNo treats a return of 0 as success and any other value as failure; lpszInfo is
        /// filled with up to size characters.
        /// </summary>
        [DllImport("IssServGet.dll")]
        private static extern Int32 GetMyInfo(string lpszProductCode,
                                string lpszServer,
                                string lpszDbName,
                                string lpszdbUid,
                                string lpszdbPwd,
                                StringBuilder lpszInfo, int size);

        [DllImport("IssServGo.dll")]
        private static extern bool RsaDecrypt(string lpszPRI,
                                string lpszMOD,
                                string lpszCipherText,
                                ref byte lpszInfo, ref int size);

        /// <summary>
        /// 获取加密狗号
        /// </summary>
        public static string GetDogNo(string ProductCode, string DataSource, string DBName, string UserID, string Password)
        {
            string dogno = "00000000";
            try
            {
                // The capacity matches the size argument passed to GetMyInfo below.
                StringBuilder retInfo = new StringBuilder(2048);
                GLog.WriteLog(" get dog no ProductCode: " + ProductCode
                    + " DataSource:" + DataSource
                    + "DBName:" + DBName
                    + "UserID:" + UserID
                    );
                int r = GetMyInfo(ProductCode, DataSource, DBName, UserID, Password, retInfo, 2048);
                GLog.WriteLog(" get dog no r: "+r.ToString());
                if (r != 0)
                {
                    return dogno ;
                }
                GLog.WriteLog(" get dog no retInfo: " + retInfo.ToString());
                // An empty reply would fail the length check in the private overload anyway, but
                // returning here skips the logging and decryption.
                if (string.IsNullOrEmpty(retInfo.ToString()))
                    return dogno;

                string info = retInfo.ToString();
                GLog.WriteLog("get dog no:" + info);
                string result = GetDogNo(info);
                GLog.WriteLog("get dog no:" + result);
                return result;
            }
            catch (Exception ex)
            {
                GLog.WriteLog(" 获取加密狗号时异常： "+ex.Message);
                return dogno;
            }
        }

        /// <summary>
        /// 解密字符串，获取加密狗号
        /// </summary>
        private static string GetDogNo(string source)
        {
            string dogno = "00000000";
            string bz = (source ?? "").Trim();
            // The cipher text must be a non-empty multiple of 128 characters; otherwise the
            // default is returned without decrypting.
            if (bz.Length % 128 == 0 && bz.Length > 0)
            {
                // Each 128-character block maps to 64 output bytes, so 256 characters give a
                // 128-byte buffer.
                Int32 len = bz.Length / 128 * 64;
                byte[] info = new byte[len];
                string mod = "RSA_MODULUS_PLACEHOLDER";
                string pri = "RSA_PRIVATE_EXPONENT_PLACEHOLDER";
                // Passing info[0] by ref gives the native code the start of the array, and len is
                // passed by ref, so the byte count decoded next is whatever the call leaves in it.
                RsaDecrypt(pri, mod, bz, ref info[0], ref len);
                string result = System.Text.Encoding.UTF8.GetString(info, 0, len);
                // Trailing NUL bytes are cut before splitting on tabs, and the first field is
                // taken as the dongle number.
                string[] results = result.TrimEnd('\0').Split('\t');
                if ((results ?? new string[0]).Length > 0)
                {
                    dogno = results[0];
                }
            }
            return dogno;
        }
    }
}
