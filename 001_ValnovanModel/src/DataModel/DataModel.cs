/*
 * Defines the collection-rule record, its groups, and the row classes a rule can store: websites,
 * articles, corpus lines and one-, two- or three-field tables. Many properties carry a Description
 * of the form "label|width", which GetDescripion.StringValue splits into a column heading and an
 * integer width. Several getters substitute a default when the backing value is null, and some
 * also when it is empty, so reads stay usable after a null has been assigned.
 * GetCollectionType.GeType maps a rule's CollectionType to the row class that holds its data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MongoDB.Bson;

namespace Valnovan.Model.DataModel
{
    /// <summary>
    /// 采集规则
    /// </summary>
    [Serializable]
    public class Collection
    {
        /// <summary>
        /// The text before the bar is the column label and the number after it the width; "#|50"
        /// yields label "#" and width 50. A property without this attribute gets null from
        /// StringValue.
        /// </summary>
        [Description("#|50")]
        public ObjectId _id { set; get; }

        [Description("名称|100")]
        public string Name { set; get; }

        public string Group { set; get; }

        /// <summary>
        /// Starts empty; the getter maps an assigned null back to an empty string, but an empty
        /// value passes through unchanged.
        /// </summary>
        private string _refferurl = "";

        /// <summary>
        /// 来源网址
        /// </summary>
        [Description("来源网址|200")]
        public string RefferUrl
        {
            set { _refferurl = value; }
            get
            {
                return _refferurl ?? "";
            }
        }

        /// <summary>
        /// Chooses the row class through GetCollectionType.GeType; a value outside its six cases
        /// gives a null type.
        /// </summary>
        [Description("数据类型|60")]
        public CollectionType CollectionType { set; get; }
        
        [Description("总数量|60")]
        public long Count { set; get; }

        /// <summary>
        /// Default text shown when no data package is set; the getter also turns an assigned null
        /// back into this text.
        /// </summary>
        private string _backPack = "无";

        /// <summary>
        /// 数据包
        /// </summary>
        [Description("数据包|60")]
        public string BackPack {
            set { _backPack = value; }
            get { return _backPack ?? "无"; }
        }

        /// <summary>
        /// Same pattern as the data package: the default text is returned both before any
        /// assignment and after null is assigned.
        /// </summary>
        private string _install = "未挂载";

        /// <summary>
        /// 挂载库
        /// </summary>
        [Description("挂载库|60")]
        public string Install
        {
            set { _install = value; }
            get { return _install ?? "未挂载"; }
        }

        public DateTime CreateTime { set; get; }

        public DateTime UpdateTime { set; get; }

        public string Description { set; get; }



        public bool Visible { set; get; }

        /// <summary>
        /// After null is assigned, the getter hands out a new empty dictionary on each read without
        /// storing it, so entries added to that dictionary are lost on the next read.
        /// </summary>
        private  Dictionary<string, string>  _nameList  = new Dictionary<string, string>();

        /// <summary>
        /// 自定义字段列表
        /// </summary>
        public Dictionary<string, string> NameList
        {
            set { _nameList = value; }
            get
            {
                return _nameList ?? new Dictionary<string, string>();
            }
        }

        public string DemoDataList { set; get; }

        /// <summary>
        /// 已下载
        /// </summary>
        public bool Downloaded { set; get; }

        /// <summary>
        /// 下载次数
        /// </summary>
        public int DownloadCount { set; get; }

        /// <summary>
        /// 处理进度
        /// </summary>
        public int Process { set; get; }

        /// <summary>
        /// 下载状态
        /// </summary>
        public bool DownloadStatue { set; get; }

        /// <summary>
        /// The getter maps null to an empty string, so callers can split or search the keywords
        /// without a null check.
        /// </summary>
        private string _tags = "";

        /// <summary>
        /// 关键词
        /// </summary>
        public string Tags
        {
            set { _tags = value; }
            get
            {
                return _tags ?? "";
            }
        }

        /// <summary>
        /// 扣除积分
        /// </summary>
        public int Integra { set; get; }

        /// <summary>
        /// The getter falls back to this default for both null and empty, unlike the ?? getters
        /// above, which let an empty string through.
        /// </summary>
        private string _zipPass = "123456";

        /// <summary>
        /// 数据包密码
        /// </summary>
        public string ZipPass {
            set
            {
                _zipPass = value;
            }
            get
            {
                return string.IsNullOrEmpty(_zipPass) ? "123456" : _zipPass;
            }
        }
    }

    /// <summary>
    /// 字段属性
    /// </summary>
    public class FieldAttribute
    {
        /// <summary>
        /// 字段
        /// </summary>
        [Description("字段|70")]
        public string Field { set; get; }

        /// <summary>
        /// 字段名称
        /// </summary>
        [Description("别名|100")]
        public string Name { set; get; }
    }

    /// <summary>
    /// 规则分组
    /// </summary>
    [Serializable]
    public class CollectionGroup
    {
        public ObjectId _id { set; get; }

        /// <summary>
        /// 别名
        /// </summary>
        public string GroupName { set; get; }

        public DateTime CreateTime { set; get; }

        public DateTime UpdateTime { set; get; }

        public string Description { set; get; }
    }

    /// <summary>
    /// 表基类 BaseClass
    /// </summary>
    [Serializable]
    public class TableBase
    {
        public ObjectId _id { set; get; }

        /// <summary>
        /// Initialised from the local clock when the object is constructed and kept until a value
        /// is assigned.
        /// </summary>
        private DateTime _insertTime = DateTime.Now;

        /// <summary>
        /// 插入时间
        /// </summary>
        public DateTime InsertTime
        {
            set
            {
                _insertTime = value;
            }
            get
            {
                return _insertTime;
            }
        }

        /// <summary>
        /// 已使用
        /// </summary>
        public bool IsUsed { set; get; }

        /// <summary>
        /// 顺序
        /// </summary>
        public int Order { set; get; }

        /// <summary>
        /// 编号
        /// </summary>
        public string Code { set; get; }

        /// <summary>
        /// 分组属性
        /// </summary>
        public string Group { set; get; }

        /// <summary>
        /// 使用总次数
        /// </summary>
        public int UseCount { set; get; }

        /// <summary>
        /// 使用用户
        /// </summary>
        public int UserCount { set; get; }

        /// <summary>
        /// Shared by every row class. After null is assigned, a fresh empty set is returned on each
        /// read and never stored, so additions to it do not persist.
        /// </summary>
        private HashSet<string> _tags = new HashSet<string>();

        /// <summary>
        /// 标签列表
        /// </summary>
        public HashSet<string> Tags
        {
            set
            {
                _tags = value;
            }
            get
            {
                return _tags ?? new HashSet<string>();
            }
        }
    }

    /// <summary>
    /// 表字段
    /// </summary>
    [Serializable]
    public class TableFieldBase : TableBase
    {
        /// <summary>
        /// 字段1
        /// </summary>
        public string Field1 { set; get; }

        /// <summary>
        /// 字段2
        /// </summary>
        public string Field2 { set; get; }

        /// <summary>
        /// 字段3
        /// </summary>
        public string Field3 { set; get; }

        /// <summary>
        /// 字段4
        /// </summary>
        public string Field4 { set; get; }

        /// <summary>
        /// 字段5
        /// </summary>
        public string Field5 { set; get; }

        /// <summary>
        /// 字段6
        /// </summary>
        public string Field6 { set; get; }

        /// <summary>
        /// 字段7
        /// </summary>
        public string Field7 { set; get; }

        /// <summary>
        /// 字段8
        /// </summary>
        public string Field8 { set; get; }

        /// <summary>
        /// 字段9
        /// </summary>
        public string Field9 { set; get; }
    }

    /// <summary>
    /// 网站表
    /// </summary>
    [Serializable]
    public class WebSiteTable : TableFieldBase
    {
        /// <summary>
        /// A numeric row number kept separately from the ObjectId _id inherited from TableBase. Its
        /// "#|50" description gives it the "#" column header; the same pattern recurs on every row
        /// class.
        /// </summary>
        [Description("#|50")]
        public long AutoId { set; get; }

        /// <summary>
        /// 域名
        /// </summary>
        [Description("域名|150")]
        public string Domain { set; get; }

        /// <summary>
        /// 原链网址
        /// </summary>
        [Description("网址|300")]
        public string Url { set; get; } = "http://";

        /// <summary>
        /// 标题
        /// </summary>
        [Description("标题|100")]
        public string Title { set; get; }

        /// <summary>
        /// 关键字
        /// </summary>
        public string Keywords { set; get; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { set; get; }

        /// <summary>
        /// 网站状态
        /// </summary>
        [Description("状态|40")]
        public int State { set; get; }

        /// <summary>
        /// After null is assigned, reads return a new unsaved empty list, as with the other ??
        /// getters.
        /// </summary>
        private List<string> _detectionList = new List<string>();
        /// <summary>
        /// 检测列表
        /// </summary>
        public List<string> DetectionList
        {
            set
            {
                _detectionList = value;
            }
            get
            {
                return _detectionList ?? new List<string>();
            }
        }

        /// <summary>
        /// PR
        /// </summary>
        [Description("Pr|40")]
        public int Pr { set; get; }
        
        /// <summary>
        /// 权重
        /// </summary>
        [Description("权重|40")]
        public int Weight { set; get; }

        /// <summary>
        /// Both null and empty read back as "-", so a table column always shows something for the
        /// type.
        /// </summary>
        private string _type = "-";

        /// <summary>
        /// 网站类型
        /// </summary>
        [Description("类型|100")]
        public string Type {
            set { _type = value; }
            get { return string.IsNullOrEmpty(_type) ? "-" : _type;
            }
        }

        /// <summary>
        /// Null reads back as a new empty dictionary that is not stored.
        /// </summary>
        private Dictionary<string, string> _fieldList = new Dictionary<string, string>();

        /// <summary>
        /// 字段列表
        /// </summary>
        [Description("其他字段|130")]
        public Dictionary<string, string> FieldList
        {
            set
            {
                _fieldList = value;
            }
            get
            {
                return _fieldList ?? new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Unlike FieldList, the getter returns the stored reference as is, so a null assigned here
        /// reads back as null and callers must check it.
        /// </summary>
        private Dictionary<string, string> _menus = new Dictionary<string, string>();

        /// <summary>
        /// 网站菜单
        /// </summary>
        public Dictionary<string, string> MenuList
        {
            set
            {
                _menus = value;
            }
            get
            {
                return _menus;
            }
        }

        /// <summary>
        /// 主页名称
        /// </summary>
        public string IndexName { set; get; }

        /// <summary>
        /// 管理账号
        /// </summary>
        public string UserName { set; get; }

        /// <summary>
        /// 管理密码
        /// </summary>
        public string UserPass { set; get; }

        /// <summary>
        /// Cookies
        /// </summary>
        public string Cookies { set; get; }

        /// <summary>
        /// MySql端口
        /// </summary>
        public int MysqlPort { set; get; } = 3306;

        /// <summary>
        /// MySql地址
        /// </summary>
        public string MysqlHost { set; get; }

        /// <summary>
        /// MySql数据库名称
        /// </summary>
        public string MysqlDbName { set; get; }

        /// <summary>
        /// MySql用户名
        /// </summary>
        public string MysqlName { set; get; }

        /// <summary>
        /// MySql密码
        /// </summary>
        public string MysqlPass { set; get; }

        /// <summary>
        /// PostNumber1 and PostNumber2 form a range: PostNumber1 reads as the smaller and
        /// PostNumber2 as the larger of the two stored values. With the defaults they read 10 and
        /// 30. After PostNumber1 is set to 40 they read 30 and 40, while the fields still hold 40
        /// and 30.
        /// </summary>
        private int _postnumber1 = 10;

        /// <summary>
        /// 随机发帖数量1
        /// </summary>
        public int PostNumber1
        {
            set
            {
                _postnumber1 = value;
            }
            get
            {
                // Compares the raw fields rather than the other getter, so neither getter depends
                // on the other's result.
                return (_postnumber1 > _postnumber2) ? _postnumber2 : _postnumber1;
            }
        }

        private int _postnumber2 = 30;

        /// <summary>
        /// 随机发帖数量2
        /// </summary>
        public int PostNumber2
        {
            set
            {
                _postnumber2 = value;
            }
            get
            {
                // When both fields are equal, both getters return the same number and the range
                // collapses to a single count.
                return (_postnumber2 < _postnumber1) ? _postnumber1 : _postnumber2;
            }
        }

        /// <summary>
        /// 首页名称
        /// </summary>
        public string IndexPosition { set; get; } = "../index.html";

        /// <summary>
        /// 模板地址
        /// </summary>
        public string IndexTemplate { set; get; } = "default/index.htm";

        /// <summary>
        /// 移动版网址
        /// </summary>
        public string MobileUrl { set; get; } = "http://";

        /// <summary>
        /// 移动存储Cookie
        /// </summary>
        public string MobileCookies { set; get; }

        /// <summary>
        /// 生成移动版
        /// </summary>
        public bool MakeMobileHtml { set; get; } = true;

        /// <summary>
        /// 生成PC版
        /// </summary>
        public bool MakePcHtml { set; get; } = true;
 
    }

    /// <summary>
    /// 文章表
    /// </summary>
    [Serializable]
    public class ArticleTable : TableFieldBase
    {
        [Description("#|50")]
        public long AutoId { set; get; }

        /// <summary>
        /// 标题
        /// </summary>
        [Description("标题|250")]
        public string Title { set; get; }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content { set; get; }

        /// <summary>
        /// 来源地址
        /// </summary>
        [Description("来源网址|250")]
        public string SourceUrl { set; get; }

        /// <summary>
        /// 作者
        /// </summary>
        [Description("文章作者|150")]
        public string Author { set; get; }

        /// <summary>
        /// This getter has no null fallback, unlike WebSiteTable.FieldList; an assigned null reads
        /// back as null.
        /// </summary>
        private Dictionary<string, string> _fieldList = new Dictionary<string, string>();

        /// <summary>
        /// 字段集合(其他字段)
        /// </summary>
        [Description("其他字段|130")]
        public Dictionary<string, string> FieldList
        {
            set { _fieldList = value; }
            get { return _fieldList; }
        }
    }

    /// <summary>
    /// 语料表
    /// </summary>
    [Serializable]
    public class CorpusTable : TableFieldBase
    {
        /// <summary>
        /// Length is set independently of Corpus; nothing in this class recomputes it when the text
        /// changes.
        /// </summary>
        [Description("#|50")]
        public long AutoId { set; get; }

        /// <summary>
        /// 语料
        /// </summary>
        [Description("语料|400")]
        public string Corpus { set; get; }

        /// <summary>
        /// 长度
        /// </summary>
        [Description("长度|80")]
        public long Length { set; get; }

        /// <summary>
        /// 行数
        /// </summary>
        public int Line { set; get; }
    }


    /// <summary>
    /// 一栏表
    /// </summary>
    [Serializable]
    public class OneTable : TableBase
    {
        [Description("#|50")]
        public long AutoId { set; get; }

        /// <summary>
        /// 字段1
        /// </summary>
        [Description("字段|400")]
        public string Field1 { set; get; }
    }

    /// <summary>
    /// 两栏表
    /// </summary>
    [Serializable]
    public class TwoTable : TableBase
    {
        [Description("#|50")]
        public long AutoId { set; get; }

        /// <summary>
        /// 字段1
        /// </summary>
        [Description("字段1|300")]
        public string Field1 { set; get; }

        /// <summary>
        /// 字段2
        /// </summary>
        [Description("字段2|300")]
        public string Field2 { set; get; }
    }

    /// <summary>
    /// 三栏表
    /// </summary>
    [Serializable]
    public class ThreeTable : TableBase
    {
        /// <summary>
        /// Each of the three fields declares a width of 225 in its header description, while
        /// TwoTable uses 300 for each of its two fields.
        /// </summary>
        [Description("#|50")]
        public long AutoId { set; get; }

        /// <summary>
        /// 字段1
        /// </summary>
        [Description("字段1|225")]
        public string Field1 { set; get; }

        /// <summary>
        /// 字段2
        /// </summary>
        [Description("字段2|225")]
        public string Field2 { set; get; }

        /// <summary>
        /// 字段3
        /// </summary>
        [Description("字段3|225")]
        public string Field3 { set; get; }
    }

    /// <summary>
    /// Maps each of the six table kinds to its row class, so callers can choose a type for queries
    /// or reflection from a rule's CollectionType. Any other value returns null, which callers must
    /// check before using the type.
    /// </summary>
    public class GetCollectionType
    {
        /// <summary>
        /// 获取数据类型
        /// </summary>
        /// <param name="collectionType"></param>
        /// <returns></returns>
        public static Type GeType(CollectionType collectionType)
        {
            switch (collectionType)
            {
                case CollectionType.WebSiteTable:
                    return typeof(WebSiteTable);
                case CollectionType.ArticleTable:
                    return typeof(ArticleTable);
                case CollectionType.CorpusTable:
                    return typeof(CorpusTable);
                case CollectionType.OneTable:
                    return typeof(OneTable);
                case CollectionType.TwoTable:
                    return typeof(TwoTable);
                case CollectionType.ThreeTable:
                    return typeof(ThreeTable);
                default:
                    return null;
            }
        }
    }
}
