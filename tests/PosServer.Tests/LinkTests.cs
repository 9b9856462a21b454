/*
 * Runs CloudServer.exe as a child process through TestSupport.Start and drives it by its standard
 * input, with JSON request lines and "ban <address>" commands, while waiting on the lines it
 * prints, which start with connected, sent, reply, heartbeat or closed. The link under test is
 * built by Program.Link on a fresh ServiceContainer, or by a bare EVMETORBackwardClientSide for
 * the Connect and Dispose tests. The last two tests call ProtobufReceiveFilter directly with
 * frames made by Frame, cut as EasyClient's receive loop would cut them.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using BossHelper_autouregServer;
using Google.ProtocolBuffers;
using JALVINO.Client;
using JALVINO.Client.Protobuf;
using Xunit;

namespace PosServer.Tests
{
    /// <summary>
    /// The program's link (Program.Link) against the CloudServer stand-in; the receive filter's frame
    /// cutting; Connect's port check; a ban.
    /// </summary>
    public class LinkTests
    {
        [Fact]
        public void Request_line_is_answered_with_its_ReplyId_and_the_heartbeat_keeps_the_link()
        {
            int port = LinkPort();
            using (StandIn server = TestSupport.Start("CloudServer.exe", port.ToString()))
            {
                ServiceContainer container = new ServiceContainer();
                EVMETORBackwardClientSide client = Program.Link(container, IPAddress.Loopback, port);
                int dropped = 0;
                client.ClientDisConnected += (s, e) => Interlocked.Increment(ref dropped);
                try
                {
                    // Link is expected to return with the link already up, as this check runs
                    // before any wait.
                    Assert.True(container.CheckServerOnline());
                    Assert.NotNull(server.WaitFor(l => l.StartsWith("connected ")));
                    server.Process.StandardInput.WriteLine("{\"InterfaceName\":\"Operator\",\"MethodName\":\"Login\",\"Parameters\":[{}]}");
                    string sent = server.WaitFor(l => l.StartsWith("sent "));
                    Assert.NotNull(sent);
                    // The server prints "sent <id>" for the request it forwards; Substring(5)
                    // drops "sent " so, for "sent 42", the wait is for a line starting "reply 42
                    // ".
                    string reply = server.WaitFor(l => l.StartsWith("reply " + sent.Substring(5) + " "));
                    Assert.NotNull(reply);
                    Assert.Contains("\"Code\":1", reply);

                    // The program's first heartbeat goes out 15 s after the connect; an answer other than "1"
                    // would drop the link as soon as it came.
                    Assert.NotNull(server.WaitFor(l => l.StartsWith("heartbeat "), 25000));
                    // Gives the answer to the heartbeat time to arrive, and any drop it caused
                    // time to be counted, before dropped is read.
                    Thread.Sleep(1000);
                    Assert.Equal(0, dropped);
                    Assert.True(container.CheckServerOnline());
                }
                finally
                {
                    // A ban is the only thing that stops the program's reconnecting.
                    server.Process.StandardInput.WriteLine("ban 127.0.0.1");
                    // Its result is not checked, so a slow close does not fail the test; the wait
                    // only lets the ban land before Dispose.
                    server.WaitFor(l => l.StartsWith("closed "), 5000);
                    client.Dispose();
                }
            }
        }

        [Fact]
        public void Ban_raises_ClientBanned_and_the_program_connects_no_more()
        {
            int port = LinkPort();
            using (StandIn server = TestSupport.Start("CloudServer.exe", port.ToString()))
            {
                ServiceContainer container = new ServiceContainer();
                EVMETORBackwardClientSide client = Program.Link(container, IPAddress.Loopback, port);
                string bannedBy = null;
                ManualResetEvent banned = new ManualResetEvent(false);
                client.ClientBanned += (s, e) => { bannedBy = e.ClientAddress; banned.Set(); };
                try
                {
                    Assert.NotNull(server.WaitFor(l => l.StartsWith("connected ")));
                    // The banned address is not the client's own loopback address; the event is
                    // still expected to carry it and the server to close the link.
                    server.Process.StandardInput.WriteLine("ban 10.0.0.9");
                    Assert.True(banned.WaitOne(10000));
                    Assert.Equal("10.0.0.9", bannedBy);
                    Assert.NotNull(server.WaitFor(l => l.StartsWith("closed ")));
                    // After two seconds, a single "connected" line means the program made no new
                    // connection after the ban.
                    Thread.Sleep(2000);
                    lock (server.Lines) Assert.Equal(1, server.Lines.Count(l => l.StartsWith("connected ")));
                    Assert.False(container.CheckServerOnline());
                }
                finally
                {
                    client.Dispose();
                }
            }
        }

        [Fact]
        public void Dispose_closes_the_link()
        {
            int port = LinkPort();
            using (StandIn server = TestSupport.Start("CloudServer.exe", port.ToString()))
            {
                EVMETORBackwardClientSide client = new EVMETORBackwardClientSide();
                Assert.True(client.Connect(IPAddress.Loopback, port));
                Assert.NotNull(server.WaitFor(l => l.StartsWith("connected ")));
                client.Dispose();
                Assert.NotNull(server.WaitFor(l => l.StartsWith("closed "), 5000));
            }
        }

        [Fact]
        public void Connect_refuses_ports_outside_1000_to_60000()
        {
            EVMETORBackwardClientSide client = new EVMETORBackwardClientSide();
            // 999 and 60001 sit one past each end of the range the test name gives.
            Assert.Throws<EVMETORException>(() => client.Connect(IPAddress.Loopback, 999));
            Assert.Throws<EVMETORException>(() => client.Connect(IPAddress.Loopback, 60001));
        }

        [Fact]
        public void Filter_joins_a_frame_split_over_reads()
        {
            string content = new string('x', 200);
            byte[] frame = Frame(DefeatMessage.Types.Type.CallMessage, content);
            ProtobufReceiveFilter filter = new ProtobufReceiveFilter();
            int rest;
            // The 200-character content makes the message longer than 127 bytes, so its varint
            // length prefix takes at least two bytes and this one-byte read holds only part of it.
            Assert.Null(filter.Filter(new ArraySegment<byte>(frame, 0, 1), out rest));
            // Bytes 1 to 99 still end short of the frame; the filter keeps them and returns null.
            Assert.Null(filter.Filter(new ArraySegment<byte>(frame, 1, 99), out rest));
            // The last read completes the frame exactly, so rest is 0.
            ProtobufPackageInfo info = filter.Filter(new ArraySegment<byte>(frame, 100, frame.Length - 100), out rest);
            Assert.Equal(0, rest);
            Assert.Equal(DefeatMessage.Types.Type.CallMessage, info.Type);
            Assert.Equal(content, info.Body.CallMessage.Content);
        }

        [Fact]
        public void Filter_cuts_two_frames_out_of_one_read()
        {
            byte[] first = Frame(DefeatMessage.Types.Type.HeartBeat, "1");
            byte[] second = Frame(DefeatMessage.Types.Type.Ban, "10.0.0.9");
            byte[] both = first.Concat(second).ToArray();
            ProtobufReceiveFilter filter = new ProtobufReceiveFilter();
            int rest;
            ProtobufPackageInfo one = filter.Filter(new ArraySegment<byte>(both), out rest);
            // rest equal to the second frame's length shows the filter stopped right after the
            // first frame.
            Assert.Equal(second.Length, rest);
            // The rest is handed back from where it starts, at offset both.Length - rest, as
            // EasyClient's loop does.
            ProtobufPackageInfo two = filter.Filter(new ArraySegment<byte>(both, both.Length - rest, rest), out rest);
            Assert.Equal(0, rest);
            Assert.Equal(DefeatMessage.Types.Type.HeartBeat, one.Type);
            // The heartbeat frame carries its "1" in CallMessage.Content like any other type.
            Assert.Equal("1", one.Body.CallMessage.Content);
            Assert.Equal(DefeatMessage.Types.Type.Ban, two.Type);
            Assert.Equal("10.0.0.9", two.Body.CallMessage.Content);
        }

        /// <summary>A free loopback port that Connect accepts (the ephemeral range reaches past 60000).</summary>
        static int LinkPort()
        {
            int port;
            do port = TestSupport.FreePort(); while (port > 60000);
            return port;
        }

        /// <summary>One frame as the client writes it: a DefeatMessage with a varint length prefix.</summary>
        static byte[] Frame(DefeatMessage.Types.Type type, string content)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                CodedOutputStream output = CodedOutputStream.CreateInstance(ms);
                // WriteMessageNoTag writes the message's byte length as a varint and then the
                // message, which is the framing the filter cuts on.
                output.WriteMessageNoTag(DefeatMessage.CreateBuilder().SetType(type).SetCallMessage(CallMessage.CreateBuilder().SetContent(content).Build()).Build());
                output.Flush();
                return ms.ToArray();
            }
        }
    }
}
