// 替身 (stand-in): MongoDB 驱动旧版 API (MongoServer/MongoDatabase/MongoCollection<T>) 的小型替代库.
// 提供该旧 API 的包无法获取; 这里只写 Connect.cs 用到的成员, 全部交给 NuGet 上的 MongoDB.Driver 完成.
using System.Threading;
using MongoDB.Driver.Core.Clusters.ServerSelectors;

namespace MongoDB.Driver
{
    /// <summary>
    /// 旧版 API 入口: MongoClient.GetServer()
    /// </summary>
    public static class MongoClientLegacyExtensions
    {
        /// <summary>
        /// 获取服务器对象 (包装真实的客户端)
        /// </summary>
        public static MongoServer GetServer(this MongoClient client)
        {
            return new MongoServer(client);
        }
    }

    /// <summary>
    /// 服务器
    /// </summary>
    public class MongoServer
    {
        private readonly MongoClient _client;

        public MongoServer(MongoClient client)
        {
            _client = client;
        }

        /// <summary>
        /// 连接: 等待驱动选中可写服务器, 连不上时抛出异常
        /// </summary>
        public void Connect()
        {
            _client.Cluster.SelectServer(WritableServerSelector.Instance, CancellationToken.None);
        }

        /// <summary>
        /// 获取数据库
        /// </summary>
        public MongoDatabase GetDatabase(string name)
        {
            return new MongoDatabase(_client.GetDatabase(name));
        }

        /// <summary>
        /// 断开连接: 释放客户端的集群
        /// </summary>
        public void Disconnect()
        {
            ClusterRegistry.Instance.UnregisterAndDisposeCluster(_client.Cluster);
        }
    }

    /// <summary>
    /// 数据库
    /// </summary>
    public class MongoDatabase
    {
        private readonly IMongoDatabase _database;

        public MongoDatabase(IMongoDatabase database)
        {
            _database = database;
        }

        /// <summary>
        /// 获取集合
        /// </summary>
        public MongoCollection<T> GetCollection<T>(string name)
        {
            return new MongoCollection<T>(_database.GetCollection<T>(name));
        }
    }

    /// <summary>
    /// 集合
    /// </summary>
    public class MongoCollection<T>
    {
        private readonly IMongoCollection<T> _collection;

        public MongoCollection(IMongoCollection<T> collection)
        {
            _collection = collection;
        }

        /// <summary>
        /// 全名: 数据库名.集合名
        /// </summary>
        public string FullName
        {
            get { return _collection.CollectionNamespace.FullName; }
        }
    }
}
