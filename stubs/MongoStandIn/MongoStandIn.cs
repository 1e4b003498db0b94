// 替身 (stand-in): MongoDB 服务器的简单替代品. 本机没有可用的 MongoDB 服务器;
// 它在 127.0.0.1 的指定端口监听, 只回答驱动的 hello/isMaster 握手 (OP_QUERY 和 OP_MSG),
// 自称可写主节点. Connect 的工作只需要这些. 手动启动: mono MongoStandIn.exe 27022
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace MongoStandIn
{
    /// <summary>
    /// MongoDB 握手替身服务器
    /// </summary>
    public class StandInServer : IDisposable
    {
        private const int OpReply = 1;
        private const int OpQuery = 2004;
        private const int OpMsg = 2013;

        private readonly TcpListener _listener;
        private int _requestId;
        private int _connectionId;

        public StandInServer(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>
        /// 开始监听
        /// </summary>
        public void Start()
        {
            _listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // 监听已停止
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            int connectionId = Interlocked.Increment(ref _connectionId);
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                BinaryReader reader = new BinaryReader(stream);
                try
                {
                    while (true)
                    {
                        int length = reader.ReadInt32();
                        int requestId = reader.ReadInt32();
                        reader.ReadInt32();
                        int opCode = reader.ReadInt32();
                        byte[] body = reader.ReadBytes(length - 16);
                        byte[] reply = Answer(opCode, body, requestId, connectionId);
                        if (reply == null)
                        {
                            return;
                        }
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException)
                {
                    // 客户端断开
                }
            }
        }

        private byte[] Answer(int opCode, byte[] body, int requestId, int connectionId)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(body));
            BsonDocument command;
            if (opCode == OpQuery)
            {
                reader.ReadInt32();
                while (reader.ReadByte() != 0)
                {
                }
                reader.ReadInt32();
                reader.ReadInt32();
                command = ReadDocument(reader);
            }
            else if (opCode == OpMsg)
            {
                reader.ReadInt32();
                // 第 0 类段落是命令本身
                if (reader.ReadByte() != 0)
                {
                    return null;
                }
                command = ReadDocument(reader);
            }
            else
            {
                return null;
            }
            byte[] document = Respond(command, connectionId).ToBson();

            MemoryStream output = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(output);
            writer.Write(0);
            writer.Write(Interlocked.Increment(ref _requestId));
            writer.Write(requestId);
            if (opCode == OpQuery)
            {
                writer.Write(OpReply);
                writer.Write(0);
                writer.Write(0L);
                writer.Write(0);
                writer.Write(1);
            }
            else
            {
                writer.Write(OpMsg);
                writer.Write(0);
                writer.Write((byte)0);
            }
            writer.Write(document);
            writer.Flush();
            byte[] reply = output.ToArray();
            BitConverter.GetBytes(reply.Length).CopyTo(reply, 0);
            return reply;
        }

        private static BsonDocument ReadDocument(BinaryReader reader)
        {
            int size = reader.ReadInt32();
            reader.BaseStream.Seek(-4, SeekOrigin.Current);
            return BsonSerializer.Deserialize<BsonDocument>(reader.ReadBytes(size));
        }

        /// <summary>
        /// 握手命令答复为可写主节点, 其他命令答复不支持
        /// </summary>
        private static BsonDocument Respond(BsonDocument command, int connectionId)
        {
            string name = command.ElementCount > 0 ? command.GetElement(0).Name.ToLowerInvariant() : "";
            if (name == "hello" || name == "ismaster")
            {
                return new BsonDocument
                {
                    { "helloOk", true },
                    { "ismaster", true },
                    { "isWritablePrimary", true },
                    { "maxBsonObjectSize", 16 * 1024 * 1024 },
                    { "maxMessageSizeBytes", 48000000 },
                    { "maxWriteBatchSize", 100000 },
                    { "localTime", DateTime.UtcNow },
                    { "logicalSessionTimeoutMinutes", 30 },
                    { "connectionId", connectionId },
                    { "minWireVersion", 0 },
                    { "maxWireVersion", 17 },
                    { "readOnly", false },
                    { "ok", 1.0 }
                };
            }
            return new BsonDocument
            {
                { "ok", 0.0 },
                { "errmsg", "no such command: '" + name + "'" },
                { "code", 59 },
                { "codeName", "CommandNotFound" }
            };
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 27022;
            using (StandInServer server = new StandInServer(port))
            {
                server.Start();
                Console.WriteLine("MongoDB stand-in listening on 127.0.0.1:" + port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
