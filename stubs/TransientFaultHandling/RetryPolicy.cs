// Replacement for the transient fault handling block (Microsoft.Practices.TransientFaultHandling), which no
// registry here serves: a retry policy that runs an action again, after a fixed interval, while its
// strategy calls the failure transient and retries remain.
using System;
using System.Threading;

namespace Microsoft.Practices.TransientFaultHandling
{
    public interface ITransientErrorDetectionStrategy
    {
        bool IsTransient(Exception ex);
    }

    public class RetryPolicy
    {
        private readonly ITransientErrorDetectionStrategy _strategy;
        private readonly int _retryCount;
        private readonly TimeSpan _retryInterval;

        public RetryPolicy(ITransientErrorDetectionStrategy strategy, int retryCount, TimeSpan retryInterval)
        {
            _strategy = strategy;
            _retryCount = retryCount;
            _retryInterval = retryInterval;
        }

        public TResult ExecuteAction<TResult>(Func<TResult> func)
        {
            for (int retries = 0; ; retries++)
            {
                try
                {
                    return func();
                }
                catch (Exception ex) when (retries < _retryCount && _strategy.IsTransient(ex))
                {
                    Thread.Sleep(_retryInterval);
                }
            }
        }
    }

    public class RetryPolicy<T> : RetryPolicy where T : ITransientErrorDetectionStrategy, new()
    {
        public RetryPolicy(int retryCount, TimeSpan retryInterval)
            : base(new T(), retryCount, retryInterval)
        {
        }
    }
}
