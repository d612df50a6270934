/*
 * Builds the retry policy for REST calls, retrying only the errors that RestTransientErrorStrategy
 * treats as transient.
 */
using System;
using System.Configuration;
using Microsoft.Practices.TransientFaultHandling;

namespace Sage.BankFeeds.Client.Common
{
    public static class RestExtensions
    {
		private const int DefaultRetry = 3;
		private const int DefaultInterval = 5;
		public static RetryPolicy DefaultRestPolicy()
		{
			// RetryLimit and IntervalInSeconds fall back to 3 and 5 when missing or not integers,
			// so "abc" gives 5 seconds.
			return new RetryPolicy<RestTransientErrorStrategy>(
				ConfigurationManager.AppSettings["RetryLimit"].IntTryParse(DefaultRetry),
				new TimeSpan(0, 0, ConfigurationManager.AppSettings["IntervalInSeconds"].IntTryParse(DefaultInterval)));
		}
    }
}
