using System;
using System.Security.Cryptography;

namespace Console_WP7
{
    /// <summary>
    /// The MD5 hash of the device id, handing on to the framework's MD5.
    /// </summary>
    public static class MD5Core
    {
        /// <summary>
        /// The 16-byte hash as 32 upper-case hex digits.
        /// </summary>
        public static string GetHashString(byte[] input)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(input)).Replace("-", "");
            }
        }
    }
}
