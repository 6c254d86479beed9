/*
 * HTML-encodes a string, then cuts it to a width where each CJK ideograph counts twice, appending
 * endWith only when text is cut and reporting the kept length.
 */
using System.Text.RegularExpressions;

namespace Utils
{
    public class StringOpertor
    {
        /// <summary>
        /// 截取字符串
        /// </summary>
        /// <param name="oldStr">原始字符串</param>
        /// <param name="maxLength">最大长度</param>
        /// <param name="endWith">结尾追加</param>
        /// <param name="lastLength">截取长度</param>
        /// <returns>截取后的字符串</returns>
        public static string StringTruncat(string oldStr, int maxLength, string endWith, out int lastLength)
        {
            string k = @"[\u4e00-\u9fa5]";
            int c = maxLength;
            // Encoding happens before measuring, so entities such as "&amp;" count by their
            // encoded length.
            oldStr = System.Web.HttpUtility.HtmlEncode(oldStr);
            // 中文字符求截取长度
            Regex rx = new Regex(k);
            if (rx.IsMatch(oldStr))
            {
                var matches = rx.Matches(oldStr);
                foreach (Match item in matches)
                {
                    // 中文字符按两个长度计，放不下时从它截断
                    if (item.Index >= c - 1)
                    {
                        c = System.Math.Min(c, item.Index);
                        break;
                    }
                    c -= 1;
                }
            }

            lastLength = c > 0 ? c : 0;
            return lastLength < oldStr.Length ? oldStr.Substring(0, lastLength) + endWith : oldStr;
        }
    }
}
