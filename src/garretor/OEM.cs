/*
 * Loads branding data from an AES-encrypted file: the constructor reads the whole file, decrypts
 * it with Define.oem_encrypt_key, then hands the result to ClientHelpers.DeserializeOem and
 * ClientHelpers.LoadOemData, which fill oemdata and the string and image tables exposed by
 * Dic_string and Dic_image.
 */
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using AuthClient;

namespace garretor
{
    public class OEM
    {
        public OEMData oemdata;

        internal Dictionary<string, string> StringTable = new Dictionary<string, string>();
        public Dictionary<string, string> Dic_string
        {
            get
            {
                return this.StringTable;
            }
        }

        internal Dictionary<string, Image> ImageTable = new Dictionary<string, Image>();
        public Dictionary<string, Image> Dic_image
        {
            get
            {
                return this.ImageTable;
            }
        }

        public OEM(string file_oem)
        {
            byte[] btOEM = null;
            // A missing file returns before decryption and loading, leaving both tables empty.
            if (!File.Exists(file_oem)) { return; }
            FileStream fsOEM = new FileStream(file_oem, FileMode.Open, FileAccess.Read);
            btOEM = new byte[fsOEM.Length];
            fsOEM.Read(btOEM, 0, btOEM.Length);//转换数组
            fsOEM.Close();

            byte[] btXml = null;
            try
            {
                btXml = EncryptHelper.AES_Decrypt(btOEM, Define.oem_encrypt_key);
            }
            catch { }
            // A failed decryption is swallowed, so btXml stays null and that null is what reaches
            // DeserializeOem.
            ClientHelpers.DeserializeOem(this, btXml);

            //解析OEM文件
            ClientHelpers.LoadOemData(this);
        }

        public bool Is_offical
        {
            get
            {
                // A blank OEMUser counts as the official build, as does the exact name "garretor".
                if (this.oemdata.OEMUser == "garretor" || string.IsNullOrEmpty(oemdata.OEMUser))
                {
                    return true;
                }
                return false;
            }
        }

    }
}
