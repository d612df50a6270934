using System;
using System.Text;

namespace Sage.BankFeeds.Client
{
    public sealed class Logging : ILogging
    {
        /// <summary>
        /// Created eagerly by the static initializer, so every caller shares one instance and one
        /// subscriber list.
        /// </summary>
        private static Logging instance = new Logging();

        private Logging()
        {
        }

        /// <summary>
        /// Gets the Singleton instance.
        /// </summary>
        public static Logging Instance
        {
            get
            {
                return instance;
            }
        }
        
        public event EventHandler<LogEventArgs> LoggingHandler;
        
        public void Log(string message, LogEventArgs.TraceEventType type)
        {
            // Copying the delegate first stops a subscriber removed on another thread from causing
            // a null call.
            var handler = LoggingHandler;
            if (handler != null)
            {
                // No arguments are built when nobody is subscribed, so logging with no listeners
                // costs nothing.
                LogEventArgs args = new LogEventArgs();
                args.Message = message;
                args.EventType = type;
                handler(this, args);
            }
        }

        /// <summary>
        /// Logs a Warning message.
        /// </summary>
        /// <param name="message">Message to log.</param>
        public void LogWarning(string message)
        {
            Log(message, LogEventArgs.TraceEventType.Warning);
        }

        /// <summary>
        /// Logs an Error message.
        /// </summary>
        /// <param name="message">Message to log.</param>
        public void LogError(string message)
        {
            Log(message, LogEventArgs.TraceEventType.Error);
        }

        /// <summary>
        /// Logs an Info message.
        /// </summary>
        /// <param name="message">Message to log.</param>
        public void LogInfo(string message)
        {
            Log(message, LogEventArgs.TraceEventType.Info);
        }
        
        /// <summary>
        /// Logs an Exception and subsequent InnerExceptions.
        /// </summary>
        /// <param name="message">Message to log.</param>
        public void LogException(string message, Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(message);
            // Walks the InnerException chain so the root cause is kept; each level adds type name,
            // message and any stack trace.
            Exception inEx = ex;
            while (inEx != null)
            {
                sb.AppendLine(inEx.GetType().Name);
                sb.AppendLine(inEx.Message);
                // Exceptions that were never thrown have no stack trace, so that line is left out
                // for them.
                if (!String.IsNullOrEmpty(inEx.StackTrace))
                {
                    sb.AppendLine(inEx.StackTrace);
                }

                inEx = inEx.InnerException;
            }

            // Always sent as an Error, whatever the severity of the caught exception.
            Log(sb.ToString(), LogEventArgs.TraceEventType.Error);
        }
    }
}
