/*
 * Hashes a string's UTF-8 bytes with MD5 and returns the 16-byte digest as 32 uppercase hex
 * characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace Utils
{
    //为用户登录数据进行封装
    public class GetMD5String
    {
        /// <summary>
        /// 实现MD5密码加密
        /// </summary>
        /// <param name="str">传入的明文字符串</param>
        /// <returns></returns>
        public static string UserMd5(string str)
        {
            //1、创建MD5对象；
            MD5 md5 = MD5.Create();
            //2、把字符串转换成字节，md5是MD5哈希值,字符集是UTF-8
            byte[] hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            string str2 = "";
            //3、循环每一个字符相加
            for (int i = 0; i < hashBytes.Length; i++)
            {
                // X2 writes each byte as two uppercase hex digits, padding with zero, so byte 10
                // becomes "0A".
                str2 += hashBytes[i].ToString("X2");
            }
            return str2;
        }
    }
}
