// A stand-in for a library circulation system's SIP2 server (the host program this library talks
// to, which cannot be had here). It serves the example and the tests on 127.0.0.1 only. It reads
// each request from its own text, without the library's classes, so that it checks the library's
// codec from outside; it keeps its loans in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Sip2StandIn
{
    public class StandInServer
    {
        private const byte IAC = 255, SB = 250, SE = 240, WILL = 251, DO = 253;

        private const byte ECHO = 1, SUPPRESS_GO_AHEAD = 3, TERMINAL_TYPE = 24;

        /// <summary>
        /// The length of each request's fixed part, where its tagged fields begin.
        /// </summary>
        private static readonly Dictionary<string, int> FixedLengths = new Dictionary<string, int>
        {
            { "99", 10 }, { "93", 4 }, { "23", 23 }, { "63", 33 }, { "11", 40 },
            { "09", 39 }, { "17", 20 }, { "29", 40 }, { "35", 20 }, { "97", 2 },
        };

        private static readonly Regex ErrorDetection = new Regex("^(?<body>.*?)(?:AY(?<sequence>[0-9]))?(?<checksum>AZ(?<sum>[0-9A-F]{4}))?$");

        private readonly TcpListener listener;

        private readonly bool telnet;

        /// <summary>
        /// Item identifier to the patron who has it and its due date.
        /// </summary>
        private readonly Dictionary<string, Tuple<string, DateTime>> loans = new Dictionary<string, Tuple<string, DateTime>>();

        public StandInServer(int port, bool telnet)
        {
            this.listener = new TcpListener(IPAddress.Loopback, port);
            this.telnet = telnet;
        }

        /// <summary>
        /// Starts listening and returns the port, which port 0 leaves to the system to choose.
        /// </summary>
        public int Start()
        {
            this.listener.Start();
            new Thread(this.AcceptConnections) { IsBackground = true }.Start();
            return ((IPEndPoint)this.listener.LocalEndpoint).Port;
        }

        public void Stop()
        {
            this.listener.Stop();
        }

        private void AcceptConnections()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = this.listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => this.Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    if (this.telnet)
                    {
                        // The user name and password lines are read and never checked, so any
                        // login reaches the ready line, whereas a real telnet host checks them
                        // before opening a session.
                        Write(stream, new[] { IAC, WILL, ECHO, IAC, WILL, SUPPRESS_GO_AHEAD, IAC, DO, TERMINAL_TYPE });
                        Write(stream, "login: ");
                        ReadLine(stream);
                        Write(stream, "Password: ");
                        ReadLine(stream);
                        Write(stream, "SIP2 stand-in ready\r\n");
                    }
                    string lastReply = "96";
                    string request;
                    while ((request = ReadLine(stream)) != null)
                    {
                        string reply = request.StartsWith("97") ? lastReply : this.Answer(request);
                        lastReply = reply;
                        Write(stream, reply + "\r");
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// The reply to one request, with the request's sequence digit and a checksum when the
        /// request had them. A request whose checksum is wrong is asked again, with 96.
        /// </summary>
        private string Answer(string request)
        {
            Match parts = ErrorDetection.Match(request);
            string body = parts.Groups["body"].Value;
            bool checksumWrong = parts.Groups["checksum"].Success
                && Checksum(request.Substring(0, request.Length - 4)) != parts.Groups["sum"].Value;
            string code = body.Length >= 2 ? body.Substring(0, 2) : "";
            int fixedLength;
            string reply = "96";
            if (!checksumWrong && FixedLengths.TryGetValue(code, out fixedLength) && body.Length >= fixedLength)
            {
                Dictionary<string, string> fields = new Dictionary<string, string>();
                foreach (string piece in body.Substring(fixedLength).Split('|').Where(p => p.Length >= 2))
                {
                    fields[piece.Substring(0, 2)] = piece.Substring(2);
                }
                reply = this.Reply(code, fields);
            }
            if (parts.Groups["sequence"].Success)
            {
                reply += "AY" + parts.Groups["sequence"].Value;
            }
            if (parts.Groups["checksum"].Success)
            {
                reply += "AZ";
                reply += Checksum(reply);
            }
            return reply;
        }

        private string Reply(string code, Dictionary<string, string> request)
        {
            string now = Date(DateTime.Now);
            string patron = Field(request, "AA");
            string item = Field(request, "AB");
            List<KeyValuePair<string, string>> tags = new List<KeyValuePair<string, string>>
            {
                Tag("AO", Field(request, "AO")),
            };
            lock (this.loans)
            {
                Tuple<string, DateTime> loan;
                bool onLoan = this.loans.TryGetValue(item, out loan);
                switch (code)
                {
                    case "99":
                        tags.Add(Tag("AM", "Stand-in Library"));
                        tags.Add(Tag("BX", "YYYNYYYYYNYNNNYN"));
                        return "98YYYNYN030003" + now + "2.00" + Tags(tags);
                    case "93":
                        // Here any non-empty CN and CO give ok 1, whereas a SIP2 host answers 1
                        // only for a user and password it knows.
                        return "94" + (Field(request, "CN").Length > 0 && Field(request, "CO").Length > 0 ? "1" : "0");
                    case "23":
                    case "63":
                        string[] items = this.loans.Where(l => l.Value.Item1 == patron).Select(l => l.Key).OrderBy(i => i).ToArray();
                        tags.Add(Tag("AA", patron));
                        tags.Add(Tag("AE", "Patron " + patron));
                        // Every patron is valid here (BL Y), and the 14 status flags are always
                        // spaces, whereas a SIP2 host reports that patron's own validity and
                        // status.
                        tags.Add(Tag("BL", "Y"));
                        if (code == "23")
                        {
                            return "24" + new string(' ', 14) + "001" + now + Tags(tags);
                        }
                        tags.AddRange(items.Select(i => Tag("AU", i)));
                        return "64" + new string(' ', 14) + "001" + now + "0000" + "0000" + items.Length.ToString("D4") + "000000000000" + Tags(tags);
                    case "11":
                        DateTime due = DateTime.Now.Date.AddDays(14).AddHours(23);
                        // Any patron may borrow any item here, and only an item already lent is
                        // refused, whereas a SIP2 host also refuses unknown patrons and items and
                        // blocked patrons.
                        if (!onLoan)
                        {
                            this.loans[item] = Tuple.Create(patron, due);
                        }
                        tags.Add(Tag("AA", patron));
                        tags.Add(Tag("AB", item));
                        tags.Add(Tag("AH", onLoan ? "" : Date(due)));
                        tags.Add(Tag("AJ", "Title of " + item));
                        if (onLoan)
                        {
                            tags.Add(Tag("AF", "Item already on loan"));
                        }
                        return "12" + (onLoan ? "0NNN" : "1NNY") + now + Tags(tags);
                    case "09":
                        this.loans.Remove(item);
                        tags.Add(Tag("AB", item));
                        tags.Add(Tag("AQ", "Stand-in Library"));
                        if (onLoan)
                        {
                            tags.Add(Tag("AA", loan.Item1));
                        }
                        return "10" + (onLoan ? "1" : "0") + "YNN" + now + Tags(tags);
                    case "17":
                        tags.RemoveAt(0);
                        tags.Add(Tag("AB", item));
                        tags.Add(Tag("AJ", "Title of " + item));
                        if (onLoan)
                        {
                            tags.Add(Tag("AH", Date(loan.Item2)));
                        }
                        return "18" + (onLoan ? "04" : "03") + "0101" + now + Tags(tags);
                    case "29":
                        bool renewed = onLoan && loan.Item1 == patron;
                        if (renewed)
                        {
                            loan = Tuple.Create(patron, loan.Item2.AddDays(14));
                            this.loans[item] = loan;
                        }
                        tags.Add(Tag("AA", patron));
                        tags.Add(Tag("AB", item));
                        tags.Add(Tag("AH", renewed ? Date(loan.Item2) : ""));
                        tags.Add(Tag("AJ", "Title of " + item));
                        return "30" + (renewed ? "1YNN" : "0NNN") + now + Tags(tags);
                    case "35":
                    default:
                        tags.Add(Tag("AA", patron));
                        return "36Y" + now + Tags(tags);
                }
            }
        }

        private static string Field(Dictionary<string, string> fields, string tag)
        {
            string value;
            return fields.TryGetValue(tag, out value) ? value : "";
        }

        private static KeyValuePair<string, string> Tag(string tag, string value)
        {
            return new KeyValuePair<string, string>(tag, value);
        }

        /// <summary>
        /// The tagged fields in order of tag, each ended by the delimiter.
        /// </summary>
        private static string Tags(IEnumerable<KeyValuePair<string, string>> tags)
        {
            return string.Concat(tags.OrderBy(t => t.Key, StringComparer.Ordinal).Select(t => t.Key + t.Value + "|"));
        }

        private static string Date(DateTime date)
        {
            return date.ToString("yyyyMMdd    HHmmss");
        }

        private static string Checksum(string text)
        {
            int sum = text.Sum(c => (int)c);
            return (-sum & 0xFFFF).ToString("X4");
        }

        /// <summary>
        /// The next line ended by a carriage return or a line feed, leaving out telnet commands
        /// and empty lines; null once the client has closed.
        /// </summary>
        private static string ReadLine(Stream stream)
        {
            List<byte> line = new List<byte>();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (b == IAC)
                {
                    int verb = stream.ReadByte();
                    if (verb == SB)
                    {
                        while ((b = stream.ReadByte()) >= 0 && b != SE)
                        {
                        }
                    }
                    else if (verb >= WILL)
                    {
                        stream.ReadByte();
                    }
                }
                else if (b == '\r' || b == '\n')
                {
                    if (line.Count > 0)
                    {
                        return Encoding.Latin1.GetString(line.ToArray());
                    }
                }
                else
                {
                    line.Add((byte)b);
                }
            }
            return null;
        }

        private static void Write(Stream stream, string text)
        {
            Write(stream, Encoding.Latin1.GetBytes(text));
        }

        private static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }
    }
}
