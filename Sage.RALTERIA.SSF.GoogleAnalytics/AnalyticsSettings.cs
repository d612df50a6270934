/*
 * Holds settings read by Helpers.GetSettings. Both setters accept a value only while Loaded is
 * still null, and fixProperties copies TrackingId onto an application only when Loaded is true.
 */
namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public class AnalyticsSettings
    {
        private bool? _loaded = null;
        public bool? Loaded { get { return _loaded; } set { if (_loaded == null) _loaded = value; } }

        private string _trackingId = string.Empty;
        public string TrackingId { get { return _trackingId; } set { if (_loaded == null) _trackingId = value; } }

        public void fixProperties(IAnalyticsApplication aa)
        {
            if (_loaded == true && _loaded != null)
            {
                aa.TrackingId = _trackingId;
            }
        }
    }
}
