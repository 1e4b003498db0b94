/*
 * Defines the records for scraped articles, titles, body text lines, delete queries and index
 * entries, each stored as a MongoDB document keyed by an _id member. Title and body records share
 * CorpusBase, whose key defaults to a hash of the text itself. Identical text therefore maps to
 * the same key unless a key was set explicitly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using MongoDB.Bson;

namespace Valnovan.Model.AppModel.App3010
{
    /// <summary>
    /// 文章模块
    /// </summary>
    [Serializable]
    public class SpiderArticle
    {
        /// <summary>
        /// ID
        /// </summary>
        public ObjectId _id { set; get; }
        
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { set; get; }

        /// <summary>
        /// 文章内容
        /// </summary>
        public string Content { set; get; }

        /// <summary>
        /// 来源
        /// </summary>
        public string Source { set; get; }

        /// <summary>
        /// 标签集合
        /// </summary>
        public HashSet<string> Tags { set; get; } = new HashSet<string>();

    }

    /// <summary>
    /// 语料库基类
    /// </summary>
    [Serializable]
    public class CorpusBase
    {
        private string id;

        /// <summary>
        /// Returns the assigned id when it is non-empty; otherwise the hash of Corpus is recomputed
        /// on every read, so editing Corpus changes the key until an explicit id is set. In that
        /// case Corpus must be non-null, because it is passed straight to the encoder.
        /// </summary>
        public string _id {
            set
            {
                id = value;
            }
            get
            {
                return string.IsNullOrEmpty(id) ? Md5(Corpus) : id;
            }
        }

        public string Corpus { set; get; }

        /// <summary>
        /// Encodes the text as GB2312, hashes the bytes with MD5 and writes each of the 16 result
        /// bytes as two lowercase hex digits, giving a 32-character string; a byte of 10 becomes
        /// "0a".
        /// </summary>
        public string Md5(string str)
        {
            var code = Encoding.GetEncoding("GB2312").GetBytes(str);
            var md5 = new MD5CryptoServiceProvider();
            return md5.ComputeHash(code).Aggregate("", (current, t) => current + t.ToString("x2")).ToLower();
        }
    }

    /// <summary>
    /// 标题模块
    /// </summary>
    [Serializable]
    public class SpiderTitle : CorpusBase
    {
        public bool ContainsTag { set; get; }
    }

    /// <summary>
    /// 正文模块
    /// </summary>
    [Serializable]
    public class SpiderCorpus : CorpusBase
    {
        public string Title { set; get; }

        public int Line { set; get; }

        public bool Combine { set; get; }

        /// <summary>
        /// Initialised so that Add works on a new instance without a null check.
        /// </summary>
        public HashSet<string> Tags { set; get; } = new HashSet<string>();
    }

    [Serializable]
    public class SpiderDelete
    {
        public ObjectId _id { set; get; }

        public string Query { set; get; }
    }

    [Serializable]
    public class SpiderIndex
    {
        public ObjectId RuleId { set; get; }

        public string ArticleId { set; get; }

        public HashSet<string> Tags { set; get; } = new HashSet<string>();

        public int UseCount { set; get; }

        public int Line { set; get; }

        public bool Combine { set; get; }

        /// <summary>
        /// Every new instance starts with _id 1 until a value is assigned.
        /// </summary>
        public long _id { set; get; } = 1;

        public int Length { set; get; }
    }
}
