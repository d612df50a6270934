/*
 * Generic page of resources, with its links and an optional total count.
 */
using System.Collections.Generic;

namespace Sage.BankFeeds.Client
{
    internal class JsonList<T>
    {
        public List<T> Resources { get; set; }

        public List<JsonLink> Links { get; set; }

        public int? TotalResults { get; set; }
    }
}
