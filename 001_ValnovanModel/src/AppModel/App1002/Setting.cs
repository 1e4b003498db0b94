/*
 * Holds the settings that the Description attribute tags App1002: word collections for titles and
 * content, symbol sets, output and input paths, sizing ranges, counts, and flags for inserting
 * keywords, titles and content. Each property with a private field pairs that field with a getter
 * that substitutes a built-in default when the stored value is null, empty or out of range.
 * Setters store anything unchecked, so validation happens only on read. The collections and
 * booleans are plain auto-properties and have no fallback.
 */
using Valnovan.Model.DataModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Valnovan.Model.AppModel.App1002
{
    [Serializable]
    [Description("App1002")]
    public class Setting
    {
        /// <summary>
        /// 长尾词库
        /// </summary>
        public Collection TitleCollection { get; set; }
        /// <summary>
        /// 内容词库
        /// </summary>
        public Collection ContentCollection { get; set; }
        /// <summary>
        /// 是否持续生成
        /// </summary>
        public bool IsForever { get; set; }
        /// <summary>
        /// 包含中间符号
        /// </summary>
        public bool IsContainsP { get; set; }

        /// <summary>
        /// The getter treats null and empty alike, so assigning "" makes CenterSymbol read back the
        /// same default set as this initializer; an empty symbol set can never be read out.
        /// </summary>
        private string _centersymbol = ",.;，。；";
        /// <summary>
        /// 中间符号
        /// </summary>
        public string CenterSymbol
        {
            get
            {
                if (!string.IsNullOrEmpty(_centersymbol))
                {
                    return _centersymbol;
                }
                return ",.;，。；";
            }
            set { _centersymbol = value; }
        }
        /// <summary>
        /// 结尾符号
        /// </summary>
        private string _lastsymbol = ".。";
        public string LastSymbol
        {
            get
            {
                // Same rule as CenterSymbol: a null or empty field reads back as the two-character
                // default.
                if (!string.IsNullOrEmpty(_lastsymbol))
                {
                    return _lastsymbol;
                }
                return ".。";
            }
            set { _lastsymbol = value; }
        }
        /// <summary>
        /// 输出路径
        /// </summary>
        private string _pathoutput = Path.Combine(Environment.CurrentDirectory, "Articles");
        public string PathOutput
        {
            get
            {
                if (!string.IsNullOrEmpty(_pathoutput))
                {
                    return _pathoutput;
                }
                // This fallback uses the current directory at read time, while the field
                // initializer used it at construction, so the two can differ if the working
                // directory changes in between.
                return Path.Combine(Environment.CurrentDirectory, "Articles");
            }
            set { _pathoutput = value; }
        }
        /// <summary>
        /// 标题词
        /// </summary>
        private Value _title = new Value { Minimum = 5, Maximum = 10 };
        public Value Title
        {
            get
            {
                // A null field yields a new 5-to-10 Value on every read that is never stored, so
                // editing Minimum or Maximum on that returned object is lost; assign through the
                // setter to keep changes. Paragraph, SentenceCount, SentenceLength, Corpus,
                // TitleCount and ContentCount work the same way.
                return _title ?? new Value { Minimum = 5, Maximum = 10 };
            }
            set { _title = value; }
        }
        /// <summary>
        /// 段落数
        /// </summary>
        private Value _paragraph = new Value { Minimum = 5, Maximum = 10 };
        public Value Paragraph
        {
            get
            {
                return _paragraph ?? new Value { Minimum = 5, Maximum = 10 };
            }
            set { _paragraph = value; }
        }
        /// <summary>
        /// 每段句子数
        /// </summary>
        private Value _sentencecount = new Value { Minimum = 5, Maximum = 10 };
        public Value SentenceCount
        {
            get
            {
                return _sentencecount ?? new Value { Minimum = 5, Maximum = 10 };
            }
            set { _sentencecount = value; }
        }
        /// <summary>
        /// 每句字数
        /// </summary>
        private Value _sentencelength = new Value { Minimum = 5, Maximum = 10 };
        public Value SentenceLength
        {
            get
            {
                return _sentencelength ?? new Value { Minimum = 5, Maximum = 10 };
            }
            set { _sentencelength = value; }
        }
        /// <summary>
        /// 生成数量
        /// </summary>
        private int _createCount = 100000;
        public int CreateCount
        {
            get
            {
                // Only 1 to 1,000,000 passes. For example, a stored 0 or 2,000,000 reads as
                // 100000, while the field itself keeps the out-of-range value.
                if (_createCount >= 1 && _createCount <= 1000000)
                {
                    return _createCount;
                }
                return 100000;
            }
            set { _createCount = value; }
        }

        /// <summary>
        /// 选择内容库
        /// </summary>
        public Collection InputCollection { get; set; }
        /// <summary>
        /// 输入路径
        /// </summary>
        private string _pathinput = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        public string PathInput
        {
            get
            {
                if (!string.IsNullOrEmpty(_pathinput))
                {
                    return _pathinput;
                }
                // When the field is null or empty, the Desktop folder is looked up again on each
                // read.
                return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            set { _pathinput = value; }
        }
        /// <summary>
        /// 插入类型
        /// </summary>
        private int _insertType = 1;
        public int InsertType
        {
            get
            {
                // Values outside 1 to 3 read as 1; for example, setting 4 reads back 1.
                if (_insertType >= 1 && _insertType <= 3)
                {
                    return _insertType;
                }
                return 1;
            }
            set { _insertType = value; }
        }
        /// <summary>
        /// 最长插入长度
        /// </summary>
        private int _maxCount = 1000000;
        public int MaxCount
        {
            get
            {
                // The accepted range is 1 to 5,000,000; anything else, including a negative value,
                // reads as 1000000.
                if (_maxCount >= 1 && _maxCount <= 5000000)
                {
                    return _maxCount;
                }
                return 1000000;
            }
            set { _maxCount = value; }
        }
        /// <summary>
        /// 插入密度(重复度)
        /// </summary>
        private Value _corpus = new Value { Minimum = 5, Maximum = 100 };
        public Value Corpus
        {
            get
            {
                // Corpus defaults to 5 to 100, a wider range than the 5-to-10 sizing values above.
                return _corpus ?? new Value { Minimum = 5, Maximum = 100 };
            }
            set { _corpus = value; }
        }
        /// <summary>
        /// 是否插入关键词
        /// </summary>
        public bool IsInsertKey { get; set; }
        /// <summary>
        /// 是否插入标题
        /// </summary>
        public bool IsInsertTitle { get; set; }
        /// <summary>
        /// 标题插入位置
        /// </summary>
        public InsertPosition TitlePosition { get; set; }
        /// <summary>
        /// 标题插入数量
        /// </summary>
        private Value _titleCount = new Value { Minimum = 1, Maximum = 2 };
        public Value TitleCount
        {
            get
            {
                // The default insert count range is 1 to 2; ContentCount uses the same fallback.
                return _titleCount ?? new Value { Minimum = 1, Maximum = 2 };
            }
            set { _titleCount = value; }
        }
        /// <summary>
        /// 插入文章内容
        /// </summary>
        public bool IsInsertContent { get; set; }
        /// <summary>
        /// 文章插入位置
        /// </summary>
        public InsertPosition ContentPosition { get; set; }
        /// <summary>
        /// 文章插入数量
        /// </summary>
        Value _contentCount = new Value { Minimum = 1, Maximum = 2 };
        public Value ContentCount
        {
            get
            {
                return _contentCount ?? new Value { Minimum = 1, Maximum = 2 };
            }
            set { _contentCount = value; }
        }
        /// <summary>
        /// 文章首尾相连
        /// </summary>
        public bool IsLinked { get; set; }
        /// <summary>
        /// 结果写入中央库
        /// </summary>
        public bool IsSyschMainDb { get; set; }

        /// <summary>
        /// 标题关键词
        /// </summary>
        private List<string> _titlekeywords = new List<string> { "示例软件|http://www.sample-soft.example" };
        public List<string> TitleKeywords
        {
            get
            {
                // The default list holds a single pipe-separated entry. When the field is null, a
                // fresh copy is built on each read and not stored, so items added to it vanish.
                // ContentKeywords behaves the same way.
                return _titlekeywords ?? new List<string> { "示例软件|http://www.sample-soft.example" };
            }
            set { _titlekeywords = value; }
        }
        /// <summary>
        /// 内容关键词
        /// </summary>
        private List<string> _contentkeywords = new List<string> { "示例软件|http://www.sample-soft.example" };
        public List<string> ContentKeywords
        {
            get
            {
                return _contentkeywords ?? new List<string> { "示例软件|http://www.sample-soft.example" };
            }
            set { _contentkeywords = value; }
        }
    }
}
