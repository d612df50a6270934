/*
 * Contract for a pageview hit identified by its title.
 */
namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public interface IAnalyticsPage : IAnalyticsBase
    {
        string Title { get; set; }
    }
}
