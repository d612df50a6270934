/*
 * Contract for anything that contributes form fields to a posted hit.
 */
using System.Collections.Specialized;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public interface IAnalyticsBase
    {
        NameValueCollection GetValues();
    }
}
