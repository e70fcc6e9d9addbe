/*
 * Carries SIP traffic over a telnet session, taking telnet commands out of the incoming stream and
 * answering them. Connect opens the socket, starts an asynchronous receive and, when prompts are
 * set, logs in by waiting for each prompt and sending the matching value. Each received chunk goes
 * through OnRecievedData. Its command-free text goes to strWorkingData for prompt and terminator
 * matching, its decoded raw text builds up in strWorkingDataX as the reply, and its commands are
 * answered through RespondToOptions. DispatchMessage sends both requests and option answers, and
 * its send callback starts the next receive. InternalSend and InternalWaitfor run on the caller's
 * thread and share state with the receive callbacks through these fields and m_iReceivePending.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace ZALRIZA.Library.Circulation.SIPV2.Transport
{
    using ZALRIZA.Library.Circulation.Common.Exceptions;
    using ZALRIZA.Library.Common.Logging;
    public class TelnetConnection : Connection
    {
        #region"members"
        
        /// <summary>
        /// Telnet command bytes are held as chars so they can be found in strings built one char
        /// per received byte. WILL, WONT, DO and DONT are 0xFB to 0xFE in order, which
        /// ProcessOptions tests as a range.
        /// </summary>
        readonly char IAC=Convert.ToChar(0xff);
        readonly char DO=Convert.ToChar(0xfd);
        readonly char DONT=Convert.ToChar(0xfe);
        readonly char WILL=Convert.ToChar(0xfb);
        readonly char WONT=Convert.ToChar(0xfc);
        readonly char SB=Convert.ToChar(0xfa);
        readonly char SENDLOCATION= Convert.ToChar(0x17);
        readonly char SE=Convert.ToChar(0xf0);
        /// <summary>
        /// A single 512-byte buffer is shared by every BeginReceive. Each chunk is fully read in
        /// OnRecievedData before the next receive into it is started.
        /// </summary>
        private byte []  m_byBuff=new byte[512];
        /// <summary>
        /// Holds the commands ProcessOptions cuts from the current chunk, each a string starting
        /// with IAC. The list is emptied after RespondToOptions sends their answers.
        /// </summary>
        private ArrayList m_ListOptions=new ArrayList();
        Logger log = LoggerManager.GetLogger("SIPConnection");
        /// <summary>
        /// Holds the latest chunk's text with telnet commands removed, which InternalWaitfor polls
        /// and then empties. A chunk made only of commands leaves it unchanged.
        /// </summary>
        private string strWorkingData = "";

        /// <summary>
        /// Holds the decoded raw text gathered since the last complete line, which InternalWaitfor
        /// returns as the reply.
        /// </summary>
        private string strWorkingDataX = "";
        /// <summary>
        /// True when the last chunk ended in CR LF, so the next chunk replaces strWorkingDataX
        /// instead of being appended to it.
        /// </summary>
        private bool blineEnd = true;

        // telnet sub options
        private const char IS = '0';
        private const char SEND = '1';
        private const char INFO = '2';
        private const char VAR = '0';
        private const char VALUE = '1';
        private const char ESC = '2';
        private const char USERVAR = '3';
        /// <summary>
        /// Collects the answers ArrangeReply builds for the current chunk, so RespondToOptions can
        /// send them in one piece.
        /// </summary>
        private string m_strResp = "";
        /// <summary>
        /// The start of a command cut off at the end of the last chunk, finished by the next one.
        /// </summary>
        private string m_strOptionRest = "";
        /// <summary>
        /// 1 while a receive is pending, so that a send starts none beside it.
        /// </summary>
        private int m_iReceivePending = 0;
        /// <summary>
        /// Null before Connect and after Disconnect, which Connected checks.
        /// </summary>
        private Socket socket = null;
        private IPEndPoint remoteEP;
        #endregion"members"

        #region"methods"
        /// <summary>
        /// Connect waits for this prompt and then sends UserName whenever the value differs from
        /// the empty string; null does not skip the step.
        /// </summary>
        public string UserNameTitle
        {
            get;set;
        }
        public string UserName
        {
            get;set;
        }
        public string PasswordTitle
        {
            get;set;
        }
        public string Password
        {
            get;set;
        }
        /// <summary>
        /// Connect waits for this text after login and sends nothing in reply.
        /// </summary>
        public string ServerInfo
        {
            get;set;
        }
        /// <summary>
        /// you can use this to classify all the strings got from the connection
        /// </summary>
        public string WorkingData
        {
            get
            {
                return strWorkingDataX;
            }
        }

        protected internal override void Connect(int retryAttempts)
        {
            try
            {
                // Code pages such as GB2312 exist only once the provider is registered, as MyEncoder does.
                System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
                //注意设置windows socket的IOControl原始值
                byte[] inOptionValues = new byte[sizeof(uint) * 3];
                //是否启用keep-alive
                BitConverter.GetBytes((uint)1).CopyTo(inOptionValues, 0);
                //多长时间后开始第一次探测
                BitConverter.GetBytes((uint)60 * 1000).CopyTo(inOptionValues, sizeof(uint));
                //探测时间间隔
                BitConverter.GetBytes((uint)15 * 1000).CopyTo(inOptionValues, sizeof(uint) * 2);

                IPAddress[] ips = Dns.GetHostAddresses(Host);
                if (ips.Length > 0)
                {
                    // Only the first resolved address is used, with a socket of its own address
                    // family.
                    this.remoteEP = new IPEndPoint(ips[0], Port);

                    //Create a Stream socket and connect to server
                    this.socket = new Socket(this.remoteEP.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);

                    byte[] outOptionValues = BitConverter.GetBytes(0);
                    if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                    {
                        socket.IOControl(IOControlCode.KeepAliveValues, inOptionValues, outOptionValues);
                    }

                    socket.Connect(this.remoteEP);

                    AsyncCallback recieveData = new AsyncCallback(OnRecievedData);
                    // The flag is set before BeginReceive, so the callback of a login send does
                    // not start a second receive into the same buffer.
                    m_iReceivePending = 1;
                    // The first receive must be running before the login steps, because Waitfor
                    // only sees text that OnRecievedData has stored.
                    socket.BeginReceive(this.m_byBuff, 0, this.m_byBuff.Length,
                       SocketFlags.None, recieveData, socket);

                    // A login step whose prompt wait times out only logs, and the value is sent
                    // anyway. Each send adds a line break and clears the stored text first.
                    if (UserNameTitle != string.Empty)
                    {
                        Waitfor(UserNameTitle);
                        Send(UserName);
                    }
                    if (PasswordTitle != string.Empty)
                    {
                        Waitfor(PasswordTitle);
                        Send(Password);
                    }
                    if (ServerInfo != string.Empty)
                    {
                        Waitfor(ServerInfo);
                    }
                }
                else
                {
                    log.Error("Socket Create Fail at Hostname or IP Error--{0}", Host);
                    throw new Exception("Socket Create Fail:  Hostname or IP Error");
                }
            }
            catch (Exception e)
            {
                // The socket of the failed try is closed before the next try makes a new one.
                if (this.socket != null)
                {
                    this.socket.Close();
                }
                // Each failure retries after RetryWait ms with one attempt fewer, so a call with
                // retryAttempts n makes up to n + 1 tries. The last failure's exception is
                // rethrown.
                if (retryAttempts > 0)
                {
                    //put a delay between reconnect retry attempts
                    try
                    {
                        Thread.Sleep(RetryWait);
                    }
                    catch (Exception exc)
                    {
                        log.Error("Thread sleep error:{0}",exc.Message);
                    }

                    Connect(retryAttempts - 1);
                }
                else
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// This is the receive callback. It ends the receive, strips and records the chunk, then
        /// answers its options, and that send starts the next receive. Exceptions are only logged.
        /// </summary>
        private void OnRecievedData(IAsyncResult ar)
        {
            try
            {
                Socket sock = (Socket)ar.AsyncState;
                // A socket that Disconnect has closed returns here before EndReceive.
                if (!sock.Connected)
                    return; 

                int nBytesRec = sock.EndReceive(ar);
                // A zero-byte receive means the peer closed its side; nothing is stored and no
                // answer is sent, so no further receive starts from here.
                if (nBytesRec > 0)
                {
                    string dataStr = "";
                    // Builds the text for option parsing. LF bytes are dropped and each CR becomes
                    // CR LF, so both "A\r\nB" and "A\rB" give "A\r\nB". Every other byte becomes
                    // the char of the same value.
                    for (int i = 0; i < nBytesRec; i++)
                    {
                        char c = Convert.ToChar(m_byBuff[i]);
                        if (c != '\n')
                        {
                            if (c == '\r')
                            {
                                dataStr += "\r\n";
                            }
                            else
                            {
                                dataStr += Convert.ToString(c);
                            }
                        }
                    }
                    int n = dataStr.Length;
                    if (n == 0)
                    {
                        dataStr = "\r\n";
                    }
                    byte[] temp = new byte[n];
                    for (int j = 0; j < n; j++)
                    {
                        temp[j] = Convert.ToByte(dataStr[j]);
                    }

                    // The command-free result is used only for matching; the reply text comes from
                    // the raw bytes below.
                    string strTemp = ProcessOptions(temp);

                    // Decodes the raw chunk in StrEncoding, with telnet commands and line ends as
                    // received.
                    string ret = System.Text.Encoding.GetEncoding(StrEncoding).GetString(m_byBuff, 0, nBytesRec);

                    // Chunks "ab" then "c\r\n" give "abc\r\n", and a following "d" replaces that
                    // with "d". InternalSend clears the text but leaves blineEnd as it is.
                    if (ret.EndsWith("\r\n"))
                    {
                        if (!blineEnd)
                        {
                            strWorkingDataX += ret;
                        }
                        else
                        {
                            strWorkingDataX = ret;
                        }
                       
                        blineEnd = true;
                    }
                    else
                    {
                        if (!blineEnd)
                        {
                            strWorkingDataX += ret;
                        }
                        else
                        {
                            strWorkingDataX = ret;
                        }
                        
                        blineEnd = false;
                    }
                    if (strTemp != "")
                    {
                        strWorkingData = strTemp;
                    }

                    // Answers every option collected from this chunk before the next receive is
                    // started by DispatchMessage, now that the buffer has been read.
                    m_iReceivePending = 0;
                    RespondToOptions(); // send response to remote
                }
            }
            catch (SocketException ce)
            {
                log.Error("SocketException in OnRecievedData, SocketErrorCode: " + ce.SocketErrorCode.ToString() + ", Message: " + ce.Message + ", StackTrace:" + ce.StackTrace);
            }
            catch (Exception ce)
            {
                log.Error("Exception in OnRecievedData, Message: " + ce.Message + ", StackTrace:" + ce.StackTrace);
            }
        }

        /// <summary>
        /// 对选项进行回应
        /// </summary>
        private void RespondToOptions()
        {
            try
            {
                // The answers and the list are cleared only after DispatchMessage returns; if it
                // throws, they are kept.
                foreach (string strOption in this.m_ListOptions)
                {
                    ArrangeReply(strOption);
                }
                // This is sent even when no option was found, as an empty send whose callback
                // starts the next receive.
                DispatchMessage(m_strResp);
                this.m_strResp = "";
                this.m_ListOptions.Clear();
            }
            catch (Exception ex)
            {
                log.Error("Error in send option ::"+ ex.ToString());
                throw new Exception("出错了,在回发数据的时候 " + ex.Message);
            }
        }

        /// <summary>
        /// 处理选项并去掉选项
        /// </summary>
        /// <param name="m_strLineToProcess">选项</param>
        /// <returns>处理后的消息</returns>
        private string ProcessOptions(byte[] m_strLineToProcess)
        {
            string strMessage="";
            // A command cut off at the end of the last chunk goes before this one.
            string strBuffer=m_strOptionRest;
            string strSubOption="";
            bool fLoopExit=false;
            int iPosIAC=0;
            int iEndSubOption=0;
            try
            {
                m_strOptionRest="";
                // Each byte becomes the char of the same value, so IAC and the other command bytes
                // can be found with string search.
                for (int i = 0; i < m_strLineToProcess.Length;i++)
                {
                    char c = Convert.ToChar(m_strLineToProcess[i]);
                    strBuffer += Convert.ToString(c);
                }
                // Each pass moves the text before the next IAC into the result and then consumes
                // one command. For "ab" IAC DO 0x18 "cd", the result is "abcd" and IAC DO 0x18
                // goes to m_ListOptions.
                while(!fLoopExit)
                {
                    int len = strBuffer.Length; 
                    iPosIAC = strBuffer.IndexOf(Convert.ToString(IAC));
                    if (iPosIAC > len)
                    {
                        iPosIAC = strBuffer.Length;
                    }
                    if (iPosIAC != -1)
                    {
                        strMessage += strBuffer.Substring(0,iPosIAC);
                        // A command that the chunk ends before its last byte (a lone IAC, IAC and a
                        // verb, a sub-negotiation without SE) is kept for the next chunk.
                        if ((iPosIAC+1==len)
                            ||((iPosIAC+2==len)&&(strBuffer[iPosIAC+1]>=WILL)&&(strBuffer[iPosIAC+1]<=DONT))
                            ||((strBuffer[iPosIAC+1]==SB)&&(strBuffer.IndexOf(Convert.ToString(SE),iPosIAC)==-1)))
                        {
                            m_strOptionRest=strBuffer.Substring(iPosIAC);
                            break;
                        }
                        char cNextChar=strBuffer[iPosIAC+1];
                        if((cNextChar==DO)||(cNextChar==DONT)||(cNextChar==WILL)||(cNextChar==WONT))
                        {
                            strSubOption=strBuffer.Substring(iPosIAC,3);
                            m_ListOptions.Add(strSubOption);
                            // The three chars just taken are removed, so the next search starts
                            // after them.
                            strBuffer=strBuffer.Substring(iPosIAC+3);
                        }
                        else if(cNextChar==IAC)
                        {
                            // IAC IAC is an escaped 0xFF byte; one IAC is kept as data and the
                            // loop goes on after both.
                            strMessage+=Convert.ToString(IAC);
                            strBuffer=strBuffer.Substring(iPosIAC+2);
                        }
                        else if(cNextChar==SB)
                        {
                            // The sub-negotiation runs from its IAC through the SE after it.
                            iEndSubOption=strBuffer.IndexOf(Convert.ToString(SE),iPosIAC);
                            // For IAC SB 0x18 0x01 IAC SE at offset 0, SE is at 5, so the six
                            // chars 0 to 5 become one entry.
                            strSubOption=strBuffer.Substring(iPosIAC,iEndSubOption-iPosIAC+1);
                            m_ListOptions.Add(strSubOption);
                            strBuffer=strBuffer.Substring(iEndSubOption+1);
                        }
                        else
                        {
                            // Any other command, such as go-ahead, is IAC and one byte, and is
                            // dropped.
                            strBuffer=strBuffer.Substring(iPosIAC+2);
                        }
                    }
                    else
                    {
                        strMessage+=strBuffer;
                        fLoopExit=true;
                    }
                }
                return strMessage;
            }
            catch (Exception e)
            {
                log.Error("Error in option data ::" + e.ToString());
                throw new Exception("Process message error"+e.ToString());
            }
        }

        /// <summary>
        /// compensation for dns
        /// </summary>
        /// <param name="import"></param>
        /// <returns></returns>
        private static IPAddress GetIP(string import)
        {
            return (Dns.GetHostEntry(import).AddressList[0]);
        }

        /// <summary>
        /// 解析"0xff"之后的字符
        /// </summary>
        /// <param name="strOption">选项</param>
        private void ArrangeReply(string strOption)
        {
            try
            {
                bool fValidOption = false;
                char ch1;
                char ch2;
                // A string shorter than three chars has no option code and gets no answer.
                if (strOption.Length < 3)
                {
                    return;
                }
                ch1 = strOption[1];
                ch2 = strOption[2];
                // Only option codes 0, 1 and 3 are agreed to; any other code is refused.
                switch (ch2)
                {
                    case '\x0001':
                    case '\x0003':
                    case (char)0: //需要处理发送SGA请求IAC DO 03或IAC WILL 03 和 terminal type 请求IAC FB 01
                        fValidOption = true;
                        break;
                }
                m_strResp += IAC.ToString();
                // An accepted DO is answered WILL, WILL gets DO, DONT gets WONT and WONT gets
                // DONT. For example, IAC DO 0x03 gets IAC WILL 0x03.
                if (fValidOption)
                {
                    if (ch1 == DO) // DO
                    {
                        m_strResp += WILL.ToString();
                        m_strResp += ch2.ToString();
                    }
                    if (ch1 == DONT) // DONT
                    {
                        m_strResp += WONT.ToString();
                        m_strResp += ch2.ToString();
                    }
                    if (ch1 == WILL) // WILL
                    {
                        m_strResp += DO.ToString();
                        m_strResp += ch2.ToString();
                    }
                    if (ch1 == WONT) // WONT
                    {
                        m_strResp += DONT.ToString();
                        m_strResp += ch2.ToString();
                    }
                    // strOption[3] being SEND asks for a value; the answer is IS with an empty
                    // value, then IAC SE.
                    if (ch1 == SB && strOption[3] == SEND) // Sub Option
                    {
                        m_strResp += SB.ToString();
                        m_strResp += ch2.ToString();
                        m_strResp += IS.ToString();
                        m_strResp += IAC.ToString();
                        m_strResp += SE.ToString();
                    }
                }
                else
                {
                    // A refused DO or DONT is answered WONT, and a refused WILL or WONT is
                    // answered DONT. For example, IAC WILL 0x18 gets IAC DONT 0x18.
                    if (ch1 == DO) // DO
                    {
                        m_strResp += WONT.ToString();
                        m_strResp += ch2.ToString();
                    }
                    if (ch1 == DONT) // DONT
                    {
                        m_strResp += WONT.ToString();
                        m_strResp += ch2.ToString();
                    }
                    if (ch1 == WILL) // WILL
                    {
                        m_strResp += DONT.ToString();
                        m_strResp += ch2.ToString();
                    }
                    if (ch1 == WONT) // WONT
                    {
                        m_strResp += DONT.ToString();
                        m_strResp += ch2.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("Error in reply option data ::" + e.ToString());
                throw new Exception("解析参数时出错:" + e.Message);
            }
        }

        /// <summary>
        /// 读取的指定的字符,读取后进行回应
        /// </summary>
        /// <param name="DataToWaitFor"></param>
        /// <returns></returns>
        protected internal override string InternalWaitfor(string DataToWaitFor)
        {
            long lTickEnd;
            DateTime oTimeNow = System.DateTime.Now;
            // The deadline is ConnectionTimeout ms after the call. At 5000, the loop gives up
            // about 5 s later, logs, and returns whatever reply text has built up.
            oTimeNow = oTimeNow.AddMilliseconds(ConnectionTimeout);
            lTickEnd = oTimeNow.Ticks;
            try
            {
                // Polls every 10 ms with a case-insensitive search. Only the latest chunk that
                // held text is searched, because each such chunk replaces strWorkingData.
                while (strWorkingData.ToLower().IndexOf(DataToWaitFor.ToLower()) == -1)
                {
                    oTimeNow = DateTime.Now;
                    if (oTimeNow.Ticks > lTickEnd)
                    {
                        log.Error("waiting return string overtime");
                        break;
                    }
                    Thread.Sleep(10);
                }
                // Cleared on both a match and a timeout, so the next wait needs a new chunk that
                // contains its text.
                strWorkingData = "";
            }
            catch (Exception ce)
            {
                log.Error("error in InternalWaitfor" + ce.Message);
            }
            // Returns the gathered raw text, not the matched chunk. Since InternalSend cleared it,
            // it holds only what arrived after the last send.
            return strWorkingDataX;
        }

        // Send a message to telnet server
        protected internal override void InternalSend(string message)
        {
            try
            {
                // Both text fields are emptied first, so the following wait sees only text that
                // arrives after this point.
                strWorkingData = "";
                strWorkingDataX = "";
                // Every send gets a trailing LF, including the login values.
                message += "\n"; // Apend trailer " line break"
                // The text is encoded in StrEncoding and each byte carried as one char, since
                // DispatchMessage sends the low byte of each char.
                string strBytes = Encoding.GetEncoding("ISO-8859-1").GetString(Encoding.GetEncoding(StrEncoding).GetBytes(message));

                // A socket that reports itself not connected is sent nothing and raises no error.
                // A null socket, after Disconnect, ends in ConnectionFailure.
                if (socket.Connected)
                {
                    DispatchMessage(strBytes);
                }
            }
            catch (Exception e)
            {
                log.Error("Error in send ::" + message);
                throw new ConnectionFailure(e);
            }
        }
        private void DispatchMessage(string strText)
        {            
            try
            {
                Byte[] m_ByBuffTemp = new Byte[strText.Length];
                for(int i = 0; i< strText.Length;i++)
                {
                    // Each char stands for one byte, as InternalSend and the option answers give them.
                    m_ByBuffTemp[i] = Convert.ToByte(strText[i]);
                }
                // EndSend below makes the caller wait for the send to finish. The callback may run
                // before or after that, and it is where the next receive begins.
                IAsyncResult asynSend = socket.BeginSend(m_ByBuffTemp, 0, m_ByBuffTemp.Length,
                    SocketFlags.None, new AsyncCallback
                        (delegate(IAsyncResult ar)
                        {
                            Socket localSocket = (Socket)ar.AsyncState;
                            // A new receive is started after a send only when none is waiting,
                            // so that two receives never share the buffer.
                            if (localSocket.Connected && Interlocked.CompareExchange(ref m_iReceivePending, 1, 0) == 0)
                            {
                                try
                                {
                                    AsyncCallback recieveData = new AsyncCallback(OnRecievedData);
                                    localSocket.BeginReceive(this.m_byBuff, 0, this.m_byBuff.Length,
                                        SocketFlags.None, recieveData, localSocket);

                                }
                                catch (SocketException ce)
                                {
                                    log.Error("SocketException in DispatchMessage->BeginReceive, SocketErrorCode: " + ce.SocketErrorCode.ToString() + ", Message: " + ce.Message + ", StackTrace:" + ce.StackTrace);
                                }
                                catch (Exception ce)
                                {
                                    log.Error("Exception in DispatchMessage->BeginReceive, Message: " + ce.Message + ", StackTrace:" + ce.StackTrace);
                                }
                            }
                        }
                       ), socket);
                // Socket errors from the send surface here and become ConnectionFailure; other
                // exceptions are rethrown as they are.
                socket.EndSend(asynSend);
            }
            catch (SocketException se)
            {
                log.Error("SocketException in DispatchMessage, SocketErrorCode: " + se.SocketErrorCode.ToString() + ", Message: " + se.Message + ", StackTrace:" + se.StackTrace);
                throw new ConnectionFailure();
            }
            catch (Exception se)
            {
                log.Error("Exception in DispatchMessage, Message: " + se.Message + ", StackTrace:" + se.StackTrace);
                throw se;
            }
        }

        #region"close connection"
        /// <summary>
        /// Shutdown and Close are tried separately, so a failed shutdown still closes the socket.
        /// The field ends up null in any case, so a second call returns at once and a new Connect
        /// makes a fresh socket.
        /// </summary>
        public override void Disconnect()
        {
            if(socket == null)
            {
                return;
            }
            try
            {
                log.Error("shutdown socket");
                socket.Shutdown(SocketShutdown.Both);
            }
            catch(Exception ce)
            {
                log.Error("Shutdown socket exception:" + ce.Message);
            }
            try
            {
                socket.Close();
            }
            catch(Exception ce)
            {
                log.Error("Close socket exception:"+ ce.Message);
            }
            finally
            {
                log.Error("set socket to null");
                socket = null;
            }            
        }
        #endregion
        
        public override bool Connected
        {
            get
            {
                // Reports the socket's state as of its last operation, without probing the peer,
                // and false once Disconnect has run.
                return this.socket != null && this.socket.Connected;
            }
        }
        #endregion"methods"     
    }
}
