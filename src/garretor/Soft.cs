/*
 * Static helpers shared across the program. They read and write the config INI at
 * Define.file_config, append timestamped lines to the exception log, and send an authorization id
 * with this machine's MAC address to the service's OffLine method.
 */
using DevComponents.DotNetBar;
using System;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Windows.Forms;
namespace garretor
{
    public class Soft
    {
        private static object logLock = new object();

        /// <summary>
        /// A new INIFile is created on each call, so every read sees the file as it is at that
        /// moment.
        /// </summary>
        public static string IniRead(string section, string key)
        {
            INIFile file = new INIFile(Define.file_config);
            return file.IniReadValue(section, key);
        }

        public static void IniWrite(string section, string key, string value)
        {
            INIFile file = new INIFile(Define.file_config);
            file.IniWriteValue(section, key, value);
        }

        public static void LogWrite(string logtext)
        {
            // The lock makes appends from threads in this process run one at a time. Any write
            // failure is swallowed, so logging never throws to the caller.
            lock (logLock)
            {
                try
                {
                    using (FileStream stream = new FileStream(Define.file_log, FileMode.Append, FileAccess.Write))
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        // Each line is the local time in yyyy-MM-dd HH:mm:ss form, one space, then
                        // the text.
                        string[] textArray1 = new string[] { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), " ", logtext };
                        string str = string.Concat(textArray1);
                        writer.WriteLine(str);
                        writer.Close();
                        stream.Close();
                    }
                }
                catch
                {
                }
            }
        }

        public static void SoftUpdate(int soft_id, int soft_localversion)
        {
            string str = string.Format("{0} {1} {2}", soft_id, HttpUtility.UrlEncode(Process.GetCurrentProcess().ProcessName), HttpUtility.UrlEncode(Application.ExecutablePath));
            int last_version = Define.authorize.last_version;
        }

        public static string OffLine(long authorize_id)
        {
            try
            {
                ws_soft_l.SoftService soft = new ws_soft_l.SoftService();
                // Unlike the forms' JoinAndEncrypt, this builds "id|mac" and DES-encrypts it
                // directly; for example, id 42 becomes "42|" followed by the MAC address.
                string parameter = EncryptHelper.DESEncrypt(string.Format("{0}|{1}", authorize_id, RegisterHelper.GetNetCardMacAddress()));
                string str2 = soft.OffLine(parameter);
                return str2;
            }
            catch (Exception exception)
            {
                // The exception is logged and an empty string is returned, so an empty result
                // means either a failure or an empty reply.
                LogWrite(exception.ToString());
                return string.Empty;
            }
        }
    }


}
