using Sage.BankFeeds.Client.OAuth;

namespace Sage.BankFeeds.Client
{
    /// <summary>
    /// Paging state between requests; NextPageUrl is meaningful only while MoreDataAvailable is
    /// true.
    /// </summary>
    public class SimpleContinuationToken : IContinuationToken
    {
        /// <value>
        /// 	<c>true</c> if [more data available]; otherwise, <c>false</c>.
        /// </value>
        public bool MoreDataAvailable { get; set; }

        /// <summary>
        /// Gets or sets the next page URL.
        /// </summary>
        /// <value>The next page URL.</value>
        public string NextPageUrl { get; set; }
    }
}
