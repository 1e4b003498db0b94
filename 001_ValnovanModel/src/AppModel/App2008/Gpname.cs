using System;

namespace Valnovan.Model.AppModel.App2008
{
    /// <summary>
    /// 好友分组名
    /// </summary>
    [Serializable]
    public class Gpname
    {
    }
}
