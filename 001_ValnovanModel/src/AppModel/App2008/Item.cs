using System;

namespace Valnovan.Model.AppModel.App2008
{
    /// <summary>
    /// 好友项
    /// </summary>
    [Serializable]
    public class Item
    {
    }
}
