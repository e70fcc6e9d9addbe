using System;
using System.Globalization;

namespace ZALRIZA.Library.Common.Logging
{
    /// <summary>
    /// Hands out the named loggers of the library.
    /// </summary>
    public static class LoggerManager
    {
        public static Logger GetLogger(string name)
        {
            return new Logger(name);
        }
    }

    /// <summary>
    /// Writes one line a call to standard error: the time, the level, the logger's name and the
    /// text.
    /// </summary>
    public class Logger
    {
        private readonly string name;

        public Logger(string name)
        {
            this.name = name;
        }

        public void Info(string text)
        {
            this.Write("INFO", text);
        }

        public void Error(string text)
        {
            this.Write("ERROR", text);
        }

        public void Error(string format, params object[] args)
        {
            this.Write("ERROR", String.Format(CultureInfo.InvariantCulture, format, args));
        }

        private void Write(string level, string text)
        {
            Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}: {3}", DateTime.Now, level, this.name, text);
        }
    }
}
