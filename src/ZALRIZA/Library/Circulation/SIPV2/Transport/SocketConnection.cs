using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace ZALRIZA.Library.Circulation.SIPV2.Transport
{
    using ZALRIZA.Library.Circulation.Common.Exceptions;
    using ZALRIZA.Library.Common.Logging;

    /// <summary>
    /// Plain TCP transport: the text is sent in the configured encoding and the reply is read until
    /// the terminator characters arrive.
    /// </summary>
    public class SocketConnection : Connection
    {
        Logger log = LoggerManager.GetLogger("SIPConnection");

        protected internal override void Connect(int retryAttempts)
        {
            try
            {
                //注意设置windows socket的IOControl原始值
                // The Windows keep-alive structure is three 32-bit values: on/off, idle time
                // before the first probe, and the probe interval, here 1 hour and 15 seconds in
                // milliseconds.
                byte[] inOptionValues = new byte[sizeof(uint) * 3];
                //是否启用keep-alive
                BitConverter.GetBytes((uint)1).CopyTo(inOptionValues, 0);
                //多长时间后开始第一次探测
                BitConverter.GetBytes((uint)3600 * 1000).CopyTo(inOptionValues, sizeof(uint));
                //探测时间间隔
                BitConverter.GetBytes((uint)15 * 1000).CopyTo(inOptionValues, sizeof(uint) * 2);

                IPAddress[] ips = Dns.GetHostAddresses(this.Host);
                if (ips.Length > 0)
                {
                    // Only the first resolved address is used, with a socket of its own family.
                    IPEndPoint socketEP = new IPEndPoint(ips[0], this.Port);

                    // Set up tcp socket.
                    this.socket = new Socket(socketEP.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    // The receive timeout is in milliseconds; 0 means reads block with no limit.
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, this.ConnectionTimeout);
                    //开启KeepAlive功能
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                    byte[] outOptionValues = BitConverter.GetBytes(0);
                    // IOControl KeepAliveValues is only accepted on Windows; other platforms keep
                    // the default keep-alive timing.
                    if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                    {
                        this.socket.IOControl(IOControlCode.KeepAliveValues, inOptionValues, outOptionValues);
                    }
                    // A newly created socket is not connected, so this branch does not run on the
                    // path shown.
                    if (socket.Connected)
                    {
                        socket.Shutdown(SocketShutdown.Both);
                        socket.Close();
                    }
                    this.socket.Connect(socketEP);

                    // Attach to stream.
                    this.netStream = new NetworkStream(this.socket, true);//true-close socket at the end
                    netStream.ReadTimeout = ConnectionTimeout;
                }
                else
                {
                    log.Error("Socket Create Fail at Hostname or IP Error--{0}", Host);
                    throw new Exception("Socket Create Fail:  Hostname or IP Error");
                }
            }
            catch (Exception e)
            {
                // Each failure calls Connect again with one fewer attempt after RetryWait ms, so
                // the total is retryAttempts + 1 tries. The socket of the failed try is closed
                // before the next try makes a new one.
                if (this.socket != null)
                {
                    this.socket.Close();
                }
                if (retryAttempts > 0)
                {
                    //put a delay between reconnect retry attempts
                    try
                    {
                        Thread.Sleep(this.RetryWait);
                    }
                    catch (Exception exc)
                    {
                        log.Error("Thread sleep error:{0}", exc.Message);
                    }

                    this.Connect(retryAttempts - 1);
                }
                else
                {
                    throw e;
                }
            }
        }

        public override bool Connected
        {
            get
            {
                // Poll returns readable with nothing available when the peer has closed, so that
                // case is reported as disconnected even if Socket.Connected is still true. A socket
                // that Disconnect has closed is asked no more, since Poll would throw.
                return this.socket.Connected
                    && !(this.socket.Poll(1000, SelectMode.SelectRead) && (this.socket.Available == 0));
            }
        }

        public override void Disconnect()
        {
            try
            {
                this.socket.Close();
            }
            catch (Exception)
            {
            }

        }

        protected internal override void InternalSend(string cmd)
        {
            try
            {
                byte[] encodedbyte = MyEncoder.GetBytes(StrEncoding, cmd);
                // If the stream cannot write, the message is dropped without an error.
                if (this.netStream.CanWrite)
                {
                    this.netStream.Write(encodedbyte, 0, encodedbyte.Length);
                }
            }
            catch (Exception se)
            {
                throw new ConnectionFailure(se);
            }
        }

        protected internal override string InternalWaitfor(string match)
        {
            char[] ch = match.ToCharArray();
            StringBuilder strBuffer = new StringBuilder();
            byte[] readBuffer = new byte[2048];
            int readLen;
            int _index = 1;

            // Give the TcpStack some advanced warning so it can populate its readstream.DataAvailable
            // during the first interation of this while loop

            while (_index++ < 10 && !(this.netStream.CanRead))
            {
                Thread.Sleep(100);
            }

            if (this.netStream.CanRead)
            {
                try
                {
                    do
                    {
                        // Read throws IOException when ReceiveTimeout passes, and that is rethrown
                        // to the caller.
                        readLen = this.netStream.Read(readBuffer, 0, readBuffer.Length);
                        if (readLen <= 0)
                        {
                            break;
                        }
                        // Every chunk is decoded on its own, so a multi-byte character split
                        // across two reads may decode wrongly.
                        strBuffer.Append(MyEncoder.GetString(this.StrEncoding, readBuffer, 0, readLen));
                    } while (strBuffer.ToString().LastIndexOf(ch[0]) < 0
                            && ((ch.Length == 1) | ((ch.Length == 2) && strBuffer.ToString().LastIndexOf(ch[1]) < 0)));
                    // so enter CR or enter LF will be right
                }
                catch (Exception se)
                {
                    log.Error(se.GetType().Name + " during wait for return data, message: {0}", se.Message);
                    throw se;
                }
            }

            string AmountRead = strBuffer.ToString();
            // The text is cut at the last terminator char, so for "...\r\n" the result ends just
            // before '\n' and keeps the '\r'.
            int rIndex = AmountRead.LastIndexOf(ch[0]);

            if (rIndex == -1 && ch.Length == 2)
            {
                rIndex = AmountRead.LastIndexOf(ch[1]);
            }

            if (rIndex >= 0)
            {
                // With no terminator found, for example after the peer closes, all the text read
                // so far is returned uncut.
                AmountRead = AmountRead.Substring(0, rIndex);
            }

            return AmountRead;
        }

        private NetworkStream netStream;
        private Socket socket;
    }
}
