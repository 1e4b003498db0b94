using System.Text.RegularExpressions;

namespace Tool.BaseClass
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 格式化标签: 去掉等号两边的空格, 单引号换成双引号
        /// </summary>
        /// <param name="str">标签文本</param>
        /// <returns></returns>
        public static string formatString(string str)
        {
            str = new Regex(@"([ ]*)=([ ]*)").Replace(str, "=");
            return str.Replace("'", "\"");
        }
    }
}
