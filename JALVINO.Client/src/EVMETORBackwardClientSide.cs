/*
 * Wraps a SuperSocket EasyClient that exchanges protobuf DefeatMessage frames with a server,
 * raises events for server-initiated backward requests and sends JSON replies back. Connect
 * installs the receive filter and a dispatch callback, connects synchronously, and on success
 * starts one background thread running RollHeartBeat. The heartbeat loop and the receive callback
 * share heartBeatEnd and heartBeatResetEvent: the loop sends a beat and waits, and the callback
 * wakes it or pushes the deadline into the past. Dispose sets breakDown, aborts the heartbeat
 * thread and closes the socket; a Ban message calls it from inside the receive callback.
 */
using System;
using System.Net;
using System.Threading;
using System.IO;
using System.Net.Sockets;
using System.Diagnostics;
using Google.ProtocolBuffers;
using Newtonsoft.Json;
using SuperSocket.ClientEngine;
using JALVINO.Client.Protobuf;

namespace JALVINO.Client
{
    public class EVMETORBackwardClientSide:IDisposable
    {
        /// <summary>
        /// 回叫请求事件
        /// </summary>
        public event BackwardRequestHandler ProcessBackwardRequest;

        /// <summary>
        /// 被踢出状态，通常是因为有相同账号后登录而被踢出
        /// </summary>
        public event EventHandler<BanEventArgs> ClientBanned;

        /// <summary>
        /// 连接成功事件
        /// </summary>
        public event EventHandler ClientConnected;

        /// <summary>
        /// 连接被关闭事件
        /// </summary>
        public event EventHandler ClientDisConnected;

        /// <summary>
        /// 错误事件
        /// </summary>
        public event EventHandler<SuperSocket.ClientEngine.ErrorEventArgs> Error;

        private EasyClient _evmetorClient = null;


        /// <summary>
        /// Only wires socket events here; the receive filter and message callback are installed
        /// later by Connect, so Connect must run before any message can be handled.
        /// </summary>
        public EVMETORBackwardClientSide()
        {
            _evmetorClient = new EasyClient();
            _evmetorClient.Connected += _evmetorClient_Connected;
            _evmetorClient.Closed += _evmetorClient_Closed;
            _evmetorClient.Error += _evmetorClient_Error;
        }

        private void _evmetorClient_Closed(object sender, EventArgs e)
        {
            if (ClientDisConnected != null)
            {
                ClientDisConnected(this, EventArgs.Empty);
            }
        }

        private void _evmetorClient_Error(object sender, SuperSocket.ClientEngine.ErrorEventArgs e)
        {
            if (Error != null)
            {
                Error(sender, e);
            }
        }

        private void _evmetorClient_Connected(object sender, EventArgs e)
        {
            if (ClientConnected != null)
            {
                ClientConnected(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// 发送心跳
        /// </summary>
        private void RollHeartBeat()
        {
            // Checked outside and again inside the lock so a second caller returns at once instead
            // of blocking on LOCK_ITEM while the first loop runs.
            if (onRoll) return;

            lock (LOCK_ITEM)
            {
                if (onRoll) return;

                onRoll = true;

                while (!breakDown)
                {
                    // The first beat goes out 15 seconds after the thread starts, and each later
                    // beat 15 seconds after the previous wait ends.
                    Thread.Sleep(15000);
                    try
                    {
                        heartBeatStart = DateTime.Now;
                        Debug.WriteLine("start:" + heartBeatStart.ToString());
                        // Deadline for the reply: a beat sent at 10:00:00 must be answered before
                        // 10:00:20.
                        heartBeatEnd = heartBeatStart.AddMilliseconds(20000);

                        Debug.WriteLine("end:" + heartBeatEnd.ToString());

                        SendMsg(DefeatMessage.Types.Type.HeartBeat, "0");

                        // Returns early when the receive callback calls Set on a heartbeat reply;
                        // otherwise times out after 20 seconds.
                        this.heartBeatResetEvent.WaitOne(20000);

                        DateTime current = DateTime.Now;

                        Debug.WriteLine("back:" + current.ToString());

                        // With a reply "1" at 10:00:05, current is before heartBeatEnd and nothing
                        // happens; with no reply the wait ends near 10:00:20, reaching the
                        // deadline; with any other reply the callback has moved heartBeatEnd 20
                        // seconds back, so the check trips at once.
                        if (heartBeatEnd <= current)
                        {
                            //连接被关闭了
                            if (ClientDisConnected != null)
                            {
                                ClientDisConnected(this, EventArgs.Empty);

                                // The 20 second pause only happens when a ClientDisConnected
                                // handler is attached; the loop then continues with its usual 15
                                // second sleep.
                                Thread.Sleep(20000);//等待20s，看连接能不能重新建立
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // Reached only after breakDown is set, letting a later call start the loop again.
                onRoll = false;
            }
        }


        /// <summary>
        /// 客户端以SIXUN-SISS方式连接TCP服务器
        /// </summary>
        /// <param name="ip">服务器IP地址</param>
        /// <param name="port">端口</param>
        public  bool Connect(IPAddress ip, int port)
        {
            // Ports outside 1000 to 60000 are rejected before any socket work.
            if (port < 1000 || port > 60000)
                throw new EVMETORException("有效端口范围在1000~60000之间");

            _evmetorClient.Initialize<ProtobufPackageInfo>(new ProtobufReceiveFilter(), info =>
            {
                switch (info.Type)
                {
                    case DefeatMessage.Types.Type.HeartBeat:

                        // The server answers a beat with the same message type, carrying its
                        // status in the CallMessage content.
                        string response = info.Body.CallMessage.Content;
                        if (response == "1")
                        {

                        }
                        else//服务器超时
                        {
                            // Puts the deadline 20 seconds in the past so the waiting heartbeat
                            // loop treats this beat as failed.
                            heartBeatEnd = DateTime.Now.AddMilliseconds(-20000);
                        }

                        heartBeatResetEvent.Set();
                        break;

                    case DefeatMessage.Types.Type.BackMessage:
                        break;

                    case DefeatMessage.Types.Type.CallMessage:

                        // Content is JSON for a BackwardRequest; if it deserializes to null, the
                        // message is ignored.
                        var request = JsonConvert.DeserializeObject<JALVINO.BCP.BackwardRequest>(info.Body.CallMessage.Content);

                        if (request == null) 
                            break;


                        // Copied to a local so an unsubscribe between the null test and the call
                        // cannot null it out.
                        var handler = ProcessBackwardRequest;
                        if (handler != null)
                        {
                            handler(this, request);
                        }

                        break;

                    case DefeatMessage.Types.Type.Ban:

                        string clientAdd = info.Body.CallMessage.Content;

                        SocketLogger.Error("因为有新的客户端用相同的账号信息登录，服务器将当前客户端踢下线，新客户端IP："
                            +clientAdd, null);

                        if (ClientBanned != null) ClientBanned(this,new BanEventArgs(clientAdd));

                        // Dispose stops the heartbeat loop and closes the socket.
                        Dispose();
                        break;

                    default:
                        break;

                }
            });




                IPEndPoint point = new IPEndPoint(ip, port);

                // Blocks the caller until the asynchronous connect finishes.
                bool connected = _evmetorClient.ConnectAsync(point).Result;

               

                if (connected)
                {
                    
                    // The heartbeat thread is created only once per instance, so a second
                    // successful Connect does not start another loop.
                    if (heartBeatThread == null)
                    {
                        //这里需要单独开个线程，要一直等，不然线程就结束了
                        heartBeatThread = new Thread(new ThreadStart(this.RollHeartBeat));
                        heartBeatThread.Start();
                    }
                }

                return connected;
        }

        /// <summary>
        /// 回复回叫请求
        /// </summary>
        /// <param name="replyResponse"></param>
        public void ReplyBackwardRequest(JALVINO.BCP.BackwardResponse replyResponse)
        {
            // The reply travels as JSON text inside a BackMessage frame.
            string msgCont = JsonConvert.SerializeObject(replyResponse);

            SendMsg(DefeatMessage.Types.Type.BackMessage, msgCont);
        }


        public void SendMsg(DefeatMessage.Types.Type msgType, string msg)
        {
            // When the socket is not connected, the message is dropped without error.
            if (!_evmetorClient.IsConnected)
            {
                return;
            }
            
            DefeatMessage evmetorMsg = BuildMessage(msgType, msg);

            if (evmetorMsg == null) return;

            using (var ms = new MemoryStream())
            {
                CodedOutputStream outputStream = CodedOutputStream.CreateInstance(ms);
                // Writes the message prefixed with its varint length, which is how frames are
                // delimited on the wire.
                outputStream.WriteMessageNoTag(evmetorMsg);
                outputStream.Flush();
                byte[] bytes = ms.ToArray();//带前两个字符的byte
                _evmetorClient.Send(new ArraySegment<byte>(bytes));
            }

        }


        /// <summary>
        /// 构建信息，请求、挂失、报平安都使用这个方法
        /// </summary>
        /// <param name="msgType"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private DefeatMessage BuildMessage(DefeatMessage.Types.Type msgType, string msg)
        {
            // BackMessage content goes in the BackMessage field, while CallMessage and HeartBeat
            // both use the CallMessage field; any other type yields null, and SendMsg sends
            // nothing.
            if (msgType == DefeatMessage.Types.Type.BackMessage)
            {
                BackMessage backMsg = BackMessage.CreateBuilder().SetContent(msg).Build();
                DefeatMessage evmetorMsg = DefeatMessage.CreateBuilder().SetType(DefeatMessage.Types.Type.BackMessage).SetBackMessage(backMsg).Build();
                return evmetorMsg;
            }
            else if (msgType == DefeatMessage.Types.Type.CallMessage)
            {
                CallMessage callMsg = CallMessage.CreateBuilder().SetContent(msg).Build();
                DefeatMessage evmetorMsg = DefeatMessage.CreateBuilder().SetType(DefeatMessage.Types.Type.CallMessage).SetCallMessage(callMsg).Build();
                return evmetorMsg;
            }
            else if (msgType == DefeatMessage.Types.Type.HeartBeat)
            {
                CallMessage callMsg = CallMessage.CreateBuilder().SetContent(msg).Build();
                DefeatMessage evmetorMsg = DefeatMessage.CreateBuilder().SetType(DefeatMessage.Types.Type.HeartBeat).SetCallMessage(callMsg).Build();
                return evmetorMsg;
            }

            return null;
        }

        /// <summary>
        /// Auto-reset, so each Set releases a single WaitOne and then clears itself for the next
        /// beat.
        /// </summary>
        private AutoResetEvent heartBeatResetEvent = new AutoResetEvent(false);//心跳等待事件

        private bool breakDown = false;

        DateTime heartBeatStart;
        DateTime heartBeatEnd; 

        Thread heartBeatThread;
        bool onRoll = false;
        object LOCK_ITEM = new object();

        public void Dispose()
        {
            // Makes the heartbeat loop exit at its next check; the abort below ends it sooner if
            // it is sleeping or waiting.
            breakDown = true;
            if (heartBeatThread != null)
            {
                try
                {
                    heartBeatThread.Abort();
                }
                catch (Exception ex)
                {
                    SocketLogger.Error("Dispose中，心跳线程终止失败：" + ex.Message, null);
                }
            }
            _evmetorClient.Close();
        }
    }

    public class EVMETORException : Exception
    {
        public EVMETORException(string msg)
            : base(msg)
        {
        }
    }

    /// <summary>
    /// Signature of ProcessBackwardRequest handlers, which receive the request already deserialized
    /// from the message JSON.
    /// </summary>
    public delegate void BackwardRequestHandler(object sender, JALVINO.BCP.BackwardRequest request);

}
