/*
 * Names six kinds of data collection, from single-item tables to web, article and corpus tables,
 * each carrying a Description attribute with a Chinese label.
 */
using System.ComponentModel;

namespace Valnovan.Model.DataModel
{
    /// <summary>
    /// 数据库标记
    /// </summary>
    public enum CollectionType
    {
        [Description("单项库")]
        OneTable,
        [Description("双项库")]
        TwoTable,
        [Description("三项库")]
        ThreeTable,
        [Description("网址库")]
        WebSiteTable,
        [Description("文章库")]
        ArticleTable,
        [Description("语料库")]
        CorpusTable
    }
}
