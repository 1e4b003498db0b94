using System;

namespace Valnovan.Model.WebModel
{
    /// <summary>
    /// 消息类型
    /// </summary>
    [Serializable]
    public enum CmdType
    {
        /// <summary>
        /// 基础测试
        /// </summary>
        ClientCommand,
        /// <summary>
        /// 特地登录
        /// </summary>
        ClientDistanceLogin,
        /// <summary>
        /// 服务器传送消息
        /// </summary>
        ServerCommand,
        /// <summary>
        /// 服务器登录
        /// </summary>
        ServerLogin,
        /// <summary>
        /// 服务器端注册
        /// </summary>
        ServerRegist,
        /// <summary>
        /// 更新连接端
        /// </summary>
        ServerUpdate,
        /// <summary>
        /// 服务器客户端入网记录
        /// </summary>
        ServerUsers,
        /// <summary>
        /// 产品代理转发
        /// </summary>
        ServerGetAgents,
    }
}
