// Stand-in for SuperSocket.ClientEngine's EasyClient (the full SuperSocket.ClientEngine is not served): the
// members the JALVINO client calls. The socket work is done by the served SuperSocket.ClientEngine.Core's
// AsyncTcpSession; the received bytes go through the receive filter to the package handler.
using System;
using System.Net;
using System.Threading.Tasks;
using SuperSocket.ProtoBase;

namespace SuperSocket.ClientEngine
{
    public class EasyClient
    {
        private AsyncTcpSession session;
        private Action<ArraySegment<byte>> receive;
        private Action reset;

        public event EventHandler Connected;
        public event EventHandler Closed;
        public event EventHandler<ErrorEventArgs> Error;

        public bool IsConnected
        {
            get { AsyncTcpSession s = session; return s != null && s.IsConnected; }
        }

        public void Initialize<TPackageInfo>(IReceiveFilter<TPackageInfo> receiveFilter, Action<TPackageInfo> handler)
            where TPackageInfo : IPackageInfo
        {
            reset = receiveFilter.Reset;
            receive = data =>
            {
                while (data.Count > 0)
                {
                    int rest;
                    TPackageInfo package = receiveFilter.Filter(data, out rest);
                    if (package != null) handler(package);
                    data = new ArraySegment<byte>(data.Array, data.Offset + data.Count - rest, rest);
                }
            };
        }

        /// <summary>
        /// Connects on a new session (a session still open is closed first, without raising Closed);
        /// true once connected, false when the connect fails.
        /// </summary>
        public Task<bool> ConnectAsync(EndPoint remoteEndPoint)
        {
            TaskCompletionSource<bool> connecting = new TaskCompletionSource<bool>();
            AsyncTcpSession s = new AsyncTcpSession();
            AsyncTcpSession old = session;
            session = s;
            if (old != null) old.Close();
            if (reset != null) reset();
            s.Connected += (o, e) =>
            {
                if (Connected != null) Connected(this, EventArgs.Empty);
                connecting.TrySetResult(true);
            };
            s.Error += (o, e) =>
            {
                if (Error != null) Error(this, e);
                connecting.TrySetResult(false);
            };
            s.Closed += (o, e) =>
            {
                connecting.TrySetResult(false);
                if (s == session && Closed != null) Closed(this, EventArgs.Empty);
            };
            s.DataReceived += (o, e) =>
            {
                try
                {
                    receive(new ArraySegment<byte>(e.Data, e.Offset, e.Length));
                }
                catch (Exception ex)
                {
                    // Bytes that can't be filtered leave the stream out of step: the session is given up.
                    if (Error != null) Error(this, new ErrorEventArgs(ex));
                    s.Close();
                }
            };
            s.Connect(remoteEndPoint);
            return connecting.Task;
        }

        public void Send(ArraySegment<byte> segment)
        {
            session.Send(segment);
        }

        public void Close()
        {
            AsyncTcpSession s = session;
            if (s != null) s.Close();
        }
    }
}
