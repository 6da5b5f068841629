/*
 * Hashes a password with MD5 over its UTF-8 bytes and returns the 16-byte digest as 32 lowercase
 * hex characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace Cash.Util
{
    public static class Md5Until
    {
        /// <summary>
        /// 密码的 MD5（UTF-8，32 位小写十六进制）；与 t_user.password 不分大小写比较
        /// </summary>
        public static string EncryptPassword(string password)
        {
            using (var md5 = MD5.Create())
            {
                // A null password is hashed as an empty string instead of throwing.
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(password ?? ""));
                var sb = new StringBuilder(32);
                foreach (var b in hash)
                {
                    // "x2" pads each byte to two digits (0x0A becomes "0a"), which keeps the
                    // result at exactly 32 characters.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
