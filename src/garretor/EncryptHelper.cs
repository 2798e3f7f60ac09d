/*
 * Groups static cryptographic helpers used by the client: AES and DES in both directions, Base64,
 * MD5 and SHA1 digests of bytes, strings or files, RSA through ClientHelpers, and hex conversion.
 * Each AES overload only turns its string or short arguments into key and vector bytes, then
 * funnels into AES_Transform, which fixes the sizes, mode and padding. The DES pair works on hex
 * strings: DESEncrypt emits upper-case hex through BinToHex and DESDecrypt reads it back through
 * HexToBin before calling DES_Transform. Nothing is cached; every call creates and disposes its
 * own cipher objects.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using AuthClient;

namespace garretor
{
    /// <summary>
    /// 加密
    /// </summary>
    public class EncryptHelper
    {
        #region AES

        #region AES解密
        /// <summary>
        /// AES密码解密
        /// </summary>
        /// <param name="Data">被解密的密文</param>
        /// <param name="Key">密钥</param>
        /// <returns>明文</returns>
        public static byte[] AES_Decrypt(Byte[] Data, String Key)
        {
            // The key string is taken as UTF-8 bytes and paired with the built-in 16-byte vector
            // below, the same one AES_Encrypt(Byte[], String) uses, so a shared key string is all
            // the two sides need.
            Byte[] bKey = Encoding.UTF8.GetBytes(Key);
            Byte[] bVector = new Byte[16] { 0xB4, 0xAF, 0xFC, 0xA4, 0xE3, 0xAA, 0x2A, 0x46, 0xD7, 0xEE, 0x1F, 0x93, 0x82, 0x07, 0xF5, 0x7A };

            return AES_Decrypt(Data, bKey, bVector);
        }

        public static byte[] AES_Decrypt(Byte[] Data, Byte[] Key)
        {
            // The key array is cloned, so later changes the caller makes to its own array do not
            // reach this call; the vector is the same built-in one as in the string overload.
            Byte[] bKey = (Byte[])Key.Clone();
            Byte[] bVector = new Byte[16] { 0xB4, 0xAF, 0xFC, 0xA4, 0xE3, 0xAA, 0x2A, 0x46, 0xD7, 0xEE, 0x1F, 0x93, 0x82, 0x07, 0xF5, 0x7A };

            return AES_Decrypt(Data, bKey, bVector);
        }

        /// <summary>
        /// AES密码解密
        /// </summary>
        /// <param name="Data">被解密的密文</param>
        /// <param name="Key">密钥</param>
        /// <param name="Vector">向量</param>
        /// <returns>明文</returns>
        public static byte[] AES_Decrypt(Byte[] Data, String Key, String Vector)
        {
            // Both key and vector are the UTF-8 bytes of the strings; AES_Transform later
            // zero-pads or cuts them, so a 10-character ASCII vector gains 6 zero bytes and a
            // 20-character one loses its last 4.
            Byte[] bKey = Encoding.UTF8.GetBytes(Key);
            Byte[] bVector = Encoding.UTF8.GetBytes(Vector);

            return AES_Decrypt(Data, bKey, bVector);
        }

        /// <summary>
        /// AES密码解密（CBC，PKCS7；密钥补零或截取为32字节，向量为16字节）
        /// </summary>
        /// <param name="Data">被解密的密文</param>
        /// <param name="Key">密钥</param>
        /// <param name="Vector">向量</param>
        /// <returns>明文</returns>
        public static byte[] AES_Decrypt(Byte[] Data, Byte[] Key, Byte[] Vector)
        {
            return AES_Transform(Data, Key, Vector, true);
        }
        #endregion

        #region AES加密
        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="Data">被加密的明文</param> 
        /// <param name="Key">密钥</param>
        /// <returns>密文</returns>
        public static byte[] AES_Encrypt(String Data, String Key)
        {
            // The text is encoded as UTF-8; decrypting the result and decoding it with UTF-8 gives
            // the original string back.
            byte[] DataBin =Encoding.UTF8.GetBytes(Data);
            return AES_Encrypt(DataBin, Key);
        }
        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="Data">被加密的明文</param> 
        /// <param name="Key">密钥</param>
        /// <returns>密文</returns>
        public static byte[] AES_Encrypt(Byte[] Data, String Key)
        {
            // Uses the same built-in vector as AES_Decrypt(Byte[], String), which is what lets the
            // two round-trip with only a shared key string.
            Byte[] bKey = Encoding.UTF8.GetBytes(Key);
            Byte[] bVector = new Byte[16] { 0xB4, 0xAF, 0xFC, 0xA4, 0xE3, 0xAA, 0x2A, 0x46, 0xD7, 0xEE, 0x1F, 0x93, 0x82, 0x07, 0xF5, 0x7A };

            return AES_Encrypt(Data, bKey, bVector);
        }

        public static byte[] AES_Encrypt(Byte[] Data, Byte[] Key)
        {
            Byte[] bKey = (Byte[])Key.Clone();
            Byte[] bVector = new Byte[16] { 0xB4, 0xAF, 0xFC, 0xA4, 0xE3, 0xAA, 0x2A, 0x46, 0xD7, 0xEE, 0x1F, 0x93, 0x82, 0x07, 0xF5, 0x7A };

            return AES_Encrypt(Data, bKey, bVector);
        }

        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="Data">被加密的明文</param>
        /// <param name="Key">密钥</param>
        /// <param name="Vector">向量</param>
        /// <returns>密文</returns>
        public static byte[] AES_Encrypt(Byte[] Data, String Key, String Vector)
        {
            Byte[] bKey = Encoding.UTF8.GetBytes(Key);
            Byte[] bVector = Encoding.UTF8.GetBytes(Vector);

            return AES_Encrypt(Data, bKey, bVector);
        }

        /// <summary>
        /// AES加密（CBC，PKCS7；密钥补零或截取为32字节，向量为16字节）
        /// </summary>
        /// <param name="Data">被加密的明文</param>
        /// <param name="Key">密钥</param>
        /// <param name="Vector">向量</param>
        /// <returns>密文</returns>
        public static byte[] AES_Encrypt(Byte[] Data, Byte[] Key, Byte[] Vector)
        {
            return AES_Transform(Data, Key, Vector, false);
        }

        /// <summary>
        /// Common body of every AES overload. The key is copied into a 32-byte buffer, so a shorter
        /// key is right-padded with zeros and a longer one is cut: a 16-byte key becomes its 16
        /// bytes plus 16 zeros and always runs as AES-256. The vector is fixed to 16 bytes the same
        /// way.
        /// </summary>
        private static byte[] AES_Transform(Byte[] Data, Byte[] Key, Byte[] Vector, bool decrypt)
        {
            Byte[] bKey = new Byte[32];
            Array.Copy(Key, bKey, Math.Min(Key.Length, bKey.Length));
            Byte[] bVector = new Byte[16];
            Array.Copy(Vector, bVector, Math.Min(Vector.Length, bVector.Length));
            // Rijndael's default 128-bit block matches the 16-byte vector, which keeps the output
            // AES-compatible.
            using (Rijndael aes = Rijndael.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                // The direction flag picks the decryptor or the encryptor; both use CBC with
                // PKCS7, so ciphertext length is always a multiple of 16 and encrypting exactly 16
                // bytes yields 32.
                using (ICryptoTransform transform = decrypt ? aes.CreateDecryptor(bKey, bVector) : aes.CreateEncryptor(bKey, bVector))
                {
                    // TransformFinalBlock handles the whole input in one call, adding padding on
                    // encrypt and stripping it on decrypt; ciphertext whose length is not a
                    // multiple of 16, or whose padding does not check out after decryption, raises
                    // a CryptographicException that is not caught here.
                    return transform.TransformFinalBlock(Data, 0, Data.Length);
                }
            }
        }
        #endregion

        #endregion

        #region Base64编码与解码
        /// <summary>
        /// Base64编码
        /// </summary>
        /// <param name="data">原始数据</param>
        /// <returns>编码后的字符串</returns>
        public static String Base64_Encoding(byte[] data)
        {
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Base64编码
        /// </summary>
        /// <param name="str">原始字符串</param>
        /// <param name="encoding">字符编码方式</param>
        /// <returns>编码后的字符串</returns>
        public static String Base64_Encoding(String str, Encoding encoding)
        {
            return Base64_Encoding(encoding.GetBytes(str));
        }

        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="HashStr">Base64</param>
        /// <returns>原始数据</returns>
        public static Byte[] Base64_Decoding(String HashStr)
        {
            // Throws FormatException on input that is not valid Base64; nothing here catches it.
            return Convert.FromBase64String(HashStr);
        }

        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="HashStr">Base64编码后的字符串</param>
        /// <param name="encoding">字符编码方式</param>
        /// <returns>原始字符串</returns>
        public static String Base64_Decoding(String HashStr, Encoding encoding)
        {
            // The encoding must match the one given to Base64_Encoding(String, Encoding),
            // otherwise the same bytes decode to different text.
            return encoding.GetString(Base64_Decoding(HashStr));
        }
        #endregion

        #region MD5编码
        #region MD5字符串编码

        /// <summary>
        /// MD5编码
        /// </summary>
        /// <param name="data">原始数据</param>
        /// <returns>32位MD5</returns>
        public static Byte[] MD5(Byte[] data)
        {
            // MD5 always yields 16 bytes, which BinToHex turns into the 32 hex characters named in
            // the summaries.
            MD5 md5 = new MD5CryptoServiceProvider();

            return md5.ComputeHash(data);
        }

        /// <summary>
        /// MD5编码
        /// </summary>
        /// <param name="str">原始字符串</param>
        /// <param name="encoding">字符编码方式</param>
        /// <returns>32位MD5</returns>
        public static Byte[] MD5(String str, Encoding encoding)
        {
            // StrToBin substitutes the platform default encoding when encoding is null, so the
            // same string can hash differently on machines with different defaults.
            return MD5(StrToBin(str, encoding));
        }

        /// <summary>
        /// MD5编码
        /// </summary>
        /// <param name="data">原始数据</param>
        /// <param name="Upper">大写True/小写False</param>
        /// <returns>32位MD5</returns>
        public static String MD5(Byte[] data, Boolean Upper)
        {
            return BinToHex(MD5(data), Upper);
        }

        /// <summary>
        /// MD5编码
        /// </summary>
        /// <param name="str">原始字符串</param>
        /// <param name="encoding">字符编码方式</param>
        /// <param name="Upper">大写True/小写False</param>
        /// <returns>32位MD5</returns>
        public static String MD5(String str, Encoding encoding, Boolean Upper)
        {
            return MD5(StrToBin(str, encoding), Upper);
        }
        #endregion

        #region MD5文件编码

        /// <summary>
        /// 32位MD5编码
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>32位MD5</returns>
        public static Byte[] MD5_File(String path)
        {
            // The file is opened read-only with FileShare.Read, so other readers are not blocked,
            // and the stream is hashed as it is read rather than loaded whole; a missing file
            // throws FileNotFoundException to the caller.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                return md5.ComputeHash(fs);
            }
        }

        /// <summary>
        /// 32位MD5编码
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="Upper">大写True/小写False</param>
        /// <returns>32位MD5</returns>
        public static String MD5_File(String path, Boolean Upper)
        {
            return BinToHex(MD5_File(path), Upper);
        }
        #endregion
        #endregion


        /// <summary>
        /// RSA解密
        /// </summary>
        /// <param name="base64code">解码值</param>
        /// <param name="Key">密钥</param>
        /// <returns></returns>
        public static string RSA_Decrypt(string base64code, string Key)
        {
            // Any failure, whether a malformed XML key, bad Base64, a key without private parts or
            // a failed decryption, is written to the console and turned into an empty string, so
            // callers cannot tell failure from an empty plaintext.
            try
            {
                UnicodeEncoding ByteConverter = new UnicodeEncoding();
                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {
                    RSA.FromXmlString(Key);
                    byte[] encryptionString1 = Convert.FromBase64String(base64code);
                    // ExportParameters(true) asks for the private parameters, so Key must be an
                    // XML key that includes them; a public-only key throws here and ends in the
                    // catch.
                    RSAParameters Mrsap = RSA.ExportParameters(true);
                    byte[] _txt = ClientHelpers.RsaDecrypt(false, Mrsap, encryptionString1);
                    // The plaintext bytes are read as UTF-16, matching RSA_Encrypt, which encodes
                    // its input with UnicodeEncoding.
                    return ByteConverter.GetString(_txt);
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                return "";
            }
        }

        /// <summary>
        /// RSA加密
        /// </summary>
        /// <param name="toEncryptString"></param>
        /// <param name="Key">密钥</param>
        /// <returns></returns>
        public static string RSA_Encrypt(string toEncryptString, string Key)
        {
            try
            {
                UnicodeEncoding ByteConverter = new UnicodeEncoding();
                // The input is encoded as UTF-16 so that RSA_Decrypt can decode it with the same
                // encoding.
                byte[] _txt = ByteConverter.GetBytes(toEncryptString);
                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {
                    RSA.FromXmlString(Key);
                    // Only the public parameters are exported, so a public-only XML key is enough
                    // for encryption; the ciphertext is returned as Base64, the form RSA_Decrypt
                    // expects.
                    return Base64_Encoding(ClientHelpers.RsaEncrypt(RSA.ExportParameters(false), _txt, false));
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                return "";
            }
        }

        #region SHA1编码

        #region SHA1字符串编码

        /// <summary>
        /// SHA1编码
        /// </summary>
        /// <param name="data">原始数据</param>
        /// <returns>40位SHA1</returns>
        public static Byte[] SHA1(Byte[] data)
        {

            // SHA1 always yields 20 bytes, which become 40 hex characters after BinToHex.
            SHA1 sha = new SHA1CryptoServiceProvider();

            return sha.ComputeHash(data);
        }

        /// <summary>
        /// SHA1编码
        /// </summary>
        /// <param name="str">原始字符串</param>
        /// <param name="encoding">字符编码方式</param>
        /// <returns>40位SHA1</returns>
        public static Byte[] SHA1(String str, Encoding encoding)
        {
            return SHA1(StrToBin(str, encoding));
        }

        /// <summary>
        /// SHA1编码
        /// </summary>
        /// <param name="data">原始数据</param>
        /// <param name="Upper">大写True/小写False</param>
        /// <returns>40位SHA1</returns>
        public static String SHA1(Byte[] data, Boolean Upper)
        {
            return BinToHex(SHA1(data), Upper);
        }

        /// <summary>
        /// SHA1编码
        /// </summary>
        /// <param name="str">原始字符串</param>
        /// <param name="encoding">字符编码方式</param>
        /// <param name="Upper">大写True/小写False</param>
        /// <returns>40位SHA1</returns>
        public static String SHA1(String str, Encoding encoding, Boolean Upper)
        {
            return SHA1(StrToBin(str, encoding), Upper);
        }
        #endregion

        #region SHA1文件编码

        /// <summary>
        /// SHA1编码
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>40位SHA1</returns>
        public static Byte[] SHA1_File(String path)
        {
            // Opened and hashed the same way as MD5_File: shared read access, streamed input, and
            // FileNotFoundException on a missing path.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                SHA1 sha = new SHA1CryptoServiceProvider();
                return sha.ComputeHash(fs);
            }
        }

        /// <summary>
        /// SHA1编码
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="Upper">大写True/小写False</param>
        /// <returns>40位SHA1</returns>
        public static String SHA1_File(String path, Boolean Upper)
        {
            return BinToHex(SHA1_File(path), Upper);
        }
        #endregion

        #endregion
        

        #region 其他工具 

        #region DES加密解密

        #region DES可逆字符加解密
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public static String DESEncrypt(String Text)
        {
            // Uses a fixed built-in key string, the same one DESDecrypt(String) uses, so these two
            // overloads round-trip only with each other or with a caller passing that same string.
            return DESEncrypt(Text, "DES_KEY_PLACEHOLDER");
        }

        public static String DESDecrypt(String Text)
        {
            return DESDecrypt(Text, "DES_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// DES加密，密钥与向量取自密钥字符串的前8个字节
        /// </summary>
        /// <param name="Text">明文</param>
        /// <param name="sKey">密钥</param>
        /// <returns>十六进制密文</returns>
        public static String DESEncrypt(String Text, String sKey)
        {
            // The plain text is UTF-8 encoded, transformed, and returned as upper-case hex, two
            // characters per byte.
            return BinToHex(DES_Transform(Encoding.UTF8.GetBytes(Text), sKey, false), true);
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="Text">十六进制密文</param>
        /// <param name="sKey">密钥</param>
        /// <returns>明文</returns>
        public static String DESDecrypt(String Text, String sKey)
        {
            // Expects hex as produced by DESEncrypt; HexToBin returns null for null or empty
            // input, and malformed hex throws FormatException before any decryption happens.
            return Encoding.UTF8.GetString(DES_Transform(HexToBin(Text), sKey, true));
        }

        /// <summary>
        /// Only the first 8 UTF-8 bytes of sKey are used and a shorter key is zero-padded, so keys
        /// sharing their first 8 bytes behave alike: "abcdefghXYZ" and "abcdefgh" give identical
        /// output. The same 8 bytes are cloned as the vector, and both the cipher instance and the
        /// transform are disposed after the single TransformFinalBlock call.
        /// </summary>
        private static byte[] DES_Transform(Byte[] Data, String sKey, bool decrypt)
        {
            Byte[] bKey = new Byte[8];
            Byte[] keyBytes = Encoding.UTF8.GetBytes(sKey);
            Array.Copy(keyBytes, bKey, Math.Min(keyBytes.Length, bKey.Length));
            using (App.Crypto.ReflectedCipherInstance cipher = new App.Crypto.ReflectedCipherInstance())
            using (ICryptoTransform transform = ClientHelpers.CreateCryptoTransform(bKey, (Byte[])bKey.Clone(), decrypt, cipher))
            {
                return transform.TransformFinalBlock(Data, 0, Data.Length);
            }
        }

        #endregion

        #endregion
        #region 二进制编码
        /// <summary>
        /// 二进制编码为十六进制字符串
        /// </summary>
        /// <param name="buffer">数据</param>
        /// <param name="Upper">大写True/小写False</param>
        /// <returns>十六进制字符串</returns>
        public static String BinToHex(Byte[] buffer, Boolean Upper)
        {
            // Each byte is written as two lower-case hex digits and the case is then set once on
            // the whole string: { 0x0A, 0xFF } gives "0aff" or "0AFF". A null buffer ends in the
            // catch and yields an empty string.
            try
            {
                StringBuilder Hash = new StringBuilder();
                for (int i = 0; i < buffer.Length; i++)
                {
                    Hash.Append(buffer[i].ToString("x2"));
                }
                if (Upper)
                {
                    return Hash.ToString().ToUpper();
                }
                else
                {
                    return Hash.ToString().ToLower();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 字符串编码为Bin
        /// </summary>
        /// <param name="Str">源字符串</param>
        /// <param name="encoding">字符集编码(默认Encoding.Default)</param>
        /// <returns></returns>
        public static Byte[] StrToBin(String Str, Encoding encoding)
        {
            // A null encoding falls back to Encoding.Default, which depends on the platform and
            // machine settings.
            if (encoding == null)
            {
                encoding = Encoding.Default;
            }
            return encoding.GetBytes(Str);
        }


        /// <summary>
        /// 十六进制字符串解码为二进制
        /// </summary>
        /// <param name="Hex">十六进制字符串</param>
        /// <returns>原始字符串</returns>
        public static Byte[] HexToBin(String Hex)
        {
            // Null or empty input returns null rather than an empty array, so callers must check
            // the result before using it.
            Byte[] Result = null;
            if (Hex != null && Hex != "")
            {
                // An odd-length string gets a leading zero so it splits into whole bytes: "abc"
                // becomes "0abc" and decodes to { 0x0A, 0xBC }.
                if (Hex.Length % 2 == 1)
                {
                    Hex = "0" + Hex;
                }
                List<string> length = CharVal.SplitLength(Hex, 2);
                Result = new Byte[length.Count];
                for (int i = 0; i < length.Count; i++)
                {
                    // Each two-character piece is parsed as hexadecimal; upper and lower case both
                    // parse, and any other character throws FormatException.
                    Result[i] = Byte.Parse(length[i], System.Globalization.NumberStyles.HexNumber);
                }
            }
            return Result;
        }
        #endregion


        #endregion

    }
}
