/*
 * Encrypts and decrypts strings with AES, returning and accepting Base64 text. Both public methods
 * call getKey first, so the key and IV can be switched to the alternate pair before each use.
 * Because getKey overwrites the shared static fields and nothing restores them, once it switches
 * they stay switched for the rest of the process.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PrileTo
{
    class encryption
    {
        //key and IV should be 16 bytes
        static string Key = "YOUR_16BYTE_KEY!";
        static string iv = "YOUR_16BYTE_IV!!";
        //for daltedex
        static string Keyfinex = "YOUR_ALT_KEY_16B";
        static string ivfinex = "YOUR_ALT_IV_16B!";
        /// <summary>
        /// Replaces Key and iv with the alternate pair only when corelogic.upc equals "DALTEDEX";
        /// otherwise the current values are left as they are.
        /// </summary>
        static private void getKey()
        {
            if (corelogic.upc == "DALTEDEX")
            {
                Key = Keyfinex;
                iv = ivfinex;
            }
        }
        public static string encrypt(string plainText)
        {
            //encypt using AES then convert to Base64 string for easy transmission
            byte[] encrypted;
            getKey();
            using (AesManaged aes = new AesManaged())
            {

                // The UTF-8 byte length of these strings sets the AES key and block size, so each
                // must encode to exactly 16 bytes; a 16-character ASCII string gives a 128-bit
                // key.
                aes.Key = System.Text.Encoding.UTF8.GetBytes(Key);
                aes.IV = System.Text.Encoding.UTF8.GetBytes(iv);

                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {

                        using (StreamWriter sw = new StreamWriter(cs))
                            sw.Write(plainText);
                        // The array is read only after the StreamWriter is disposed, which also
                        // closes the CryptoStream and writes the final padded block. For example,
                        // 5 bytes of text pad to 16 bytes, which become 24 Base64 characters.
                        encrypted = ms.ToArray();
                    }
                }
            }


            return Convert.ToBase64String(encrypted);
        }
        public static string decrypt(string str)
        {
            //from Base64 to byte array
            getKey();
            // Input that is not valid Base64 throws here, and a wrong key or bad padding throws
            // during the read below. Neither exception is caught.
            byte[] encrypted = Convert.FromBase64String(str);
            string plaintext = null;
            using (AesManaged aes = new AesManaged())
            {
                aes.Key = System.Text.Encoding.UTF8.GetBytes(Key);
                aes.IV = System.Text.Encoding.UTF8.GetBytes(iv);
                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                using (MemoryStream ms = new MemoryStream(encrypted))
                {
                    using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    {

                        using (StreamReader sr = new StreamReader(cs))
                            plaintext = sr.ReadToEnd();
                    }
                }
            }


            return plaintext;
        }
    }
}
