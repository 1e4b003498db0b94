/*
 * Stores one page's URL, title, source, Used flag and length. Title and Html start empty, and _id
 * falls back to an MD5 of Url when no id is set.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Valnovan.Model.AppModel.App3010
{
    [Serializable]
    public class SpiderWebSite
    {
        public SpiderWebSite()
        {
            Title = "";
            Html = "";
        }
        private string id;
        /// <summary>
        /// 编号
        /// </summary>
        public string _id
        {
            get
            {
                if (!string.IsNullOrEmpty(id))
                {
                    return id;
                }
                // The fallback is computed on each read and not stored; a null Url makes the
                // encoding step throw.
                return Md5(Url);
            }
            set { this.id = value; }
        }
        /// <summary>
        /// 网址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 源代码
        /// </summary>
        public string Html { get; set; }
        /// <summary>
        /// 线程对应林牌子
        /// </summary>
        public bool Used { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        public Int64 Length { get; set; }
        public string Md5(string str)
        {
            // The bytes come from the GB2312 code page, so a URL containing non-ASCII characters
            // hashes differently than it would under another encoding.
            var buffer = System.Text.Encoding.GetEncoding("GB2312").GetBytes(str);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            //哈希运算
            var hash = md5.ComputeHash(buffer);
            // Each of the 16 hash bytes becomes two lowercase hex digits, giving 32 characters in
            // all; for example, 0x0A then 0xFF gives "0aff".
            string res = hash.Aggregate("", (current, t) => current + t.ToString("x2"));
            return res.ToLower();
        }
    }
}
