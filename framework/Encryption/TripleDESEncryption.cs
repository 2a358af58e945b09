using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Valrovio.Framework.Encryption
{
    /// <summary>
    /// Text encrypted with TripleDES in CBC mode (PKCS7 padding), e.g. the installer's internal SQL scripts, which an
    /// application keeps as base64 resource strings of EncryptDataToByte's result. As in the .NET Framework, an IV
    /// longer than the 8-byte block (the installer passes its key) is cut to its first 8 bytes.
    /// </summary>
    public static class TripleDESEncryption
    {
        /// <summary>The text's UTF-8 bytes, encrypted.</summary>
        public static byte[] EncryptDataToByte(string data, byte[] key, byte[] iv)
        {
            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            using (MemoryStream output = new MemoryStream())
            {
                using (CryptoStream crypto = new CryptoStream(output, des.CreateEncryptor(key, BlockIV(iv)), CryptoStreamMode.Write))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(data);
                    crypto.Write(bytes, 0, bytes.Length);
                }
                return output.ToArray();
            }
        }

        /// <summary>The decrypted text: UTF-8 (so also ASCII), or UTF-16 when it starts with a byte order mark.</summary>
        public static string DecryptDataFromByte(byte[] data, byte[] key, byte[] iv)
        {
            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            using (CryptoStream crypto = new CryptoStream(new MemoryStream(data), des.CreateDecryptor(key, BlockIV(iv)), CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(crypto, Encoding.UTF8, true))
                return reader.ReadToEnd();
        }

        private static byte[] BlockIV(byte[] iv)
        {
            if (iv == null || iv.Length <= 8)
                return iv;
            byte[] block = new byte[8];
            Array.Copy(iv, block, 8);
            return block;
        }
    }
}
