using System.Text;
using AuthClient;

namespace garretor
{
    /// <summary>
    /// INI配置文件读写
    /// </summary>
    public class INIFile
    {
        public string path;

        public INIFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            ClientHelpers.WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// Passes "" as the default for a missing key, and the 1024-character buffer bounds the
        /// value that is read.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(1024);
            ClientHelpers.GetPrivateProfileString2(Section, Key, "", temp, temp.Capacity, this.path);
            return temp.ToString();
        }
    }
}
