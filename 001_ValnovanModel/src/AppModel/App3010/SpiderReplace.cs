/*
 * Adds a Replace string to the members inherited from SpiderDelete.
 */
using System;

namespace Valnovan.Model.AppModel.App3010
{
    /// <summary>
    /// 替换
    /// </summary>
    [Serializable]
    public class SpiderReplace:SpiderDelete
    {
        public string Replace { get; set; }
    }
}
