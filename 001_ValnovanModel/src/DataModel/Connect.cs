/*
 * Connects to MongoDB through the legacy MongoServer API as soon as it is constructed. It then
 * exposes the DbAdmin, DbCenter and DbCollection databases, plus typed handles to the Collection,
 * CollectionGroup and CollectionSetting collections, all three taken from DbCenter. Dispose
 * disconnects the server opened in the constructor.
 */
using MongoDB.Bson;
using MongoDB.Driver;

namespace Valnovan.Model.DataModel
{
    public class Connect : System.IDisposable
    {
        public MongoServer Server;

        public MongoDatabase DbAdmin;

        public MongoDatabase DbCenter;

        public MongoDatabase DbCollection;

        public MongoCollection<Collection> Collection;

        public MongoCollection<CollectionGroup> CollectionGroup;

        public MongoCollection<CollectionSetting> CollectionSetting;

        public Connect(string host = "localhost")
        {
            // User name, password and port are fixed in the string; only the host is a parameter,
            // defaulting to localhost.
            string connString = string.Format("mongodb://{0}:{1}@{2}:{3}", "YOUR_DB_USER", "YOUR_DB_PASSWORD", host, 27022);

            MongoClient client = new MongoClient(connString);

            Server = client.GetServer();

            Server.Connect();

            DbAdmin = Server.GetDatabase("DbAdmin");

            DbCenter = Server.GetDatabase("DbCenter");

            DbCollection = Server.GetDatabase("DbCollection");

            Collection = DbCenter.GetCollection<Collection>("Collection");

            CollectionGroup = DbCenter.GetCollection<CollectionGroup>("CollectionGroup");

            CollectionSetting = DbCenter.GetCollection<CollectionSetting>("CollectionSetting");
        }

        public void Dispose()
        {
            Server.Disconnect();
        }
    }
}
