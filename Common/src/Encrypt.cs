/*
 * Turns login passwords into Base64 text with DES and back, using the key and IV held in the two
 * static fields, so Decode(Encode(s)) returns s for any string s.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    /// <summary>
    /// 登录密码的加密解密（DES，固定密钥，Base64 编码；同一明文结果相同）
    /// </summary>
    public class Encrypt
    {
        /// <summary>
        /// DES needs exactly 8 bytes each of key and IV, and both ASCII strings here give 8 bytes;
        /// changing either leaves previously stored values undecodable.
        /// </summary>
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("EEMaster");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("EEM@2013");

        /// <summary>
        /// 加密
        /// </summary>
        public static string Encode(string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                // null is treated as the empty string, and the provider's default PKCS7 padding
                // means even empty input yields one 8-byte block, that is 12 Base64 characters.
                byte[] data = Encoding.UTF8.GetBytes(text ?? "");
                byte[] result = des.CreateEncryptor(Key, IV).TransformFinalBlock(data, 0, data.Length);
                return Convert.ToBase64String(result);
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        public static string Decode(string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                // Text that is not valid Base64 throws FormatException, and ciphertext of the
                // wrong length or with bad padding throws CryptographicException; neither is
                // caught here.
                byte[] data = Convert.FromBase64String(text ?? "");
                byte[] result = des.CreateDecryptor(Key, IV).TransformFinalBlock(data, 0, data.Length);
                return Encoding.UTF8.GetString(result);
            }
        }
    }
}
