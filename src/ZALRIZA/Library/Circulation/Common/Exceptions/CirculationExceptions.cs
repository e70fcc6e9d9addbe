using System;

namespace ZALRIZA.Library.Circulation.Common.Exceptions
{
    /// <summary>
    /// The link to the server could not be made, or broke during an exchange.
    /// </summary>
    public class ConnectionFailure : Exception
    {
        public ConnectionFailure()
            : base("Connection failure")
        {
        }

        public ConnectionFailure(Exception inner)
            : base("Connection failure: " + inner.Message, inner)
        {
        }
    }

    /// <summary>
    /// A message that cannot be sent or read: no message, an unknown command, a text shorter than
    /// its fixed part, or a checksum or sequence number that does not match.
    /// </summary>
    public class MessageNotUnderstood : Exception
    {
        public MessageNotUnderstood()
            : base("Message not understood")
        {
        }
    }

    /// <summary>
    /// The server gave no reply to any of the attempts a connection allows.
    /// </summary>
    public class RetriesExceeded : Exception
    {
        public RetriesExceeded()
            : base("Retries exceeded")
        {
        }
    }
}
