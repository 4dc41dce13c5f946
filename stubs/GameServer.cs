// Stand-in for the game server, which is not rebuilt here: it takes one connection on loopback and
// prints each frame it gets (body length, message id, protobuf body) as the id and the body's bytes.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

public static class GameServer
{
    /// <summary>Listens on a free loopback port and returns it; the frames are read in the background.</summary>
    public static int Start()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Task.Run(() =>
        {
            var reader = new BinaryReader(listener.AcceptTcpClient().GetStream());
            while (true)
            {
                int length = reader.ReadInt32(), id = reader.ReadInt32();
                Console.WriteLine("server got message " + id + ": " + BitConverter.ToString(reader.ReadBytes(length)));
            }
        });
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }
}
