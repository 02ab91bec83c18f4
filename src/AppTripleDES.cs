/*
 * Encrypts a string with TripleDES under the key and IV given at construction and returns Base64,
 * as used for the web-service pass key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace JalvoTo
{
    /// <summary>
    /// TripleDES with a fixed key and IV; the result is Base64.
    /// </summary>
    public class AppTripleDES
    {
        private byte[] key;
        private byte[] iv;

        public AppTripleDES(byte[] key, byte[] iv)
        {
            this.key = key;
            this.iv = iv;
        }
        public string Encrypt(string text)
        {
            using (TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider())
            using (ICryptoTransform encryptor = tripleDes.CreateEncryptor(key, iv))
            {
                // The provider's default CBC mode with PKCS7 padding turns 13 UTF-8 bytes into 16
                // encrypted bytes, which become 24 Base64 characters.
                byte[] input = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(input, 0, input.Length));
            }
        }
    }
}
