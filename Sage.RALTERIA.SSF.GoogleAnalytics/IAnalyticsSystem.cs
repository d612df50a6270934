/*
 * Contract for the machine details sent with each hit; SessionContextValues fills them at
 * construction.
 */
namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public interface IAnalyticsSystem : IAnalyticsBase
    {
        string OSVersion { get; set; }
        string OSVariant { get; set; }
        string ScreenResolution { get; set; }
        string UserAgent { get; set; }
        string GatewayIPAddress { get; set; }
    }
}
