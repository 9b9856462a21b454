/*
 * Splits the decoded bytes into blocks of the key size, decrypts each block on its own and
 * collects the plaintexts, then decodes them once as UTF-8, so a character split across two blocks
 * still comes out whole.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PosServer.BLL
{
    /// <summary>
    /// RSA 解密：key 为 .NET XML 格式的私钥，cipher 为 base64 的 PKCS#1 v1.5 密文块（每块为密钥长度），明文为 UTF-8
    /// </summary>
    public static class RsaHelper
    {
        public static string DecryptString(string key, string cipher)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(key);
                byte[] data = Convert.FromBase64String(cipher);
                // KeySize is in bits: a 1024-bit key gives 128-byte blocks, so 256 bytes of
                // ciphertext are decrypted as two blocks.
                int block = rsa.KeySize / 8;
                using (MemoryStream ms = new MemoryStream())
                {
                    for (int i = 0; i < data.Length; i += block)
                    {
                        byte[] part = new byte[Math.Min(block, data.Length - i)];
                        Buffer.BlockCopy(data, i, part, 0, part.Length);
                        // false selects PKCS#1 v1.5 padding rather than OAEP.
                        byte[] plain = rsa.Decrypt(part, false);
                        ms.Write(plain, 0, plain.Length);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }
    }
}
