using System.ComponentModel;

namespace Valnovan.Model.DataModel
{
    /// <summary>
    /// 数据库查询运算类型
    /// </summary>
    public enum QueryType
    {
        /// <summary>
        /// 相同的字符
        /// </summary>
        [Description("=")]
        Eq,
        /// <summary>
        /// 大于
        /// </summary>
        [Description(">")]
        Gt,
        /// <summary>
        /// 大于等于
        /// </summary>
        [Description(">=")]
        Gte,
        /// <summary>
        /// 小于
        /// </summary>
        [Description("<")]
        Lt,
        /// <summary>
        /// 小于等于
        /// </summary>
        [Description("<=")]
        Lte,
        /// <summary>
        /// 不相同的字符
        /// </summary>
        [Description("≠")]
        Ne,
        /// <summary>
        /// Size and Matches have no Description, unlike the operators above them, so any lookup of
        /// a symbol label finds nothing for them.
        /// </summary>
        Size,
        Matches
    }
}
