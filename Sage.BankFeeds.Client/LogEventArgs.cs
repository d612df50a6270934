using System;

namespace Sage.BankFeeds.Client
{
    public class LogEventArgs : EventArgs
    {
        public LogEventArgs()
        {
        }

        /// <summary>
        /// Values rise with severity from Diagnostic 0 to Error 3, so subscribers can filter by
        /// comparing against a threshold.
        /// </summary>
        public enum TraceEventType
        {
            Diagnostic = 0,
            Info = 1,
            Warning = 2,
            Error = 3
        }

        /// <summary>
        /// Gets or sets the type of log.
        /// </summary>
        public TraceEventType EventType { get; set; }

        /// <summary>
        /// Gets or sets the log message.
        /// </summary>
        public string Message { get; set; }
    }
}
