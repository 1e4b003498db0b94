using System.ComponentModel;

namespace Valnovan.Model.DataModel
{
    /// <summary>
    /// 替换类型
    /// </summary>
    public enum UpdateBatchType
    {
        /// <summary>
        /// 组合拼接
        /// </summary>
        [Description("组合拼接")]
        Connect = 0,
        /// <summary>
        /// 插入字符
        /// </summary>
        [Description("插入字符")]
        Insert = 1
    }
}
