/*
 * Contract for the logging event that Logging raises with LogEventArgs.
 */
using System;

namespace Sage.BankFeeds.Client
{
    interface ILogging
    {
        event EventHandler<LogEventArgs> LoggingHandler;
    }
}
