/*
 * Contract for an event hit: category, action, and a label with a numeric value.
 */
namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public interface IAnalyticsEvent : IAnalyticsBase
    {
        string Category { get; set; }
        string Action { get; set; }
        string Label { get; set; }
        long Value { get; set; }
    }
}
