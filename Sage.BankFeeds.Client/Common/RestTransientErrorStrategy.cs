/*
 * Tells the retry policy which REST failures to retry. Only a TimeoutException counts as
 * transient.
 */
using System;
using Microsoft.Practices.TransientFaultHandling;

namespace Sage.BankFeeds.Client.Common
{
    public class RestTransientErrorStrategy : ITransientErrorDetectionStrategy
    {
        public bool IsTransient(Exception ex)
        {
            if (ex == null)
            {
                return false;
            }

            // Rest services timeout.
            if (ex is TimeoutException)
            {
                return true;
            }

            // Any other non-null exception is logged with its inner exceptions, then reported as
            // non-transient so retrying stops.
            Logging.Instance.LogException("Rest Communication Exception: ", ex);
            return false;
        }
    }
}
