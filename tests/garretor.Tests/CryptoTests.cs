using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using AuthClient;
using Xunit;

namespace garretor.Tests
{
    public class CryptoTests : HostedTest
    {
        [Fact]
        public void AesRoundTripWithTheOemKey()
        {
            byte[] plain = Encoding.UTF8.GetBytes("<oem><string name=\"SoftId\">1</string></oem>");
            byte[] cipher = EncryptHelper.AES_Encrypt(plain, Define.oem_encrypt_key);

            // Only the leading bytes are compared, because padding can make the cipher longer than
            // the plain text.
            Assert.NotEqual(plain, cipher.Take(plain.Length).ToArray());
            Assert.Equal(plain, EncryptHelper.AES_Decrypt(cipher, Define.oem_encrypt_key));
            // Decrypting with a wrong key must fail loudly instead of giving back garbage.
            Assert.ThrowsAny<CryptographicException>(() => EncryptHelper.AES_Decrypt(cipher, "another!"));
        }

        [Fact]
        public void DesRoundTripThroughJoinAndSplit()
        {
            string[] fields = { "1001", "用户", "", "AA:BB:CC:DD:EE:FF" };
            string sent = ClientHelpers.JoinAndEncrypt(fields);

            // The joined fields travel as upper-case hex.
            Assert.Matches("^[0-9A-F]+$", sent);
            Assert.Equal(fields, ClientHelpers.DecryptAndSplit(sent));
            Assert.NotEqual(sent, EncryptHelper.DESEncrypt("1001|用户||AA:BB:CC:DD:EE:FF", "otherkey"));
        }

        [Fact]
        public void HexToBinReadsWhatBinToHexWrites()
        {
            byte[] data = { 0x00, 0x7f, 0x80, 0xff, 0x1a };

            Assert.Equal("007f80ff1a", EncryptHelper.BinToHex(data, false));
            Assert.Equal(data, EncryptHelper.HexToBin(EncryptHelper.BinToHex(data, true)));
            // An odd-length string is read as if a leading 0 were there: "abc" becomes 0x0a, 0xbc.
            // An empty string gives null.
            Assert.Equal(new byte[] { 0x0a, 0xbc }, EncryptHelper.HexToBin("abc"));
            Assert.Null(EncryptHelper.HexToBin(""));
        }

        [Fact]
        public void Md5AndSha1OfAKnownInput()
        {
            // The last argument picks the case of the hex: false gives lower case, true gives
            // upper case.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", EncryptHelper.MD5("abc", Encoding.ASCII, false));
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", EncryptHelper.SHA1("abc", Encoding.ASCII, true));
        }

        [Fact]
        public void RsaEncryptThenDecrypt()
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
            string cipher = EncryptHelper.RSA_Encrypt("授权 OK", rsa.ToXmlString(false));

            Assert.Equal("授权 OK", EncryptHelper.RSA_Decrypt(cipher, rsa.ToXmlString(true)));
            // With only the public key, decrypting gives "" instead of throwing.
            Assert.Equal("", EncryptHelper.RSA_Decrypt(cipher, rsa.ToXmlString(false)));
        }

        [Fact]
        public void FullAndHalfWidthAndEscape()
        {
            // A space maps to the ideographic space U+3000. ToDBC leaves characters without a
            // half-width form, such as 中, unchanged.
            Assert.Equal("ａ　Ｂ１", CodeHelper.ToSBC("a B1"));
            Assert.Equal("a B1中", CodeHelper.ToDBC("ａ　Ｂ１中"));
            Assert.Equal("%u4E2D%u0041", CodeHelper.Escape("中A"));
        }
    }
}
