/*
 * Holds a single URL string in its one property.
 */
namespace Sage.BankFeeds.Client
{
    internal class JsonFastLinkUrl
    {
        public string Url { get; set; }
    }
}
