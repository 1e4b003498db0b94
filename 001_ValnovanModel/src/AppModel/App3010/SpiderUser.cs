using MongoDB.Bson;
using System;
using System.Net;

namespace Valnovan.Model.AppModel.App3010
{
    /// <summary>
    /// Connection and status details one worker sends to the server, including where its database
    /// is.
    /// </summary>
    [Serializable]
    public class SpiderUser
    {
        /// <summary>
        /// 对应数据类型
        /// </summary>
        public SendType SendType { get; set; }

        /// <summary>
        /// 回应数据
        /// </summary>
        public string SendTypeReturn { get { return SendType + "Return"; } }
        /// <summary>
        /// 数据库地址
        /// </summary>
        public string DbHost { get; set; } = "127.0.0.1";
        /// <summary>
        /// 数据库端口
        /// </summary>
        public int DbPort { get; set; } = 27033;

        /// <summary>
        /// 数据名
        /// </summary>
        public string DbName { get; set; } = "articleCreater";
        /// <summary>
        /// 登陆密码
        /// </summary>
        public string DbPass { get; set; } = "YOUR_DB_PASSWORD";

        /// <summary>
        /// 当前IP
        /// </summary>
        public EndPoint Ip { get; set; }
        /// <summary>
        /// 计算机名字
        /// </summary>
        public string ComputerName { get; set; }
        /// <summary>
        /// 数据库备份目录
        /// </summary>
        public string RestoreDir { get; set; } = "";
        /// <summary>
        /// 是否正在运行
        /// </summary>
        public bool Running { get; set; }
        /// <summary>
        /// 当前任务编号
        /// </summary>
        public ObjectId TaskId { get; set; }
    }
}
