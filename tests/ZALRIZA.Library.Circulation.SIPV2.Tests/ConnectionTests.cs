/*
 * Drives the socket and telnet connections end to end, against the StandInServer for ordinary
 * traffic and against one-off listeners that misbehave on purpose. Each test configures a
 * connection through Configure (loopback, 5 s timeout, one retry, strict sequence checking),
 * connects, sends one or more messages and checks the decoded reply or the exception type. The
 * Serve helper and the inline telnet listener each accept a single client and answer from the raw
 * request text. They do not use the library's codec, so they check it from outside.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Sip2StandIn;
using Xunit;
using ZALRIZA.Library.Circulation.Common.Exceptions;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.SIPV2.Messages;
using ZALRIZA.Library.Circulation.SIPV2.Transport;

namespace ZALRIZA.Library.Circulation.SIPV2.Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// Returns the same object so that the helpers can chain calls. RetryAttempts 1 is what
        /// BareTerminators counts against. StrictSequenceChecking is what the checksum and resend
        /// tests rely on.
        /// </summary>
        private static T Configure<T>(T connection, int port) where T : Connection
        {
            connection.Host = "127.0.0.1";
            connection.Port = port;
            connection.ConnectionTimeout = 5000;
            connection.RetryAttempts = 1;
            connection.RetryWait = 100;
            connection.Delimitor = '|';
            connection.Terminator = "\r";
            connection.StrEncoding = "ASCII";
            connection.StrictSequenceChecking = true;
            return connection;
        }

        /// <summary>
        /// A telnet connection in GB2312 that logs in at the login: and password: prompts, then
        /// waits for ready.
        /// </summary>
        private static TelnetConnection Telnet(int port)
        {
            TelnetConnection connection = Configure(new TelnetConnection(), port);
            connection.StrEncoding = "GB2312";
            connection.UserNameTitle = "login:";
            connection.UserName = "terminal";
            connection.PasswordTitle = "password:";
            connection.Password = "secret";
            connection.ServerInfo = "ready";
            return connection;
        }

        /// <summary>
        /// Every check-out names patron P1, so the StandInServer records P1 as the borrower and a
        /// later check-in reports it back.
        /// </summary>
        private static CheckOut CheckOut(string item)
        {
            return new CheckOut { TransactionDate = DateTime.Now, InstitutionId = "MAIN", PatronIdentifier = "P1", ItemIdentifier = item };
        }

        /// <summary>
        /// A server on a free port that reads each request up to its carriage return and hands it
        /// to the given answer, which writes the reply or closes the client.
        /// </summary>
        private static int Serve(Action<string, Socket> answer)
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint
            // once Start has bound it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task.Run(() =>
            {
                // Only one client is accepted, and the listener stops once that client's loop
                // ends, so each call to Serve handles exactly one connection.
                using (Socket client = listener.AcceptSocket())
                {
                    StringBuilder request = new StringBuilder();
                    byte[] buffer = new byte[1];
                    // Bytes are read one at a time, and every byte but the carriage return is
                    // kept. The answer therefore gets the request without its terminator, but a
                    // line feed would stay in the text.
                    while (client.Connected && client.Receive(buffer) > 0)
                    {
                        if (buffer[0] != '\r')
                        {
                            request.Append((char)buffer[0]);
                            continue;
                        }
                        answer(request.ToString(), client);
                        request.Clear();
                    }
                }
                listener.Stop();
            });
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        [Fact]
        public void CheckOutAndCheckInThroughTheStandIn()
        {
            StandInServer server = new StandInServer(0, false);
            SocketConnection connection = Configure(new SocketConnection(), server.Start());
            connection.Connect();

            // The first check-out records B1 as lent to P1 and gets ok 1 (1NNY). The second finds
            // that loan and gets ok 0 (0NNN) with an AF message.
            CheckOutResponse first = (CheckOutResponse)connection.Send(CheckOut("B1"));
            Assert.Equal(OK.Yes, first.Ok);
            Assert.Equal("B1", first.ItemIdentifier);
            Assert.Equal("Title of B1", first.TitleIdentifier);
            Assert.Equal(OK.No, ((CheckOutResponse)connection.Send(CheckOut("B1"))).Ok);

            // Check-in removes the loan, and because the loan existed it answers ok 1 and adds AA
            // with P1, the borrower from the first check-out.
            CheckInResponse checkIn = (CheckInResponse)connection.Send(new CheckIn { InstitutionId = "MAIN", ItemIdentifier = "B1" });
            Assert.Equal(OK.Yes, checkIn.Ok);
            Assert.Equal("P1", checkIn.PatronIdentifier);

            connection.Disconnect();
            server.Stop();
        }

        [Fact]
        public void ResendUnderStrictCheckingGivesTheLastReplyAgain()
        {
            StandInServer server = new StandInServer(0, false);
            SocketConnection connection = Configure(new SocketConnection(), server.Start());
            connection.Connect();

            connection.Send(CheckOut("R1"));
            // The StandInServer answers a 97 with the exact text of its previous reply. The reply
            // is therefore the R1 check-out reply, still carrying that exchange's sequence digit
            // and checksum, and strict checking must accept it.
            CheckOutResponse again = (CheckOutResponse)connection.Send(new ACSResend());
            Assert.Equal(OK.Yes, again.Ok);
            Assert.Equal("R1", again.ItemIdentifier);

            connection.Disconnect();
            server.Stop();
        }

        [Fact]
        public void WrongChecksumUnderStrictCheckingFails()
        {
            // The request ends in AY, the digit, AZ and four hex digits, so Length − 7 is the
            // sequence digit. The reply echoes the right sequence but carries checksum 0000. That
            // cannot match the short text "941AY n AZ", so strict checking must reject it.
            int port = Serve((request, client) => client.Send(Encoding.ASCII.GetBytes("941AY" + request[request.Length - 7] + "AZ0000\r")));
            SocketConnection connection = Configure(new SocketConnection(), port);
            connection.Connect();

            Assert.Throws<MessageNotUnderstood>(() => connection.Send(new Login()));
        }

        [Fact]
        public void ServerClosingGivesConnectionFailure()
        {
            // The server shuts the socket instead of replying, and the test expects
            // ConnectionFailure rather than a retry error.
            int port = Serve((request, client) => client.Shutdown(SocketShutdown.Both));
            SocketConnection connection = Configure(new SocketConnection(), port);
            connection.Connect();

            Assert.Throws<ConnectionFailure>(() => connection.Send(new Login()));
        }

        [Fact]
        public void BareTerminatorsRunIntoRetriesExceeded()
        {
            int requests = 0;
            // The server answers each request with a lone carriage return, a reply with no message
            // in it. With RetryAttempts 1, the connection sends the request twice before throwing
            // RetriesExceeded. Interlocked is used because the count is raised on the server's
            // task thread.
            int port = Serve((request, client) =>
            {
                Interlocked.Increment(ref requests);
                client.Send(Encoding.ASCII.GetBytes("\r"));
            });
            SocketConnection connection = Configure(new SocketConnection(), port);
            connection.Connect();

            Assert.Throws<RetriesExceeded>(() => connection.Send(new Login()));
            Assert.Equal(connection.RetryAttempts + 1, requests);
        }

        [Fact]
        public void IdleConnectionIsClosed()
        {
            StandInServer server = new StandInServer(0, false);
            SocketConnection connection = Configure(new SocketConnection(), server.Start());
            // The 1500 ms sleep is five times the 300 ms idle limit, so the test checks that the
            // connection closes, not exactly when. The StandInServer never closes the socket by
            // itself, so the closing comes from the connection.
            connection.IdleTimeout = 300;
            connection.Connect();

            Assert.IsType<ACSStatus>(connection.Send(new SCStatus()));
            Assert.True(connection.Connected);
            Thread.Sleep(1500);
            Assert.False(connection.Connected);
            server.Stop();
        }

        [Fact]
        public void CheckOutOverTelnetAfterLogin()
        {
            // In telnet mode the StandInServer sends its option bytes and prompts, reads the two
            // login lines and then writes the ready line that ServerInfo waits for.
            StandInServer server = new StandInServer(0, true);
            TelnetConnection connection = Telnet(server.Start());
            connection.Connect();

            CheckOutResponse reply = (CheckOutResponse)connection.Send(CheckOut("T1"));
            Assert.Equal(OK.Yes, reply.Ok);
            Assert.Equal("P1", reply.PatronIdentifier);
            Assert.Equal("Title of T1", reply.TitleIdentifier);

            connection.Disconnect();
            server.Stop();
        }

        /// <summary>
        /// A telnet server that opens with plain text, splits an option across two chunks, follows
        /// its prompts with a go-ahead, an escaped 0xFF and a sub-negotiation, and answers a login
        /// sent in GB2312. No prompt may be missed, so no wait runs into ConnectionTimeout.
        /// </summary>
        [Fact]
        public async Task TelnetLoginGetsPastTheServersCommandsAndSendsInItsEncoding()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TelnetConnection connection = Telnet(((IPEndPoint)listener.LocalEndpoint).Port);
            List<string> lines = new List<string>();
            new Thread(() =>
            {
                using (Socket client = listener.AcceptSocket())
                {
                    // Reads up to a line feed and drops it. Latin1 maps each byte to one char, so
                    // the raw bytes can be recovered later for GB2312.
                    Func<string> readLine = () =>
                    {
                        List<byte> line = new List<byte>();
                        byte[] buffer = new byte[1];
                        while (client.Receive(buffer) > 0 && buffer[0] != '\n')
                        {
                            line.Add(buffer[0]);
                        }
                        return Encoding.Latin1.GetString(line.ToArray());
                    };
                    Action<string> write = text => client.Send(Encoding.Latin1.GetBytes(text));
                    // The first chunks each go out once the connection has read the one before.
                    write("Welcome\r\n");
                    SpinWait.SpinUntil(() => connection.WorkingData.Contains("Welcome"), 2000);
                    // IAC WILL (0xFF 0xFB) is sent without its option byte. The byte 0x01 opens
                    // the next chunk, so the connection must hold a command that is split across
                    // two reads.
                    write("\xFF\xFB");
                    SpinWait.SpinUntil(() => !connection.WorkingData.Contains("Welcome"), 2000);
                    // The login prompt is followed by IAC and 0xF9, the go-ahead, which must not
                    // hide the prompt.
                    write("\x01login: \xFF\xF9");
                    lines.Add(readLine());
                    // IAC IAC stands for one data byte 0xFF before the prompt. After the prompt
                    // comes IAC SB, option 0x18 (TERMINAL_TYPE in the StandInServer's constants),
                    // a byte, then IAC SE, and that sub-negotiation must be skipped.
                    write("OK \xFF\xFFPassword: \xFF\xFA\x18\x01\xFF\xF0");
                    lines.Add(readLine());
                    write("ready\r\n");
                    string request = readLine();
                    // Latin1 turns the chars back into the exact bytes received, which are then
                    // read as GB2312 so that the Chinese user id can be checked.
                    lines.Add(Encoding.GetEncoding("GB2312").GetString(Encoding.Latin1.GetBytes(request)));
                    // This readLine keeps everything before the line feed, so one character trails
                    // the checksum. The sequence digit therefore sits at Length − 8, one place
                    // further back than in WrongChecksumUnderStrictCheckingFails.
                    string reply = "941AY" + request[request.Length - 8] + "AZ";
                    write(reply + Message.CalculateChecksum(reply) + "\r");
                    // Waits until the connection sends more or closes before the socket is
                    // disposed.
                    readLine();
                }
                listener.Stop();
            }) { IsBackground = true }.Start();
            // The blocking Connect and Send run on their own thread, so the race below can end the
            // test even when a wait hangs.
            Task<Message> login = Task.Factory.StartNew(() =>
            {
                connection.Connect();
                return connection.Send(new Login { LoginUserId = "馆员", LoginPassword = "secret" });
            }, TaskCreationOptions.LongRunning);

            Assert.True(await Task.WhenAny(login, Task.Delay(connection.ConnectionTimeout)) == login, "a wait ran into ConnectionTimeout");
            Assert.Equal(OK.Yes, ((LoginResponse)await login).Ok);
            Assert.EndsWith("terminal", lines[0]);
            Assert.EndsWith("secret", lines[1]);
            Assert.Contains("CN馆员|", lines[2]);
            connection.Disconnect();
        }
    }
}
