using System.IO;
using System.Net.Sockets;
using ProtoBuf;
using Utils;

namespace Game.Functions
{
    /// <summary>
    /// The connection to the game server. Each message goes as one frame: body length, message id,
    /// protobuf body.
    /// </summary>
    public static class Net
    {
        static BinaryWriter writer;

        /// <summary>
        /// Must run before Send, which writes through this writer.
        /// </summary>
        public static void Connect(string host, int port)
        {
            writer = new BinaryWriter(new TcpClient(host, port).GetStream());
        }

        public static void Send(msg_base message)
        {
            var body = new MemoryStream();
            Serializer.NonGeneric.Serialize(body, message);
            // The body length goes first, then the id, each as a 4-byte little-endian int. The
            // length counts only the body.
            writer.Write((int)body.Length);
            writer.Write(message._msgid());
            writer.Write(body.ToArray());
            writer.Flush();
        }
    }

    public static class Handlers
    {
        public static class CSShopHandler
        {
            public static void CSShopOpenBox(int boxIndex)
            {
                var message = new msg.CSShopOpenBox();
                message.boxIndex = boxIndex;
                Net.Send(message);
            }
        }
    }
}
