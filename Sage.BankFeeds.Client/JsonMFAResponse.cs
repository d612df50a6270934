/*
 * Pair of URL strings, Url and completeRefreshUrl, in one object.
 */
namespace Sage.BankFeeds.Client
{
    internal class JsonMFAResponse
    {
        public string Url { get; set; }
        public string completeRefreshUrl { get; set; }
    }
}
