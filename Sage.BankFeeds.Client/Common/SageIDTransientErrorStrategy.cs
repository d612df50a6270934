/*
 * Tells the SageID retry policy which failures to retry. Only a TimeoutException is treated as
 * transient.
 */
using System;
using Microsoft.Practices.TransientFaultHandling;
using Sage.Authorisation.Exceptions;

namespace Sage.BankFeeds.Client.Common
{
    public class SageIDTransientErrorStrategy : ITransientErrorDetectionStrategy
    {
        public bool IsTransient(Exception ex)
        {
            // Authorisation error responses are never retried and are not logged here.
            if (ex == null || ex is AuthorisationErrorResponseException)
            {
                return false;
            }

            // SageID call timeout in the case of certain network errors.
            if (ex is TimeoutException)
            {
                return true;
            }

            // Remaining exceptions are logged, then reported as non-transient.
            Logging.Instance.LogException("SageID Communication Exception: ", ex);
            return false;
        }
    }
}
