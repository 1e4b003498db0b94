/*
 * Three serializable kinds numbered from 1, so the default value zero matches none of them.
 */
using System;

namespace Valnovan.Model.DataModel
{
    /// <summary>
    /// 替换类型
    /// </summary>
    [Serializable]
    public enum GroupType
    {
        Article = 1,
        Tag = 2,
        Variable = 3
    }
}
