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
        /// <returns>截取后的字符串</returns>
        public static string StringTruncat(string oldStr, int maxLength, string endWith, out int lastLength)
        {
            string k = @"[\u4e00-\u9fa5]";
            int c = 0;
            oldStr = System.Web.HttpUtility.HtmlEncode(oldStr);
            // 中文字符求截取长度
            Regex rx = new Regex(k);
            if (rx.IsMatch(oldStr))
            {
                string newStr = "";
                var collson = rx.Matches(oldStr);
                foreach (var item in collson)
                {
                    c += 1;
                    newStr += item.ToString();
                }
                lastLength = c > 0 ? c : 0;
                return newStr + endWith;
            }

            lastLength = c > 0 ? c : 0;
            return oldStr;
        }
    }
}
