using System;
using System.Security.Cryptography;
using System.Text;

namespace MessageAssist
{
    /// <summary>
    /// Symmetric encryption of short texts under a password: TripleDES with key and IV taken
    /// from the SHA-256 hash of the password, Base64 text out.
    /// </summary>
    public class Crypto
    {
        public enum CryptoTypes
        {
            encTypeTripleDES
        }

        private static readonly Encoding _strictUtf8 = new UTF8Encoding(false, true);

        public Crypto(CryptoTypes type)
        {
        }

        public string Password { get; set; }

        public string Encrypt(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text ?? "");
            using (TripleDES des = CreateAlgorithm())
            using (ICryptoTransform enc = des.CreateEncryptor())
            {
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Gives an empty string for text that does not decrypt under the password: null, bad
        /// Base64, bad padding or bytes that are not UTF-8.
        /// </summary>
        public string Decrypt(string text)
        {
            if (text == null)
                return "";
            try
            {
                byte[] data = Convert.FromBase64String(text);
                using (TripleDES des = CreateAlgorithm())
                using (ICryptoTransform dec = des.CreateDecryptor())
                {
                    return _strictUtf8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (FormatException)
            {
                return "";
            }
            catch (CryptographicException)
            {
                return "";
            }
            catch (ArgumentException)
            {
                return "";
            }
        }

        private TripleDES CreateAlgorithm()
        {
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Password ?? ""));
            }
            byte[] key = new byte[24];
            byte[] iv = new byte[8];
            Array.Copy(hash, 0, key, 0, 24);
            Array.Copy(hash, 24, iv, 0, 8);
            TripleDES des = TripleDES.Create();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            des.Key = key;
            des.IV = iv;
            return des;
        }
    }
}
