/*
 * A rel and href pair, the link type used by JsonList.
 */
namespace Sage.BankFeeds.Client
{
    internal class JsonLink
    {
        public string rel { get; set; }

        public string href { get; set; }
    }
}
