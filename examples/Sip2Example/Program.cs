// The library's example: a patron's visit to a self-service terminal, over a socket or telnet.
// dotnet run --project examples/Sip2Example -- [--telnet] [host] [port] [encoding]
using System;
using System.Linq;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.SIPV2.Messages;
using ZALRIZA.Library.Circulation.SIPV2.Transport;

namespace Sip2Example
{
    /// <summary>
    /// Runs one fixed visit over a single connection: status, login, patron status, two checkouts,
    /// item information, checkin and end of session, printing a line for each reply.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The --telnet flag may stand anywhere; the other arguments are read by position as host,
        /// port and encoding, each with a default. For example, "lib1 --telnet 7000" leaves values
        /// [lib1, 7000], so it connects by telnet to lib1 on port 7000 with ASCII.
        /// </summary>
        public static void Main(string[] args)
        {
            bool telnet = args.Contains("--telnet");
            string[] values = args.Where(a => a != "--telnet").ToArray();
            Connection connection;
            if (telnet)
            {
                connection = new TelnetConnection
                {
                    UserNameTitle = "login:",
                    UserName = "terminal",
                    PasswordTitle = "Password:",
                    Password = "secret",
                    ServerInfo = "ready",
                };
            }
            else
            {
                connection = new SocketConnection();
            }
            connection.Host = values.Length > 0 ? values[0] : "127.0.0.1";
            // int.Parse throws FormatException on a port that is not a number, before any
            // connection is tried.
            connection.Port = values.Length > 1 ? int.Parse(values[1]) : 6001;
            connection.StrEncoding = values.Length > 2 ? values[2] : "ASCII";
            connection.ConnectionTimeout = 5000;
            connection.RetryAttempts = 2;
            connection.RetryWait = 500;
            // These match the defaults in Message: a '|' after each tagged field and a carriage
            // return after each message.
            connection.Delimitor = '|';
            connection.Terminator = "\r";
            connection.StrictSequenceChecking = true;
            connection.Connect();

            // Taken once, so every request of the visit carries the same transaction date.
            DateTime now = DateTime.Now;
            // Each reply is cast to the class this step expects; a reply of another class throws
            // InvalidCastException and ends the run.
            ACSStatus status = (ACSStatus)connection.Send(new SCStatus { MaxPrintWidth = 40 });
            Console.WriteLine("ACS status: online {0}, checkout {1}, library {2}", status.OnlineStatus, status.CheckOutOk, status.LibraryName);

            LoginResponse login = (LoginResponse)connection.Send(new Login { LoginUserId = "terminal", LoginPassword = "secret", LocationCode = "desk" });
            Console.WriteLine("Login: {0}", login.Ok);

            // Language.English goes out as its code 001.
            PatronStatusResponse patron = (PatronStatusResponse)connection.Send(new PatronStatus
            {
                Language = Language.English, TransactionDate = now, InstitutionId = "MAIN", PatronIdentifier = "P1001", PatronPassword = "1234",
            });
            Console.WriteLine("Patron {0}: {1}, valid {2}", patron.PatronIdentifier, patron.PersonalName, patron.ValidPatron);

            // Both items go to the same patron, one request each, in this order.
            foreach (string item in new[] { "B0001", "B0002" })
            {
                CheckOutResponse checkOut = (CheckOutResponse)connection.Send(new CheckOut
                {
                    TransactionDate = now, InstitutionId = "MAIN", PatronIdentifier = "P1001", ItemIdentifier = item,
                });
                Console.WriteLine("Checkout {0}: {1}, {2}, due {3} {4}", checkOut.ItemIdentifier, checkOut.Ok, checkOut.TitleIdentifier, checkOut.DueDate, checkOut.ScreenMessage);
            }

            ItemInformationResponse information = (ItemInformationResponse)connection.Send(new ItemInformation
            {
                TransactionDate = now, InstitutionId = "MAIN", ItemIdentifier = "B0001",
            });
            Console.WriteLine("Item {0}: {1}, {2}, due {3}", information.ItemIdentifier, information.CirculationStatus, information.TitleIdentifier, information.DueDate);

            // Only B0001 is returned; B0002 has no checkin in this run.
            CheckInResponse checkIn = (CheckInResponse)connection.Send(new CheckIn
            {
                TransactionDate = now, ReturnDate = now, InstitutionId = "MAIN", ItemIdentifier = "B0001", CurrentLocation = "desk",
            });
            Console.WriteLine("Checkin {0}: {1}, from patron {2}", checkIn.ItemIdentifier, checkIn.Ok, checkIn.PatronIdentifier);

            EndSessionResponse end = (EndSessionResponse)connection.Send(new EndPatronSession
            {
                TransactionDate = now, InstitutionId = "MAIN", PatronIdentifier = "P1001",
            });
            Console.WriteLine("End session: {0}", end.EndSession);

            // Reached only when every step above succeeded, since no exception is caught.
            connection.Disconnect();
        }
    }
}
