/*
 * Account record with its details, balance and refresh state; its identifiers are strings, not the
 * Guids used by Account.
 */
using System;

namespace Sage.BankFeeds.Client
{
    internal class JsonAccount
    {
        public string Type { get; set; }

        public string AccountNumber { get; set; }

        public string AccountName { get; set; }

        /// <summary>
        /// Nullable, so an absent balance stays null instead of zero.
        /// </summary>
        public decimal? Balance { get; set; }

        public string uuid { get; set; }

        public string SiteAccountUuid { get; set; }

        public DateTime Created { get; set; }

        public string LastDownloadDate { get; set; }

        public bool RequiresRefresh { get; set; }

        public int SecondsSinceLastUpdated { get; set; }

        public int? Status { get; set; }
    }
}
