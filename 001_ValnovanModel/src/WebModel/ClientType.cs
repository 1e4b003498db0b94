using System;

namespace Valnovan.Model.WebModel
{
    /// <summary>
    /// 客户端类型
    /// </summary>
    [Serializable]
    public enum ClientType
    {
        /// <summary>
        /// 基础测试 Text
        /// </summary>
        ClientTest = 0,
        /// <summary>
        /// 拍照软件 TakePhoto
        /// </summary>
        ClientTakePhoto = 1

    }
}
