/*
 * Computes the MD5 digest of a string's UTF-8 bytes as 32 lowercase hex characters, or returns an
 * empty string if hashing throws.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Reptil.util
{
    public class Md5Util
    {
        /// <summary>
        /// 返回小写
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static String md5(String str) {
            String ret = "";
            try
            {              
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                var buffer = System.Text.Encoding.UTF8.GetBytes(str);
                var data = md5.ComputeHash(buffer);

                md5.Clear();

                string md5Str = "";
                for (int i = 0; i < data.Length; i++)
                {
                    // Each byte is padded to two digits: 0x0A gives "A", then "0A", and finally
                    // "0a" after lowercasing.
                    md5Str += data[i].ToString("X").PadLeft(2, '0');
                }
                ret = md5Str.ToLower();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return ret;

        }

    }
}
