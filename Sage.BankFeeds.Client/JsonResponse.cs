/*
 * Progress record with a polling interval in milliseconds, a phase and its details, progress,
 * elapsed and remaining seconds, and a uuid.
 */
namespace Sage.BankFeeds.Client
{
    internal class JsonResponse
    {
        public int PollingMillis { get; set; }

        public string Phase { get; set; }

        public string PhaseDetails { get; set; }

        public int Progress { get; set; }

        public int ElapsedSeconds { get; set; }

        public int RemainingSeconds { get; set; }

        public string uuid { get; set; }
    }
}
