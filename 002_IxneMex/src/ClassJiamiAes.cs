/*
 * Encrypts and decrypts strings with AES, using one key and IV shared as static fields. getAes
 * loads both from a database row and must run before jiami or jiemi are called; otherwise the key
 * and IV are unset. jiami returns Base64 ciphertext and jiemi reverses it.
 */
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace IxneMex
{
    class ClassjiamiAes
    {

        // 静态密钥和 IV
        public static byte[] key;
        /// <summary>
        /// Both fields are static, so one call to getAes sets the key and IV for all later
        /// encryption and decryption in the process.
        /// </summary>
        public static byte[] iv;
        /// <summary>
        /// 加密
        /// </summary>
        public static string jiami(string yuanshi)
        {
            using (Aes aesAlg = Aes.Create())
            {
                // The default Aes mode is CBC with PKCS7 padding, so the same key and IV always
                // give the same ciphertext for the same text.
                aesAlg.Key = key;
                aesAlg.IV = iv;

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                byte[] plainTextBytes = Encoding.UTF8.GetBytes(yuanshi);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        csEncrypt.Write(plainTextBytes, 0, plainTextBytes.Length);
                    }

                    byte[] encryptedBytes = msEncrypt.ToArray();
                    // Padding rounds up to whole 16-byte blocks; a 5-byte UTF-8 input gives 16
                    // bytes of ciphertext and 24 Base64 characters.
                    return Convert.ToBase64String(encryptedBytes);
                }
            }
        }
   /// <summary>
   /// 解密方法
   /// </summary>
        public static string jiemi(string jiami)
        {
            // Throws a FormatException when the input is not valid Base64.
            byte[] cipherBytes = Convert.FromBase64String(jiami);

            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msDecrypt = new MemoryStream(cipherBytes))
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                {
                    // Decryption throws a CryptographicException when the padding does not check
                    // out, for example with a different key.
                    string plaintext = srDecrypt.ReadToEnd();
                    return plaintext;
                }
            }
        }
        /// <summary>
        /// 获取最新的key和IV 数据库查
        /// </summary>
        public void getAes()
        {
            // These arrays are replaced only when the query below returns a row.
            key = new byte[16]; // 128位
            iv = new byte[16];  // AES块大小
            SqlConnection connection = new SqlConnection(Class2.connetionStringPFSK);

            SqlCommand cmd = new SqlCommand();

            cmd.Connection = connection;
            cmd.CommandType = System.Data.CommandType.Text;

            // Reads only the row with id 1, so changing that row changes the key for every caller.
            cmd.CommandText = "select yaoshi,suijiIV from [PFSK].[dbo].[miyao] where id=1 ";


            connection.Open();

            using (SqlDataReader idr = cmd.ExecuteReader())
            {

                // The casts assume both columns hold binary data of a length valid for AES.
                if (idr.Read())
                {
                    key = (byte[])idr["yaoshi"];
                    iv = (byte[])idr["suijiIV"];
                }

            }


            cmd.ExecuteNonQuery();


            connection.Close();

            connection.Dispose();

        }
    }
}
