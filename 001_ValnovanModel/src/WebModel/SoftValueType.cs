namespace Valnovan.Model.WebModel
{
    /// <summary>
    /// Values start at 10001, apart from the 1 to 5 range used by SoftType.
    /// </summary>
    public enum SoftValueType
    {
        /// <summary>
        /// 引流代理
        /// </summary>
        AgentUrl = 10001,
        /// <summary>
        /// 文章代理
        /// </summary>
        AgentArticle = 10002,
        /// <summary>
        /// 服务器间同调
        /// </summary>
        SameServer = 10003
    }
}
