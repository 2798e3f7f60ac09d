using System.Collections.Generic;

namespace garretor
{
    public class CharVal
    {
        /// <summary>
        /// 按长度切分字符串
        /// </summary>
        /// <param name="str">源字符串</param>
        /// <param name="length">每段长度</param>
        /// <returns>依次切出的各段，最后一段可能较短</returns>
        public static List<string> SplitLength(string str, int length)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < str.Length; i += length)
            {
                list.Add(str.Substring(i, System.Math.Min(length, str.Length - i)));
            }
            return list;
        }
    }
}
