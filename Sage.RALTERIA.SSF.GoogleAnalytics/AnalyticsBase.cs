/*
 * Default hit part: GetValues returns an empty collection, so a subclass that does not override it
 * adds no fields.
 */
using System.Collections.Specialized;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public class AnalyticsBase : IAnalyticsBase
    {
        #region IAnalyticsBase Members

        public virtual NameValueCollection GetValues()
        {
            return new NameValueCollection();
        }

        #endregion
    }
}
