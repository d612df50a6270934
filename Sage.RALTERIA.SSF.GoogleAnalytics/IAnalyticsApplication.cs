/*
 * Contract for the application fields sent with every hit. DataFormatter keeps one, and loaded
 * settings may overwrite its TrackingId.
 */
using System.Collections.Generic;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public interface IAnalyticsApplication : IAnalyticsBase
    {
        string Name { get; set; }
        string Version { get; set; }
        string TrackingId { get; set; }
        string TrackingDomain { get; set; }
        string ClientId { get; set; }
        Dictionary<int, string> Additional { get; set; }
    }
}
