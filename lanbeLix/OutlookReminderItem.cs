namespace lanbeLix
{
    /// <summary>
    /// Represents an item in the OutlookReminder class.
    /// </summary>
    public class OutlookReminderItem
    {
        /// <summary>
        /// Parsed with DateTime.TryParse in the current culture. Unparsable text stops the whole
        /// batch.
        /// </summary>
        public string Date { get; set; }
        public string Subject { get; set; }
    }
}
