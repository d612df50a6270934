/*
 * Exposes a COM-visible pair of key and value strings, which the service's GetAtIndex returns.
 */
using System;
using System.Runtime.InteropServices;
using CalbeTro.Platform.Common;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    [ComVisible(true), Guid("9DAC0629-B461-43E4-8719-144E4C95F24E")]
    public interface IProductFeedPair
    {
        String Key { get; set; }
        String Value { get; set; }
    }
}
