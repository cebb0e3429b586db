/*
 * Encrypts a UTF-8 string with DES into Base64 text and reverses it, with the key taken from the
 * first 8 characters of the given key and the shared static IV used by both methods; any failure
 * returns the exception message.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

public static class PGText
{
    //Initialization vector。
    static private byte[] Keys = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

    /// <summary>  
    /// DES(8)加密  
    /// </summary>  
    /// <param name="encryptString">待加密字符串</param>  
    /// <param name="encryptKey">加密密钥，至少8位，取前8位</param>  
    /// <returns>加密成功返回Base64字符串，失败返回错误信息</returns>  
    public static string EncryptDES(string encryptString, string encryptKey)
    {
        try
        {
            // A null key, or one shorter than 8 characters, throws here and ends in the catch.
            string keys = encryptKey.Substring(0, 8);
            // Non-ASCII characters give more than 8 bytes, which DES rejects when the encryptor is
            // created.
            byte[] rgbKey = Encoding.UTF8.GetBytes(keys);
            byte[] rgbIV = Keys;
            byte[] inputByteArr = Encoding.UTF8.GetBytes(encryptString);
            DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            cStream.Write(inputByteArr, 0, inputByteArr.Length);
            // This pads and writes the last block: 5 input bytes become 8 output bytes and 12
            // Base64 characters.
            cStream.FlushFinalBlock();
            return Convert.ToBase64String(mStream.ToArray());
        }
        catch (System.Exception error)
        {
            return error.Message;
        }
    }

    /// <summary>  
    /// DES(8)解密  
    /// </summary>  
    /// <param name="decryptString">待解密字符串</param>  
    /// <param name="decryptKey">解密密钥，至少8位,和加密密钥相同</param>  
    /// <returns>解密成功返回解密后的字符串，失败返回错误信息</returns>  
    public static string DecryptDES(string decryptString, string decryptKey)
    {
        try
        {
            string keys = decryptKey.Substring(0, 8);
            byte[] rgbKey = Encoding.UTF8.GetBytes(keys);
            byte[] rgbIV = Keys;
            // Invalid Base64 throws FormatException here.
            byte[] inputByteArr = Convert.FromBase64String(decryptString);
            DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            cStream.Write(inputByteArr, 0, inputByteArr.Length);
            // This checks and strips the padding, so a wrong key or damaged data usually throws
            // here.
            cStream.FlushFinalBlock();
            return Encoding.UTF8.GetString(mStream.ToArray());
        }
        catch (System.Exception error)
        {
            return error.Message;
        }
    }
}
