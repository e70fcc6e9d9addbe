/*
 * Runs SIP request and reply exchanges over a transport that subclasses supply through
 * Connect(int), InternalSend, InternalWaitfor, Disconnect and Connected. Send(Message) encodes the
 * message with the next sequence digit, sends it, waits for the terminator, trims the reply and
 * decodes it. It retries while replies come back too short and the link is up. Settings are plain
 * properties, except Delimitor and Terminator, which also hand their value to Message. After each
 * successful exchange an optional idle timer disconnects the transport if no further exchange
 * arrives in time, and Connect() and Send(Message) lock the instance so exchanges on one
 * connection do not overlap.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using ZALRIZA.Library.Circulation.Common.Exceptions;
using ZALRIZA.Library.Circulation.SIPV2.Messages;
using ZALRIZA.Library.Common.Logging;

namespace ZALRIZA.Library.Circulation.SIPV2.Transport
{
    public abstract class Connection
    {
        public Connection()
        {
            // The first message sent carries sequence digit '0'.
            this.sequence = '0';
            this.strictSequenceChecking = false;
        }

        // General Connection Properties
        public bool StrictSequenceChecking
        {
            get
            {
                return this.strictSequenceChecking;
            }
            set
            {
                this.strictSequenceChecking = value;
            }
        }

        public string Host
        {
            get { return this.host; }
            set { this.host = value; }
        }

        public int Port
        {
            get { return this.port; }
            set { this.port = value; }
        }

        public int ConnectionTimeout
        {
            get { return this.connectionTimeout; }
            set { this.connectionTimeout = value; }
        }

        public int IdleTimeout
        {
            get { return this.idleTimeout; }
            set { this.idleTimeout = value; }
        }

        public int RetryAttempts
        {
            get { return this.retryAttempts; }
            set { this.retryAttempts = value; }
        }

        public char Delimitor
        {
            get { return this.delimitor; }
            set
            {
                // The value goes to Message through a static call, so it is not held per
                // connection.
                Message.SetDelimitor(value);
                this.delimitor = value;
            }
        }

        public string Terminator
        {
            get { return this.terminator; }
            set
            {
                // The field's initial value is never passed to Message; only assignments through
                // this setter reach it.
                Message.SetTerminator(value);
                this.terminator = value;
            }
        }

        public int RetryWait
        {
            get { return this.retryWait; }
            set { this.retryWait = value; }
        }

        public string StrEncoding
        {
            get { return this.strEncoding; }
            set { this.strEncoding = value; }
        }

        public bool isDebug = false;

        Logger log = LoggerManager.GetLogger("SIPConnection");

        // Method Declarations for Transport providers

        protected internal abstract void Connect(int retryAttempts);

        /// <summary>
        /// Synchronized locks on this instance, the same lock Send(Message) takes, so a connect
        /// cannot run in the middle of an exchange.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Connect()
        {
            this.Connect(this.RetryAttempts);
        }

        public abstract bool Connected { get; }

        /// <summary>
        /// Drops leading NUL characters, then replaces each "||" in one pass. For example,
        /// "\0\0AB||CD" becomes "AB|CD", and "A|||" becomes "A||" because Replace does not rescan
        /// its output. A "||" found first at index 0 leaves the text unchanged.
        /// </summary>
        protected internal string Strim(string input)
        {
            string output = input;

            while (output != null && output.Length > 0 && output[0] == '\0')
            {
                output = output.Substring(1);
            }
            if(output.IndexOf("||") > 0)
            {
                output=output.Replace("||", "|");
            }
            return output;
        }

        public abstract void Disconnect();

        protected internal abstract void InternalSend(string msg);

        /// <summary>
        /// Only ConnectionFailure is logged here; other exceptions from InternalSend pass up
        /// unlogged.
        /// </summary>
        public void Send(string msg)
        {
            try
            {
                this.InternalSend(msg);
            }
            catch (ConnectionFailure se)
            {
                log.Error(se.GetType().Name + " during Send, Message:" + se.Message);
                throw se;
            }
        }

        protected internal abstract string InternalWaitfor(string match);

        /// <summary>
        /// Unlike Send(string), this logs any exception before rethrowing it.
        /// </summary>
        public string Waitfor(string match)
        {
            string ret = null;
            try
            {
                ret = this.InternalWaitfor(match);
            }
            catch (Exception we)
            {
                log.Error(we.GetType().Name + " during Wait, Message:" + we.Message);
                throw we;
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Message Send(Message msg)
        {
            string encodedMessage = null;
            string repText = null;
            Message repMsg = null;
            // A null message is refused with MessageNotUnderstood before any sequence digit is
            // used.
            if (msg == null)
            {
                log.Error("null message cannot understood");
                throw new MessageNotUnderstood();
            }

            bool succeeded = false;
            int count = 0;
            do
            {
                try
                {
                    // NextSequence is read on every pass, so a retry goes out with a new digit. If
                    // the first try used '9', the retry uses '0'.
                    char sentSequence = this.NextSequence;
                    encodedMessage = msg.Encode(sentSequence);
                    log.Info(">>> " + encodedMessage);
                    this.Send(encodedMessage);
                    repText = this.Waitfor(this.Terminator);
                    log.Info("<<< " + repText);

                    repText = Strim(repText);

                    // A reply of three or more characters counts as received. Anything shorter,
                    // including an empty wait, leads to a retry only while the transport is
                    // connected.
                    if (!String.IsNullOrEmpty(repText) && repText.Length > 2)
                    {
                        // A resend carries no sequence digit and gets the last reply back as it
                        // was, so only its checksum is checked.
                        repMsg = Message.Decode(repText, msg is ACSResend ? (char?)null : sentSequence, this.StrictSequenceChecking);

                        succeeded = true;
                    }
                    else
                    {
                        if (this.Connected)
                        {
                            // count is the number of retries so far, so RetryAttempts + 1 sends go
                            // out before RetriesExceeded is thrown.
                            if (count >= this.RetryAttempts)
                            {
                                log.Error(String.Format("Retries {0} Exceeded RetryAttempts {1} during Send, throw RetriesExceeded", count, this.RetryAttempts));
                                throw new RetriesExceeded();
                            }

                            count++;
                        }
                        else
                        {
                            // A short reply on a dropped link fails at once, without using up the
                            // retries.
                            throw new ConnectionFailure(new Exception("Not connected during Send"));
                        }
                    }
                }
                catch (Exception se)
                {
                    // Every failure, including RetriesExceeded and decode errors, is logged here
                    // and ends the call; only short replies make the loop run again.
                    log.Error(se.GetType().Name + " during Send, Message:" + se.Message);
                    throw se;
                }
            }
            while (succeeded == false);

            // When IdleTimeout is zero or less, no timer is created, and a timer armed earlier is
            // left running.
            if (this.IdleTimeout > 0)
            {
                // Each exchange (re)arms the one-shot timer that closes the connection when idle.
                if (this.idleTimer != null)
                {
                    this.idleTimer.Dispose();
                }
                // A period of Timeout.Infinite makes the timer fire once, IdleTimeout ms after
                // this exchange. It fires on a thread-pool thread without taking the instance
                // lock.
                this.idleTimer = new Timer(this.KillConnectionTask, this, this.IdleTimeout, Timeout.Infinite);
            }

            return repMsg;
        }

        /// <summary>
        /// Exceptions from Disconnect are swallowed, so none escapes on the timer thread.
        /// </summary>
        private void KillConnectionTask(Object StateObj)
        {
            log.Info("Launched new thread  " + System.DateTime.Now.ToString());

            try
            {
                ((Connection)StateObj).Disconnect();
            }
            catch
            {
                //do nothing on purpose
            }

            log.Info("Done  " + System.DateTime.Now.ToString());
        }

        /// <summary>
        /// Returns the current digit and then advances it, wrapping from '9' (0x39) back to '0', so
        /// calls give '0' through '9', then '0' again. It is read only inside Send(Message), under
        /// the instance lock.
        /// </summary>
        private char NextSequence
        {
            get
            {
                char seq = this.sequence;
                this.sequence++;
                if (this.sequence > 0x39)
                {
                    this.sequence = '0';
                }
                return seq;
            }
        }

        // Protocol State

        private char sequence;

        // General Connection Properties

        private int connectionTimeout;

        private int idleTimeout;

        private int retryAttempts;

        private int retryWait;

        private char delimitor;

        private string terminator = Environment.NewLine;

        // TCP/IP Properties

        private string host;

        private int port;

        private string strEncoding;

        private bool strictSequenceChecking;

        private Timer idleTimer;
    }
}
