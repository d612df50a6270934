namespace lanbeLix
{
    /// <summary>
    /// Defines an OutlookReminder, a class that contains multiple OutlookReminderItems.
    /// </summary>
    /// <see cref="lanbeLix.OutlookReminderItem"/>
    public class OutlookReminder
    {
        /// <summary>
        /// Deserialized from client JSON. If Elements is missing, the handler returns false.
        /// </summary>
        public OutlookReminderItem[] Elements { get; set; }
    }
}
