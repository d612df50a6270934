/*
 * Builds the SageID retry policy. It reads the same RetryLimit and IntervalInSeconds settings as
 * the REST policy, defaulting to 3 retries 5 seconds apart.
 */
using System;
using System.Configuration;
using Microsoft.Practices.TransientFaultHandling;

namespace Sage.BankFeeds.Client.Common
{
    public static class SageIDExtensions
    {
		private const int DefaultRetry = 3;
		private const int DefaultInterval = 5;
		public static RetryPolicy DefaultSageIDPolicy()
		{
			return new RetryPolicy<SageIDTransientErrorStrategy>(
				ConfigurationManager.AppSettings["RetryLimit"].IntTryParse(DefaultRetry),
				new TimeSpan(0, 0, ConfigurationManager.AppSettings["IntervalInSeconds"].IntTryParse(DefaultInterval)));
		}
    }
}
