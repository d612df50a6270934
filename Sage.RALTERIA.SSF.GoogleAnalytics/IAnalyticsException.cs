/*
 * Contract for an exception hit: a description and a fatal flag.
 */
namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public interface IAnalyticsException : IAnalyticsBase
    {
        string Description { get; set; }
        bool IsFatal { get; set; }
    }
}
