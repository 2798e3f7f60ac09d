/*
 * Converts text between representations: Escape writes each UTF-16 code unit as a %uXXXX token,
 * Ascii returns the raw UTF-16 little-endian bytes, and ToSBC and ToDBC map the ASCII space and
 * printable characters to and from their full-width forms by a fixed offset. All methods are
 * static and keep no state.
 */
using System.Linq;
using System.Text;
using System.Web;

namespace garretor
{
    /// <summary>
    /// CodeHelper 的摘要说明。
    /// </summary>
    public class CodeHelper
    {
        #region Escape —— 转换成万国码编码
        /// <summary>
        /// 转换成万国码编码。
        /// 将所有字符转换为%uxxxx格式
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string Escape(string s)
        {
            StringBuilder sb = new StringBuilder();
            // UTF-16 little-endian gives two bytes per code unit, low byte first, so the loop
            // steps by 2 and prints bytes[i + 1] before bytes[i]; 'A' gives 0x41, 0x00 and becomes
            // %u0041.
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(s);
            for (int i = 0; i < bytes.Length; i += 2)
            {
                sb.Append("%u");
                sb.Append(bytes[i + 1].ToString("X2"));//高位
                sb.Append(bytes[i].ToString("X2"));//低位
            }
            return sb.ToString();
        }
        #endregion

        #region Ascii 字符串转字节数组
        /// <summary>
        ///  字符串转字节数组
        /// </summary>
        public static byte[] Ascii(string  str)
        {
            return System.Text.Encoding.Unicode.GetBytes(str);
        }
        #endregion

        #region ToSBC —— 转换为全角
        /// <summary>
        /// 转换为全角
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToSBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // Space (32) maps to the ideographic space 12288 rather than through the offset;
                // other printable ASCII from 33 to 126 moves up by 65248, so '!' (33) becomes
                // 65281.
                if (c[i] == 32)
                {
                    c[i] = (char)12288;
                    continue;
                }
                if (c[i] > 32 && c[i] < 127)
                {
                    c[i] = (char)(c[i] + 65248);
                }
            }
            return new string(c);
        }
        #endregion

        #region ToDBC —— 转换为半角
        /// <summary>
        /// 转换为半角
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToDBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                // Reverses ToSBC: only 65281 to 65374 shift down by 65248, 12288 becomes 32, and
                // every other character is kept as it is.
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }
        #endregion
    }
}
