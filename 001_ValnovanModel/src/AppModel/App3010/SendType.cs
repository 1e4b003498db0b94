namespace Valnovan.Model.AppModel.App3010
{
    /// <summary>
    /// 数据类型
    /// </summary>
    public enum SendType
    {
        /// <summary>
        /// Must stay 0; SpiderUser.SendTypeReturn builds the reply name from the member name.
        /// </summary>
        ServerLogin = 0
    }
}
