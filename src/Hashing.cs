/*
 * Turns text into an upper-case hexadecimal SHA-1 digest; GetCPUId uses it to shorten processor
 * details to a fixed-length id.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MessageAssist
{
    public static class Hashing
    {
        public enum HashingTypes
        {
            SHA1
        }

        /// <summary>
        /// Upper-case hex digest of the text's UTF-8 bytes.
        /// </summary>
        public static string Hash(string text, HashingTypes type)
        {
            byte[] digest;
            using (SHA1 sha = SHA1.Create())
            {
                // Null is hashed as empty text instead of throwing.
                digest = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
            }
            StringBuilder sb = new StringBuilder(digest.Length * 2);
            // Each byte gives two hex digits, so SHA-1's 20 bytes give 40 characters.
            foreach (byte b in digest)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
    }
}
