/*
 * Contract for a screenview hit identified by its screen name.
 */
namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public interface IAnalyticsScreen : IAnalyticsBase
    {
        string Name { get; set; }
    }
}
