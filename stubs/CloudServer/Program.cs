// Stand-in for the cloud server that commands the shop programs over the JALVINO link (not to be had here).
// CloudServer.exe <port>: listens on 127.0.0.1:<port>; answers each HeartBeat with "1"; sends each line read on
// stdin (a RequestData JSON) to every link as a CallMessage carrying a BackwardRequest with a new Id; prints each
// reply's ReplyId and ResponseData; "ban <address>" sends a Ban carrying the address and closes the links.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Google.ProtocolBuffers;
using JALVINO.BCP;
using JALVINO.Client;
using JALVINO.Client.Protobuf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    class Program
    {
        static readonly List<TcpClient> links = new List<TcpClient>();

        static void Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            int port = int.Parse(args[0]);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening 127.0.0.1:" + port);
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient link = listener.AcceptTcpClient();
                    lock (links) links.Add(link);
                    new Thread(() => Serve(link)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                if (Links().Length == 0) Console.WriteLine("no link");
                foreach (TcpClient link in Links())
                {
                    try
                    {
                        if (line.StartsWith("ban "))
                        {
                            Send(link, DefeatMessage.Types.Type.Ban, line.Substring(4).Trim());
                            link.Close();
                            continue;
                        }
                        BackwardRequest request = new BackwardRequest { ClientId = link.Client.RemoteEndPoint.ToString(), RequestData = JObject.Parse(line) };
                        Send(link, DefeatMessage.Types.Type.CallMessage, JsonConvert.SerializeObject(request));
                        Console.WriteLine("sent " + request.Id);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("error " + ex.Message);
                    }
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }

        static TcpClient[] Links()
        {
            lock (links) return links.ToArray();
        }

        static void Serve(TcpClient link)
        {
            string who = link.Client.RemoteEndPoint.ToString();
            Console.WriteLine("connected " + who);
            ProtobufReceiveFilter filter = new ProtobufReceiveFilter();
            byte[] buffer = new byte[4096];
            try
            {
                NetworkStream stream = link.GetStream();
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    int rest = n;
                    while (rest > 0)
                    {
                        ProtobufPackageInfo info = filter.Filter(new ArraySegment<byte>(buffer, n - rest, rest), out rest);
                        if (info == null) continue;
                        if (info.Type == DefeatMessage.Types.Type.HeartBeat)
                        {
                            Send(link, DefeatMessage.Types.Type.HeartBeat, "1");
                            Console.WriteLine("heartbeat " + who);
                        }
                        else if (info.Type == DefeatMessage.Types.Type.BackMessage)
                        {
                            BackwardResponse response = JsonConvert.DeserializeObject<BackwardResponse>(info.Body.BackMessage.Content);
                            Console.WriteLine("reply " + response.ReplyId + " " + response.ResponseData);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            lock (links) links.Remove(link);
            link.Close();
            Console.WriteLine("closed " + who);
        }

        static void Send(TcpClient link, DefeatMessage.Types.Type type, string content)
        {
            CallMessage body = CallMessage.CreateBuilder().SetContent(content).Build();
            DefeatMessage message = DefeatMessage.CreateBuilder().SetType(type).SetCallMessage(body).Build();
            using (MemoryStream ms = new MemoryStream())
            {
                CodedOutputStream output = CodedOutputStream.CreateInstance(ms);
                output.WriteMessageNoTag(message);
                output.Flush();
                lock (link) link.GetStream().Write(ms.ToArray(), 0, (int)ms.Length);
            }
        }
    }
}
