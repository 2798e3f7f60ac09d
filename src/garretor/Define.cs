/*
 * Holds process-wide paths and shared state. It defines the config, OEM and log file paths in the
 * application directory, the OEM data loaded once from the OEM file, and the single Authorize
 * instance that the login forms fill. It also builds a per-soft-id data folder under the common
 * application data directory.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace garretor
{

    public class Define
    {
        public static string file_config = AppDomain.CurrentDomain.BaseDirectory + "config.ini";
        public static string file_oem = AppDomain.CurrentDomain.BaseDirectory + "cytavia.dll";
        public static string file_log = AppDomain.CurrentDomain.BaseDirectory + "exception.log";
        public static string oem_encrypt_key = "v?/(%$3~";
        /// <summary>
        /// Static initializers run in textual order, so OemInfo exists before file_db calls
        /// Path_softdata, which reads OemInfo.oemdata.SoftId.
        /// </summary>
        public static OEM OemInfo = new OEM(file_oem);
        public static Authorize authorize = new Authorize();
        public static string file_db = Path_softdata + @"\ac.dat";
        private static string softDataPath;
        internal static bool PathCheckEnabled = true;
        
        public static string Path_softdata
        {
            get
            {
                // The folder is computed and created on first access and then cached; for example,
                // soft id 12 gives CommonApplicationData\garretor\12.
                if (string.IsNullOrEmpty(softDataPath))
                {
                    softDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\garretor\" + OemInfo.oemdata.SoftId;
                    if (!Directory.Exists(softDataPath))
                    {
                        Directory.CreateDirectory(softDataPath);
                    }
                }
                return softDataPath;
            }
        }


        public static bool file_pathnamehas2
        {
            get
            {
                return PathCheckEnabled;
            }
        }

        //定义授权文件名
        public static string file_key
        {
            get
            {
                // The DES-encrypted soft id and ".dat" are appended straight onto Path_softdata,
                // with no separator between them.
                string str = Path_softdata + EncryptHelper.DESEncrypt(OemInfo.oemdata.SoftId.ToString()) + ".dat";
                return str;
            }
        }

    }
}
