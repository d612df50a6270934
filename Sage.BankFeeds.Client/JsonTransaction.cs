namespace Sage.BankFeeds.Client
{
    /// <summary>
    /// A transaction as the web service sends it; the date comes as text.
    /// </summary>
    internal class JsonTransaction
    {
        public decimal Amount { get; set; }

        public string Category { get; set; }

        public string Date { get; set; }

        public string Description { get; set; }

        public string uuid { get; set; }

        public string Type { get; set; }

        public string Status { get; set; }
    }
}
